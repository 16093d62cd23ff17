using Word = Microsoft.Office.Interop.Word;

namespace AKT3Edytor.Tests
{
	/// <summary>
	/// Word (zastępnik) z dodatkiem podłączonym tak, jak robi to Word.
	/// </summary>
	public abstract class TestEdytora
	{
		protected readonly Word.Application word = new Word.ApplicationClass();
		protected readonly Connect dodatek = new Connect();
		protected Word.Document dokument;

		protected TestEdytora()
		{
			// Connected in the constructor, so every test gets its own add-in attached before any
			// document exists.
			dodatek.OnConnection(word);
		}

		/// <summary>Nowy aktywny dokument z tekstem (akapity kończy "\r"); zaznaczenie na początku.</summary>
		protected Word.Document Otworz(string tekst)
		{
			dokument = word.Documents.Add();
			dokument.Content.Text = tekst;
			// Text inserted at the selection then lands before "Akt".
			word.Selection.SetRange(0, 0);
			return dokument;
		}

		protected void DodajZmienna(string nazwa, object wartosc)
		{
			dokument.Variables.Add(nazwa, ref wartosc);
		}

		protected string Zmienna(string nazwa)
		{
			foreach (Word.Variable v in dokument.Variables)
				if (v.Name == nazwa)
					return v.Value;
			// Null rather than an exception, so tests can assert that a variable was removed.
			return null;
		}
	}
}
