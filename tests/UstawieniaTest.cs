/*
 * Tests the settings dialog against the real edytor.ini. The constructor keeps the file's text,
 * and Dispose writes it back and deletes rep.ini, so a test may change settings freely. One test
 * saves changes, then reopens the dialog and runs the date command to see them used; the other
 * loads repertory settings from the ustawienia_ini table.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AKT3.Classes.Configuration;
using AKT3.Classes.DataBase;
using AKT3.Edytor.Tools;
using Xunit;

namespace AKT3Edytor.Tests
{
	public class UstawieniaTest : TestEdytora, IDisposable
	{
		private readonly string plik = Path.Combine(EdytorConfiguration.SavePath, "edytor.ini");
		private readonly string pierwotny;

		public UstawieniaTest()
		{
			// Throws if the file is missing, so the tests need an existing edytor.ini.
			pierwotny = File.ReadAllText(plik);
			Otworz("Akt\r");
		}

		public void Dispose()
		{
			File.WriteAllText(plik, pierwotny);
			// File.Delete does nothing if rep.ini is absent, so tests that never create it still
			// clean up.
			File.Delete(RepertoriumConfiguration2.SavePath + "\\" + "rep.ini");
		}

		private static void Zakladka(Form f, string nazwa)
		{
			// Switches to the named tab before its controls are used.
			Okna.Kontrolka<TabControl>(f, "tabControl1").SelectedTab = Okna.Kontrolka<TabPage>(f, nazwa);
		}

		[Fact]
		public void Ustawienia_ZapiszZapisujeZmianyWEdytorIni()
		{
			Okna.Odpowiadaj(dodatek.Ustawienia, Okna.Okno<UstawieniaForm>(f =>
			{
				Okna.Kontrolka<CheckBox>(f, "checkBox2").Checked = true;
				Okna.Kontrolka<CheckBox>(f, "checkBox4").Checked = false;
				Okna.Kontrolka<TextBox>(f, "separatorDatyTB").Text = ".";
				Okna.Kontrolka<ComboBox>(f, "comboBox1").SelectedIndex = 2;
				Okna.Kontrolka<ComboBox>(f, "cbPCC").SelectedIndex = 1;
				Zakladka(f, "oplatyTabPage");
				// Row 5 of the fee list opens a text window, answered second with a two-line text.
				Okna.Aktywuj(f, "oplatyListView", 5);
				Okna.Kliknij(f, "zapStr");
			}), Okna.Okno<PobieranieTekstuForm>(f =>
			{
				Okna.Kontrolka<TextBox>(f, "tekstTextBox").Text = "na oryginale\r\nopłaty skarbowej nie pobrano";
				Okna.Kliknij(f, "okButton");
			}));
			string[] ini = File.ReadAllLines(plik);
			// The asserts pair checkBox2 with SurnameBf and checkBox4 with DescBelow.
			Assert.Contains("SurnameBf=True", ini);
			Assert.Contains("DescBelow=False", ini);
			Assert.Contains("DateSeparator=.", ini);
			// Saving still writes the connection lines to the file.
			Assert.Contains("Ip=127.0.0.1", ini);
			Assert.Contains("Haslo=akt3", ini);

			bool nazwiskoPierwsze = false;
			string separator = null, skarbowa = null;
			int paragraf = -1, pcc = -1;
			Okna.Odpowiadaj(dodatek.Ustawienia, Okna.Okno<UstawieniaForm>(f =>
			{
				nazwiskoPierwsze = Okna.Kontrolka<CheckBox>(f, "checkBox2").Checked;
				separator = Okna.Kontrolka<TextBox>(f, "separatorDatyTB").Text;
				paragraf = Okna.Kontrolka<ComboBox>(f, "comboBox1").SelectedIndex;
				pcc = Okna.Kontrolka<ComboBox>(f, "cbPCC").SelectedIndex;
				skarbowa = Okna.Kontrolka<ListView>(f, "oplatyListView").Items[5].SubItems[2].Text;
				// Closed without saving, since this pass only reads values back.
				f.Close();
			}));
			Assert.True(nazwiskoPierwsze);
			// The two-line fee text survives the round trip with its CRLF.
			Assert.Equal(new object[] { ".", 2, 1, "na oryginale\r\nopłaty skarbowej nie pobrano" }, new object[] { separator, paragraf, pcc, skarbowa });

			// Nowe ustawienia działają w edytorze: data z nowym separatorem.
			Okna.Odpowiadaj(dodatek.WstawDate, Okna.Okno<WstawDateForm>(f =>
			{
				Okna.Kontrolka<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2026, 3, 2);
				Okna.Kliknij(f, "button1");
			}));
			// The date is inserted at the selection start, before "Akt", with two-digit day and
			// month and the new separator.
			Assert.EndsWith("(02.03.2026)Akt\r", dokument.Content.Text);
		}

		/// <summary>Klika "Odśwież ustawienia z repertorium" i czeka na komunikat.</summary>
		private void OdswiezZRepertorium(string komunikat)
		{
			Okna.Odpowiadaj(dodatek.Ustawienia, Okna.Okno<UstawieniaForm>(f =>
			{
				Zakladka(f, "tabPage7");
				Okna.Kliknij(f, "LoadIniZDBBT");
				f.Close();
			}), Okna.Komunikat(komunikat));
		}

		[Fact]
		public void OdswiezUstawieniaZRepertorium_ZapisujeNajnowszyPlikZBazyIGoCzyta()
		{
			DataBaseEx.Query("DELETE FROM ustawienia_ini");
			// An empty table gives the "no settings" message.
			OdswiezZRepertorium("Brak jest jakichkolwiek ustawień w bazie");
			DataBaseEx.Query("INSERT INTO ustawienia_ini VALUES('', 'Numeracja=stara')");
			// Of two rows, the later one's values are the ones read.
			DataBaseEx.Query("INSERT INTO ustawienia_ini VALUES('', 'Numeracja=roczna\nRepertorium=A')");
			OdswiezZRepertorium("Ustawienia zostały wczytane");
			Assert.Equal("roczna", RepertoriumConfiguration2.Ustawienia["Numeracja"]);
			// Repertorium is set only by the later row, so both asserts show the later file was
			// loaded whole.
			Assert.Equal("A", RepertoriumConfiguration2.Ustawienia["Repertorium"]);
		}
	}
}
