/*
 * Lists a Joe library, handing the base the JoeType enum and each entry's Type as an int; the
 * shorter constructor uses program 0.
 */
using ModelSettingDoc;

namespace ModelSetting
{
	/// <summary>
	/// ジョーライブラリの一覧
	/// </summary>
	public class LibraryListFormJoe : LibraryListPanel<Joe>
	{
		public LibraryListFormJoe(Library<Joe> pList, string sDefaultID)
			: this(pList, sDefaultID, 0)
		{
		}

		public LibraryListFormJoe(Library<Joe> pList, string sDefaultID, ushort NumProgram)
			: base(pList, sDefaultID, NumProgram, typeof(Joe.JoeType), x => (int)x.Type, false)
		{
		}
	}
}
