namespace AKT3.Controls.Shared
{
	/// <summary>
	/// Klient z kartoteki klientów (osoba, strona aktu).
	/// </summary>
	public class Klient
	{
		public string Imie { get; set; } = "";
		public string Nazwisko { get; set; } = "";
		public string Pesel { get; set; } = "";
		public string NIP { get; set; } = "";
		public string Regon { get; set; } = "";
		public string RodzajDokumentu { get; set; } = "";
		public string Opis { get; set; } = "";
	}
}
