/*
 * Milling-tool data: one cutter, a holder type, a shank-holder list and ST.
 */
using System.Collections.Generic;

namespace ModelSettingDoc
{
	public class MillingTool : Tool
	{
		public Cutter Cutter { get; set; } = new Cutter();
		public HolderType HolderType { get; set; }
		public List<ShankHolder> ShankHolders { get; set; } = new List<ShankHolder>();
		public double ST { get; set; }
	}
}
