/*
 * An exception that carries four strings: file path, signal name, address and data name. Only the
 * five-argument constructor fills them, and every other constructor leaves all four null.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace GNavi.Core
{
	[Serializable]
	public class SameAddressExistsException : GNaviException
	{
		private string filePath;

		private string signalName;

		private string address;

		private string dataName;

		public string FilePath
		{
			get
			{
				return filePath;
			}
		}

		public string SignalName
		{
			get
			{
				return signalName;
			}
		}

		public string Address
		{
			get
			{
				return address;
			}
		}

		public string DataName
		{
			get
			{
				return dataName;
			}
		}

		/// <summary>
		/// This constructor restores only the base state. GetObjectData never writes the four
		/// fields and this constructor never reads them, so they are null after deserialization.
		/// </summary>
		protected SameAddressExistsException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// The four extra values are stored as given, null included.
		/// </summary>
		public SameAddressExistsException(string message, string filePath, string signalName, string address, string dataName)
			: base(message)
		{
			this.filePath = filePath;
			this.signalName = signalName;
			this.address = address;
			this.dataName = dataName;
		}

		public SameAddressExistsException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public SameAddressExistsException(string message)
			: base(message)
		{
		}

		public SameAddressExistsException()
		{
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}
	}
}
