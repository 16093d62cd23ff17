/*
 * Editor settings as public fields with their defaults, read through EdytorConfiguration.Edytor:
 * Ip becomes IpAddress.Ip when the add-in connects, and Uzytkownik and Haslo go into every
 * database connection string.
 */
namespace AKT3.Classes.Configuration.Edytor
{
	/// <summary>
	/// Ustawienia edytora (edytor.ini); wartości domyślne jak w formularzu ustawień.
	/// </summary>
	public class Edytor
	{
		public string Ip = "localhost";
		public string Uzytkownik = "akt3", Haslo = "";
		public int Paraligin, StringAligin;
		/// <summary>
		/// When a person is inserted, SurnameBf types the surname first, and DescBelow starts the
		/// pasted description in a new paragraph instead of after a space.
		/// </summary>
		public bool SurnameBf, AddCurr, DescBelow = true, DateAfter, NumberAfter, DelPartText, DelosText, LinePerson;
		public string DateSeparator = "-";
		public bool CzyscSymbole, SpacjeWZakladkach, ZaznaczajGrupyOplat, ZaznaczarRodzajeOplat;
		public string NotarialnaText = "", VatText = "", SdText = "", PccText = "", SadowaText = "", SkarbowaText = "", ZakwText = "";
		public string PNotarialnaStyl = "0", PVatStyl = "0", PsdStyl = "0", PPccStyl = "0", PSadowaStyl = "0", PSkarbowaStyl = "0", PZakeStyl = "0";
		public string KNotarialnaStyl = "0", KVatStyl = "0", KSdStyl = "0", KPccStyl = "0", KSadowaStyl = "0", KSkarbowaStyl = "0", KZaKwStyl = "0";
	}
}
