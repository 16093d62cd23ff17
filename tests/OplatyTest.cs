using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using AKT3.Classes.DataBase;
using AKT3.Edytor.Oplaty;
using AKT3.Edytor.Tools;
using Xunit;

namespace AKT3Edytor.Tests
{
	public class OplatyTest : TestEdytora
	{
		public OplatyTest()
		{
			// Each test gets a new instance and starts with empty fee tables. Parallel runs are
			// disabled in Okna.cs because tests share the database.
			DataBaseEx.Query("DELETE FROM lista");
			DataBaseEx.Query("DELETE FROM oplata_dok");
			DataBaseEx.Query("DELETE FROM oplata_dok_lista");
			Otworz("Akt\r");
		}

		private static OplataTextControlObject Oplata(string rodzaj, decimal kwota, string tekst, double stawka = 0, int grupa = -1)
		{
			// The boolean argument is true only for an empty rodzaj, as in the "Pobrano:" row.
			// 200000 comes back as wartoscPrzedmiotu.
			return new OplataTextControlObject(0, 0, rodzaj, kwota, "", "", tekst, "", 200000m, rodzaj == "", grupa, stawka);
		}

		private static ArrayList Oplaty()
		{
			return new ArrayList { Oplata("", 0, "Pobrano:"), Oplata("Opłata notarialna", 1000.5m, "Taksa notarialna"),
				Oplata("Podatek VAT", 230.12m, "Podatek VAT"), Oplata("Opłata PCC", 4000m, "Podatek PCC", 2) };
		}

