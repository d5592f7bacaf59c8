/*
 * A turning tool as a body plus a tip, each created non-null.
 */
namespace ModelSettingDoc
{
	public class TurningTool : Tool
	{
		public TurningToolWithoutTip Body { get; set; } = new TurningToolWithoutTip();
		public TurningTip Tip { get; set; } = new TurningTip();
	}
}
