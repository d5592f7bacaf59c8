/*
 * Lists a Quill library, handing the base the ShapeDefinition enum and each item's definition as
 * an int; the shorter constructor uses program 0.
 */
using ModelSettingDoc;

namespace ModelSetting
{
	/// <summary>
	/// クイルライブラリの一覧
	/// </summary>
	public class ChuckLibraryPanel : LibraryListPanel<Quill>
	{
		public ChuckLibraryPanel(Library<Quill> pList, string sDefaultID)
			: this(pList, sDefaultID, 0)
		{
		}

		public ChuckLibraryPanel(Library<Quill> pList, string sDefaultID, ushort NumProgram)
			: base(pList, sDefaultID, NumProgram, typeof(Shape.ShapeDefinition), x => (int)x.Definition, false)
		{
		}
	}
}
