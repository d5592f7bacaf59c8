/*
 * Wraps a native gnsim.Ini object that the constructor allocates and constructs, and exposes its
 * parts through managed wrapper objects built from the native members. It also has static helpers
 * that test, read and write single INI keys for any path without an instance. The native filePath
 * string is the shared state: FilePath reads and assigns it, and SaveIniFile passes it to each
 * wrapper's own save. Dispose disposes the wrappers before the native object.
 */
namespace GNavi.Core
{
	using System;
	using System.Text;
	using System.Runtime.InteropServices;
	using System.IO;

	public partial class Ini : IDisposable
	{
		/// <summary>
		/// Owned native object; the wrappers below are built from its members.
		/// </summary>
		private unsafe gnsim.Ini* native;
		private MachineSettings gnv;
		private Relay relay;
		private MCode mcode;
		private IniDirectory directory;
		private IniGui gui;
		private IniView view;
		private IniTime time;
		private GnSetup gnSetup;

		public unsafe Ini()
		{
			// Raw memory of the native struct's size comes from the native allocator, then
			// ConstructIni builds the object in place.
			gnsim.Ini* memory = (gnsim.Ini*)NativeMethods.@new((uint)sizeof(gnsim.Ini));
			gnsim.Ini* constructed = null;
			bool succeeded = false;
			try
			{
				if (memory != null)
					constructed = NativeMethods.ConstructIni(memory);
				succeeded = true;
			}
			finally
			{
				// This is reached with succeeded still false only when ConstructIni throws; the
				// raw block is then handed to delete so it does not leak, and the exception
				// continues.
				if (!succeeded)
					NativeMethods.delete(memory);
			}
			native = constructed;
			gnv = new MachineSettings(native->gnv);
			relay = new Relay(native->relay);
			mcode = new MCode(native->mcode);
			directory = new IniDirectory(native->directory);
			// Gui and view take no native member, unlike the other wrappers.
			gui = new IniGui();
			view = new IniView();
			time = new IniTime(native->time);
			gnSetup = new GnSetup(native->gnSetup);
		}

		/// <summary>
		/// Disposes each wrapper first and calls delete() last, so no wrapper outlives the native
		/// object it was built from; a wrapper that does not implement IDisposable is skipped.
		/// </summary>
		void dispose()
		{
			if (gnv != null)
				gnv.Dispose();
			if (relay != null)
				relay.Dispose();
			if (mcode != null)
			{
				if (mcode is IDisposable)
					(mcode as IDisposable).Dispose();
			}
			if (directory != null)
			{
				if (directory is IDisposable)
					(directory as IDisposable).Dispose();
			}
			if (gui != null)
			{
				if (gui is IDisposable)
					(gui as IDisposable).Dispose();
			}
			if (view != null)
			{
				if (view is IDisposable)
					(view as IDisposable).Dispose();
			}
			if (time != null)
			{
				if (time is IDisposable)
					(time as IDisposable).Dispose();
			}
			if (gnSetup != null)
			{
				if (gnSetup is IDisposable)
					(gnSetup as IDisposable).Dispose();
			}
			delete();
		}

		/// <summary>
		/// iniファイルのパスを設定または取得します。
		/// </summary>
		public string FilePath
		{
			get
			{
				unsafe
				{
					// CStr yields the native string's characters and PtrToStringAnsi copies them
					// into a new managed string, so later changes to the native path do not alter
					// the returned value.
					return Marshal.PtrToStringAnsi((IntPtr)NativeMethods.CStr(&native->filePath));
				}
			}
			set
			{
				unsafe
				{
					// The value goes into a temporary ANSI buffer that is freed right after
					// Assign, so Assign must take its own copy of the characters.
					var ptr = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(value);
					NativeMethods.Assign(&native->filePath, ptr);
					Marshal.FreeHGlobal((IntPtr)ptr);
				}
			}
		}

		/// <summary>
		/// GN情報を持ったMachineSettingsクラスを取得します。
		/// </summary>
		public MachineSettings Gnv
		{
			get { return gnv; }
		}

		/// <summary>
		/// リレーの状態を持ったRelayクラスを取得します。
		/// </summary>
		public Relay Relay
		{
			get { return relay; }
		}

		/// <summary>
		/// MCodeクラスを取得します。
		/// </summary>
		public MCode MCode
		{
			get { return mcode; }
		}

		/// <summary>
		/// ディレクトリの状態を持ったDirectoryクラスを取得します。
		/// </summary>
		public IniDirectory Directory
		{
			get { return directory; }
		}

		/// <summary>
		/// GUIの状態を持ったGuiクラスを取得します。
		/// </summary>
		public IniGui Gui
		{
			get { return gui; }
		}

		/// <summary>
		/// ビューの状態を持ったViewクラスを取得します。
		/// </summary>
		public IniView View
		{
			get { return view; }
		}

		/// <summary>
		/// 時刻の状態を持ったTimeクラスを取得します。
		/// </summary>
		public IniTime Time
		{
			get { return time; }
		}

		/// <summary>
		/// GNSetupの状態を持ったGnSetupクラスを取得します。
		/// </summary>
		public GnSetup GnSetup
		{
			get { return gnSetup; }
		}

