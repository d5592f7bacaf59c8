/*
 * Keeps the paths of the INI "Directory" section in an unmanaged object reached through a pointer,
 * reading and writing three path strings at byte offsets 4, 32 and 60 with ANSI marshaling around
 * Module1.assign and c_str. Construction puts the folder of the executing assembly into the
 * offset-4 path. LoadIniFile then reads the log and SaveWork keys, checks that each folder exists,
 * and clears the modified flag. SaveIniFile writes only SaveWork, and only after a change.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GNavi.Core
{
	public class IniDirectory
	{
		public const string Section = "Directory";

		/// <summary>
		/// Set by the Log and SaveWork setters only when the value really changes, and cleared
		/// after a load or save, so SaveIniFile writes only after changes made since then.
		/// </summary>
		private bool modified;

		private unsafe gnsim.IniDirectory* native;         // 本体(unmanaged)

		///
		///本体操作用コンストラクタ。
		///
		///
		///操作対象のunmanagedオブジェクトのポインタ。
		///
		internal unsafe IniDirectory(gnsim.IniDirectory* iniNative)
		{
			modified = false;
			native = iniNative;

			// The assembly's CodeBase URI becomes a local file path, then its folder, copied into
			// a temporary ANSI buffer that is freed right after the assign call below.
			sbyte* ansi = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath));				//ExecutingAssemblyの既定値は、GNav.exeがあるフォルダ
			Module1.assign((NativeFilePath*)((nint)native + 4), ansi);
			System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)ansi);
		}
		
		public unsafe string ExecutingAssembly
		{
			get {
				return Marshal.PtrToStringAnsi((System.IntPtr)Module1.c_str((NativeFilePath*)((nint)native + 4)));
			}
			// Unlike Log and SaveWork, this setter neither compares nor sets modified, so changing
			// it alone never makes SaveIniFile write anything.
			set {
				sbyte* ansi = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(value);
				Module1.assign((NativeFilePath*)((nint)native + 4), ansi);
				Marshal.FreeHGlobal((System.IntPtr)(void*)ansi);
			}
		}

		public unsafe string Log
		{
			get {
				return Marshal.PtrToStringAnsi((System.IntPtr)Module1.c_str((NativeFilePath*)((nint)native + 32)));
			}
			set {
				sbyte* ansi = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(value);
				// Comparing first means assigning the same path leaves modified unchanged.
				if (Module1.not_equal((NativeFilePath*)((nint)native + 32), ansi)) {
					Module1.assign((NativeFilePath*)((nint)native + 32), ansi);
					modified = true;
				}
				Marshal.FreeHGlobal((System.IntPtr)(void*)ansi);
			}
		}

		public unsafe string SaveWork
		{
			get {
				return Marshal.PtrToStringAnsi((System.IntPtr)Module1.c_str((NativeFilePath*)((nint)native + 60)));
			}
			set {
				sbyte* ansi = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(value);
				if (Module1.not_equal((NativeFilePath*)((nint)native + 60), ansi)) {
					Module1.assign((NativeFilePath*)((nint)native + 60), ansi);
					modified = true;
				}
				Marshal.FreeHGlobal((System.IntPtr)(void*)ansi);
			}
		}

		public static string GetLog(string filePath)
		{
			string key = "log";
			// A missing key falls back to the assembly's folder; a folder that doesn't exist
			// throws FileOpenFailedException carrying that folder.
			string dir = Ini.GetIniFileString(filePath, Section, key, false, Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath));

			if (Directory.Exists(dir) == false) {
				throw new FileOpenFailedException("", dir);
			}

			return dir;
		}
		
		public unsafe void LoadIniFile(string filePath)
		{
			// Goes through the Log setter, which may raise modified; it is cleared again at the
			// end of the load.
			Log = GetLog(filePath);

			string key = "SaveWork";
			// The fallback is the current offset-4 path (ExecutingAssembly), which differs from
			// the assembly folder if that property was set after construction.
			string dir = Ini.GetIniFileString(filePath, Section, key, false, Marshal.PtrToStringAnsi((System.IntPtr)Module1.c_str((NativeFilePath*)((nint)native + 4))));

			if (Directory.Exists(dir) == false) {
				throw new FileOpenFailedException("", dir);
			}

			SaveWork = dir;

			modified = false;
		}

		public unsafe void SaveIniFile(string filePath)
		{
			if (modified) {
				// Writes when the file already has a non-empty SaveWork entry or SaveWork differs
				// from ExecutingAssembly; for example, with no entry and SaveWork equal to
				// ExecutingAssembly nothing is written, so the default stays implicit.
				if (Ini.GetIniFileString(filePath, Section, "SaveWork", false, string.Empty) != string.Empty ||
					Marshal.PtrToStringAnsi((System.IntPtr)Module1.c_str((NativeFilePath*)((nint)native + 60))) != Marshal.PtrToStringAnsi((System.IntPtr)Module1.c_str((NativeFilePath*)((nint)native + 4)))) {
					string saveWork = Marshal.PtrToStringAnsi((System.IntPtr)Module1.c_str((NativeFilePath*)((nint)native + 60)));

					Ini.SetIniFileString(filePath, Section, "SaveWork", saveWork);
				}

				modified = false;
			}
		}

		/// <summary>
		/// Same lookup as GetLog, but with the key, the required flag and the fallback supplied by
		/// the caller; a folder that doesn't exist throws FileOpenFailedException.
		/// </summary>
		private static string GetDirectory(string filePath, string key, bool @required, string errorValue)
		{
			string dir = Ini.GetIniFileString(filePath, Section, key, required, errorValue);

			if (Directory.Exists(dir) == false) {
				throw new FileOpenFailedException("", dir);
			}

			return dir;
		}
	}
}
