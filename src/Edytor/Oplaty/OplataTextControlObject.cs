#define TRACE

using System;
using AKT3.Classes.DataBase;
using Word = Microsoft.Office.Interop.Word;

namespace AKT3.Edytor.Oplaty
{
	/// <summary>
	/// Obiekt przechowujący informacje o historii wpisu należności w wpisie kontrolnym.
	/// </summary>
	public class OplataTextControlObject
	{
		/// <summary>
		/// Holds one fee entry's amount, text, font and tax data, with the Word ranges it occupies.
		/// </summary>
		public int NrGrupyOplat;
		public decimal SubjectValue;
		public decimal Kwota;
		public string Rodzaj, Uwagi;
		public string TextRTF, Text;
		public string TextFontName;
		public bool HasHead;
		public int TaxGrupa;
		public double TaxStawka;
        public Word.Range TEKSTrange, KWOTArange;
/// <summary>
/// Konstruktor domyślny.
/// </summary>
public OplataTextControlObject()
{
    SubjectValue = 0m;
	Kwota = 0m;
	Rodzaj = "";
	Uwagi = "";
	TextRTF = "";
	Text = "";
	TextFontName = "";
	HasHead = false;
	// Both constructors that build from values leave NrGrupyOplat at 0. The one taking data leaves
	// both ranges null.
	TaxGrupa = -1;
	TaxStawka = 0.0;
    KWOTArange = null;
    TEKSTrange = null;
}

/// <summary>
/// Konstruktor tworzący obiekt z podanych danych.
/// </summary>
/// <param name="lpPar">LpPar.</param>
/// <param name="feeDocIdPar">Identyfikator dokumentu należności.</param>
/// <param name="rodzajPar">Rodzaj należności.</param>
/// <param name="kwotaPar">Kwota.</param>
/// <param name="uwagiPar">Uwagi.</param>
/// <param name="textRTFPar">Text RTF.</param>
/// <param name="textPar">Tekst.</param>
/// <param name="textFontNamePar">Nazwa fontu.</param>
/// <param name="subjectValuePar">Wartość przedmiotu.</param>
/// <param name="hasHeadPar">Czy jest nagłówkiem.</param>
/// <param name="taxGrupaPar">Grupa taryfikacyjna.</param>
/// <param name="taxStawkaPar">Stawka taryfikacyjna.</param>
public OplataTextControlObject(int lpPar, int feeDocIdPar, string rodzajPar, decimal kwotaPar, string uwagiPar, 
			string textRTFPar, string textPar, string textFontNamePar, decimal subjectValuePar, 
			bool hasHeadPar, int taxGrupaPar, double taxStawkaPar)
{
	SubjectValue = subjectValuePar;
	Rodzaj = rodzajPar;
	Kwota = kwotaPar;
	Uwagi = uwagiPar;
	TextRTF = textRTFPar;
	Text = textPar;
	TextFontName = textFontNamePar;
	HasHead = hasHeadPar;
	TaxGrupa = taxGrupaPar;
	TaxStawka = taxStawkaPar;
}

/// <summary>
/// Konstruktor kopiujący.
/// </summary>
/// <param name="orig">Obiekt wejściowy.</param>
public OplataTextControlObject (OplataTextControlObject orig)
{
	NrGrupyOplat = orig.NrGrupyOplat;
	SubjectValue = orig.SubjectValue;
	Rodzaj = orig.Rodzaj;
	Kwota = orig.Kwota;
	Uwagi = orig.Uwagi;
	TextRTF = orig.TextRTF;
	Text = orig.Text;
	TextFontName = orig.TextFontName;
	HasHead = orig.HasHead;
	TaxGrupa = orig.TaxGrupa;
	TaxStawka = orig.TaxStawka;
    // The ranges are references, so the copy and the original point to the same Word ranges.
    // Passing null for orig throws.
    KWOTArange = orig.KWOTArange;
    TEKSTrange = orig.TEKSTrange;
}
	}
}