		/// <summary>
		/// iniファイルを保存する。
		/// </summary>
		public void SaveIniFile()
		{
			unsafe
			{
				// When the native path is empty, nothing is saved and no error is raised.
				if (!string.IsNullOrEmpty(Marshal.PtrToStringAnsi((IntPtr)NativeMethods.CStr(&native->filePath))))
				{
					try
					{
						// Opening for write and closing at once only checks that the file can be
						// written, creating it if absent; an IOException becomes
						// FileOpenFailedException before any section is saved.
						var file = File.OpenWrite(FilePath);
						file.Close();
					}
					catch (IOException)
					{
						throw new FileOpenFailedException("", FilePath);
					}

					var filePath = Marshal.PtrToStringAnsi((IntPtr)NativeMethods.CStr(&native->filePath));
					// Gnv, gui, view, time and directory are saved in this order, each given the
					// path re-read from the native string.
					gnv.SaveIniFile(filePath);

					var filePath2 = Marshal.PtrToStringAnsi((IntPtr)NativeMethods.CStr(&native->filePath));
					gui.SaveIniFile(filePath2);

					var filePath3 = Marshal.PtrToStringAnsi((IntPtr)NativeMethods.CStr(&native->filePath));
					view.SaveIniFile(filePath3);

					var filePath4 = Marshal.PtrToStringAnsi((IntPtr)NativeMethods.CStr(&native->filePath));
					time.SaveIniFile(filePath4);

					var filePath5 = Marshal.PtrToStringAnsi((IntPtr)NativeMethods.CStr(&native->filePath));
					directory.SaveIniFile(filePath5);
				}
			}
		}

		public static bool IniFileKeyExists(string filePath, string section, string key)
		{
			// A line starting with '[' and holding ']' turns flag on only when the text between
			// them equals section exactly, with case counted. Inside that section, a line counts
			// only if it starts with a letter and holds '='. The part before '=' is trimmed and
			// compared to key ignoring case: in [Main], 'Speed = 3' matches key 'speed'. Lines
			// starting with a space or ';' never match.
			using (StreamReader sr = new StreamReader(filePath, Encoding.Default))
			{
				string sLine;
				bool flag = false;

				while ((sLine = sr.ReadLine()) != null)
				{
					if (!string.IsNullOrEmpty(sLine))
					{
						if (sLine[0] == '[' && sLine.IndexOf(']') != -1)
						{
							flag = (sLine.Substring(1, sLine.IndexOf(']') - 1) == section);
						}
						else if (flag)
						{
							if (char.IsLetter(sLine[0]) && sLine.IndexOf('=') != -1)
							{
								if (string.Compare(sLine.Substring(0, sLine.IndexOf('=')).Trim(), key, true) == 0) return true;
							}
						}
					}
				}
			}
			return false;
		}

		public static int GetIniFileInt(string filePath, string section, string key, [MarshalAs(UnmanagedType.U1)] bool required, int defaultValue)
		{
			unsafe
			{
				sbyte* filePathPtr = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(filePath);
				sbyte* sectionPtr = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(section);
				sbyte* keyPtr = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(key);
				// GetPrivateProfileIntA returns defaultValue when the key is missing. So with
				// required set, any result equal to defaultValue throws, even a stored value that
				// equals it: with default 0, a key set to 0 throws FileDataNotFoundException.
				int result = (int)NativeMethods.GetPrivateProfileIntA(sectionPtr, keyPtr, defaultValue, filePathPtr);
				Marshal.FreeHGlobal((IntPtr)filePathPtr);
				Marshal.FreeHGlobal((IntPtr)sectionPtr);
				Marshal.FreeHGlobal((IntPtr)keyPtr);
				if (required && result == defaultValue)
					throw new FileDataNotFoundException(null, filePath, key);
				return result;
			}
		}

		public static int GetIniFileInt(string filePath, string section, string key)
		{
			// Treats the key as required with default 0, so a missing key and a stored 0 both
			// throw.
			return GetIniFileInt(filePath, section, key, true, 0);
		}

		public static string GetIniFileString(string filePath, string section, string key)
		{
			// Treats the key as required, with an empty string as default.
			return GetIniFileString(filePath, section, key, true, "");
		}

		public static void SetIniFileString(string filePath, string section, string key, string value)
		{
			// An empty or whitespace-only value writes nothing and leaves any existing entry in
			// the file as it is.
			if (value.Trim().Length != 0)
			{
				unsafe
				{
					sbyte* filePathPtr = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(filePath);
					sbyte* sectionPtr = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(section);
					sbyte* keyPtr = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(key);
					sbyte* valuePtr = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(value);
					// WritePrivateProfileStringA adds the section and key when absent and
					// otherwise replaces the value.
					NativeMethods.WritePrivateProfileStringA(sectionPtr, keyPtr, valuePtr, filePathPtr);
					Marshal.FreeHGlobal((IntPtr)filePathPtr);
					Marshal.FreeHGlobal((IntPtr)sectionPtr);
					Marshal.FreeHGlobal((IntPtr)keyPtr);
					Marshal.FreeHGlobal((IntPtr)valuePtr);
				}
			}
		}

		/// <summary>
		/// Exposes the owned pointer without handing over ownership.
		/// </summary>
		unsafe public gnsim.Ini* Native
		{
			get { return native; }
		}

		/// <summary>
		/// With disposing true, dispose() disposes the wrappers and then deletes the native object.
		/// Otherwise only delete() runs, since other managed objects must not be used on that path.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Free managed resources
				dispose();
			}
			else
			{
				// Free native resources
				delete();
			}
		}

		/// <summary>
		/// オブジェクトが使用しているリソースを解放します。
		/// </summary>
		/// <remarks>
		/// 明示的にオブジェクトが使用していたリソースを開放します。
		/// </remarks>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
