/*
 * Extension diameter and length, stored as a station child element.
 */
namespace ModelSettingDoc
{
	public class Extension : Shape
	{
		public double D { get; set; }
		public double L { get; set; }
	}
}
