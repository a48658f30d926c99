using System;
using System.Collections.Generic;
using System.Globalization;

namespace bralania.core
{
	/// <summary>
	/// Key/value text in the form of a .properties file: one "KEY=VALUE" a line, keys and values
	/// trimmed, blank lines and lines starting with '#' skipped. A key that is missing, or whose
	/// value does not parse, gives the default.
	/// </summary>
	public class Properties
	{
		private Dictionary<string, string> valueMap = new Dictionary<string, string>();

		public Properties(string text)
		{
			if (text == null)
				return;
			foreach (string line in text.Split('\n'))
			{
				string l = line.Trim();
				if (l.Length == 0 || l[0] == '#')
					continue;
				int index = l.IndexOf('=');
				if (index <= 0)
					continue;
				valueMap[l.Substring(0, index).Trim()] = l.Substring(index + 1).Trim();
			}
		}

		public string GetText(string key, string defaultValue)
		{
			string value;
			if (valueMap.TryGetValue(key, out value))
				return value;
			return defaultValue;
		}

		public int GetInt(string key, int defaultValue = 0)
		{
			string value;
			int result;
			if (valueMap.TryGetValue(key, out value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
				return result;
			return defaultValue;
		}

		public float GetFloat(string key, float defaultValue = 0f)
		{
			string value;
			float result;
			if (valueMap.TryGetValue(key, out value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
				return result;
			return defaultValue;
		}

		public bool GetBool(string key, bool defaultValue = false)
		{
			string value;
			if (valueMap.TryGetValue(key, out value))
			{
				if (value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase))
					return true;
				if (value == "0" || string.Equals(value, "false", StringComparison.OrdinalIgnoreCase))
					return false;
			}
			return defaultValue;
		}
	} // end of class Properties
} // end of namespace bralania.core
