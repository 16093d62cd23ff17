using AKT3.Classes.DataBase;
using MySQLDriverCS;

namespace AKT3.DataBase
{
	/// <summary>
	/// Jedno połączenie z bazą AKT3 na cały czas życia obiektu (LAST_INSERT_ID odpowiada za jego INSERT).
	/// </summary>
	public class BazaDanych
	{
		private MySQLConnection polaczenie;

		public BazaDanych(string ip)
		{
			polaczenie = new MySQLConnection(DataBaseEx.Polaczenie + ip);
			polaczenie.Open();
		}

		public MySQLDataReader wykonaj_kwerende(string sql)
		{
			return new MySQLCommand(sql, polaczenie).ExecuteReaderEx();
		}

		public void CloseConnection()
		{
			polaczenie.Close();
		}
	}
}
