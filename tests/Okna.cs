using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AKT3Edytor.Tests
{
	/// <summary>
	/// Odpowiada na okna modalne (ShowDialog, MessageBox) zegarem Windows Forms, który szuka ich w Application.OpenForms.
	/// </summary>
	public static class Okna
	{
		/// <summary>Wykonuje działanie; kolejne odpowiedzi dostają kolejne okna, które się otworzą (zwracają true, gdy to ich okno).</summary>
		public static void Odpowiadaj(Action dzialanie, params Func<Form, bool>[] odpowiedzi)
		{
			Queue<Func<Form, bool>> kolejka = new Queue<Func<Form, bool>>(odpowiedzi);
			HashSet<Form> obsluzone = new HashSet<Form>();
			Timer zegar = new Timer { Interval = 50 };
			int tykniecia = 0;
			zegar.Tick += (s, e) =>
			{
				if (++tykniecia > 300)
				{
					// Coś poszło nie tak: zamyka okna, żeby test zawiódł, a nie wisiał.
					foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
						okno.DialogResult = DialogResult.Cancel;
					return;
				}
				foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
				{
					if (kolejka.Count > 0 && okno.Visible && !obsluzone.Contains(okno) && kolejka.Peek()(okno))
					{
						obsluzone.Add(okno);
						kolejka.Dequeue();
						return;
					}
				}
			};
			zegar.Start();
			try
			{
				dzialanie();
			}
			finally
			{
				zegar.Stop();
				zegar.Dispose();
			}
			Assert.True(kolejka.Count == 0, "Nie otworzyło się " + kolejka.Count + " oczekiwanych okien.");
		}

		/// <summary>Odpowiedź na komunikat o danym fragmencie treści: zamyka go z wynikiem.</summary>
		public static Func<Form, bool> Komunikat(string tresc, DialogResult wynik = DialogResult.OK)
		{
			return okno =>
			{
				if (!Teksty(okno).Any(t => t.Contains(tresc)))
					return false;
				okno.DialogResult = wynik;
				return true;
			};
		}

		/// <summary>Odpowiedź na okno danego typu: robi z nim co trzeba.</summary>
		public static Func<Form, bool> Okno<T>(Action<T> obsluga) where T : Form
		{
			return okno =>
			{
				if (!(okno is T))
					return false;
				obsluga((T)okno);
				return true;
			};
		}

		private static IEnumerable<string> Teksty(Control c)
		{
			yield return c.Text;
			// Treść komunikatu MessageBox w Mono nie stoi w kontrolce, tylko w polu okna.
			yield return c.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(c) as string ?? "";
			foreach (Control d in c.Controls)
				foreach (string t in Teksty(d))
					yield return t;
		}

		public static T Kontrolka<T>(Form okno, string nazwa) where T : Control
		{
			return (T)okno.Controls.Find(nazwa, true).Single();
		}

		public static void Kliknij(Form okno, string nazwa)
		{
			Kontrolka<Button>(okno, nazwa).PerformClick();
		}
	}
}
