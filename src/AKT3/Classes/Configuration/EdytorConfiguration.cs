/*
 * Keeps the editor settings in edytor.ini next to the add-in assembly and maps each public field
 * of the Edytor settings object to one "Name=value" line. Reading starts from a fresh default
 * object and overwrites only the fields whose names appear in the file. Writing emits every field.
 * Line breaks inside values are escaped as \r and \n on write and unescaped on read, so each value
 * fits on one line. CzytajIni is shared with the repertorium settings reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace AKT3.Classes.Configuration
{
	/// <summary>
	/// Ustawienia edytora w pliku edytor.ini w folderze, z którego wczytano dodatek (CodeBase, nie kopia w tle):
	/// wiersz "Nazwa=wartość" na ustawienie.
	/// </summary>
	public static class EdytorConfiguration
	{
		public static string SavePath = Path.GetDirectoryName(new Uri(typeof(EdytorConfiguration).Assembly.CodeBase).LocalPath);
		public static AKT3.Classes.Configuration.Edytor.Edytor Edytor = new AKT3.Classes.Configuration.Edytor.Edytor();

		private static string Plik => Path.Combine(SavePath, "edytor.ini");

		public static void ReadConfiguration()
		{
			// Starting from defaults means a setting missing from the file keeps its default and
			// does not keep a value from an earlier read.
			Edytor = new AKT3.Classes.Configuration.Edytor.Edytor();
			Dictionary<string, string> ini = CzytajIni(Plik);
			foreach (FieldInfo pole in typeof(AKT3.Classes.Configuration.Edytor.Edytor).GetFields())
			{
				// Convert.ChangeType turns the text into the field's type, so "True" fills a bool
				// field; text that does not convert throws and stops the read, leaving later
				// fields at their defaults.
				if (ini.TryGetValue(pole.Name, out string wartosc))
					pole.SetValue(Edytor, Convert.ChangeType(wartosc.Replace("\\n", "\n").Replace("\\r", "\r"), pole.FieldType));
			}
		}

		public static void WriteConfiguration()
		{
			WriteConfiguration(false);
		}

		/// <summary>Zapisuje ustawienia; przy pierwszym zapisie (first) domyślne.</summary>
		public static void WriteConfiguration(bool first)
		{
			// With first set, the current values are discarded and defaults are written, which
			// replaces any existing file.
			if (first)
				Edytor = new AKT3.Classes.Configuration.Edytor.Edytor();
			List<string> wiersze = new List<string>();
			foreach (FieldInfo pole in typeof(AKT3.Classes.Configuration.Edytor.Edytor).GetFields())
				wiersze.Add(pole.Name + "=" + Convert.ToString(pole.GetValue(Edytor)).Replace("\r", "\\r").Replace("\n", "\\n"));
			File.WriteAllLines(Plik, wiersze);
		}

		/// <summary>Wiersze "Nazwa=wartość" pliku; pusty słownik, gdy pliku nie ma.</summary>
		internal static Dictionary<string, string> CzytajIni(string plik)
		{
			Dictionary<string, string> ini = new Dictionary<string, string>();
			if (File.Exists(plik))
			{
				foreach (string wiersz in File.ReadAllLines(plik))
				{
					// Requiring rowna > 0 skips lines with no '=' and lines starting with '='. The
					// key is trimmed but the value is not: " A = b" gives key "A" and value " b".
					// A repeated key keeps its last value.
					int rowna = wiersz.IndexOf('=');
					if (rowna > 0)
						ini[wiersz.Substring(0, rowna).Trim()] = wiersz.Substring(rowna + 1);
				}
			}
			return ini;
		}
	}
}
