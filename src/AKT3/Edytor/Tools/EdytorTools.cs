using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Word = Microsoft.Office.Interop.Word;
using AKT3.Classes.Configuration;
using AKT3.Edytor.Oplaty;

namespace AKT3.Edytor.Tools
{
	/// <summary>
	/// Operacje edytora na aktywnym dokumencie Worda: zmienne, właściwości, akapity i osoby (zakładki).
	/// </summary>
	public static class EdytorTools
	{
		/// <summary>
		/// Must be set before any method here is called. Every call works on the document that is
		/// active at that moment.
		/// </summary>
		public static Word.Application mWordApp;

		private static Word.Document Dokument
		{
			get { return mWordApp.ActiveDocument; }
		}

		#region Zmienne dokumentu

		/// <summary>Data dokumentu (zmienna "documentdate"), null gdy jej nie ma.</summary>
		public static string getDocData()
		{
			return existsName("documentdate") ? Zmienna("documentdate").Value : null;
		}

		/// <summary>
		/// Does not overwrite: when the name exists it returns false and leaves the document
		/// unchanged.
		/// </summary>
		public static bool insertVariable(string name, object value)
		{
			if (existsName(name))
				return false;
			Dokument.Variables.Add(name, ref value);
			return true;
		}

		/// <summary>
		/// Only updates a variable that already exists. The value is stored as text.
		/// </summary>
		public static bool replaceVariable(string name, object value)
		{
			if (!existsName(name))
				return false;
			Zmienna(name).Value = Convert.ToString(value);
			return true;
		}

		public static bool existsName(string name)
		{
			foreach (Word.Variable v in Dokument.Variables)
			{
				if (v.Name == name)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Callers check existsName first, so only an existing name is looked up.
		/// </summary>
		private static Word.Variable Zmienna(string name)
		{
			object index = name;
			return Dokument.Variables.Item(ref index);
		}

		/// <summary>Czy to zmienna statystyki o danym przedrostku i numerze rodzaju ("mainStat15", "stat4").</summary>
		public static bool isStat(string name, string prefix)
		{
			// The prefix goes into the pattern unescaped and must hold no regex characters. The
			// anchors keep "mainStat15" from matching the prefix "stat".
			return Regex.IsMatch(name, "^" + prefix + @"\d+$");
		}

		/// <summary>Rodzaje czynności zapisane przez formularz statystyki, główny pierwszy.</summary>
		public static int[] getStat()
		{
			// Main kinds come first, then the rest, each in the order of the Variables collection.
			// A non-numeric value throws.
			ArrayList glowne = new ArrayList();
			ArrayList pozostale = new ArrayList();
			foreach (Word.Variable v in Dokument.Variables)
			{
				if (isStat(v.Name, "mainStat"))
					glowne.Add(Convert.ToInt32(v.Value));
				else if (isStat(v.Name, "stat"))
					pozostale.Add(Convert.ToInt32(v.Value));
			}
			glowne.AddRange(pozostale);
			return (int[])glowne.ToArray(typeof(int));
		}

		/// <summary>Identyfikator notariusza (zmienna "uslugodawca"), -1 gdy go nie ma.</summary>
		public static int getUslugodawca()
		{
			return existsName("uslugodawca") ? Convert.ToInt32(Zmienna("uslugodawca").Value) : -1;
		}

		#endregion

		/// <summary>Tytuł dokumentu (właściwość "Title"), "" gdy go nie ma.</summary>
		public static string getTytul()
		{
			object wlasciwosci = Dokument.BuiltInDocumentProperties;
			// Late-bound access, because BuiltInDocumentProperties arrives as a plain object. A
			// null Title value gives "".
			object tytul = wlasciwosci.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, wlasciwosci, new object[] { "Title" });
			return Convert.ToString(tytul.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, tytul, null));
		}

		/// <summary>Akapity zaczynające się od "§": [i,0] oznaczenie ("§ 1"), [i,1] tekst.</summary>
		public static string[,] getPar()
		{
			ArrayList paragrafy = new ArrayList();
			foreach (Word.Paragraph akapit in Dokument.Paragraphs)
			{
				string tekst = akapit.Range.Text;
				// \d* makes the number optional, so a bare "§" also counts. "§ 2. Strony...\r"
				// gives "§ 2" and "Strony...", and Trim drops the paragraph mark.
				Match znak = Regex.Match(tekst, @"^§\s*\d*");
				if (znak.Success)
					paragrafy.Add(new string[] { znak.Value.Trim(), tekst.Substring(znak.Length).TrimStart('.').Trim() });
			}
			string[,] wynik = new string[paragrafy.Count, 2];
			for (int i = 0; i < paragrafy.Count; i++)
			{
				wynik[i, 0] = ((string[])paragrafy[i])[0];
				wynik[i, 1] = ((string[])paragrafy[i])[1];
			}
			return wynik;
		}

