// Stand-in for kernel32's GetPrivateProfileString, GetPrivateProfileInt and
// WritePrivateProfileString, which Mono lacks on Linux: a managed INI reader and writer that
// follows the Windows rules (case-insensitive section and key names, values trimmed, a value in
// matching quotes unquoted, a missing file or key gives the default, writing creates the file,
// the section and the key as needed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Stubs.Win32
{
	public static class PrivateProfile
	{
		private static readonly object sync = new object();

		public static string GetPrivateProfileString(string section, string key, string defaultValue, string filePath)
		{
			lock (sync)
			{
				string[] lines = ReadLines(filePath);
				int at = FindKey(lines, section, key);
				if (at < 0)
					return defaultValue.TrimEnd();
				string value = lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
				if (2 <= value.Length && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
					value = value.Substring(1, value.Length - 2);
				return value;
			}
		}

		public static int GetPrivateProfileInt(string section, string key, int defaultValue, string filePath)
		{
			lock (sync)
			{
				if (FindKey(ReadLines(filePath), section, key) < 0)
					return defaultValue;
			}
			string value = GetPrivateProfileString(section, key, "", filePath);
			// Like Windows: leading digits only (0x for hex, '-' allowed), otherwise 0.
			bool negative = value.StartsWith("-");
			if (negative)
				value = value.Substring(1);
			int radix = 10;
			if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			{
				radix = 16;
				value = value.Substring(2);
			}
			long result = 0;
			foreach (char c in value)
			{
				int digit = Uri.IsHexDigit(c) ? Uri.FromHex(c) : 99;
				if (radix <= digit)
					break;
				result = unchecked(result * radix + digit);
			}
			return unchecked((int)(negative ? -result : result));
		}

		public static bool WritePrivateProfileString(string section, string key, string value, string filePath)
		{
			lock (sync)
			{
				var lines = new List<string>(ReadLines(filePath));
				int start = FindSection(lines.ToArray(), section);
				if (start < 0)
				{
					if (0 < lines.Count && lines[lines.Count - 1].Trim().Length != 0)
						lines.Add("");
					lines.Add("[" + section + "]");
					lines.Add(key + "=" + value);
				}
				else
				{
					int end = start + 1;
					while (end < lines.Count && !IsSection(lines[end]))
						end++;
					int at = FindKey(lines.ToArray(), section, key);
					if (0 <= at)
					{
						lines[at] = key + "=" + value;
					}
					else
					{
						// After the section's last non-blank line.
						int insert = end;
						while (start + 1 < insert && lines[insert - 1].Trim().Length == 0)
							insert--;
						lines.Insert(insert, key + "=" + value);
					}
				}
				// Keeps the file's own line ends (CR LF for a new file, as Windows writes); no BOM.
				string newLine = !File.Exists(filePath) || File.ReadAllText(filePath).Contains("\r\n") ? "\r\n" : "\n";
				File.WriteAllBytes(filePath, Encoding.Default.GetBytes(string.Join(newLine, lines) + newLine));
				return true;
			}
		}

		private static string[] ReadLines(string filePath)
		{
			if (!File.Exists(filePath))
				return new string[0];
			return File.ReadAllText(filePath, Encoding.Default).Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
		}

		private static bool IsSection(string line)
		{
			string trimmed = line.Trim();
			return trimmed.StartsWith("[") && 0 < trimmed.IndexOf(']');
		}

		private static int FindSection(string[] lines, string section)
		{
			for (int i = 0; i < lines.Length; i++)
			{
				string trimmed = lines[i].Trim();
				if (IsSection(trimmed) && string.Equals(trimmed.Substring(1, trimmed.IndexOf(']') - 1).Trim(), section, StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}

		private static int FindKey(string[] lines, string section, string key)
		{
			int i = FindSection(lines, section);
			if (i < 0)
				return -1;
			for (i++; i < lines.Length && !IsSection(lines[i]); i++)
			{
				int eq = lines[i].IndexOf('=');
				string trimmed = lines[i].Trim();
				if (0 < eq && !trimmed.StartsWith(";") && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}
	}
}
