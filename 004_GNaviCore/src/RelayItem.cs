/*
 * Wraps an unmanaged relay item through a pointer, exposing its name string at offset 0, its
 * address type and data type as ints at offsets 28 and 32, and its address and bit as ushorts at
 * 36 and 38. The internal constructor wraps an existing object without owning it. The public one
 * allocates and constructs one and sets autoDelete, so Cleanup destroys and deletes it on Dispose
 * or finalization. LoadIniFile sets the name to the key and parses the key's value, such as "WORD
 * D100.3", into those fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GNavi.Core
{
	/// <summary>
	/// ShareMemorylio 内のラダーデータの情報を表します。
	/// </summary>
	public class RelayItem : IDisposable
	{
		private unsafe gnsim.RelayItem* native;         // 本体(unmanaged)
		/// <summary>
		/// Cleanup destroys and frees the object only while this is true; the public constructor
		/// sets it, and the internal one and AutoDelete can leave it false.
		/// </summary>
		private bool autoDelete;                        // nativeを自動的にdeleteするか？

		/// <summary>
		/// 本体操作用コンストラクタ。(内部非公開用。本体unmanagedオブジェクトのポインタから生成するとき使用する) 
		/// </summary>
		/// <param name="iniNative">操作対象のunmanagedオブジェクトのポインタ</param>
		internal unsafe RelayItem(gnsim.RelayItem* iniNative)
		{
			autoDelete = false;
			native = iniNative;
		}

		public unsafe RelayItem()
		{
			autoDelete = true;
			// Allocates 44 bytes, enough to hold the last field, which ends at byte 40; if the
			// allocation returns null, native stays null.
			gnsim.RelayItem* mem = (gnsim.RelayItem*)Module1.@new(44u);
			bool flag = false;
			gnsim.RelayItem* ptr;
			try {
				if (mem != null) {
					ptr = Module1.construct(mem);
					flag = true;
				} else {
					ptr = null;
					flag = true;
				}
			} finally {
				// flag is false only if construct threw; the raw memory is then freed and the
				// exception continues to the caller.
				if (!flag) {
					Module1.delete((void*)mem);
				}
			}
			native = ptr;
		}

		/// <summary>
		/// ファイナライザ。
		/// </summary>
		~RelayItem()
		{
			Cleanup();
		}

		/// <summary>
		/// 解放します。
		/// </summary>
		protected virtual void Dispose( bool disposing )
		{
			// The disposing and finalizer paths both run the same Cleanup.
			Cleanup();
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// 後始末。
		/// </summary>
		private void Cleanup()
		{
			if (autoDelete) {
				unsafe {
					// The pointer is set to null after freeing, so a second Dispose, or the
					// finalizer after Dispose, does nothing more.
					fixed (gnsim.RelayItem** inW = &native) {
						if (*inW != null) {
							gnsim.RelayItem* item = (gnsim.RelayItem*)*inW;
							// Destroy is given the same NativeFilePath view of offset 0 that Name
							// uses.
							Module1.destroy((NativeFilePath*)item);
							Module1.delete((void*)item);
							*inW = null;
						}
					}
				}
			}
		}

		/// <summary>
		/// ネットワーク/循環名を表す文字列を設定します。
		/// </summary>
		public unsafe string Name
		{
			get {
				return Marshal.PtrToStringAnsi((System.IntPtr)Module1.c_str((NativeFilePath*)native));
			}
			set {
				sbyte* ansi = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(value);
				Module1.assign((NativeFilePath*)native, ansi);
				Marshal.FreeHGlobal((System.IntPtr)(void*)ansi);
			}
		}

		public unsafe RelayItemAddressType AddressType
		{
			get {
				// The enum values correspond to the numbers LoadIniFile writes at this offset.
				return (RelayItemAddressType)(*(int*)((nint)native + 28));
			}
			set {
				*(int*)((nint)native + 28) = (int)value;
			}
		}

		public unsafe RelayItemDataType DataType
		{
			get {
				return (RelayItemDataType)(*(int*)((nint)native + 32));
			}
			set {
				*(int*)((nint)native + 32) = (int)value;
			}
		}

		/// <summary>
		/// アドレスを設定します。
		/// </summary>
		public unsafe ushort Address
		{
			get {
				return *(ushort*)((nint)native + 36);
			}
			set {
				*(ushort*)((nint)native + 36) = value;
			}
		}

		/// <summary>
		/// ビット位置を設定します。
		/// </summary>
		public unsafe ushort Bit
		{
			get {
				return *(ushort*)((nint)native + 38);
			}
			set {
				*(ushort*)((nint)native + 38) = value;
			}
		}

		/// <summary>
		/// 自動削除 をオン/オフします。
		/// </summary>
		public bool AutoDelete
		{
			get { return autoDelete; }
			set { autoDelete = value; }
		}

		public unsafe void LoadIniFile(string filePath, string section, string key)
		{
			sbyte* sbyte_key = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(key);
			// The name becomes the key before the value is read, so it changes even if the lookup
			// below throws.
			Module1.assign((NativeFilePath*)native, sbyte_key);
			Marshal.FreeHGlobal((System.IntPtr)(void*)sbyte_key);

			string str = Ini.GetIniFileString(filePath, section, key);
			// A missing or empty value throws FileDataNotFoundException naming "section/key".
			if (string.IsNullOrEmpty(str)) {
				throw new FileDataNotFoundException(null, filePath, section + "/" + key);
			}

			// Splits on spaces and dots: "WORD D100.3" gives ["WORD", "D100", "3"].
			string[] str2 = str.Split(' ', '.');
			
			// Case-insensitive: BYTE 0, WORD 1, LONG 2; any other word leaves the data type as it
			// was.
			if ((string.Compare("BYTE", str2[0], true)) == 0) {
				*(int*)((nint)native + 32) = 0;
			} else if ((string.Compare("WORD", str2[0], true)) == 0) {
				*(int*)((nint)native + 32) = 1;
			} else if ((string.Compare("LONG", str2[0], true)) == 0) {
				*(int*)((nint)native + 32) = 2;
			}

			if (str2.Length >= 2) {
				// The first letter of the second token picks the address type, for example 'D'
				// gives 9; unlisted letters leave it unchanged, and an empty token, as from a
				// doubled space, makes the [0] index throw.
				switch (str2[1].ToCharArray()[0]) {
					case 'A':	*(int*)((nint)native + 28) = 4;		break;
					case 'C':	*(int*)((nint)native + 28) = 8;		break;
					case 'D':	*(int*)((nint)native + 28) = 9;		break;
					case 'E':	*(int*)((nint)native + 28) = 12;	break;
					case 'F':	*(int*)((nint)native + 28) = 1;		break;
					case 'G':	*(int*)((nint)native + 28) = 0;		break;
					case 'K':	*(int*)((nint)native + 28) = 7;		break;
					case 'M':	*(int*)((nint)native + 28) = 10;	break;
					case 'N':	*(int*)((nint)native + 28) = 11;	break;
					case 'R':	*(int*)((nint)native + 28) = 5;		break;
					case 'T':	*(int*)((nint)native + 28) = 6;		break;
					case 'X':	*(int*)((nint)native + 28) = 3;		break;
					case 'Y':	*(int*)((nint)native + 28) = 2;		break;
				}
				if (str2.Length >= 2) {
					unsafe {
						*(ushort*)((nint)native + 36) = ushort.Parse(str2[1].Remove(0, 1));
						// The bit is written only when a third token exists, so "WORD D100" keeps
						// the previous bit.
						if (str2.Length >= 3) {
							*(ushort*)((nint)native + 38) = ushort.Parse(str2[2]);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Gives code in this assembly the raw pointer, while freeing stays governed by autoDelete.
		/// </summary>
		internal unsafe gnsim.RelayItem* Native
		{
			get { return native; }
		}
	}
}