		/// <summary>Opłata z wiersza tabeli oplata_dok.</summary>
		public static OplataTextControlObject getOplata(DataTable tabela)
		{
			// Reads only the first row, which must exist. Every column must hold a string. Numbers
			// use '.' as the decimal separator whatever the system culture, and naglowek is true
			// only for "1".
			DataRow w = tabela.Rows[0];
			return new OplataTextControlObject(int.Parse((string)w["id_oplaty"]), int.Parse((string)w["id_dok"]),
				(string)w["rodzaj"], decimal.Parse((string)w["kwota"], CultureInfo.InvariantCulture), (string)w["uwagi"],
				(string)w["tekst_rtf"], (string)w["tekst"], "", decimal.Parse((string)w["wartosc_przedmiotu"], CultureInfo.InvariantCulture),
				(string)w["naglowek"] == "1", int.Parse((string)w["grupa"]), double.Parse((string)w["stawka"], CultureInfo.InvariantCulture));
		}

		/// <summary>Wpisuje tekst w miejscu zaznaczenia i zwraca jego zakres.</summary>
		public static Word.Range Wpisz(string tekst)
		{
			Word.Selection zaznaczenie = mWordApp.Selection;
			// Start is taken before typing, so the returned range covers exactly the typed text.
			int poczatek = zaznaczenie.Start;
			zaznaczenie.TypeText(tekst);
			return Zakres(poczatek, zaznaczenie.End);
		}

		private static Word.Range Zakres(int poczatek, int koniec)
		{
			object s = poczatek, e = koniec;
			return Dokument.Range(ref s, ref e);
		}

		#region Osoby

		public static string convertWhiteSpace(string s)
		{
			// Tabs, line breaks, vertical tabs, form feeds and non-breaking spaces all become
			// spaces, so splitting on ' ' finds the words.
			return Regex.Replace(s, "[\t\r\n\v\f\u00A0]", " ");
		}

		public static string removeRedundantSpaces(string s)
		{
			return Regex.Replace(s, " {2,}", " ");
		}

		/// <summary>Czy wyraz ma litery i wszystkie są wielkie (nazwisko w akcie).</summary>
		public static bool isCapital(string word)
		{
			// Non-letters are ignored, but at least one letter is required: "KOWALSKI," is true
			// and "1." is false.
			return word.Any(char.IsLetter) && word.Where(char.IsLetter).All(char.IsUpper);
		}

		/// <summary>
		/// Wpisuje osobę w miejscu zaznaczenia (nazwisko pierwsze przy SurnameBf) i, gdy opis, wkleja po niej opis ze schowka
		/// (w nowym wierszu przy DescBelow); oznacza osobę zakładkami.
		/// </summary>
		public static void InsertPersonBookmarks(bool wstaw, string imie, string nazwisko, bool opis)
		{
			Word.Selection zaznaczenie = mWordApp.Selection;
			// Captured before typing, so the osoba bookmark spans name, surname and any
			// description.
			int poczatek = zaznaczenie.Start;
			Word.Range zakresImienia, zakresNazwiska;
			if (EdytorConfiguration.Edytor.SurnameBf)
			{
				zakresNazwiska = Wpisz(nazwisko);
				zaznaczenie.TypeText(" ");
				zakresImienia = Wpisz(imie);
			}
			else
			{
				zakresImienia = Wpisz(imie);
				zaznaczenie.TypeText(" ");
				zakresNazwiska = Wpisz(nazwisko);
			}
			// Without a description the opis bookmark is empty and sits right after the second
			// name.
			int poczatekOpisu = zaznaczenie.End;
			if (opis)
			{
				zaznaczenie.TypeText(EdytorConfiguration.Edytor.DescBelow ? "\r" : " ");
				poczatekOpisu = zaznaczenie.End;
				// Pastes whatever the clipboard holds, so callers must put the description there
				// first.
				zaznaczenie.Paste();
			}
			DodajZakladkiOsoby(poczatek, zaznaczenie.End, zakresImienia, zakresNazwiska, poczatekOpisu);
		}

