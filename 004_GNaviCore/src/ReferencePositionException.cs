/*
 * GNaviException subtype that adds no public data: every constructor forwards directly to the
 * base, and GetObjectData does the same. Callers tell this failure apart from others only by its
 * type.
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
public class ReferencePositionException : GNaviException
{
	public ReferencePositionException()
	{
	}

	public ReferencePositionException(string message) : base(message)
	{
	}

	public ReferencePositionException(string message, Exception innerException) : base(message, innerException)
	{
	}

	protected ReferencePositionException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}

	[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
	}

	private string signalName;

	private int minValue;

	private int maxValue;
}

}
