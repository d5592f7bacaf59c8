/*
 * Exposes the MCode file path, held as a string at byte offset 4 of an unmanaged object, reading
 * it as ANSI text and writing it through a temporary ANSI buffer that is freed after the assign
 * call; the class has no modified flag and no load or save methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GNavi.Core
{
	/// <summary>
	/// gnavi.iniの[MCode]を扱うクラスです。
	/// </summary>
	public class MCode
	{
		public const string Section = "MCode";

		private unsafe gnsim.MCode* native;         // 本体(unmanaged)

		///
		///本体操作用コンストラクタ。
		///
		///
		///操作対象のunmanagedオブジェクトのポインタ。
		///
		internal unsafe MCode(gnsim.MCode* iniNative)
		{
			// Only the pointer is stored; this class never frees the object.
			native = iniNative;
		}
		

		/// <summary>
		/// MCodeファイル名を設定します。
		/// </summary>
		public unsafe string FilePath
		{
			get {
				return Marshal.PtrToStringAnsi((System.IntPtr)Module1.c_str((NativeFilePath*)((nint)native + 4)));
			}
			set {
				sbyte* ansi = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(value);
				Module1.assign((NativeFilePath*)((nint)native + 4), ansi);
				Marshal.FreeHGlobal((System.IntPtr)(void*)ansi);
			}
		}
	}
}
