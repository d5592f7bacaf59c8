namespace ModelSetting
{
	public partial class LibraryListFormOtherTool : ILibraryListPanel
	{
		private LibraryListFinder m_finder;

		/// <summary>
		/// Texts from the string table, column titles, the kind search above the list and the column sort.
		/// </summary>
		private void InitializeGuiText()
		{
			Util.StringTable.Apply(this);
			LibraryListData.InitializeColumns(list, true);
			m_finder = new LibraryListFinder(table, typeof(ModelSettingDoc.OtherTool.OtherToolType));
		}

		/// <summary>
		/// Lists the library's entries that match the search.
		/// </summary>
		public void UpdateFormData()
		{
			LibraryListData.Fill(list, m_pList, m_sDefaultID, m_finder, x => (int)x.Type, x => LibraryListData.StationText(mNumProgram, x.ID, false));
		}

		public bool GetSelectedData(ModelSettingDoc.OtherTool sp)
		{
			return LibraryListData.GetSelectedData(list, sp);
		}

		public System.Collections.IList GetLibrary()
		{
			return m_pList;
		}
	}
}
