/*
 * Reads one stored settings file from the ustawienia_ini table by id and can write its text to
 * disk. If no row has that id, Tresc stays empty.
 */
using System.IO;
using AKT3.Classes.DataBase;
using MySQLDriverCS;

namespace AKT3.Classes.Configuration
{
	/// <summary>
	/// Plik ustawień zapisany w bazie (tabela ustawienia_ini).
	/// </summary>
	public class UstawieniaIni
	{
		public string Tresc = "";

		public UstawieniaIni(int id)
		{
			MySQLDataReader reader = DataBaseEx.Query("SELECT tresc FROM ustawienia_ini WHERE id_ust_ini = '" + id + "'");
			if (reader.Read())
				Tresc = reader["tresc"].ToString();
		}

		public void ZapiszNaDysku(string plik)
		{
			// WriteAllText replaces any existing file at that path.
			File.WriteAllText(plik, Tresc);
		}
	}
}
