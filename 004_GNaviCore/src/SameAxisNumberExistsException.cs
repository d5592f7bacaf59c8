/*
 * Exception describing a clash of axis numbers, giving the FilePath, AxisName and DataName
 * involved. The four-argument constructor alone sets these three strings. Every other constructor
 * leaves them null, and the serialization path stores only base data.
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
public class SameAxisNumberExistsException : GNaviException
{
	public SameAxisNumberExistsException()
	{
	}

	public SameAxisNumberExistsException(string message) : base(message)
	{
	}

	public SameAxisNumberExistsException(string message, Exception innerException) : base(message, innerException)
	{
	}

	protected SameAxisNumberExistsException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}

	public string FilePath
	{
		get
		{
			return this.filePath;
		}
	}

	public string AxisName
	{
		get
		{
			return this.axisName;
		}
	}

	public string DataName
	{
		get
		{
			return this.dataName;
		}
	}

	[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
	}

	/// <summary>
	/// Values are stored as passed, with no null check. Example: ("…", "a.ini", "X", "Axis1") gives
	/// FilePath "a.ini", AxisName "X" and DataName "Axis1".
	/// </summary>
	public SameAxisNumberExistsException(string message, string filePath, string axisName, string dataName) : base(message)
	{
		this.filePath = filePath;
		this.axisName = axisName;
		this.dataName = dataName;
	}

	private string filePath;

	private string axisName;

	private string dataName;
}

}
