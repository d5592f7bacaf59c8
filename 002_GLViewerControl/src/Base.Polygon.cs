using GLViewerControl;

// Geometry types of the absent "Base" polygon library, as GLViewer and ModelSetting's Module1
// pass them around by pointer. One definition serves both assemblies.
namespace Base.Polygon
{
	/// <summary>
	/// Point sequence drawn as one line strip (m_iCount points at m_pPoints).
	/// </summary>
	public unsafe struct Polyline
	{
		public int m_iCount;
		public Coordinate* m_pPoints;
	}

	/// <summary>
	/// Polygon with its normal; counter-clockwise points are the front face.
	/// </summary>
	public unsafe struct Facet
	{
		public Coordinate m_Normal;
		public int m_iCount;
		public Coordinate* m_pPoints;
	}

	/// <summary>
	/// Triangle list in world coordinates, three points per triangle (m_iCount triangles).
	/// </summary>
	public unsafe struct Tris
	{
		public int m_iCount;
		public Coordinate* m_pPoints;
	}
}
