/*
 * Reads and writes the turret and spindle set-up inside an XML machine file and keeps the rest of
 * the document. Load parses into new lists and assigns Turrets and Spindles only at the end, so an
 * exception while parsing leaves the old lists in place. Numbers are positional: turret n is the
 * n-th stations element, and spindle n is the n-th element from SpindleAssemblies. Save reloads
 * the file and finds each element by the same position. It rewrites station attributes and parts,
 * rebuilds the turret's tool entries and the stock's attributes and size, then writes the file
 * back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ModelSettingDoc
{
	/// <summary>
	/// The tooling and spindle set-up held in the XML machine file that GNavi's MachineSettings reads.
	/// A turret is a "stations" element (named by its assembly); the tools mounted on it go into the
	/// tool list of the spindle assembly around it. Spindle n is the n-th lathe assembly (on a machine
	/// without one, the assembly that holds the stock) and its workpiece is that assembly's stock.
	/// </summary>
	public static class MachineFile
	{
		public static List<Turret> Turrets { get; private set; } = new List<Turret>();
		public static List<SpindleNumber> Spindles { get; private set; } = new List<SpindleNumber>();

		private static XmlDocument Read(string path)
		{
			XmlDocument document = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched while the file loads.
			document.XmlResolver = null;
			// Save writes with the same Encoding.Default, so the file keeps the encoding it was
			// read in.
			using (StreamReader reader = new StreamReader(path, Encoding.Default))
			{
				document.Load(reader);
			}
			return document;
		}

		/// <summary>
		/// Reads the turrets and spindles; false when the file cannot be read.
		/// </summary>
		public static bool Load(string path)
		{
			XmlDocument document;
			try
			{
				document = Read(path);
			}
			catch (Exception e) when (e is IOException || e is XmlException || e is UnauthorizedAccessException)
			{
				// A missing or malformed file returns false without touching Turrets or Spindles.
				return false;
			}

			List<Turret> turrets = new List<Turret>();
			// The // axis matches stations at any depth in document order, and that order fixes
			// each turret's number.
			foreach (XmlElement stations in document.SelectNodes("//machine//stations"))
			{
				Turret turret = new Turret();
				turret.No = turrets.Count + 1;
				// The name is the text of a name element beside stations. When there is none, the
				// name is empty.
				turret.Name = stations.SelectSingleNode("../name")?.InnerText ?? "";
				foreach (XmlElement node in stations.SelectNodes("station"))
				{
					Station station = new Station();
					// The no and angle attributes are parsed with the invariant culture, so
					// angle="22.5" reads the same on every locale. A missing or bad value throws
					// out of Load.
					station.No = int.Parse(node.GetAttribute("no"), CultureInfo.InvariantCulture);
					station.Angle = double.Parse(node.GetAttribute("angle"), CultureInfo.InvariantCulture);
					station.ToolID = node.GetAttribute("tool");
					station.HolderID = node.GetAttribute("holder");
					if (node.HasAttribute("plane"))
						station.Plane = (Station.VIEW_PLANE)Enum.Parse(typeof(Station.VIEW_PLANE), node.GetAttribute("plane"));
					if (node.HasAttribute("direction"))
						station.DirectionNo = int.Parse(node.GetAttribute("direction"), CultureInfo.InvariantCulture);
					// Each part is an optional child element named after its class. Parts that are
					// absent stay null.
					station.Bush = ReadPart<Bush>(node);
					station.Extension = ReadPart<Extension>(node);
					station.BarStopper = ReadPart<BarStopper>(node);
					turret.Stations.Add(station);
				}
				turrets.Add(turret);
			}

			List<SpindleNumber> spindles = new List<SpindleNumber>();
			foreach (XmlElement assembly in SpindleAssemblies(document))
			{
				SpindleNumber spindle = new SpindleNumber();
				spindle.No = spindles.Count + 1;
				// Without a stock element, the spindle keeps the values of a new SpindleNumber.
				XmlElement stock = assembly.SelectSingleNode("solidlist/stock") as XmlElement;
				if (stock != null)
				{
					spindle.WorkpieceID = stock.GetAttribute("workpiece");
					spindle.ChuckID = stock.GetAttribute("chuck");
					spindle.JoeID = stock.GetAttribute("joe");
					spindle.QuillID = stock.GetAttribute("quill");
					if (stock.HasAttribute("quilldirection"))
						spindle.QuillDirectionNo = int.Parse(stock.GetAttribute("quilldirection"), CultureInfo.InvariantCulture);
				}
				spindles.Add(spindle);
			}

			Turrets = turrets;
			Spindles = spindles;
			return true;
		}

		/// <summary>
		/// Writes the turrets and spindles into the machine file, keeping everything else in it.
		/// </summary>
		public static void Save(string path)
		{
			XmlDocument document = Read(path);

			XmlNodeList turretNodes = document.SelectNodes("//machine//stations");
			foreach (Turret turret in Turrets)
			{
				// A turret with no matching stations element is skipped. For example, No 3 is
				// skipped when the file has two.
				if (turret.No < 1 || turretNodes.Count < turret.No)
					continue;
				XmlElement stations = (XmlElement)turretNodes[turret.No - 1];
				XmlElement toolList = null;
				// The nearest enclosing spindleassembly owns the tool list. Without one, station
				// attributes are still written but no tool entries are.
				XmlElement spindle = stations.SelectSingleNode("ancestor::spindleassembly[1]") as XmlElement;
				if (spindle != null)
				{
					toolList = spindle["toollist"] ?? (XmlElement)spindle.AppendChild(document.CreateElement("toollist"));
					// Tools written for this turret before (they name their station) are replaced.
					foreach (XmlNode old in toolList.SelectNodes("tool[station and turret = '" + turret.No + "']"))
						toolList.RemoveChild(old);
				}

				foreach (Station station in turret.Stations)
				{
					// Stations are matched by their no attribute, and a missing number is
					// appended. Stations in the file that are not in turret.Stations are left
					// alone.
					XmlElement node = stations.SelectSingleNode("station[@no = '" + station.No + "']") as XmlElement;
					if (node == null)
					{
						node = (XmlElement)stations.AppendChild(document.CreateElement("station"));
						node.SetAttribute("no", station.No.ToString(CultureInfo.InvariantCulture));
					}
					// The "R" format round-trips the double, so Load reads back the exact value.
					node.SetAttribute("angle", station.Angle.ToString("R", CultureInfo.InvariantCulture));
					node.SetAttribute("tool", station.ToolID ?? "");
					node.SetAttribute("holder", station.HolderID ?? "");
					node.SetAttribute("plane", station.Plane.ToString());
					node.SetAttribute("direction", station.DirectionNo.ToString(CultureInfo.InvariantCulture));
					// WritePart removes the old part first, so a null part deletes the element.
					WritePart(node, station.Bush);
					WritePart(node, station.Extension);
					WritePart(node, station.BarStopper);

					// A station with an empty ToolID still gets its attributes but no tool entry.
					if (toolList != null && !string.IsNullOrEmpty(station.ToolID))
					{
						// Tool names are unique in a machine file, so the name is the turret's and the station's.
						XmlElement tool = (XmlElement)toolList.AppendChild(document.CreateElement("tool"));
						// For example, turret T1 and station 4 give the name T1_T4.
						AddText(tool, "name", turret.Name + "_T" + station.No);
						AddText(tool, "id", station.ToolID);
						AddText(tool, "holder", station.HolderID ?? "");
						AddText(tool, "turret", turret.No.ToString(CultureInfo.InvariantCulture));
						AddText(tool, "station", station.No.ToString(CultureInfo.InvariantCulture));
					}
				}
			}

			List<XmlElement> assemblies = SpindleAssemblies(document);
			if (assemblies.Count == 0)
				assemblies.Add((XmlElement)document.SelectSingleNode("//machine/assembly"));
			foreach (SpindleNumber spindle in Spindles)
			{
				if (spindle.No < 1 || assemblies.Count < spindle.No || assemblies[spindle.No - 1] == null)
					continue;
				XmlElement assembly = assemblies[spindle.No - 1];
				// A missing solidlist or stock element is created, so every matched spindle stores
				// its IDs.
				XmlElement solidList = assembly["solidlist"] ?? (XmlElement)assembly.AppendChild(document.CreateElement("solidlist"));
				XmlElement stock = solidList["stock"] ?? (XmlElement)solidList.AppendChild(document.CreateElement("stock"));
				stock.SetAttribute("workpiece", spindle.WorkpieceID ?? "");
				stock.SetAttribute("chuck", spindle.ChuckID ?? "");
				stock.SetAttribute("joe", spindle.JoeID ?? "");
				stock.SetAttribute("quill", spindle.QuillID ?? "");
				stock.SetAttribute("quilldirection", spindle.QuillDirectionNo.ToString(CultureInfo.InvariantCulture));

				// The size is written only when the ID is found in the loaded workpiece library.
				// Otherwise the existing solid is left alone.
				Workpiece workpiece = Libraries.Workpieces?.Find(w => w.ID == spindle.WorkpieceID);
				if (workpiece != null)
				{
					XmlElement solid = stock["solid"] ?? (XmlElement)stock.AppendChild(document.CreateElement("solid"));
					// An existing name is kept, and a new solid is named WORK plus the number, for
					// example WORK2.
					if (solid["name"] == null)
						AddText(solid, "name", "WORK" + spindle.No);
					// Round stock uses D for both cross sizes, so D 40 and L 100 give "40,40,100".
					// Other shapes give W,H,L.
					bool round = workpiece.Kind == Workpiece.WorkpieceShape.Cylinder || workpiece.Kind == Workpiece.WorkpieceShape.CylinderPipe;
					double[] size = round ? new double[] { workpiece.D, workpiece.D, workpiece.L } : new double[] { workpiece.W, workpiece.H, workpiece.L };
					XmlElement sizeNode = solid["size"] ?? AddText(solid, "size", "");
					sizeNode.InnerText = string.Join(",", Array.ConvertAll(size, v => v.ToString("R", CultureInfo.InvariantCulture)));
				}
			}

			// Passing false overwrites the file instead of appending to it.
			using (StreamWriter writer = new StreamWriter(path, false, Encoding.Default))
			{
				document.Save(writer);
			}
		}

		/// <summary>
		/// The lathe assemblies; on a machine without one, the assembly that holds the first stock.
		/// </summary>
		private static List<XmlElement> SpindleAssemblies(XmlDocument document)
		{
			List<XmlElement> list = new List<XmlElement>();
			foreach (XmlElement lathe in document.SelectNodes("//machine//latheassembly"))
			{
				if (lathe["assembly"] != null)
					list.Add(lathe["assembly"]);
			}
			// The path stock/../.. selects the grandparent of the first stock element, matching
			// the solidlist/stock path that Load and Save use.
			if (list.Count == 0 && document.SelectSingleNode("//machine//stock/../..") is XmlElement holder)
				list.Add(holder);
			return list;
		}

		private static XmlElement AddText(XmlElement parent, string name, string text)
		{
			XmlElement element = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
			element.InnerText = text;
			return element;
		}

		private static T ReadPart<T>(XmlElement station) where T : class
		{
			// The indexer returns the first child with exactly this name, so the element name must
			// equal the class name.
			XmlElement node = station[typeof(T).Name];
			if (node == null)
				return null;
			using (XmlNodeReader reader = new XmlNodeReader(node))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
			}
		}

		private static void WritePart<T>(XmlElement station, T part) where T : class
		{
			XmlElement old = station[typeof(T).Name];
			if (old != null)
				station.RemoveChild(old);
			if (part == null)
				return;
			// Serializing into a separate document yields a standalone element. The empty
			// namespace mapping drops the xsi and xsd declarations that XmlSerializer adds by
			// default.
			XmlDocument temp = new XmlDocument();
			using (XmlWriter writer = temp.CreateNavigator().AppendChild())
			{
				XmlSerializerNamespaces none = new XmlSerializerNamespaces();
				none.Add("", "");
				new XmlSerializer(typeof(T)).Serialize(writer, part, none);
			}
			// A node from another document cannot be appended directly, so ImportNode with deep
			// set to true copies the whole tree into the machine document.
			station.AppendChild(station.OwnerDocument.ImportNode(temp.DocumentElement, true));
		}
	}
}