		private static string[][] Wiersze(Form f)
		{
			return Okna.Kontrolka<ListView>(f, "oplatyListView").Items.Cast<ListViewItem>()
				.Select(w => w.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
		}

		private static void Wybierz(Form f, string nazwa)
		{
			Okna.Kontrolka<ListView>(f, "grupyOplatListView").Items.Cast<ListViewItem>().Single(w => w.SubItems[1].Text == nazwa).Selected = true;
		}

		private static string[] Grupy()
		{
			// Values come back as text, so counts are compared with "3" and "4".
			return DataBaseEx.Query("SELECT nazwa_listy FROM lista ORDER BY id_listy").GetSchemaTable().Rows.Cast<System.Data.DataRow>().Select(w => (string)w[0]).ToArray();
		}

		/// <summary>Połączenia konta akt3 otwarte na serwerze (także te w puli sterownika).</summary>
		private static string Polaczenia()
		{
			// The count taken before and after a save must match, which checks that saving leaves
			// no connection open.
			return (string)DataBaseEx.Query("SELECT COUNT(*) FROM information_schema.PROCESSLIST WHERE USER = 'akt3'").GetSchemaTable().Rows[0][0];
		}

		/// <summary>Zapisuje opłaty dokumentu jako grupę; zwraca wiersze listy opłat po zapisie.</summary>
		private string[][] Zapisz(string nazwa, params Okna.Odpowiedz[] pytania)
		{
			string[][] wiersze = null;
			// BazaOplatForm is answered first, then the messages in pytania, in order.
			Okna.Odpowiadaj(dodatek.BazaOplat, new[] { Okna.Okno<BazaOplatForm>(f =>
			{
				Okna.Kontrolka<TextBox>(f, "nazwaTextBox").Text = nazwa;
				Okna.Kliknij(f, "zapiszButton");
				// Rows are read after saving and before closing, as the form then lists them.
				wiersze = Wiersze(f);
				Okna.Kliknij(f, "zamknijButton");
			}) }.Concat(pytania).ToArray());
			return wiersze;
		}

		[Fact]
		public void Zapisz_ZapisujeOplatyDokumentuJakoGrupeIPytaPrzedNadpisaniem()
		{
			obslugaOplat.WstawGrupePobranaZBazy(Oplaty());
			string polaczenia = Polaczenia();
			Zapisz("sprzedaż");
			Assert.Equal(polaczenia, Polaczenia());
			string[][] wiersze = null;
			Okna.Odpowiadaj(dodatek.BazaOplat, Okna.Okno<BazaOplatForm>(f =>
			{
				Wybierz(f, "sprzedaż");
				wiersze = Wiersze(f);
				Okna.Kliknij(f, "zamknijButton");
			}));
			// Rows are numbered from 1, and amounts show a decimal comma and two places.
			Assert.Equal(new[] { "1", "", "Pobrano:", "0,00" }, wiersze[0]);
			Assert.Equal(new[] { "2", "Opłata notarialna", "Taksa notarialna", "1000,50" }, wiersze[1]);
			Assert.Equal(new[] { "4", "Opłata PCC", "Podatek PCC", "4000,00" }, wiersze[3]);

			obslugaOplat.OplatyDokumentu().RemoveAt(0);
			// With the first fee removed, 3 remain. No still lists the document's 3 fees. Yes
			// overwrites the group, so one group with 3 fees is left.
			Assert.Equal(3, Zapisz("sprzedaż", Okna.Komunikat("Lista o podanej nazwie już istnieje", DialogResult.No)).Length);
			Zapisz("sprzedaż", Okna.Komunikat("Lista o podanej nazwie już istnieje", DialogResult.Yes));
			Assert.Equal(new[] { "sprzedaż" }, Grupy());
			Assert.Equal("3", DataBaseEx.Query("SELECT COUNT(*) FROM oplata_dok").GetSchemaTable().Rows[0][0]);
		}

		[Fact]
		public void UsunIKolejnosc_UsuwaGrupeZOplatamiIZamieniaOplaty()
		{
			obslugaOplat.WstawGrupePobranaZBazy(Oplaty());
			Zapisz("darowizna");
			Zapisz("sprzedaż");
			string[][] wGore = null, wDol = null;
			Okna.Odpowiadaj(dodatek.BazaOplat, Okna.Okno<BazaOplatForm>(f =>
			{
				Wybierz(f, "darowizna");
				// Row 2 (VAT) moved up becomes second, and two moves down make it last.
				Okna.Kontrolka<ListView>(f, "oplatyListView").Items[2].Selected = true;
				Okna.Kliknij(f, "wGoreButton");
				wGore = Wiersze(f);
				Okna.Kliknij(f, "wDolButton");
				Okna.Kliknij(f, "wDolButton");
				wDol = Wiersze(f);
				Okna.Kliknij(f, "usunButton");
				f.Close();
			}), Okna.Komunikat("Usunąć zaznaczone grupy opłat", DialogResult.Yes));
			Assert.Equal(new[] { "Pobrano:", "Podatek VAT", "Taksa notarialna", "Podatek PCC" }, wGore.Select(w => w[2]));
			Assert.Equal(new[] { "Pobrano:", "Taksa notarialna", "Podatek PCC", "Podatek VAT" }, wDol.Select(w => w[2]));
			Assert.Equal(new[] { "sprzedaż" }, Grupy());
			Assert.Equal("4", DataBaseEx.Query("SELECT COUNT(*) FROM oplata_dok").GetSchemaTable().Rows[0][0]);
		}

		[Fact]
		public void Wstaw_WpisujeOplatyGrupyIPobierzDaneGrupOplatJeSumuje()
		{
			obslugaOplat.WstawGrupePobranaZBazy(new ArrayList { Oplata("Opłata SD", 100m, "Podatek od darowizny", grupa: 1) });
			Zapisz("darowizna");
			obslugaOplat.OplatyDokumentu().Clear();
			Otworz("Akt\r");
			// A document without fees gives null, not an empty collection.
			Assert.Null(obslugaOplat.PobierzDaneGrupOplat());
			ArrayList oplaty = Oplaty();
			oplaty.Add(Oplata("Opłata notarialna", 99.5m, "Wypisy"));
			obslugaOplat.WstawGrupePobranaZBazy(oplaty);
			// AddCurr is set after the document's own fees were inserted, so only the inserted
			// group gets " zł".
			AKT3.Classes.Configuration.EdytorConfiguration.Edytor.AddCurr = true;
			Okna.Odpowiadaj(dodatek.BazaOplat, Okna.Okno<BazaOplatForm>(f =>
			{
				Wybierz(f, "darowizna");
				Okna.Kliknij(f, "wstawButton");
			}));
			Assert.Equal("Pobrano:\rTaksa notarialna 1000,50\rPodatek VAT 230,12\rPodatek PCC 4000,00\rWypisy 99,50\rPodatek od darowizny 100,00 zł\rAkt\r", dokument.Content.Text);
			DaneGrupyOplat[] dane = obslugaOplat.PobierzDaneGrupOplat().Cast<DaneGrupyOplat>().ToArray();
			Assert.Equal(2, dane.Length);
			// Notarial fees are summed, 1000.50 + 99.50 = 1100. The SD fee in group 1 makes a
			// separate entry, with stawkaPCC -1.0.
			Assert.Equal(new object[] { 200000m, 1100m, 230.12m, 4000m, 2.0, -1, 0m },
				new object[] { dane[0].wartoscPrzedmiotu, dane[0].notarialnaKwota, dane[0].vatKwota, dane[0].pccKwota, dane[0].stawkaPCC, dane[0].grupaPodatkowaSD, dane[0].sdKwota });
			Assert.Equal(new object[] { 100m, 1, -1.0 }, new object[] { dane[1].sdKwota, dane[1].grupaPodatkowaSD, dane[1].stawkaPCC });
		}

		[Fact]
		public void ZaznaczanieKolorami_ZUstawienWlaczaIWylaczaWyroznienia()
		{
			obslugaOplat.WstawGrupePobranaZBazy(Oplaty());
			obslugaOplat.WstawGrupePobranaZBazy(new ArrayList { Oplata("Opłata notarialna", 10m, "Wypis") });
			OplataTextControlObject[] o = obslugaOplat.OplatyDokumentu().Cast<OplataTextControlObject>().ToArray();
			Word.WdColorIndex[][] kolory = new Word.WdColorIndex[4][];
			Okna.Odpowiadaj(dodatek.Ustawienia, Okna.Okno<UstawieniaForm>(f =>
			{
				// Colours are read right after each change: i = 0 groups on, 1 groups off, 2 kinds
				// on, 3 kinds off.
				for (int i = 0; i < 4; i++)
				{
					CheckBox pole = Okna.Kontrolka<CheckBox>(f, i < 2 ? "zaznaczajGrupyCheckBox" : "zaznaczajRodzajeCheckBox");
					pole.Checked = i % 2 == 0;
					kolory[i] = new[] { o[1].TEKSTrange.HighlightColorIndex, o[1].KWOTArange.HighlightColorIndex, o[2].KWOTArange.HighlightColorIndex, o[4].TEKSTrange.HighlightColorIndex };
				}
				f.Close();
			}));
			// By group, the first group is yellow and the second (o[4]) bright green. By kind,
			// notarial fees are yellow and VAT bright green.
			Assert.Equal(new[] { Word.WdColorIndex.wdYellow, Word.WdColorIndex.wdYellow, Word.WdColorIndex.wdYellow, Word.WdColorIndex.wdBrightGreen }, kolory[0]);
			Assert.Equal(new[] { Word.WdColorIndex.wdYellow, Word.WdColorIndex.wdYellow, Word.WdColorIndex.wdBrightGreen, Word.WdColorIndex.wdYellow }, kolory[2]);
			Assert.All(kolory[1].Concat(kolory[3]), k => Assert.Equal(Word.WdColorIndex.wdNoHighlight, k));
		}

		[Fact]
		public void ZapiszBezOplatIWstawBezGrupy_MowiaOTymINicNieZmieniaja()
		{
			// Saving with no fees and inserting with no group selected only show a message.
			Okna.Odpowiadaj(dodatek.BazaOplat, Okna.Okno<BazaOplatForm>(f =>
			{
				Okna.Kliknij(f, "zapiszButton");
				f.Close();
			}), Okna.Komunikat("Brak zdefiniowanych opłat"));
			Okna.Odpowiadaj(dodatek.BazaOplat, Okna.Okno<BazaOplatForm>(f =>
			{
				Okna.Kliknij(f, "wstawButton");
				f.Close();
			}), Okna.Komunikat("Zaznacz grupę opłat"));
			Assert.Empty(Grupy());
			Assert.Equal("Akt\r", dokument.Content.Text);
		}
	}
}
