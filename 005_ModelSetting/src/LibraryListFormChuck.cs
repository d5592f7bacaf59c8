/*
 * Lists a Chuck library, handing the base the ShapeDefinition enum and each chuck's definition as
 * an int; the shorter constructor uses program 0.
 */
using ModelSettingDoc;

namespace ModelSetting
{
	/// <summary>
	/// チャックライブラリの一覧
	/// </summary>
	public class LibraryListFormChuck : LibraryListPanel<Chuck>
	{
		public LibraryListFormChuck(Library<Chuck> pList, string sDefaultID)
			: this(pList, sDefaultID, 0)
		{
		}

		public LibraryListFormChuck(Library<Chuck> pList, string sDefaultID, ushort NumProgram)
			: base(pList, sDefaultID, NumProgram, typeof(Shape.ShapeDefinition), x => (int)x.Definition, false)
		{
		}
	}
}
