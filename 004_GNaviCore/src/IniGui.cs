/*
 * Holds the main-window settings and a language from the INI "GUI" section in managed fields with
 * defaults, and raises a modified flag only on a real change. LoadIniFile reads each key and turns
 * its text into Point, Size and the form enums with TypeDescriptor converters. It clears modified
 * at the end, so freshly loaded state counts as unchanged. SaveIniFile writes the five window keys
 * back with the same converters, and only when something changed since the last load or save; it
 * does not write Language.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GNavi.Core
{
	public class IniGui
	{
		public const string Section = "GUI";

		/// <summary>
		/// True after any setter changed a value since the last LoadIniFile or SaveIniFile.
		/// </summary>
		private bool modified;

		private string mainWindow_Text;
		private Point mainWindow_Location;
		private Size mainWindow_Size;
		private FormWindowState mainWindow_State;
		private FormBorderStyle mainWindow_Border;
		private string language;

		internal IniGui()
		{
			modified = false;

			mainWindow_Text = string.Empty;
			mainWindow_Location = new Point(0, 0);
			// These defaults match the fallback strings LoadIniFile passes ("0, 0", "800, 600",
			// "Maximized", "Sizable"), so a missing key loads the same values as construction.
			mainWindow_Size = new Size(800, 600);
			mainWindow_State = FormWindowState.Maximized;
			mainWindow_Border = FormBorderStyle.Sizable;
			language = string.Empty;
		}

		public string MainWindow_Text
		{
			get { return mainWindow_Text; }
			set {
				// String != compares contents, so setting equal text does not raise modified.
				if (mainWindow_Text != value) {
					mainWindow_Text = value;
					modified = true;
				}
			}
		}

		/// <summary>
		/// mainWindow の位置を設定します。
		/// </summary>
		public Point MainWindow_Location
		{
			get { return mainWindow_Location; }
			set {
				if (mainWindow_Location != value) {
					mainWindow_Location = value;
					modified = true;
				}
			}
		}

		/// <summary>
		/// mainWindow のサイズを設定します。
		/// </summary>
		public Size MainWindow_Size
		{
			get { return mainWindow_Size; }
			set {
				if (mainWindow_Size != value) {
					mainWindow_Size = value;
					modified = true;
				}
			}
		}

		/// <summary>
		/// mainWindow の表示状態を設定します。
		/// </summary>
		public FormWindowState MainWindow_State
		{
			get {
				return mainWindow_State;
			}
			set {
				if (mainWindow_State != value) {
					mainWindow_State = value;
					modified = true;
				}
			}
		}

		/// <summary>
		/// mainWindow のボーダスタイルを設定します。
		/// </summary>
		public FormBorderStyle MainWindow_Border
		{
			get {
				return mainWindow_Border;
			}
			set {
				if (mainWindow_Border != value) {
					mainWindow_Border = value;
					modified = true;
				}
			}
		}

		public string Language
		{
			get { return language; }
			set {
				if (language != value) {
					language = value;
					modified = true;
				}
			}
		}

		public static string GetMainWindow_Text(string filePath)
		{
			try {
				// Opens and closes the file only to check it can be read; an IOException,
				// including a missing file, becomes FileOpenFailedException with the path, while
				// exceptions outside IOException, such as UnauthorizedAccessException, pass
				// through unchanged.
				File.OpenRead(filePath).Close();
			} catch (System.IO.IOException) {
				throw new FileOpenFailedException("", filePath);
			}

			return Ini.GetIniFileString(filePath, Section, "MainWindow_Text", false, string.Empty);
		}

		public static string GetLanguage(string filePath)
		{
			try {
				File.OpenRead(filePath).Close();
			} catch (System.IO.IOException) {
				throw new FileOpenFailedException("", filePath);
			}

			// Same readability check as GetMainWindow_Text, but the key is read with required set
			// to true.
			return Ini.GetIniFileString(filePath, Section, "Language", true, string.Empty);
		}

		public void LoadIniFile(string filePath)
		{
			string name = GetMainWindow_Text(filePath);
			if (mainWindow_Text != name) {
				mainWindow_Text = name;
				modified = true;
			}

			// The converter turns text like "100, 200" into Point(100, 200); if it throws on bad
			// text, the load stops with the earlier fields already replaced.
			Point location = (Point)TypeDescriptor.GetConverter(typeof(Point)).ConvertFromString(Ini.GetIniFileString(filePath, Section, "MainWindow_Location", false, "0, 0"));
			if (mainWindow_Location != location) {
				mainWindow_Location = location;
				modified = true;
			}

			Size size = (Size)TypeDescriptor.GetConverter(typeof(Size)).ConvertFromString(Ini.GetIniFileString(filePath, Section, "MainWindow_Size", false, "800, 600"));
			if (mainWindow_Size != size) {
				mainWindow_Size = size;
				modified = true;
			}

			// The enum converter takes member names such as "Normal" or "Maximized".
			FormWindowState state = (FormWindowState)TypeDescriptor.GetConverter(typeof(FormWindowState)).ConvertFromString(Ini.GetIniFileString(filePath, Section, "MainWindow_State", false, "Maximized"));
			if (mainWindow_State != state) {
				mainWindow_State = state;
				modified = true;
			}
			FormBorderStyle border = (FormBorderStyle)TypeDescriptor.GetConverter(typeof(FormBorderStyle)).ConvertFromString(Ini.GetIniFileString(filePath, Section, "MainWindow_Border", false, "Sizable"));
			if (mainWindow_Border != border) {
				mainWindow_Border = border;
				modified = true;
			}

			// Reopens the file for its own readability check before reading Language.
			string lang = GetLanguage(filePath);
			if (language != lang) {
				language = lang;
				modified = true;
			}

			// Cancels every modified = true above once all keys have loaded; if a read or
			// conversion throws first, modified can stay true.
			modified = false;
		}

		public void SaveIniFile(string filePath)
		{
			// Writes all five window keys together, not only the changed ones; Language is never
			// written, so a Language change alone rewrites the window keys but leaves the language
			// in the file unchanged.
			if (modified) {
				Ini.SetIniFileString(filePath, Section, "MainWindow_Text", mainWindow_Text);

				Point location = mainWindow_Location;
				// ConvertToString gives the "x, y" form that LoadIniFile parses back.
				Ini.SetIniFileString(filePath, Section, "MainWindow_Location", TypeDescriptor.GetConverter(typeof(Point)).ConvertToString(location));

				Size size = mainWindow_Size;
				Ini.SetIniFileString(filePath, Section, "MainWindow_Size", TypeDescriptor.GetConverter(typeof(Size)).ConvertToString(size));

				FormWindowState state = mainWindow_State;
				Ini.SetIniFileString(filePath, Section, "MainWindow_State", TypeDescriptor.GetConverter(typeof(FormWindowState)).ConvertToString(state));

				FormBorderStyle border = mainWindow_Border;
				Ini.SetIniFileString(filePath, Section, "MainWindow_Border", TypeDescriptor.GetConverter(typeof(FormBorderStyle)).ConvertToString(border));

				modified = false;
			}
		}
	}
}
