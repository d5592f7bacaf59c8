/*
 * Exception that reports a parameter by its Number and Value, both kept as strings. Only the
 * three-argument constructor fills them; every other constructor leaves both null. Serialization
 * goes through the base only, so a deserialized instance also has null Number and Value.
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
public class InvalidCncParameterException : GNaviException
{
	public InvalidCncParameterException()
	{
	}

	public InvalidCncParameterException(string message) : base(message)
	{
	}

	public InvalidCncParameterException(string message, Exception innerException) : base(message, innerException)
	{
	}

	protected InvalidCncParameterException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}

	public string Number
	{
		get
		{
			return this.number;
		}
	}

	public string Value
	{
		get
		{
			return this.value;
		}
	}

	[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
	}

	/// <summary>
	/// The message goes to the base; number and value are stored as given, with no check for null
	/// or format.
	/// </summary>
	public InvalidCncParameterException(string message, string number, string value) : base(message)
	{
		this.number = number;
		this.value = value;
	}

	private string number;

	private string value;
}

}
