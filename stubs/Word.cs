// Zastępnik Worda (Microsoft.Office.Interop.Word): Word jest gospodarzem dodatku i tu nie działa.
// Zwykły stand-in z nazwami typów i członków Worda, tylko z tym, co wywołuje edytor: dokument w pamięci
// (tekst, zaznaczenie, zakresy i zakładki przesuwane przy wstawianiu i usuwaniu tekstu, zmienne, wyróżnienia,
// właściwości dokumentu), schowek przez Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
	public enum WdColorIndex
	{
		/// <summary>
		/// Only some of Word's highlight colours are declared. The ones here have Word's values,
		/// and Word also has wdBlack, wdWhite, wdDarkBlue and others.
		/// </summary>
		wdNoHighlight = 0, wdBlue = 2, wdTurquoise = 3, wdBrightGreen = 4, wdPink = 5, wdRed = 6, wdYellow = 7,
		wdGray25 = 16, wdUndefined = 9999999
	}

	public interface Application
	{
		Documents Documents { get; }
		string UserName { get; set; }
		Application Application { get; }
		Document ActiveDocument { get; }
		Selection Selection { get; }
	}

	/// <summary>Word tworzony przez new ApplicationClass(), jak w interop Worda.</summary>
	public class ApplicationClass : Application
	{
		public ApplicationClass()
		{
			Documents = new Documents(this);
			UserName = Environment.UserName;
		}

		public Documents Documents { get; }
		public string UserName { get; set; }
		public Application Application => this;
		/// <summary>
		/// With no document open this stub throws InvalidOperationException, while Word raises a
		/// COMException.
		/// </summary>
		public Document ActiveDocument => Documents.Active ?? throw new InvalidOperationException("Nie otwarto żadnego dokumentu.");
		public Selection Selection => ActiveDocument.Selection;
	}

	public class Documents
	{
		private readonly Application app;
		internal Document Active;

		internal Documents(Application app) { this.app = app; }

		public Document Add()
		{
			// A new document here has empty text, while a new Word document always holds one final
			// paragraph mark, so its Content.Text is "\r".
			Active = new Document(app);
			return Active;
		}

		/// <summary>Otwiera plik tekstowy: wiersz to akapit.</summary>
		public Document Open(ref object FileName)
		{
			Document doc = Add();
			doc.Content.Text = string.Join("\r", File.ReadAllLines((string)FileName)) + "\r";
			doc.Selection.SetRange(0, 0);
			return doc;
		}
	}

	public class Document
	{
		internal readonly StringBuilder tekst = new StringBuilder();
		internal readonly List<WdColorIndex> wyroznienia = new List<WdColorIndex>();
		internal readonly List<Range> zakresy = new List<Range>();

		internal Document(Application app)
		{
			Application = app;
			Variables = new Variables();
			Bookmarks = new Bookmarks(this);
			BuiltInDocumentProperties = new DocumentProperties(app.UserName);
			Selection = new Selection(this);
		}

		public Application Application { get; }
		public Variables Variables { get; }
		public Bookmarks Bookmarks { get; }
		public object BuiltInDocumentProperties { get; }
		internal Selection Selection { get; }
		public Range Content => new Range(this, 0, tekst.Length);

		public Range Range(ref object Start, ref object End) => new Range(this, Convert.ToInt32(Start), Convert.ToInt32(End));

		public Paragraphs Paragraphs
		{
			get
			{
				List<Paragraph> akapity = new List<Paragraph>();
				string t = tekst.ToString();
				for (int poczatek = 0; poczatek < t.Length;)
				{
					int koniec = t.IndexOf('\r', poczatek);
					koniec = koniec < 0 ? t.Length : koniec + 1;
					akapity.Add(new Paragraph(new Range(this, poczatek, koniec)));
					poczatek = koniec;
				}
				return new Paragraphs(akapity);
			}
		}

		/// <summary>Zastępuje tekst [start, end) nowym; zakresy przed miejscem zmiany stoją, dalsze się przesuwają.</summary>
		internal void Zastap(int start, int end, string nowy)
		{
			int usuniete = end - start;
			tekst.Remove(start, usuniete).Insert(start, nowy);
			wyroznienia.RemoveRange(start, usuniete);
			wyroznienia.InsertRange(start, Enumerable.Repeat(WdColorIndex.wdNoHighlight, nowy.Length));
			foreach (Range r in zakresy)
			{
				int s = Przesun(r.start, start, end, nowy.Length, true);
				int e = Przesun(r.end, start, end, nowy.Length, false);
				r.start = s;
				r.end = Math.Max(s, e);
			}
		}

		private static int Przesun(int pozycja, int start, int end, int dlugosc, bool poczatek)
		{
			if (pozycja >= end && (pozycja > start || poczatek))
				return pozycja - (end - start) + dlugosc;
			return Math.Min(pozycja, start);
		}
	}

	public class Range
	{
		private readonly Document doc;
		internal int start, end;

		internal Range(Document doc, int start, int end)
		{
			this.doc = doc;
			this.start = Math.Max(0, Math.Min(start, doc.tekst.Length));
			this.end = Math.Max(this.start, Math.Min(end, doc.tekst.Length));
			doc.zakresy.Add(this);
		}

		public Document Document => doc;
		public int Start => start;
		public int End => end;

		public string Text
		{
			get => doc.tekst.ToString(start, end - start);
			set
			{
				int s = start;
				doc.Zastap(start, end, value ?? "");
				start = s;
				end = s + (value ?? "").Length;
			}
		}

		public WdColorIndex HighlightColorIndex
		{
			get
			{
				List<WdColorIndex> w = doc.wyroznienia.GetRange(start, end - start).Distinct().ToList();
				return w.Count == 0 ? WdColorIndex.wdNoHighlight : w.Count == 1 ? w[0] : WdColorIndex.wdUndefined;
			}
			set
			{
				for (int i = start; i < end; i++)
					doc.wyroznienia[i] = value;
			}
		}
	}

	public class Selection
	{
		private readonly Range zakres;

		internal Selection(Document doc) { zakres = new Range(doc, 0, 0); }

		public int Start => zakres.start;
		public int End => zakres.end;
		public string Text => zakres.Text;
		public Range Range => new Range(zakres.Document, zakres.start, zakres.end);

		public void SetRange(int Start, int End)
		{
			zakres.start = Start;
			zakres.end = End;
		}

		/// <summary>Zastępuje zaznaczenie tekstem; zaznaczenie staje za wpisanym tekstem.</summary>
		public void TypeText(string Text)
		{
			zakres.Text = Text;
			zakres.start = zakres.end;
		}

		/// <summary>
		/// Only plain text crosses the clipboard in this stub, and Paste turns line breaks into
		/// paragraph marks. Word copies and pastes formatting as well.
		/// </summary>
		public void Copy() => System.Windows.Forms.Clipboard.SetText(Text);

		public void Paste() => TypeText(System.Windows.Forms.Clipboard.GetText().Replace("\r\n", "\r").Replace('\n', '\r'));
	}

	public class Paragraph
	{
		internal Paragraph(Range range) { Range = range; }
		public Range Range { get; }
	}

	public class Paragraphs : IEnumerable
	{
		private readonly List<Paragraph> akapity;
		internal Paragraphs(List<Paragraph> akapity) { this.akapity = akapity; }
		public IEnumerator GetEnumerator() => akapity.GetEnumerator();
	}

	public class Variable
	{
		private readonly Variables zmienne;

		internal Variable(Variables zmienne, string name, string value)
		{
			this.zmienne = zmienne;
			Name = name;
			Value = value;
		}

		public string Name { get; }
		public string Value { get; set; }
		public int Index => zmienne.lista.IndexOf(this) + 1;
		public void Delete() => zmienne.lista.Remove(this);
	}

	public class Variables : IEnumerable
	{
		internal readonly List<Variable> lista = new List<Variable>();

		/// <summary>Word trzyma wartości zmiennych jako tekst.</summary>
		public Variable Add(string Name, ref object Value)
		{
			if (lista.Any(v => v.Name.Equals(Name, StringComparison.OrdinalIgnoreCase)))
				throw new ArgumentException("Zmienna " + Name + " już istnieje.");
			Variable zmienna = new Variable(this, Name, Convert.ToString(Value));
			lista.Add(zmienna);
			return zmienna;
		}

		/// <summary>Zmienna o danej nazwie albo o danym numerze (od 1).</summary>
		public Variable Item(ref object Index)
		{
			string nazwa = Index as string;
			Variable zmienna = nazwa != null
				? lista.FirstOrDefault(v => v.Name.Equals(nazwa, StringComparison.OrdinalIgnoreCase))
				: lista.ElementAtOrDefault(Convert.ToInt32(Index) - 1);
			return zmienna ?? throw new ArgumentException("Nie ma zmiennej " + Index + ".");
		}

		/// <summary>Wylicza po numerach, jak Word: usunięcie wyliczanej zmiennej przesuwa na jej miejsce następną.</summary>
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < lista.Count; i++)
				yield return lista[i];
		}
	}

	public class Bookmark
	{
		internal Bookmark(string name, Range range)
		{
			Name = name;
			Range = range;
		}

		public string Name { get; }
		public Range Range { get; }
	}

	public class Bookmarks : IEnumerable
	{
		private readonly Document doc;
		internal readonly List<Bookmark> lista = new List<Bookmark>();

		internal Bookmarks(Document doc) { this.doc = doc; }

		public int Count => lista.Count;

		/// <summary>
		/// This stub accepts any bookmark name, while Word rejects names that don't start with a
		/// letter or that hold characters other than letters, digits and underscores, such as
		/// spaces.
		/// </summary>
		public Bookmark Add(string Name, ref object Range)
		{
			lista.RemoveAll(b => b.Name.Equals(Name, StringComparison.OrdinalIgnoreCase));
			Range r = (Range)Range;
			Bookmark zakladka = new Bookmark(Name, new Range(doc, r.Start, r.End));
			lista.Add(zakladka);
			return zakladka;
		}

		public bool Exists(string Name) => lista.Any(b => b.Name.Equals(Name, StringComparison.OrdinalIgnoreCase));

		public Bookmark Item(ref object Index)
		{
			string nazwa = (string)Index;
			return lista.FirstOrDefault(b => b.Name.Equals(nazwa, StringComparison.OrdinalIgnoreCase))
				?? throw new ArgumentException("Nie ma zakładki " + nazwa + ".");
		}

		/// <summary>Zakładki według nazwy, jak w Wordzie ("osoba10" przed "osoba2").</summary>
		public IEnumerator GetEnumerator() => lista.OrderBy(b => b.Name, StringComparer.OrdinalIgnoreCase).ToList().GetEnumerator();
	}

	/// <summary>Właściwości dokumentu; czytane przez InvokeMember("Item", nazwa), potem "Value".</summary>
	public class DocumentProperties
	{
		private readonly Dictionary<string, DocumentProperty> wlasciwosci = new Dictionary<string, DocumentProperty>();

		/// <summary>
		/// Only Author and Title exist here, so any other name throws KeyNotFoundException. Word
		/// has many more built-in properties, such as Subject and Keywords.
		/// </summary>
		internal DocumentProperties(string autor)
		{
			wlasciwosci["Author"] = new DocumentProperty { Value = autor };
			wlasciwosci["Title"] = new DocumentProperty { Value = "" };
		}

		public DocumentProperty this[object Index] => wlasciwosci[(string)Index];
	}

	public class DocumentProperty
	{
		public object Value { get; set; }
	}
}
