/*
 * Loads every activity type from the rodzaj_czynnosci table once, in ascending numer order, and
 * keeps them in memory so callers can enumerate them or look one up by number.
 */
using System.Collections;
using System.Collections.Generic;
using AKT3.Classes.DataBase;
using MySQLDriverCS;

namespace AKT3.Classes.BasicData
{
	/// <summary>
	/// Wszystkie rodzaje czynności z bazy (tabela rodzaj_czynnosci).
	/// </summary>
	public class ListaDostepnychRodzajow : IEnumerable
	{
		private readonly List<Rodzaj> rodzaje = new List<Rodzaj>();

		public static ListaDostepnychRodzajow Create()
		{
			ListaDostepnychRodzajow lista = new ListaDostepnychRodzajow();
			// The columns are cast to string before parsing, so the driver must return them as
			// text; any other type throws InvalidCastException.
			MySQLDataReader reader = DataBaseEx.Query("SELECT numer, nazwa, naglowek FROM rodzaj_czynnosci ORDER BY numer");
			while (reader.Read())
			{
				// naglowek equal to "1" marks a header (Typ); every other value, including "0" or
				// empty, gives a plain activity.
				lista.rodzaje.Add(new Rodzaj(int.Parse((string)reader["numer"]), (string)reader["nazwa"],
					(string)reader["naglowek"] == "1" ? StatusRodzaju.Typ : StatusRodzaju.Czynnosc));
			}
			return lista;
		}

		/// <summary>Rodzaj o danym numerze (null, gdy go nie ma).</summary>
		public Rodzaj Get(int numer) => rodzaje.Find(r => r.Numer == numer);

		public IEnumerator GetEnumerator() => rodzaje.GetEnumerator();
	}
}
