using ModelSettingDoc;

namespace ModelSetting
{
	/// <summary>
	/// ジョーライブラリの一覧
	/// </summary>
	public class LibraryListFormAlt : LibraryListPanel<Joe>
	{
		public LibraryListFormAlt(Library<Joe> pList, string sDefaultID)
			: this(pList, sDefaultID, 0)
		{
		}

		public LibraryListFormAlt(Library<Joe> pList, string sDefaultID, ushort NumProgram)
			: base(pList, sDefaultID, NumProgram, typeof(Joe.JoeType), x => (int)x.Type, false)
		{
		}
	}
}
