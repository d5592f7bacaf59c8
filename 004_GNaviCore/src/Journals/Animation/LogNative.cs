namespace GNavi.Core.Journals.Animation
{
	public partial class Log
	{
		/// <summary>
		/// Creates a log with its own native object, kept for the life of the process (disabled
		/// until Enabled is set).
		/// </summary>
		public unsafe Log()
			: this((gnsim.journals.animation.Log*)NativeMethods.@new((uint)sizeof(gnsim.journals.animation.Log)))
		{
		}

		/// <summary>
		/// Creates (overwrites) the log file.
		/// </summary>
		public unsafe void Open(string filePath)
		{
			NativeMethods.LogOpen(native, filePath);
		}

		/// <summary>
		/// メソッドの開始を記録します。
		/// </summary>
		public unsafe void BeginMethod(string methodName)
		{
			NativeMethods.LogBeginMethod(native, methodName);
		}

		/// <summary>
		/// Adds a comment to the method being recorded.
		/// </summary>
		public unsafe void AddComment(string comment)
		{
			NativeMethods.LogAddComment(native, comment);
		}
	}
}
