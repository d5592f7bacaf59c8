namespace ModelSetting
{
	public partial class OtherCutter
	{
		public virtual void SetToForm(ModelSettingDoc.Cutter p)
		{
			this.m_Convertor.ProfileToEditor(p.Profile, ref this.profileEditor);
			this.m_Convertor.EditorToViewer(ref this.profileEditor, ref this.viewer);
		}

		/// <summary>
		/// An empty profile table is refused.
		/// </summary>
		public virtual bool GetFromForm(ModelSettingDoc.Cutter p)
		{
			if (this.profileEditor.Count == 0)
			{
				this.profileEditor.Focus();
				return false;
			}
			ModelSettingDoc.Profile profile = new ModelSettingDoc.Profile();
			this.m_Convertor.EditorToProfile(this.profileEditor, profile);
			p.Type = ModelSettingDoc.Cutter.CutterType.Other;
			p.Profile = profile;
			return true;
		}

		// Draws the table's profile in the preview and marks the editor changed.
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			this.m_Convertor.EditorToViewer(ref this.profileEditor, ref this.viewer);
			this.m_frmMessenger.SetDuty(sender, e);
		}
	}
}
