// Stand-in for the Unity engine: PlayerPrefs, kept as Unity keeps them, in a text file of one
// key=value a line: the file that PLAYERPREFS_FILE names, else PlayerPrefs.txt in the working
// directory. Read at first use, written on every Set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FileName
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; }
		}

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FileName))
					{
						foreach (var line in File.ReadAllLines(FileName))
						{
							var split = line.IndexOf('=');
							if (split > 0)
							{
								values[line.Substring(0, split)] = line.Substring(split + 1);
							}
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value;
			int result;
			return Values.TryGetValue(key, out value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static float GetFloat(string key)
		{
			string value;
			float result;
			return Values.TryGetValue(key, out value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value.ToString("R", CultureInfo.InvariantCulture));
		}

		public static void DeleteAll()
		{
			values = new Dictionary<string, string>();
			Save();
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			Save();
		}

		static void Save()
		{
			File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
