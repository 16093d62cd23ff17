using System.Collections.Generic;

namespace AKT3.Classes.BasicData
{
	/// <summary>
	/// Rodzaje czynności wybrane dla dokumentu.
	/// </summary>
	public class ListaRodzajow
	{
		private readonly List<Rodzaj> rodzaje = new List<Rodzaj>();

		public int Count => rodzaje.Count;

		public Rodzaj this[int index] => rodzaje[index];

		public bool Contains(Rodzaj rodzaj) => rodzaje.Contains(rodzaj);

		/// <summary>Dodaje rodzaj i zwraca jego indeks.</summary>
		public int Add(Rodzaj rodzaj)
		{
			rodzaje.Add(rodzaj);
			return rodzaje.Count - 1;
		}

		public void Remove(Rodzaj rodzaj) => rodzaje.Remove(rodzaj);
	}
}
