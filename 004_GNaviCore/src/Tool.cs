using System.Xml;

namespace GNavi.Core
{
	/// <summary>
	/// A tool held by a spindle in the machine file (toollist/tool).
	/// </summary>
	public class Tool
	{
		public string Name { get; private set; }

		public void LoadIniFile(string filePath, XmlDocument document, XmlNode toolNode, ref bool modified)
		{
			if (toolNode["name"] == null)
				throw new FileDataNotFoundException(null, filePath, "//tool/name");
			Name = toolNode["name"].InnerText;
		}
	}
}
