/*
 * Exception holding two signal names: the one being read (ReadingName) and the one that changed
 * (ChangedName). Only the three-argument constructor sets them. Both stay null from the standard
 * constructors and after deserialization, because GetObjectData writes nothing beyond the base.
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
public class SignalChangedException : GNaviException
{
	public SignalChangedException()
	{
	}

	public SignalChangedException(string message) : base(message)
	{
	}

	public SignalChangedException(string message, Exception innerException) : base(message, innerException)
	{
	}

	protected SignalChangedException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}

	public string ReadingName
	{
		get
		{
			return this.readingName;
		}
	}

	public string ChangedName
	{
		get
		{
			return this.changedName;
		}
	}

	[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
	}

	/// <summary>
	/// The two names are independent strings; the constructor neither compares them nor rejects
	/// null.
	/// </summary>
	public SignalChangedException(string message, string readingName, string changedName) : base(message)
	{
		this.readingName = readingName;
		this.changedName = changedName;
	}

	private string readingName;

	private string changedName;
}

}
