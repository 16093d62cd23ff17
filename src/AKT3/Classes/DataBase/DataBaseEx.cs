using System.Data;
using AKT3.Classes.Configuration;
using MySQLDriverCS;

namespace AKT3.Classes.DataBase
{
	/// <summary>
	/// Dostęp do bazy AKT3 na serwerze IpAddress.Ip, kontem z ustawień edytora: każde zapytanie na własnym połączeniu.
	/// </summary>
	public static class DataBaseEx
	{
		/// <summary>
		/// The server address is appended after this string, so "Server=" has to stay last. The
		/// account is read from the editor settings on every access.
		/// </summary>
		internal static string Polaczenie => "Database=akt3;User ID=" + EdytorConfiguration.Edytor.Uzytkownik + ";Password="
			+ EdytorConfiguration.Edytor.Haslo + ";CharSet=utf8mb4;TreatTinyAsBoolean=false;Server=";

		public static MySQLDataReader Query(string sql)
		{
			using (MySQLConnection polaczenie = new MySQLConnection(Polaczenie + IpAddress.Ip))
			{
				polaczenie.Open();
				return new MySQLCommand(sql, polaczenie).ExecuteReaderEx();
			}
		}

		public static DataSet QueryDs(string sql)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add(Query(sql).GetSchemaTable());
			return ds;
		}
	}
}
