namespace AKT3.Classes.BasicData
{
	/// <summary>
	/// Status rodzaju czynności: nagłówek (Typ) albo zwykły rodzaj czynności.
	/// </summary>
	public enum StatusRodzaju
	{
		Typ,
		Czynnosc
	}

	/// <summary>
	/// Rodzaj czynności notarialnej do statystyki.
	/// </summary>
	public class Rodzaj
	{
		public Rodzaj(int numer, string nazwa, StatusRodzaju status)
		{
			Numer = numer;
			Nazwa = nazwa;
			Status = status;
		}

		public int Numer { get; }
		public string Nazwa { get; }
		public StatusRodzaju Status { get; }
		public bool CzyNadrzedny { get; set; }

		/// <summary>Numer na dwóch cyfrach, spacja, nazwa: "02 Umowy sprzedaży nieruchomości".</summary>
		public override string ToString()
		{
			return Numer.ToString("00") + " " + Nazwa;
		}
	}
}
