/*
 * Tests the statistics dialog. It stores each ticked document kind as a variable "statN" and the
 * main kind as "mainStatN", where N is the leading number of the list item without a leading zero.
 * The tests check the list contents, what the dialog preselects from existing variables, the
 * question asked when nothing is ticked, and that getStat returns the main kind first.
 */
using System.Linq;
using System.Windows.Forms;
using AKT3.Edytor.Tools;
using Xunit;

namespace AKT3Edytor.Tests
{
	public class StatystykaTest : TestEdytora
	{
		[Fact]
		public void Statystyka_ZapisujeRodzajeIGlownyAPotemJePokazuje()
		{
			Otworz("Akt\r");
			// Set so the last assert can show that saving statistics leaves other variables alone.
			DodajZmienna("uslugodawca", 1);
			string[] zaznaczone = null, zaznaczone2 = null;
			Okna.Odpowiadaj(dodatek.Statystyka, Okna.Okno<OkreslanieStatystykiForm>(f =>
			{
				CheckedListBox types = Okna.Kontrolka<CheckedListBox>(f, "types"), types2 = Okna.Kontrolka<CheckedListBox>(f, "types2");
				// The kind list is split over two checked lists; the main combobox offers kinds
				// from both, such as 15 from types2 and 04 from types.
				Assert.Equal("02 Umowy sprzedaży nieruchomości", types.Items[0]);
				Assert.Equal("21 Inne czynności", types2.Items[types2.Items.Count - 1]);
				types.SetItemChecked(types.Items.IndexOf("04 Umowy darowizny"), true);
				types2.SetItemChecked(types2.Items.IndexOf("15 Pełnomocnictwa"), true);
				ComboBox main = Okna.Kontrolka<ComboBox>(f, "main");
				main.SelectedIndex = main.Items.IndexOf("15 Pełnomocnictwa");
				Okna.Kliknij(f, "zapiszButton");
			}));
			// "15 Pełnomocnictwa" becomes variable mainStat15 with value "15", and "04 Umowy
			// darowizny" becomes stat4 with value "4".
			Assert.Equal("15", Zmienna("mainStat15"));
			Assert.Equal("4", Zmienna("stat4"));
			// Main kind first, then the other ticked kinds.
			Assert.Equal(new[] { 15, 4 }, EdytorTools.getStat());

			Okna.Odpowiadaj(dodatek.Statystyka, Okna.Okno<OkreslanieStatystykiForm>(f =>
			{
				// Read before any change, so they show what the dialog rebuilt from the saved
				// variables.
				zaznaczone = Okna.Kontrolka<CheckedListBox>(f, "types").CheckedItems.Cast<string>().ToArray();
				zaznaczone2 = Okna.Kontrolka<CheckedListBox>(f, "types2").CheckedItems.Cast<string>().ToArray();
				CheckedListBox types = Okna.Kontrolka<CheckedListBox>(f, "types");
				types.SetItemChecked(types.Items.IndexOf("04 Umowy darowizny"), false);
				types.SetItemChecked(types.Items.IndexOf("08 Ustanowienie hipoteki"), true);
				Okna.Kliknij(f, "zapiszButton");
			}));
			Assert.Equal(new[] { "04 Umowy darowizny" }, zaznaczone);
			Assert.Equal(new[] { "15 Pełnomocnictwa" }, zaznaczone2);
			// Unticking a kind deletes its variable instead of leaving it behind.
			Assert.Null(Zmienna("stat4"));
			// Sorted because only membership matters here.
			Assert.Equal(new[] { 8, 15 }, EdytorTools.getStat().OrderBy(n => n));
			Assert.Equal("1", Zmienna("uslugodawca"));
		}

		[Fact]
		public void Statystyka_BezZaznaczonychRodzajowPytaPrzedZapisem()
		{
			Otworz("Akt\r");
			// Only stat9 exists; Odznacz unticks it, so nothing is ticked when saving.
			DodajZmienna("stat9", 9);
			Okna.Odpowiadaj(dodatek.Statystyka, Okna.Okno<OkreslanieStatystykiForm>(f => Odznacz(f, "09 Ustanowienie służebności")),
				Okna.Komunikat("Nie wybrano żadnych typów", DialogResult.No));
			// Answering No keeps the old variable.
			Assert.Equal("9", Zmienna("stat9"));

			Okna.Odpowiadaj(dodatek.Statystyka, Okna.Okno<OkreslanieStatystykiForm>(f => Odznacz(f, "09 Ustanowienie służebności")),
				Okna.Komunikat("Nie wybrano żadnych typów", DialogResult.Yes));
			// Answering Yes saves with no kinds, so getStat finds none.
			Assert.Empty(EdytorTools.getStat());
		}

		[Fact]
		public void Statystyka_ZachowujeWybranyTypGlowny()
		{
			Otworz("Akt\r");
			// mainStat4 preselects "04 Umowy darowizny" as the main kind when the dialog opens.
			DodajZmienna("mainStat4", 4);
			DodajZmienna("stat15", 15);
			string glowny = null;
			Okna.Odpowiadaj(dodatek.Statystyka, Okna.Okno<OkreslanieStatystykiForm>(f =>
			{
				CheckedListBox types = Okna.Kontrolka<CheckedListBox>(f, "types");
				ComboBox main = Okna.Kontrolka<ComboBox>(f, "main");
				glowny = (string)main.SelectedItem;
				types.SetItemChecked(types.Items.IndexOf("08 Ustanowienie hipoteki"), true);
				types.SetItemChecked(types.Items.IndexOf("02 Umowy sprzedaży nieruchomości"), true);
				main.SelectedIndex = main.Items.IndexOf("15 Pełnomocnictwa");
				// Unticking 08 after choosing the main kind leaves the main kind as 15; kind 4
				// from the old main stays among the saved kinds.
				types.SetItemChecked(types.Items.IndexOf("08 Ustanowienie hipoteki"), false);
				Okna.Kliknij(f, "zapiszButton");
			}));
			Assert.Equal("04 Umowy darowizny", glowny);
			Assert.Equal(new[] { 15, 2, 4 }, EdytorTools.getStat());
		}

		[Fact]
		public void Statystyka_PomijaNieznanyRodzajIZostawiaInneZmienne()
		{
			Otworz("Akt\r");
			DodajZmienna("dataOstatniejZmiany", "10-12-2026");
			// 99 matches no list item.
			DodajZmienna("mainStat99", 99);
			DodajZmienna("stat9", 9);
			Okna.Odpowiadaj(dodatek.Statystyka, Okna.Okno<OkreslanieStatystykiForm>(f => Okna.Kliknij(f, "zapiszButton")));
			// The unknown main kind is dropped on save while stat9 is kept.
			Assert.Equal(new[] { 9 }, EdytorTools.getStat());
			Assert.Equal("10-12-2026", Zmienna("dataOstatniejZmiany"));
		}

		/// <summary>
		/// Unticks one kind and saves in one step.
		/// </summary>
		private static void Odznacz(OkreslanieStatystykiForm f, string rodzaj)
		{
			CheckedListBox types = Okna.Kontrolka<CheckedListBox>(f, "types");
			types.SetItemChecked(types.Items.IndexOf(rodzaj), false);
			Okna.Kliknij(f, "zapiszButton");
		}
	}
}
