using System;

namespace GNavi.Core
{
	public partial class Ini
	{
		/// <summary>
		/// Reads a value (empty counts as missing). A required missing key throws
		/// FileDataNotFoundException; an optional one gives defaultValue.
		/// </summary>
		public static string GetIniFileString(string filePath, string section, string key, bool required, string defaultValue)
		{
			string value = Stubs.Win32.PrivateProfile.GetPrivateProfileString(section, key, "", filePath);
			if (value.Length != 0)
				return value;
			if (required)
				throw new FileDataNotFoundException(null, filePath, key);
			return defaultValue;
		}

		/// <summary>
		/// Destroys and frees the native settings object.
		/// </summary>
		private unsafe void delete()
		{
			if (native != null)
			{
				NativeMethods.DestructIni(native);
				NativeMethods.delete(native);
				native = null;
			}
		}
	}
}
