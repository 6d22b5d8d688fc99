// Stand-in for NGUI's Localization: the known languages are the columns after the first of the
// header of Localization.csv, the data file that ships with the game.
using System.IO;

public static class Localization
{
	static string[] languages;
	static string current;

	public static string[] knownLanguages
	{
		get
		{
			string file = Path.Combine(System.AppContext.BaseDirectory, "Localization.csv");
			if (languages == null && File.Exists(file))
			{
				string[] header = File.ReadAllLines(file)[0].Split(',');
				languages = header[1..];
			}
			return languages;
		}
	}

	public static string language
	{
		get { return current ?? (knownLanguages != null ? knownLanguages[0] : null); }
		set
		{
			if (knownLanguages != null && System.Array.IndexOf(knownLanguages, value) >= 0)
				current = value;
		}
	}
}
