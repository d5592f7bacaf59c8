/*
 * Holder record of the holder library. Kind selects the milling, box or STL form. ShankHolders
 * starts as an empty list, not null, so callers can add to it directly.
 */
using System.Collections.Generic;

namespace ModelSettingDoc
{
	public class Holder : Shape
	{
		/// <summary>Holder editor radios: milling holder, box, STL.</summary>
		public enum HolderShape
		{
			Mill,
			Box,
			STL,
		}

		public HolderShape Kind { get; set; }
		public HolderType HolderType { get; set; }
		public List<ShankHolder> ShankHolders { get; set; } = new List<ShankHolder>();
		public double W { get; set; }
		public double H { get; set; }
		public double T { get; set; }
		public double Thickness { get; set; }
	}
}
