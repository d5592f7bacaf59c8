/*
 * Exception that carries the path of a file it names in FilePath. The four standard constructors
 * pass straight through to GNaviException and leave FilePath null. Only the (message, filePath)
 * constructor sets it. GetObjectData and the serialization constructor handle only the base state,
 * so FilePath comes back null after a serialization round trip.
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
public class FileOpenFailedException : GNaviException
{
	public FileOpenFailedException()
	{
	}

	public FileOpenFailedException(string message) : base(message)
	{
	}

	public FileOpenFailedException(string message, Exception innerException) : base(message, innerException)
	{
	}

	protected FileOpenFailedException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}

	public string FilePath
	{
		get
		{
			return this.filePath;
		}
	}

	/// <summary>
	/// The demand requires callers to hold serialization-formatter permission before exception data
	/// is written.
	/// </summary>
	[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
	}

	public FileOpenFailedException(string message, string filePath) : base(message)
	{
		this.filePath = filePath;
	}

	private string filePath;
}

}
