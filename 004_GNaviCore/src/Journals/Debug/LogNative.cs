using System;
using System.IO;

namespace GNavi.Core.Journals.Debug
{
	public partial class Log
	{
		/// <summary>
		/// Opens the log file for appending.
		/// </summary>
		public unsafe Log(string filePath)
		{
			native = (gnsim.journals.debug.Log*)NativeMethods.@new((uint)sizeof(gnsim.journals.debug.Log));
			NativeMethods.Open(native, filePath);
		}

		/// <summary>
		/// Writes one line, with the time in front when TimeEnabled.
		/// </summary>
		public unsafe void AppendLine(string text)
		{
			lock (this)
			{
				StreamWriter writer = NativeMethods.GetWriter(native);
				if (writer == null)
					return;
				if (native->timeEnabled)
					writer.Write(DateTime.Now.ToString("HH:mm:ss.fff "));
				writer.WriteLine(text);
			}
		}

		/// <summary>
		/// Writes every line of text with the prefix in front.
		/// </summary>
		public void AppendMultiLine(string prefix, string text)
		{
			foreach (string line in text.Split('\n'))
				AppendLine(prefix + line.TrimEnd('\r'));
		}

		private void dispose()
		{
			delete();
		}

		private unsafe void delete()
		{
			if (native != null)
			{
				NativeMethods.Close(native);
				NativeMethods.delete(native);
				native = null;
			}
		}
	}
}
