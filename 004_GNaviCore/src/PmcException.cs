/*
 * Exception for a failed PMC call, carrying a PmcStatus and the name of the function that failed.
 * The public three-argument constructor takes both directly. The internal constructor copies them
 * out of a native gnsim.pmc_error. The other constructors leave Status at its zero value and
 * FunctionName null, and serialization keeps only base data.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Runtime.Serialization;
using global::System.Security;
using global::System.Security.Permissions;

namespace GNavi.Core {

[Serializable]
public class PmcException : GNaviException
{
	public PmcException()
	{
	}

	public PmcException(string message) : base(message)
	{
	}

	public PmcException(string message, PmcStatus status, string functionName) : base(message)
	{
		this.status = status;
		this.functionName = functionName;
	}

	public PmcException(string message, Exception innerException) : base(message, innerException)
	{
	}

	protected PmcException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}

	internal unsafe PmcException(global::gnsim.pmc_error* e)
	{
		// Reads a 16-bit value at byte offset 40 of the native error and casts it to PmcStatus.
		this.status = (PmcStatus)(*(short*)((nint)e + 40));
		// The object at offset 44 is treated as a NativeFilePath; Module1.c_str yields its
		// character buffer, which PtrToStringAnsi copies into a managed string, so nothing refers
		// to native memory afterwards.
		this.functionName = Marshal.PtrToStringAnsi(new IntPtr((void*)Module1.c_str((global::std.NativeFilePath*)((nint)e + 44))));
	}

	public PmcStatus Status
	{
		get
		{
			return this.status;
		}
	}

	public string FunctionName
	{
		get
		{
			return this.functionName;
		}
	}

	[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
	}

	private PmcStatus status;

	private string functionName;
}

}
