// Przykład: robi to, co Word robi dla dodatku, i nic więcej. Tworzy Worda (zastępnik ze stubs/), otwiera plik
// tekstowy jako aktywny dokument, podłącza dodatek i uruchamia po kolei polecenia podane w wierszu poleceń
// (nazwy metod klasy Connect); "zaznacz=TEKST" zaznacza najpierw pierwsze wystąpienie TEKSTU w dokumencie.
// Na końcu wypisuje tekst dokumentu, jego zmienne i zakładki.
using System;
using System.IO;
using System.Text;
using Word = Microsoft.Office.Interop.Word;
using AKT3Edytor;

namespace AKT3Edytor.Przyklad
{
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.WriteLine("Użycie: Przyklad.exe DOKUMENT.txt [zaznacz=TEKST] [WstawDate|WstawDateDokumentu|Statystyka|ZapiszDoRepertorium|BazaOplat|Ustawienia|WstawOsobeZBazy|PrzeksztalcWOsobe]...");
				return 1;
			}
			Console.OutputEncoding = new UTF8Encoding(false);
			Word.Application word = new Word.ApplicationClass();
			object plik = Path.GetFullPath(args[0]);
			Word.Document dokument = word.Documents.Open(ref plik);
			Connect dodatek = new Connect();
			dodatek.OnConnection(word);
			for (int i = 1; i < args.Length; i++)
			{
				if (args[i].StartsWith("zaznacz="))
				{
					string tekst = args[i].Substring("zaznacz=".Length);
					int poczatek = dokument.Content.Text.IndexOf(tekst);
					if (poczatek < 0)
					{
						Console.WriteLine("Nie ma w dokumencie tekstu: " + tekst);
						return 1;
					}
					word.Selection.SetRange(poczatek, poczatek + tekst.Length);
				}
				else
				{
					typeof(Connect).GetMethod(args[i]).Invoke(dodatek, null);
				}
			}
			Console.WriteLine("Tekst dokumentu:");
			Console.WriteLine(dokument.Content.Text.Replace("\r", Environment.NewLine));
			Console.WriteLine("Zmienne:");
			foreach (Word.Variable zmienna in dokument.Variables)
				Console.WriteLine("  " + zmienna.Name + " = " + zmienna.Value);
			Console.WriteLine("Zakładki:");
			foreach (Word.Bookmark zakladka in dokument.Bookmarks)
				Console.WriteLine("  " + zakladka.Name + ": " + zakladka.Range.Text.Replace("\r", " "));
			return 0;
		}
	}
}
