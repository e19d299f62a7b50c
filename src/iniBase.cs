using System.Collections.Generic;
using System.IO;

namespace iniSupport
{
	/// <summary>
	/// Settings kept in a plain ini file: a "[Section]" line, followed by that section's
	/// "Key=Value" lines.
	/// </summary>
	public class iniBase
	{
		private Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>();

		/// <summary>
		/// Reads the file's sections and keys. Returns false, reading nothing, when the file does
		/// not exist.
		/// </summary>
		public bool loadINI(string fileName)
		{
			if (!File.Exists(fileName))
			{
				return false;
			}
			string section = "";
			foreach (string line in File.ReadAllLines(fileName))
			{
				string text = line.Trim();
				int equals = text.IndexOf("=");
				if (text.StartsWith("[") && text.EndsWith("]"))
				{
					section = text.Substring(1, text.Length - 2);
				}
				else if (equals > 0)
				{
					setValue(section, text.Substring(0, equals).Trim(), text.Substring(equals + 1).Trim());
				}
			}
			return true;
		}

		/// <summary>
		/// Key first, then section. Returns "" when the key is absent.
		/// </summary>
		public string getValue(string key, string section)
		{
			Dictionary<string, string> keys;
			string value;
			if (sections.TryGetValue(section, out keys) && keys.TryGetValue(key, out value))
			{
				return value;
			}
			return "";
		}

		/// <summary>
		/// Section first, then key. Adds the key or replaces its value.
		/// </summary>
		public void setValue(string section, string key, string value)
		{
			if (!sections.ContainsKey(section))
			{
				sections[section] = new Dictionary<string, string>();
			}
			sections[section][key] = value;
		}

		/// <summary>
		/// Writes every section in the form that loadINI reads, replacing the file.
		/// </summary>
		public void save(string fileName)
		{
			using (StreamWriter writer = new StreamWriter(fileName))
			{
				foreach (KeyValuePair<string, Dictionary<string, string>> section in sections)
				{
					writer.WriteLine("[" + section.Key + "]");
					foreach (KeyValuePair<string, string> pair in section.Value)
					{
						writer.WriteLine(pair.Key + "=" + pair.Value);
					}
				}
			}
		}
	}
}
