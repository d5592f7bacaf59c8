/*
 * A thin managed wrapper over a native gnsim.journals.animation.Log. Each member forwards to the
 * matching NativeMethods call with the stored pointer and adds no state or checks of its own. A
 * log run starts its timer with StartTimer, and WriteContents stops the timer and writes the
 * formatted data.
 */
using System.Runtime.InteropServices;

namespace GNavi.Core.Journals.Animation
{
	public partial class Log
	{
		private unsafe gnsim.journals.animation.Log* native;

		/// <summary>
		/// <see cref="Log"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		internal unsafe Log(gnsim.journals.animation.Log* nativeLog)
		{
			// The pointer is stored as given without a check, and every later NativeMethods call
			// receives it unchanged.
			native = nativeLog;
		}

		/// <summary>
		/// ログ機能が有効かどうかを取得または設定します。
		/// </summary>
		public unsafe bool Enabled
		{
			// The getter result and the setter value are both marshalled as one-byte booleans to
			// match the native bool.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return NativeMethods.GetLogEnabled(native);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				NativeMethods.SetLogEnabled(native, value);
			}
		}

		/// <summary>
		/// ログのタイマーを開始します。
		/// </summary>
		public unsafe void StartTimer()
		{
			NativeMethods.LogStartTimer(native);
		}

		/// <summary>
		/// メソッドの終了を記録します。
		/// </summary>
		public unsafe void EndMethod()
		{
			NativeMethods.LogEndMethod(native);
		}

		/// <summary>
		/// メソッドの開始を記録するとき、入力が無効値であることを記録します。
		/// </summary>
		public unsafe void BeginMethodInvalid()
		{
			NativeMethods.LogBeginMethodInvalid(native);
		}

		/// <summary>
		/// メソッドの終了を記録します。
		/// </summary>
		public unsafe void EndMethodInvalid()
		{
			NativeMethods.LogEndMethodInvalid(native);
		}

		/// <summary>
		/// コンテナからアイテムをすべて破棄します。
		/// </summary>
		public unsafe void ClearItems()
		{
			NativeMethods.LogClearItems(native);
		}

		/// <summary>
		/// コンテナからスタックの最初のアイテム以外のアイテムを破棄します。
		/// </summary>
		public unsafe void ClearItemsExceptingBack()
		{
			NativeMethods.LogClearItemsExceptingBack(native);
		}

		/// <summary>
		/// Forwards to NativeMethods.LogClose; the native field keeps its value afterwards, so
		/// later calls still pass the same pointer.
		/// </summary>
		public unsafe void Close()
		{
			NativeMethods.LogClose(native);
		}

		/// <summary>
		/// ログファイルにヘッダを書き込みます。
		/// </summary>
		public unsafe void WriteHeader()
		{
			NativeMethods.LogWriteHeader(native);
		}

		/// <summary>
		/// ログファイルにアイテムを書き込みます。
		/// </summary>
		public unsafe void WriteItems()
		{
			NativeMethods.LogWriteItems(native);
		}

		/// <summary>
		/// 指定した値をログファイルに追加する形で書き込みます。
		/// </summary>
		public unsafe void AppendContents()
		{
			NativeMethods.LogAppendContents(native);
		}

		/// <summary>
		/// ログのタイマーを停止して、書式付きのデータをファイルに書き込みます。
		/// </summary>
		public unsafe void WriteContents()
		{
			NativeMethods.LogWriteContents(native);
		}
	}
}
