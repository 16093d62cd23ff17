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
		public class Odpowiedz
		{
			public Func<Form, bool> Pasuje;
			public Action<Form> Zrob;
		}

		/// <summary>Wykonuje działanie; kolejne odpowiedzi dostają kolejne okna, które się otworzą.</summary>
		public static void Odpowiadaj(Action dzialanie, params Odpowiedz[] odpowiedzi)
		{
			Queue<Odpowiedz> kolejka = new Queue<Odpowiedz>(odpowiedzi);
			HashSet<Form> obsluzone = new HashSet<Form>();
			// Ticks run on the message loop that ShowDialog pumps while dzialanie is blocked. 300
			// ticks of 50 ms gives up after about 15 s.
			Timer zegar = new Timer { Interval = 50 };
			int tykniecia = 0;
			bool czeka = false;
			Exception blad = null;
			zegar.Tick += (s, e) =>
			{
				// Answered forms are skipped, so a form that is closing but still visible is never
				// answered twice.
				List<Form> okna = Application.OpenForms.Cast<Form>().Where(o => o.Visible && !obsluzone.Contains(o)).ToList();
				if (++tykniecia > 300 || blad != null)
				{
					// Coś poszło nie tak: zamyka okna, żeby test zawiódł, a nie wisiał.
					blad = blad ?? new TimeoutException("Okna czekają na odpowiedź: " + string.Join(", ", okna.Select(o => o.Text)));
					// Setting DialogResult ends ShowDialog, so dzialanie returns and the error is
					// rethrown below.
					Application.OpenForms.Cast<Form>().ToList().ForEach(o => o.DialogResult = DialogResult.Cancel);
					return;
				}
				// czeka stops a later tick from queuing a second answer before the pending
				// BeginInvoke runs.
				if (czeka || kolejka.Count == 0 || okna.Count == 0)
					return;
				// Odpowiedź idzie przez kolejkę komunikatów, nie w obsłudze zegara: zegar tyka dalej, gdy otworzy ona następne okno.
				czeka = true;
				okna[0].BeginInvoke(new Action(() =>
				{
					czeka = false;
					// Only the head of the queue is tried, so answers must match windows in the
					// order they open.
					Form okno = okna.FirstOrDefault(o => kolejka.Count > 0 && kolejka.Peek().Pasuje(o));
					if (okno == null)
						return;
					obsluzone.Add(okno);
					try
					{
						kolejka.Dequeue().Zrob(okno);
					}
					catch (Exception wyjatek)
					{
						// The error is kept for the next tick, which closes all windows, rather
						// than being thrown inside the message loop.
						blad = wyjatek;
					}
				}));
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
			if (blad != null)
				throw new Exception("Odpowiedź na okno zawiodła", blad);
			Assert.True(kolejka.Count == 0, "Nie otworzyło się " + kolejka.Count + " oczekiwanych okien.");
		}

		/// <summary>Odpowiedź na komunikat o danym fragmencie treści: zamyka go z wynikiem.</summary>
		public static Odpowiedz Komunikat(string tresc, DialogResult wynik = DialogResult.OK)
		{
			return new Odpowiedz { Pasuje = okno => Teksty(okno).Any(t => t.Contains(tresc)), Zrob = okno => okno.DialogResult = wynik };
		}

		/// <summary>Odpowiedź na okno danego typu: robi z nim co trzeba.</summary>
		public static Odpowiedz Okno<T>(Action<T> obsluga) where T : Form
		{
			return new Odpowiedz { Pasuje = okno => okno is T, Zrob = okno => obsluga((T)okno) };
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
			// Searches all nested controls. The name must match exactly one.
			return (T)okno.Controls.Find(nazwa, true).Single();
		}

		/// <summary>Zaznacza wiersz listy i uaktywnia go, jak podwójne kliknięcie.</summary>
		public static void Aktywuj(Form okno, string lista, int wiersz)
		{
			ListView l = Kontrolka<ListView>(okno, lista);
			l.Items[wiersz].Selected = true;
			// OnItemActivate is protected, so reflection raises ItemActivate without a real double
			// click.
			typeof(ListView).GetMethod("OnItemActivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l, new object[] { EventArgs.Empty });
		}

		public static void Kliknij(Form okno, string nazwa)
		{
			Kontrolka<Button>(okno, nazwa).PerformClick();
		}
	}
}
