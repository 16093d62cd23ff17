// Zastępnik sterownika MySQLDriverCS (nie ma go w żadnym rejestrze pakietów): mała wymiana, która przekazuje
// pracę do MySqlConnector. MySQLDataReader trzyma wiersze odczytane zapytaniem, każdą wartość jako tekst, tak jak
// zapisuje ją serwer w protokole tekstowym ("12.50"); NULL zostaje DBNull.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using MySqlConnector;

namespace MySQLDriverCS
{
	public class MySQLConnection : IDisposable
	{
		internal readonly MySqlConnection polaczenie;

		public MySQLConnection(string connectionString) { polaczenie = new MySqlConnection(connectionString); }

		public void Open() => polaczenie.Open();
		public void Close() => polaczenie.Close();
		public void Dispose() => polaczenie.Dispose();
	}

	public class MySQLCommand
	{
		private readonly MySqlCommand polecenie;

		public MySQLCommand(string sql, MySQLConnection connection) { polecenie = new MySqlCommand(sql, connection.polaczenie); }

		public MySQLDataReader ExecuteReaderEx()
		{
			using (DbDataReader czytnik = polecenie.ExecuteReader())
				return new MySQLDataReader(czytnik);
		}
	}

	public class MySQLDataReader
	{
		private readonly DataTable tabela = new DataTable();
		private int wiersz = -1;

		internal MySQLDataReader(DbDataReader czytnik)
		{
			for (int i = 0; i < czytnik.FieldCount; i++)
				tabela.Columns.Add(czytnik.GetName(i), typeof(string));
			while (czytnik.Read())
			{
				object[] wartosci = new object[czytnik.FieldCount];
				for (int i = 0; i < wartosci.Length; i++)
					wartosci[i] = Tekst(czytnik.GetValue(i));
				tabela.Rows.Add(wartosci);
			}
		}

		private static object Tekst(object wartosc)
		{
			switch (wartosc)
			{
				case DBNull _: return wartosc;
				case DateTime data: return data.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
				case byte[] bajty: return Encoding.UTF8.GetString(bajty);
				case IFormattable liczba: return liczba.ToString(null, CultureInfo.InvariantCulture);
				default: return wartosc.ToString();
			}
		}

		public bool Read() => ++wiersz < tabela.Rows.Count;

		public object this[string name] => tabela.Rows[wiersz][name];

		/// <summary>Tabela odczytanych wierszy.</summary>
		public DataTable GetSchemaTable() => tabela;
	}
}
