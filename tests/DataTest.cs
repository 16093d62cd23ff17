/*
 * Tests the add-in's date commands from end to end. Each case opens a document with the given text
 * and runs a command while Okna answers its windows in the order given. It then checks the
 * document text and the documentdate variable.
 */
using System;
using System.Windows.Forms;
using AKT3.Classes.Configuration;
using AKT3.Edytor.Tools;
using Xunit;

namespace AKT3Edytor.Tests
{
	public class DataTest : TestEdytora
	{
		/// <summary>
		/// This is the answer for one WstawDateForm: it sets the date picker to the given date and
		/// clicks button1.
		/// </summary>
		private Okna.Odpowiedz Wstaw(DateTime data)
		{
			return Okna.Okno<WstawDateForm>(f =>
			{
				Okna.Kontrolka<DateTimePicker>(f, "dateTimePicker1").Value = data;
				Okna.Kliknij(f, "button1");
			});
		}

		[Fact]
		public void WstawDate_WpisujeDateSlownieIZCyframiWedlugUstawien()
		{
			Otworz("Akt\r");
			Okna.Odpowiadaj(dodatek.WstawDate, Wstaw(new DateTime(2026, 9, 23)));
			Assert.Equal("Dnia dwudziestego trzeciego września dwa tysiące dwudziestego szóstego roku (23-09-2026)Akt\r", dokument.Content.Text);
			// Plain WstawDate types the date without creating the documentdate variable.
			Assert.Null(Zmienna("documentdate"));

			// With DateAfter the bracketed digits come first, followed by a space, and "."
			// replaces the default "-" separator.
			EdytorConfiguration.Edytor.DateAfter = true;
			EdytorConfiguration.Edytor.DateSeparator = ".";
			Otworz("\r");
			Okna.Odpowiadaj(dodatek.WstawDate, Wstaw(new DateTime(2000, 5, 1)));
			Assert.Equal("(01.05.2000) Dnia pierwszego maja dwutysięcznego roku\r", dokument.Content.Text);
		}

		[Fact]
		public void WstawDateDokumentu_DodajeZmiennaAPrzyDrugiejPytaOZamiane()
		{
			Otworz("\r");
			Okna.Odpowiadaj(dodatek.WstawDateDokumentu, Wstaw(new DateTime(2026, 12, 10)));
			Assert.Equal("10-12-2026", Zmienna("documentdate"));
			Assert.Equal("10-12-2026", EdytorTools.getDocData());

			// Answering No to the question about the existing date keeps the stored value,
			// 10-12-2026.
			Okna.Odpowiadaj(dodatek.WstawDateDokumentu, Wstaw(new DateTime(2026, 12, 11)),
				Okna.Komunikat("istnieje już data", DialogResult.No));
			Assert.Equal("10-12-2026", Zmienna("documentdate"));

			Okna.Odpowiadaj(dodatek.WstawDateDokumentu,
				Okna.Okno<WstawDateForm>(f =>
				{
					Assert.Equal("10-12-2026", Okna.Kontrolka<Label>(f, "label2").Text);
					Okna.Kontrolka<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2026, 12, 11);
					Okna.Kliknij(f, "button1");
				}),
				Okna.Komunikat("istnieje już data", DialogResult.Yes));
			Assert.Equal("11-12-2026", Zmienna("documentdate"));
			// The No answer typed nothing, since the text for the 10th is followed directly by the
			// text for the 11th.
			Assert.StartsWith("Dnia dziesiątego grudnia dwa tysiące dwudziestego szóstego roku (10-12-2026)Dnia jedenastego grudnia", dokument.Content.Text);
		}
	}
}
