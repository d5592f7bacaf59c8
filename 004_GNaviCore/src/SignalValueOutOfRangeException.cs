/*
 * Exception naming a signal together with the MinValue and MaxValue bounds it was checked against.
 * The four-argument constructor is the only one that fills these. Elsewhere SignalName is null and
 * both bounds are 0, including after deserialization, since serialization carries only base data.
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
public class SignalValueOutOfRangeException : GNaviException
{
	public SignalValueOutOfRangeException()
	{
	}

	public SignalValueOutOfRangeException(string message) : base(message)
	{
	}

	public SignalValueOutOfRangeException(string message, Exception innerException) : base(message, innerException)
	{
	}

	protected SignalValueOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}

	public string SignalName
	{
		get
		{
			return this.signalName;
		}
	}

	public int MinValue
	{
		get
		{
			return this.minValue;
		}
	}

	public int MaxValue
	{
		get
		{
			return this.maxValue;
		}
	}

	[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
	}

	/// <summary>
	/// The bounds are stored as given, with no check that minValue is not greater than maxValue.
	/// For example (msg, "S", 0, 255) reports the range 0 to 255.
	/// </summary>
	public SignalValueOutOfRangeException(string message, string signalName, int minValue, int maxValue) : base(message)
	{
		this.signalName = signalName;
		this.minValue = minValue;
		this.maxValue = maxValue;
	}

	private string signalName;

	private int minValue;

	private int maxValue;
}

}
