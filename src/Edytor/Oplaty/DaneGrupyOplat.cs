namespace AKT3.Edytor.Oplaty
{
	/// <summary>
	/// Dane jednej grupy opłat aktu: wartość przedmiotu, podatki i sumy kwot każdego rodzaju.
	/// </summary>
	public class DaneGrupyOplat
	{
		public decimal wartoscPrzedmiotu;
		public int grupaPodatkowaSD = -1;
		public double stawkaPCC = -1;
		public decimal sdKwota, pccKwota, skarbowaKwota, sadowaKwota, zaKWKwota, notarialnaKwota, vatKwota;
	}
}
