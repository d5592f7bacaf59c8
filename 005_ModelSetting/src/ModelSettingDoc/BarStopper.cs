/*
 * Bar stopper diameter and length, stored as a station child element.
 */
namespace ModelSettingDoc
{
	public class BarStopper : Shape
	{
		public double D { get; set; }
		public double L { get; set; }
	}
}
