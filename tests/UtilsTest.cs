/*
 * Table-driven tests for the Polish wording helpers. dateInWords is checked for ordinal days and
 * months, special year forms such as whole thousands and hundreds, and a year it rejects. parse is
 * checked in two modes: mode 0 reads "a/b" as "przez", and mode 1 reads it as a fraction. A
 * malformed number shows a message and returns null.
 */
using System;
using System.Windows.Forms;
using AKT3.Edytor.Tools;
using Xunit;

namespace AKT3Edytor.Tests
{
	public class UtilsTest
	{
		[Theory]
		[InlineData("2026-01-01", "Dnia pierwszego stycznia dwa tysiące dwudziestego szóstego roku")]
		[InlineData("2026-02-10", "Dnia dziesiątego lutego dwa tysiące dwudziestego szóstego roku")]
		[InlineData("2026-09-23", "Dnia dwudziestego trzeciego września dwa tysiące dwudziestego szóstego roku")]
		[InlineData("2000-05-15", "Dnia piętnastego maja dwutysięcznego roku")]
		[InlineData("1900-05-05", "Dnia piątego maja tysiąc dziewięćsetnego roku")]
		[InlineData("2100-05-05", "Dnia piątego maja dwa tysiące setnego roku")]
		[InlineData("0900-01-01", "Dnia pierwszego stycznia dziewięćsetnego roku")]
		[InlineData("1999-05-05", "Dnia piątego maja tysiąc dziewięćset dziewięćdziesiątego dziewiątego roku")]
		[InlineData("2015-05-05", "Dnia piątego maja dwa tysiące piętnastego roku")]
		[InlineData("5000-01-01", " Błędna data! ")]
		public void DateInWords_DniIRoki(string data, string slownie)
		{
			Assert.Equal(slownie, Utils.dateInWords(DateTime.Parse(data)));
		}

		[Theory]
		[InlineData("12,50 zł", 0, "dwanaście złotych i pięćdziesiąt groszy")]
		[InlineData("0,50 zł", 0, "zero i pięćdziesiąt groszy")]
		[InlineData("1 zł", 0, "jeden złoty")]
		[InlineData("100m2", 0, "sto metrów kwadratowych")]
		[InlineData("3m3", 0, "trzy metry szescienne")]
		[InlineData("12m3", 0, "dwanaście metrów szesciennych")]
		[InlineData("15%", 0, "piętnaście procent")]
		[InlineData("15/16", 0, "piętnaście przez szesnaście")]
		[InlineData("15/16", 1, "piętnaście szesnastych")]
		[InlineData("19/1000", 1, "dziewiętnaście tysięcznych ")]
		[InlineData("125,5", 0, "sto dwadzieścia pięć i pięć dziesiątych")]
		[InlineData("2000000000", 0, "dwa miliardy")]
		[InlineData("0", 0, "zero")]
		public void Parse_LiczbySlownie(string liczba, int tryb, string slownie)
		{
			// Mode 0 also words money, area, volume and percent units; mode 1 is shown only with
			// fractions.
			Assert.Equal(slownie, Utils.parse(liczba, tryb));
		}

		[Fact]
		public void Parse_ZlaLiczbaMowiOTymIZwracaNull()
		{
			string wynik = "";
			// wynik starts as "", so the Null assert proves parse returned null rather than never
			// ran.
			Okna.Odpowiadaj(() => wynik = Utils.parse("12a", 0), Okna.Komunikat("Podano liczbę w nieprawidłowej postaci!"));
			Assert.Null(wynik);
		}
	}
}
