using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using GLViewerControl;

namespace ModelSetting
{
	/// <summary>
	/// Reads the triangles of an STL file (ASCII or binary) for the STL pages' preview.
	/// </summary>
	internal static class StlReader
	{
		/// <summary>
		/// Replaces the viewer's polygons by the file's triangles; a missing file leaves it empty.
		/// </summary>
		internal static unsafe void Draw(GLViewer viewer, string path)
		{
			viewer.RemoveAllPolygon();
			if (!File.Exists(path))
			{
				return;
			}
			Coordinate[] points = Read(path);
			fixed (Coordinate* p = points)
			{
				Base.Polygon.Tris tris;
				tris.m_iCount = points.Length / 3;
				tris.m_pPoints = p;
				viewer.AddPolygonBase(&tris, System.Drawing.Color.LightGray);
			}
		}

		/// <summary>
		/// Three corners per triangle.
		/// </summary>
		internal static Coordinate[] Read(string path)
		{
			byte[] data = File.ReadAllBytes(path);
			// A binary file is 84 bytes of header and count plus 50 bytes per triangle.
			if (data.Length >= 84 && 84 + 50L * BitConverter.ToUInt32(data, 80) == data.Length)
			{
				int count = (int)BitConverter.ToUInt32(data, 80);
				Coordinate[] points = new Coordinate[count * 3];
				for (int t = 0; t < count; t++)
				{
					for (int k = 0; k < 3; k++)
					{
						int offset = 84 + t * 50 + 12 + k * 12;
						points[t * 3 + k].x = BitConverter.ToSingle(data, offset);
						points[t * 3 + k].y = BitConverter.ToSingle(data, offset + 4);
						points[t * 3 + k].z = BitConverter.ToSingle(data, offset + 8);
					}
				}
				return points;
			}
			List<Coordinate> list = new List<Coordinate>();
			foreach (string line in Encoding.ASCII.GetString(data).Split('\n'))
			{
				string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 4 && words[0] == "vertex")
				{
					Coordinate c = new Coordinate();
					c.x = double.Parse(words[1], CultureInfo.InvariantCulture);
					c.y = double.Parse(words[2], CultureInfo.InvariantCulture);
					c.z = double.Parse(words[3], CultureInfo.InvariantCulture);
					list.Add(c);
				}
			}
			return list.ToArray();
		}
	}
}
