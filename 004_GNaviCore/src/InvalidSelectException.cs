/*
 * Exception that records a Signal, the Value involved and what was Selected, all as strings. Only
 * the four-argument constructor sets them. The standard constructors, including the serialization
 * one, leave all three null, because GetObjectData writes only base data.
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
public class InvalidSelectException : GNaviException
{
	public InvalidSelectException()
	{
	}

	public InvalidSelectException(string message) : base(message)
	{
	}

	public InvalidSelectException(string message, Exception innerException) : base(message, innerException)
	{
	}

	protected InvalidSelectException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}

	public string Signal
	{
		get
		{
			return this.signal;
		}
	}

	public string Value
	{
		get
		{
			return this.value;
		}
	}

	public string Selected
	{
		get
		{
			return this.selected;
		}
	}

	[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
	}

	/// <summary>
	/// The three strings are kept exactly as passed: no trimming, no null check and no comparison
	/// between value and selected.
	/// </summary>
	public InvalidSelectException(string message, string signal, string value, string selected) : base(message)
	{
		this.signal = signal;
		this.value = value;
		this.selected = selected;
	}

	private string signal;

	private string value;

	private string selected;
}

}
