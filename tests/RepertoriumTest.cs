/*
 * Tests saving a document to the repertory. The constructor clears the entry, party, fee and
 * provider tables and adds provider 7. Each test prepares the title, variables, persons and fees,
 * runs ZapiszDoRepertorium while Okna answers its windows, then reads the rows that were written.
 */
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using AKT3.Classes.DataBase;
using AKT3.Edytor.Oplaty;
using AKT3.Edytor.Tools;
using Xunit;

namespace AKT3Edytor.Tests
{
	public class RepertoriumTest : TestEdytora
	{
		public RepertoriumTest()
		{
			// The party and fee tables are cleared too, so Single() below finds only this test's
			// rows.
			foreach (string tabela in new[] { "repertorium", "repertorium_strona", "repertorium_oplata", "uslugodawca" })
				DataBaseEx.Query("DELETE FROM " + tabela);
			DataBaseEx.Query("INSERT INTO uslugodawca VALUES('7', 'Anna', 'Nowak')");
		}

		private static DataTable Tabela(string nazwa)
		{
			return DataBaseEx.Query("SELECT * FROM " + nazwa).GetSchemaTable();
		}

		[Fact]
		public void ZapiszDoRepertorium_OKZapisujeWpisZeStronamiIOplatami()
		{
			// The text contains a ½ sign and a "--" dash; the assert on tresc shows them as "1/2"
			// and removed.
			Otworz("AKT NOTARIALNY\rPan Jan KOWALSKI, syn Adama\r§ 1. Jan Kowalski sprzedaje ½ nieruchomości.\r§ 2. Koszty -- ponosi kupujący.\r\r");
			((Word.DocumentProperties)dokument.BuiltInDocumentProperties)["Title"].Value = " Umowa sprzedaży ";
			DodajZmienna("documentdate", "10-12-2026");
			DodajZmienna("mainStat2", 2);
			DodajZmienna("uslugodawca", 7);
			// 15 is just past "AKT NOTARIALNY" (14 characters) and its mark, and 42 ends the
			// 27-character person line.
			word.Selection.SetRange(15, 42);
			// Marks the selected line as a person, which gives the single party row with surname,
			// first name and the rest as description.
			EdytorTools.SelectPersonBookmarks("Jan", "KOWALSKI");
			// Collapses the selection to just before the final paragraph mark, where the fee group
			// is inserted.
			word.Selection.SetRange(dokument.Content.Text.Length - 1, dokument.Content.Text.Length - 1);
			// One notarial fee of 1000.5 on a subject value of 200000; the fee row stores them as
			// "1000.50" and "200000.00".
			obslugaOplat.WstawGrupePobranaZBazy(new ArrayList { new OplataTextControlObject(0, 0, "Opłata notarialna", 1000.5m, "", "", "Taksa", "", 200000m, false, -1, 0) });
			string[] pokazane = null;
			string tresc = null;
			Okna.Odpowiadaj(dodatek.ZapiszDoRepertorium, Okna.Okno<ZapiszDoRepertoriumForm>(f =>
			{
				// Row 5 is the remarks row: activating it opens PobieranieTekstuForm, answered
				// second, and its text appears in that row.
				Okna.Aktywuj(f, "listView1", 5);
				pokazane = f.listView1.Items.Cast<ListViewItem>().Select(w => w.SubItems[1].Text).ToArray();
				tresc = f.trescRichTextBox.Text;
				Okna.Kliknij(f, "okButton");
			}), Okna.Okno<PobieranieTekstuForm>(f =>
			{
				Okna.Kontrolka<TextBox>(f, "tekstTextBox").Text = "pilne";
				Okna.Kliknij(f, "okButton");
			}));
			// Title trimmed of its spaces, date, Word user name, provider name looked up from id
			// 7, statistics built from mainStat2, remarks.
			Assert.Equal(new[] { "Umowa sprzedaży", "10-12-2026", word.UserName, "Anna Nowak", "02, ", "pilne" }, pokazane);
			Assert.Equal(new[] { "Umowa sprzedaży", "Jan Kowalski sprzedaje 1/2 nieruchomości.", "Koszty  ponosi kupujący.", "" }, tresc.Split('\n').Select(w => w.TrimEnd('\r')));

			DataRow wpis = Tabela("repertorium").Rows.Cast<DataRow>().Single();
			// The entry stores the provider id, not the name shown in the form.
			Assert.Equal(new object[] { "Umowa sprzedaży", "10-12-2026", word.UserName, "7", "02, ", "pilne" },
				new[] { wpis["nazwa"], wpis["data"], wpis["autor"], wpis["id_uslugodawcy"], wpis["statystyka"], wpis["uwagi"] });
			Assert.Contains("Jan Kowalski sprzedaje 1/2", (string)wpis["tresc"]);
			DataRow strona = Tabela("repertorium_strona").Rows.Cast<DataRow>().Single();
			// The party row points to the entry through id_repertorium and is numbered from 1.
			Assert.Equal(new object[] { wpis["id_repertorium"], "1", "KOWALSKI", "Jan", ", syn Adama" },
				new[] { strona["id_repertorium"], strona["lp"], strona["nazwisko"], strona["imie"], strona["opis"] });
			DataRow oplata = Tabela("repertorium_oplata").Rows.Cast<DataRow>().Single();
			// Stored as text with two decimals; zero VAT and group -1 come from the fee passed
			// above.
			Assert.Equal(new object[] { "200000.00", "1000.50", "0.00", "-1" }, new[] { oplata["wartosc_przedmiotu"], oplata["notarialna"], oplata["vat"], oplata["grupa_sd"] });
		}

		[Fact]
		public void ZapiszDoRepertorium_BezStatystykiOstrzegaNieznanyNotariuszToNumerAnulujNicNieZapisuje()
		{
			Otworz("Akt\r");
			// An id with no row in uslugodawca.
			DodajZmienna("uslugodawca", 99);
			string notariusz = null;
			// No statistics variable is set, so the warning comes before the form, and the answers
			// are listed in that order.
			Okna.Odpowiadaj(dodatek.ZapiszDoRepertorium, Okna.Komunikat("Nie zaznaczono typu dokumentu!"), Okna.Okno<ZapiszDoRepertoriumForm>(f =>
			{
				notariusz = f.listView1.Items[3].SubItems[1].Text;
				Okna.Kliknij(f, "anulujButton");
			}));
			// An unknown provider is shown as its bare id.
			Assert.Equal("99", notariusz);
			Assert.Empty(Tabela("repertorium").Rows);
		}
	}
}
