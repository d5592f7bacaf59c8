using ModelSettingDoc;

namespace ModelSetting
{
	/// <summary>
	/// チャックライブラリの一覧
	/// </summary>
	public class LibraryListForm4 : LibraryListPanel<Chuck>
	{
		public LibraryListForm4(Library<Chuck> pList, string sDefaultID)
			: this(pList, sDefaultID, 0)
		{
		}

		public LibraryListForm4(Library<Chuck> pList, string sDefaultID, ushort NumProgram)
			: base(pList, sDefaultID, NumProgram, typeof(Shape.ShapeDefinition), x => (int)x.Definition, false)
		{
		}
	}
}
