/*
 * Exception naming a signal and the item that had no selection, exposed as SignalName and
 * NoSelectedName. The three-argument constructor is the only one that sets them. The message-only,
 * inner-exception and serialization constructors leave both properties null, since GetObjectData
 * adds nothing beyond the base data.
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
public class NoSelectedDataException : GNaviException
{
	public NoSelectedDataException()
	{
	}

	public NoSelectedDataException(string message) : base(message)
	{
	}

	public NoSelectedDataException(string message, Exception innerException) : base(message, innerException)
	{
	}

	protected NoSelectedDataException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}

	public string SignalName
	{
		get
		{
			return this.signalName;
		}
	}

	public string NoSelectedName
	{
		get
		{
			return this.noSelectedName;
		}
	}

	[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
	}

	/// <summary>
	/// Both names are stored unchanged; passing null simply makes the matching property return
	/// null.
	/// </summary>
	public NoSelectedDataException(string message, string signalName, string noSelectedName) : base(message)
	{
		this.signalName = signalName;
		this.noSelectedName = noSelectedName;
	}

	private string signalName;

	private string noSelectedName;
}

}
