namespace AKT3.Classes
{
	/// <summary>
	/// Adres serwera bazy danych (z ustawień edytora).
	/// </summary>
	public static class IpAddress
	{
		public static string Ip;
	}
}
