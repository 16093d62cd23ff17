/*
 * Tracks the fee entries inserted into each Word document and groups them by number. It stores the
 * Word ranges of each entry's text and amount. Inserting a group writes the entries at the current
 * position and records them in the document's list. Totals and highlighting later work only from
 * that list, not from the document text. Rodzaje and Kolory are matched by index.
 */
using System;
using System.Collections;
using Word = Microsoft.Office.Interop.Word;
using AKT3.Classes.Configuration;
using AKT3.Edytor.Tools;

namespace AKT3.Edytor.Oplaty
{
	/// <summary>
	/// Opłaty aktywnego dokumentu: wstawianie grup opłat, dane grup i zaznaczanie kolorami.
	/// </summary>
	public static class obslugaOplat
	{
		/// <summary>Rodzaje opłat w kolejności listy opłat w ustawieniach.</summary>
		public static readonly string[] Rodzaje = { "Opłata notarialna", "Podatek VAT", "Opłata SD", "Opłata PCC",
			"Opłata sądowa", "Opłata skarbowa", "Opłata za księgę wieczystą" };

		/// <summary>
		/// Kolory has one entry per element of Rodzaje, so a fee type's index also picks its
		/// colour.
		/// </summary>
		private static readonly Word.WdColorIndex[] Kolory = { Word.WdColorIndex.wdYellow, Word.WdColorIndex.wdBrightGreen,
			Word.WdColorIndex.wdTurquoise, Word.WdColorIndex.wdPink, Word.WdColorIndex.wdRed, Word.WdColorIndex.wdBlue, Word.WdColorIndex.wdGray25 };

		private static readonly Hashtable oplatyDokumentow = new Hashtable();

		/// <summary>Opłaty wstawione do aktywnego dokumentu.</summary>
		public static ArrayList OplatyDokumentu()
		{
			Word.Document dokument = EdytorTools.mWordApp.ActiveDocument;
			// The first call for a document creates its empty list. Callers get the stored list
			// itself, so adding to it changes the recorded state.
			if (!oplatyDokumentow.ContainsKey(dokument))
				oplatyDokumentow[dokument] = new ArrayList();
			return (ArrayList)oplatyDokumentow[dokument];
		}

		/// <summary>Wstawia opłaty w miejscu zaznaczenia, każdą w osobnym wierszu, jako nową grupę opłat dokumentu.</summary>
		public static void WstawGrupePobranaZBazy(ArrayList listaOplat)
		{
			ArrayList oplaty = OplatyDokumentu();
			// The new group number is one more than the highest one already used, or 1 if there
			// are none. With groups 1 and 3 present, the new group is 4.
			int nrGrupy = 1;
			foreach (OplataTextControlObject o in oplaty)
				nrGrupy = Math.Max(nrGrupy, o.NrGrupyOplat + 1);
			foreach (OplataTextControlObject o in listaOplat)
			{
				o.NrGrupyOplat = nrGrupy;
				// The ranges returned by Wpisz are kept so the highlighting methods can colour the
				// text and amount later.
				o.TEKSTrange = EdytorTools.Wpisz(o.Text);
				if (!o.HasHead)
				{
					EdytorTools.Wpisz(" ");
					// A header entry (HasHead) gets no amount, so its KWOTArange stays unset.
					// Otherwise the amount is written with two decimals, such as 123.5 becoming
					// "123.50" with the current culture's separator.
					o.KWOTArange = EdytorTools.Wpisz(o.Kwota.ToString("F2"));
					if (EdytorConfiguration.Edytor.AddCurr)
						EdytorTools.Wpisz(" zł");
				}
				EdytorTools.Wpisz("\r");
				oplaty.Add(o);
			}
		}

		/// <summary>Dane każdej grupy opłat dokumentu; null, gdy dokument nie ma opłat.</summary>
		public static ArrayList PobierzDaneGrupOplat()
		{
			ArrayList oplaty = OplatyDokumentu();
			if (oplaty.Count == 0)
				return null;
			// SortedList keyed by group number returns the groups in ascending order.
			SortedList grupy = new SortedList();
			foreach (OplataTextControlObject o in oplaty)
			{
				if (!grupy.ContainsKey(o.NrGrupyOplat))
					grupy[o.NrGrupyOplat] = new DaneGrupyOplat { wartoscPrzedmiotu = o.SubjectValue };
				DaneGrupyOplat d = (DaneGrupyOplat)grupy[o.NrGrupyOplat];
				// An entry whose type is not in Rodzaje adds nothing, but it still creates its
				// group. For SD and PCC, the last entry in the group sets the tax group or the
				// rate.
				switch (Array.IndexOf(Rodzaje, o.Rodzaj))
				{
					case 0: d.notarialnaKwota += o.Kwota; break;
					case 1: d.vatKwota += o.Kwota; break;
					case 2: d.sdKwota += o.Kwota; d.grupaPodatkowaSD = o.TaxGrupa; break;
					case 3: d.pccKwota += o.Kwota; d.stawkaPCC = o.TaxStawka; break;
					case 4: d.sadowaKwota += o.Kwota; break;
					case 5: d.skarbowaKwota += o.Kwota; break;
					case 6: d.zaKWKwota += o.Kwota; break;
				}
			}
			return new ArrayList(grupy.Values);
		}

		public static void ZaznaczGrupyOplatKolorami()
		{
			// Colours cycle every seven groups: group 1 is yellow, group 2 bright green, and group
			// 8 is yellow again.
			Zaznacz(o => Kolory[(o.NrGrupyOplat - 1) % Kolory.Length]);
		}

		public static void WylaczZaznaczenieGrupOplat()
		{
			Zaznacz(o => Word.WdColorIndex.wdNoHighlight);
		}

		public static void ZaznaczRodzajeOplatKolorami()
		{
			Zaznacz(o => Array.IndexOf(Rodzaje, o.Rodzaj) < 0 ? Word.WdColorIndex.wdNoHighlight : Kolory[Array.IndexOf(Rodzaje, o.Rodzaj)]);
		}

		public static void WylaczZaznaczenieRodzajowOplat()
		{
			// Both kinds of marking colour the same stored ranges, so clearing all highlights also
			// clears the fee-type colours.
			WylaczZaznaczenieGrupOplat();
		}

		private static void Zaznacz(Func<OplataTextControlObject, Word.WdColorIndex> kolor)
		{
			foreach (OplataTextControlObject o in OplatyDokumentu())
			{
				// Null checks skip ranges that were never set, such as the amount of a header
				// entry.
				if (o.TEKSTrange != null)
					o.TEKSTrange.HighlightColorIndex = kolor(o);
				if (o.KWOTArange != null)
					o.KWOTArange.HighlightColorIndex = kolor(o);
			}
		}
	}
}
