/*
 * Exception for a duplicate name, giving the FilePath, FunctionName, Name and Number involved. The
 * five-argument constructor sets all four. The other constructors leave the strings null and
 * Number at 0, and serialization keeps only the base state, so a deserialized copy has the same
 * defaults.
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
public class SameNameExistsException : GNaviException
{
	public SameNameExistsException()
	{
	}

	public SameNameExistsException(string message) : base(message)
	{
	}

	public SameNameExistsException(string message, Exception innerException) : base(message, innerException)
	{
	}

	protected SameNameExistsException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}

	public string FilePath
	{
		get
		{
			return this.filePath;
		}
	}

	public string FunctionName
	{
		get
		{
			return this.functionName;
		}
	}

	public string Name
	{
		get
		{
			return this.name;
		}
	}

	public int Number
	{
		get
		{
			return this.number;
		}
	}

	[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
	}

	/// <summary>
	/// Number is a plain int with no range check. A caller that gets 0 cannot tell an explicit 0
	/// from an exception built without this constructor.
	/// </summary>
	public SameNameExistsException(string message, string filePath, string functionName, string name, int number) : base(message)
	{
		this.filePath = filePath;
		this.functionName = functionName;
		this.name = name;
		this.number = number;
	}

	private string filePath;

	private string functionName;

	private string name;

	private int number;
}

}
