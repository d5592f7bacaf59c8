// Stand-in for the CNC link behind Controller, DummyController and JournalController (the
// CNC/PMC library of the real product). There is no CNC device here: the live controller's
// connection attempt fails with a socket error that goes through the retry callback; the
// offline (dummy) and journal controllers report a CNC that is not connected.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace gnsim
{
	/// <summary>
	/// State shared by the three controllers.
	/// </summary>
	public struct Cnc
	{
		public bool connected;
		public IntPtr retry;
		public IntPtr warning;
	}

	public struct Controller
	{
		public Cnc cnc;
	}

	public struct DummyController
	{
		public Cnc cnc;
	}

	public struct JournalController
	{
		public Cnc cnc;
		public NativeFilePath journal;
	}

	public static unsafe class CncLink
	{
		public const short SocketError = -16;

		/// <summary>
		/// Connects to the CNC: asks the retry callback after each failure, and returns the
		/// last error (null when connected) once it says no.
		/// </summary>
		public static std.exception* Connect(Cnc* cnc, IntPtr retry, IntPtr warning)
		{
			cnc->retry = retry;
			cnc->warning = warning;
			var retryCallback = (delegate* unmanaged[Cdecl]<std.exception*, byte>)retry;
			while (true)
			{
				std.exception* error = NewCncError(SocketError, "cnc_allclibhndl3", "no CNC is connected");
				if (retryCallback(error) == 0)
					return error;
				DeleteError(error);
			}
		}

		/// <summary>
		/// Offline controller: keeps the callbacks, stays not connected.
		/// </summary>
		public static void Open(Cnc* cnc, IntPtr retry, IntPtr warning)
		{
			cnc->connected = false;
			cnc->retry = retry;
			cnc->warning = warning;
		}

		/// <summary>
		/// Opens the journal to replay; a file that cannot be read throws FileOpenFailedException.
		/// </summary>
		public static void OpenJournal(JournalController* controller, string filePath)
		{
			try
			{
				File.OpenRead(filePath).Close();
			}
			catch (IOException)
			{
				throw new GNavi.Core.FileOpenFailedException("", filePath);
			}
			sbyte* text = (sbyte*)Marshal.StringToHGlobalAnsi(filePath);
			controller->journal.assign(text);
			Marshal.FreeHGlobal((IntPtr)text);
		}

		public static void Close(Cnc* cnc)
		{
			cnc->connected = false;
		}

		public static std.exception* NewCncError(short status, string function, string message)
		{
			var error = (cnc_error*)GNavi.Core.NativeMethods.@new((uint)sizeof(cnc_error));
			error->exception.kind = std.exception.Cnc;
			error->exception.what = (sbyte*)Marshal.StringToHGlobalAnsi(message);
			error->status = status;
			sbyte* name = (sbyte*)Marshal.StringToHGlobalAnsi(function);
			error->function.assign(name);
			Marshal.FreeHGlobal((IntPtr)name);
			return &error->exception;
		}

		public static void DeleteError(std.exception* error)
		{
			Marshal.FreeHGlobal((IntPtr)error->what);
			if (error->kind == std.exception.Cnc)
				((cnc_error*)error)->function.destroy();
			else if (error->kind == std.exception.Pmc)
				((pmc_error*)error)->function.destroy();
			GNavi.Core.NativeMethods.delete(error);
		}
	}
}