		/// <summary>Oznacza zakładkami zaznaczony tekst, w którym stoi już osoba z opisem.</summary>
		public static void SelectPersonBookmarks(string imie, string nazwisko)
		{
			Word.Selection zaznaczenie = mWordApp.Selection;
			Word.Range zakresImienia = ZnajdzWZaznaczeniu(imie);
			Word.Range zakresNazwiska = ZnajdzWZaznaczeniu(nazwisko);
			// The description starts after whichever name ends later. A name that is not found
			// counts as the selection start.
			int poczatekOpisu = Math.Max(zakresImienia?.End ?? zaznaczenie.Start, zakresNazwiska?.End ?? zaznaczenie.Start);
			DodajZakladkiOsoby(zaznaczenie.Start, zaznaczenie.End, zakresImienia, zakresNazwiska, poczatekOpisu);
		}

		/// <summary>Zakres nazwy w zaznaczeniu: od jej pierwszego wyrazu do ostatniego (nazwisko dwuczłonowe), null gdy jej nie ma.</summary>
		private static Word.Range ZnajdzWZaznaczeniu(string nazwa)
		{
			Word.Selection zaznaczenie = mWordApp.Selection;
			// Only the first and last words are searched, the last one from the first onward.
			// "KOWALSKI-NOWAK" therefore spans from KOWALSKI to NOWAK whatever lies between.
			string[] wyrazy = nazwa.Split(new char[] { ' ', '-' }, StringSplitOptions.RemoveEmptyEntries);
			int poczatek = wyrazy.Length > 0 ? zaznaczenie.Text.IndexOf(wyrazy[0]) : -1;
			if (poczatek < 0)
				return null;
			int koniec = zaznaczenie.Text.IndexOf(wyrazy[wyrazy.Length - 1], poczatek);
			return Zakres(zaznaczenie.Start + poczatek, zaznaczenie.Start + koniec + wyrazy[wyrazy.Length - 1].Length);
		}

		/// <summary>Zakładki osoby nr N: osobaN (całość), imieN, nazwiskoN, opisN.</summary>
		private static void DodajZakladkiOsoby(int poczatek, int koniec, Word.Range imie, Word.Range nazwisko, int poczatekOpisu)
		{
			// Uses the lowest free number, so numbers freed by deleted bookmarks are reused. All
			// four bookmarks of one person share that number.
			int numer = 1;
			while (Dokument.Bookmarks.Exists("osoba" + numer))
				numer++;
			object zakres = Zakres(poczatek, koniec);
			Dokument.Bookmarks.Add("osoba" + numer, ref zakres);
			zakres = Zakres(poczatekOpisu, koniec);
			Dokument.Bookmarks.Add("opis" + numer, ref zakres);
			if (imie != null)
			{
				zakres = imie;
				Dokument.Bookmarks.Add("imie" + numer, ref zakres);
			}
			if (nazwisko != null)
			{
				zakres = nazwisko;
				Dokument.Bookmarks.Add("nazwisko" + numer, ref zakres);
			}
		}

		/// <summary>Osoby oznaczone zakładkami, w kolejności w dokumencie.</summary>
		public static ArrayList getOsoby()
		{
			ArrayList osoby = new ArrayList();
			foreach (Word.Bookmark zakladka in Dokument.Bookmarks)
			{
				// Every bookmark whose name starts with "osoba" must end in an integer, or
				// int.Parse throws. A missing imie, nazwisko or opis bookmark gives "".
				if (zakladka.Name.StartsWith("osoba"))
				{
					string numer = zakladka.Name.Substring("osoba".Length);
					osoby.Add(new ClientFromDoc(int.Parse(numer), TekstZakladki("imie" + numer), TekstZakladki("nazwisko" + numer),
						TekstZakladki("opis" + numer).Trim(), zakladka.Range.Start));
				}
			}
			// Sorted by position in the document, not by bookmark number.
			return new ArrayList(osoby.Cast<ClientFromDoc>().OrderBy(o => o.pozycjaWDokumencie).ToList());
		}

		private static string TekstZakladki(string nazwa)
		{
			object index = nazwa;
			return Dokument.Bookmarks.Exists(nazwa) ? Dokument.Bookmarks.Item(ref index).Range.Text : "";
		}

		#endregion
	}
}
