using System.IO;
using System.Xml.Serialization;

namespace ModelSettingDoc
{
	/// <summary>
	/// Copies document objects by value, through the same XML form the library files use.
	/// </summary>
	public static class DocCopy
	{
		public static T Clone<T>(T src)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			using (StringWriter writer = new StringWriter())
			{
				serializer.Serialize(writer, src);
				using (StringReader reader = new StringReader(writer.ToString()))
				{
					return (T)serializer.Deserialize(reader);
				}
			}
		}

		/// <summary>
		/// Overwrites every public read/write property of dst with a deep copy of src's value.
		/// </summary>
		public static void CopyTo<T>(T src, T dst)
		{
			T copy = Clone(src);
			foreach (var property in typeof(T).GetProperties())
			{
				if (property.CanRead && property.CanWrite)
				{
					property.SetValue(dst, property.GetValue(copy));
				}
			}
		}
	}
}
