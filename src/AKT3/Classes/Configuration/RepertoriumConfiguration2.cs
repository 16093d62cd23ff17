using System.Collections.Generic;

namespace AKT3.Classes.Configuration
{
	/// <summary>
	/// Ustawienia repertorium z pliku rep.ini (pobieranego z bazy przez formularz ustawień).
	/// </summary>
	public static class RepertoriumConfiguration2
	{
		public static string SavePath = EdytorConfiguration.SavePath;
		public static Dictionary<string, string> Ustawienia = new Dictionary<string, string>();

		public static void ReadConfiguration()
		{
			Ustawienia = EdytorConfiguration.CzytajIni(SavePath + "\\" + "rep.ini");
		}
	}
}
