/*
 * Quill shape data: two diameters, a length, A and Alpha.
 */
namespace ModelSettingDoc
{
	public class Quill : Shape
	{
		public double D1 { get; set; }
		public double D2 { get; set; }
		public double L { get; set; }
		public double A { get; set; }
		public double Alpha { get; set; }
	}
}
