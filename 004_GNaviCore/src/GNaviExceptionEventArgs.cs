namespace GNavi.Core
{
	using System;

	/// <summary>
	/// 処理中に発生した例外に関する情報を格納するための、
	/// <see cref="GNavi.Core.GNaviException">GNaviException</see>
	/// クラスのインスタンスを提供します。
	/// </summary>
	public class GNaviExceptionEventArgs : EventArgs
	{
		/// <summary>
		/// Set once in the constructor and never replaced; it may hold null.
		/// </summary>
		GNaviException exception;

		/// <summary>
		/// <see cref="GNavi.Core.GNaviException">GNaviException</see>
		/// クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="exception">
		/// <see cref="GNavi.Core.GNaviException GNaviException">GNaviException</see>
		/// </param>
		public GNaviExceptionEventArgs(GNaviException exception)
		{
			this.exception = exception;
		}

		/// <summary>
		/// 処理中に発生した例外を取得します。
		/// </summary>
		public GNaviException Exception
		{
			// Returns the same instance that was passed in, not a copy.
			get { return exception; }
		}
	}
}
