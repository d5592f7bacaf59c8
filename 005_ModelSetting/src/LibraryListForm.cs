/*
 * Lists a milling-tool library, handing the base the CutterType enum and each tool's cutter type
 * as an int; the shorter constructor uses program 0.
 */
using ModelSettingDoc;

namespace ModelSetting
{
	/// <summary>
	/// ミリング工具ライブラリの一覧
	/// </summary>
	public class LibraryListForm : LibraryListPanel<MillingTool>
	{
		public LibraryListForm(Library<MillingTool> pList, string sDefaultID)
			: this(pList, sDefaultID, 0)
		{
		}

		public LibraryListForm(Library<MillingTool> pList, string sDefaultID, ushort NumProgram)
			: base(pList, sDefaultID, NumProgram, typeof(Cutter.CutterType), x => (int)x.Cutter.Type, true)
		{
		}
	}
}
