/*
 * Tests the add-in's person commands against a Word document and the klient table. Each test
 * starts with an empty klient table and runs an add-in command while Okna answers the client card
 * (KlientForm26). It then checks the document text, the persons EdytorTools.getOsoby finds, and
 * the stored client rows. Karta and Pokazany build the card answers the tests share.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AKT3.Classes.DataBase;
using AKT3.Controls.Shared;
using AKT3.Edytor.Osoby;
using AKT3.Edytor.Tools;
using Xunit;

namespace AKT3Edytor.Tests
{
	public class OsobyTest : TestEdytora
	{
		public OsobyTest()
		{
			// Runs before every test because xUnit builds a new instance per test, so row counts
			// and Rows[0] in the asserts refer only to clients saved by that test.
			DataBaseEx.Query("DELETE FROM klient");
		}

		/// <summary>
		/// Orders by id_klienta so that Rows[0] is the first client the test saved.
		/// </summary>
		private static DataTable Klienci()
		{
			return DataBaseEx.Query("SELECT * FROM klient ORDER BY id_klienta").GetSchemaTable();
		}

		/// <summary>
		/// Answers the next KlientForm26 by filling the four text boxes and confirming with
		/// okButton; pesel defaults to empty, so callers without a number leave that field blank.
		/// </summary>
		private static Okna.Odpowiedz Karta(string imie, string nazwisko, string opis, string pesel = "")
		{
			return Okna.Okno<KlientForm26>(f =>
			{
				Okna.Kontrolka<TextBox>(f, "ImieTextBox").Text = imie;
				Okna.Kontrolka<TextBox>(f, "NazwiskoTextBox").Text = nazwisko;
				Okna.Kontrolka<TextBox>(f, "OpisTextBox").Text = opis;
				Okna.Kontrolka<TextBox>(f, "PeselTextBox").Text = pesel;
				Okna.Kliknij(f, "okButton");
			});
		}

		/// <summary>Otwiera kartę przez działanie, zapamiętuje pokazanego klienta i zamyka kartę przez Anuluj.</summary>
		private static Klient Pokazany(System.Action dzialanie)
		{
			Klient klient = null;
			Okna.Odpowiadaj(dzialanie, Okna.Okno<KlientForm26>(f =>
			{
				// Read before cancelling, so the test sees what the command recognised without
				// saving it.
				klient = f.Klient;
				Okna.Kliknij(f, "anulujButton");
			}));
			return klient;
		}

		[Fact]
		public void WstawOsobeZBazy_WpisujeOsobeZOpisemIZapisujeKlienta()
		{
			Otworz("Stawili się:\r\r");
			// Position 13 is just past "Stawili się:" (12 characters) and its paragraph mark, i.e.
			// the start of the empty second paragraph.
			word.Selection.SetRange(13, 13);
			Okna.Odpowiadaj(dodatek.WstawOsobeZBazy, Karta("Jan", "KOWALSKI", "syn Adama, PESEL 80010112345", "80010112345"));
			// Name and surname fill the empty paragraph and the description becomes a paragraph of
			// its own.
			Assert.Equal("Stawili się:\rJan KOWALSKI\rsyn Adama, PESEL 80010112345\r", dokument.Content.Text);
			ClientFromDoc osoba = (ClientFromDoc)EdytorTools.getOsoby().Cast<ClientFromDoc>().Single();
			Assert.Equal(new[] { "Jan", "KOWALSKI", "syn Adama, PESEL 80010112345" }, new[] { osoba.Name, osoba.Surname, osoba.Text });
			// The PESEL typed into the card is kept in the stored row.
			Assert.Equal("80010112345", Klienci().Rows[0]["pesel"]);

			// Klient wybrany z kartoteki: karta pokazuje jego dane, OK poprawia go w kartotece; nazwisko pierwsze (SurnameBf).
			AKT3.Classes.Configuration.EdytorConfiguration.Edytor.SurnameBf = true;
			// Inserting at 0 puts the second person before the existing text, which is what
			// StartsWith checks.
			word.Selection.SetRange(0, 0);
			Okna.Odpowiadaj(dodatek.WstawOsobeZBazy, Okna.Okno<KlientForm26>(f =>
			{
				// Selecting the first list row loads that stored client into the card, as the next
				// assert shows.
				Okna.Kontrolka<ListView>(f, "klienciListView").Items[0].Selected = true;
				Assert.Equal("KOWALSKI", Okna.Kontrolka<TextBox>(f, "NazwiskoTextBox").Text);
				Okna.Kontrolka<TextBox>(f, "OpisTextBox").Text = "";
				Okna.Kliknij(f, "okButton");
			}));
			// With SurnameBf the surname comes first, and the emptied description adds nothing
			// before the old text.
			Assert.StartsWith("KOWALSKI JanStawili się:", dokument.Content.Text);
			Assert.Equal(new[] { "KOWALSKI", "KOWALSKI" }, EdytorTools.getOsoby().Cast<ClientFromDoc>().Select(o => o.Surname));
			// Still one row: confirming a client chosen from the list updates it instead of adding
			// a duplicate.
			Assert.Equal(1, Klienci().Rows.Count);
			Assert.Equal("", Klienci().Rows[0]["opis"]);
		}

		[Fact]
		public void PrzeksztalcWOsobe_OznaczaZaznaczonaOsobe()
		{
			Otworz("Stawili się:\rPan Jan KOWALSKI, syn Adama, PESEL 80010112345\r");
			// Covers the whole person line from 13 up to, but not including, the final paragraph
			// mark.
			word.Selection.SetRange(13, dokument.Content.Text.Length - 1);
			Okna.Odpowiadaj(dodatek.PrzeksztalcWOsobe, Okna.Okno<KlientForm26>(f =>
			{
				// Everything after the recognised first name and surname, leading comma included,
				// becomes the description.
				Assert.Equal(", syn Adama, PESEL 80010112345", f.Klient.Opis);
				Okna.Kliknij(f, "okButton");
			}));
			// Marking does not change the text; the person is only recorded, starting at the
			// selection start (13).
			Assert.Equal("Stawili się:\rPan Jan KOWALSKI, syn Adama, PESEL 80010112345\r", dokument.Content.Text);
			ClientFromDoc osoba = EdytorTools.getOsoby().Cast<ClientFromDoc>().Single();
			Assert.Equal(new[] { "Jan", "KOWALSKI", ", syn Adama, PESEL 80010112345" }, new[] { osoba.Name, osoba.Surname, osoba.Text });
			Assert.Equal(13, osoba.pozycjaWDokumencie);
			Assert.Equal("Jan", Klienci().Rows[0]["imie"]);
		}

		/// <summary>
		/// Cases: surname before or after the first name, a title word before the name, a double
		/// surname with a spaced dash that comes out joined by a plain hyphen, and two first names.
		/// </summary>
		[Theory]
		[InlineData("KOWALSKI Jan, syn Adama", "Jan", "KOWALSKI")]
		[InlineData("Pani Anna KOWALSKA – NOWAK, córka Jana", "Anna", "KOWALSKA-NOWAK")]
		[InlineData("KOWALSKA – NOWAK Anna, córka Jana", "Anna", "KOWALSKA-NOWAK")]
		[InlineData("Jan Maria KOWALSKI, syn Adama", "Jan Maria", "KOWALSKI")]
		public void PrzeksztalcWOsobe_RozpoznajeImieINazwisko(string tekst, string imie, string nazwisko)
		{
			Otworz(tekst + "\r");
			word.Selection.SetRange(0, tekst.Length);
			Klient klient = Pokazany(dodatek.PrzeksztalcWOsobe);
			Assert.Equal(new[] { imie, nazwisko }, new[] { klient.Imie, klient.Nazwisko });
		}

		/// <summary>
		/// Ending at 8 selects the single word; ending at 0 selects nothing. Each case expects its
		/// own message.
		/// </summary>
		[Theory]
		[InlineData("KOWALSKI", 8, "co najmniej 2 wyrazy")]
		[InlineData("KOWALSKI", 0, "Zaznacz tekst osoby")]
		public void PrzeksztalcWOsobe_BezOsobyMowiOTymINicNieZmienia(string tekst, int koniec, string komunikat)
		{
			Otworz(tekst + "\r");
			word.Selection.SetRange(0, koniec);
			Okna.Odpowiadaj(dodatek.PrzeksztalcWOsobe, Okna.Komunikat(komunikat));
			// No bookmark means no person was marked.
			Assert.Equal(0, dokument.Bookmarks.Count);
			Assert.Equal(tekst + "\r", dokument.Content.Text);
		}

		[Fact]
		public void ZnajdzDaneWOpisie_BierzeNumeryPoSlowachKluczowych()
		{
			// An entry may hold several forms of one keyword, as in "PESEL,pesel" or "dowód
			// dowodem"; the number following a matching word is taken.
			string[] slowa = { "PESEL,pesel", "NIP", "REGON", "dowód dowodem", "paszport", "DT", "KS", "KC" };
			Klient klient = Pokazany(() => new obslugaKlientow().ZnajdzDaneWOpisie(
				"KOWALSKI Jan pesel 80010112345 NIP 1234567890 REGON 123456789 legitymujący się dowodem ABC123", slowa));
			// The document found after "dowodem" is reported as kind "DO".
			Assert.Equal(new[] { "KOWALSKI", "Jan", "80010112345", "1234567890", "123456789", "DO" },
				new[] { klient.Nazwisko, klient.Imie, klient.Pesel, klient.NIP, klient.Regon, klient.RodzajDokumentu });
		}
	}
}
