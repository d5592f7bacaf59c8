using System;
using System.Windows.Forms;
using ModelSettingDoc;

namespace ModelSetting
{
	public partial class Workpiece
	{
		private ModelSettingDoc.Workpiece m_pData = new ModelSettingDoc.Workpiece();

		// the shape radios, each Tag holding its page
		private RadioButton[] m_ShapeRadios;

		/// <summary>
		/// pattern tells the spindle (shown, not editable). In LIBRARY mode (opened from the
		/// library window) the library buttons are hidden.
		/// </summary>
		public Workpiece(OperateType type, ContainerMode mode, WorkpieceEditPattern pattern)
		{
			this.m_OperateType = type;
			this.m_Mode = mode;
			this.InitializeComponent();
			this.EnableSubFormsOnShown();
			this.m_SubFormManager = new SubFormSwitcherWorkpiece(this.panel);
			this.m_ShapeRadios = new RadioButton[] { this.radParam, this.radRotateProf, this.radExtrudeProf, this.radSTL };
			this.radParam.Tag = new WorkpieceParam(this);
			this.radRotateProf.Tag = new WorkpieceRotateProfile(this);
			this.radExtrudeProf.Tag = new WorkpieceExtrudeProfile(this);
			this.radSTL.Tag = new WorkpieceStlSelector(this);
			foreach (RadioButton rad in this.m_ShapeRadios)
			{
				rad.CheckedChanged += this.m_SubFormManager.ShowSubForm;
				rad.CheckedChanged += this.SetDuty;
			}
			EditorLibrary.ShowSpindle(this.label2, this.radioMain, this.radioSub, (int)pattern);
			if (this.m_Mode == ContainerMode.LIBRARY)
			{
				this.btnSelectLib.Visible = false;
				this.btnSaveLib.Visible = false;
				this.btnCopyLib.Visible = false;
			}
			this.radParam.Checked = true;
			this.ClearDuty();
		}

		/// <summary>
		/// Shows the workpiece; on OK it receives the values.
		/// </summary>
		public void UpdateFormData(ModelSettingDoc.Workpiece sp)
		{
			this.m_pData = sp;
			this.ShowData(sp);
			this.ClearDuty();
		}

		private void ShowData(ModelSettingDoc.Workpiece sp)
		{
			// every page shows the item, so switching the shape keeps its ID and name
			foreach (RadioButton rad in this.m_ShapeRadios)
			{
				((IFormBinderWorkpiece)rad.Tag).SetToForm(sp);
			}
			this.m_ShapeRadios[(int)sp.Definition].Checked = true;
		}

		/// <summary>
		/// The shown workpiece read into a copy of the edited one; null on a bad entry.
		/// </summary>
		private ModelSettingDoc.Workpiece ReadFormData()
		{
			ModelSettingDoc.Workpiece data = DocCopy.Clone(this.m_pData);
			return this.m_SubFormManager.GetSubForm().GetFromForm(data) ? data : null;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Workpiece data = this.ReadFormData();
			if (data == null)
			{
				return;
			}
			DocCopy.CopyTo(data, this.m_pData);
			this.m_bOK = true;
			this.ClearDuty();
			this.Close();
		}

		private void btnSaveLib_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Workpiece data = this.ReadFormData();
			if (data != null)
			{
				EditorLibrary.Save(Libraries.Workpieces, data);
			}
		}

		private void btnCopyLib_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Workpiece data = this.ReadFormData();
			if (data != null)
			{
				this.m_Copy |= EditorLibrary.Copy(this, Libraries.Workpieces, data, 0, CopyLibrary.LibraryType.Work);
			}
		}

		/// <summary>
		/// Picks a workpiece from the library into the edited one and shows it.
		/// </summary>
		private void btnSelectLib_Click(object sender, EventArgs e)
		{
			LibraryListViewer viewer = new LibraryListViewer(this.m_Mode);
			try
			{
				viewer.AddSpindlePanel(new LibraryListPickerForm(Libraries.Workpieces, this.m_pData.ID), this.Text);
				viewer.ShowDialog(this);
				ModelSettingDoc.Workpiece data = this.m_pData;
				if (viewer.IsOK() && viewer.GetSelectedSpindleData(data))
				{
					this.ShowData(data);
					this.SetDuty(null, null);
				}
			}
			finally
			{
				viewer.Dispose();
			}
		}

		private void Workpiece_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.F1: this.SetKeyAction("radParam"); break;
				case Keys.F2: this.SetKeyAction("radRotateProf"); break;
				case Keys.F3: this.SetKeyAction("radExtrudeProf"); break;
				case Keys.F4: this.SetKeyAction("radSTL"); break;
				case Keys.F5: this.SetKeyAction((this.radExtrudeProf.Checked ? "WorkpieceExtrudeProfile" : "Profile") + "BtnAdd"); break;
				case Keys.F6: this.SetKeyAction((this.radExtrudeProf.Checked ? "WorkpieceExtrudeProfile" : "Profile") + "BtnUpdate"); break;
				case Keys.F7: this.SetKeyAction((this.radExtrudeProf.Checked ? "WorkpieceExtrudeProfile" : "Profile") + "BtnDelete"); break;
				case Keys.F8: this.SetKeyAction((this.radExtrudeProf.Checked ? "WorkpieceExtrudeProfile" : "Profile") + "RadioLine"); break;
				case Keys.F9: this.SetKeyAction((this.radExtrudeProf.Checked ? "WorkpieceExtrudeProfile" : "Profile") + "RadioArc"); break;
				default: this.SetKeyAction(EditorLibrary.GetKeyAction(e.KeyCode)); break;
			}
		}
	}

	public partial class JoeEditor
	{
		private ModelSettingDoc.Joe m_pData = new ModelSettingDoc.Joe();

		// the shape radios, each Tag holding its page
		private RadioButton[] m_ShapeRadios;

		/// <summary>
		/// pattern tells the spindle (shown, not editable). In LIBRARY mode (opened from the
		/// library window) the library buttons are hidden.
		/// </summary>
		public JoeEditor(OperateType type, ContainerMode mode, JoeEditPattern pattern)
		{
			this.m_OperateType = type;
			this.m_Mode = mode;
			this.InitializeComponent();
			this.EnableSubFormsOnShown();
			this.m_SubFormManager = new SubFormSwitcherJoe(this.panel);
			this.m_ShapeRadios = new RadioButton[] { this.radParam, this.radProfile, this.radSTL };
			this.radParam.Tag = new JoeParam(this);
			this.radProfile.Tag = new JoeProfile(this);
			this.radSTL.Tag = new JoeStlSelector(this);
			foreach (RadioButton rad in this.m_ShapeRadios)
			{
				rad.CheckedChanged += this.m_SubFormManager.ShowSubForm;
				rad.CheckedChanged += this.SetDuty;
			}
			EditorLibrary.ShowSpindle(this.label2, this.radioMain, this.radioSub, (int)pattern);
			if (this.m_Mode == ContainerMode.LIBRARY)
			{
				this.btnSelectLib.Visible = false;
				this.btnSaveLib.Visible = false;
				this.btnCopyLib.Visible = false;
			}
			this.radParam.Checked = true;
			this.ClearDuty();
		}

		/// <summary>
		/// Shows the jaw; on OK it receives the values.
		/// </summary>
		public void UpdateFormData(ModelSettingDoc.Joe sp)
		{
			this.m_pData = sp;
			this.ShowData(sp);
			this.ClearDuty();
		}

		private void ShowData(ModelSettingDoc.Joe sp)
		{
			// every page shows the item, so switching the shape keeps its ID and name
			foreach (RadioButton rad in this.m_ShapeRadios)
			{
				((IFormBinderJoe)rad.Tag).SetToForm(sp);
			}
			this.m_ShapeRadios[EditorLibrary.GetShapeIndex(sp.Definition)].Checked = true;
		}

		/// <summary>
		/// The shown jaw read into a copy of the edited one; null on a bad entry.
		/// </summary>
		private ModelSettingDoc.Joe ReadFormData()
		{
			ModelSettingDoc.Joe data = DocCopy.Clone(this.m_pData);
			return this.m_SubFormManager.GetSubForm().GetFromForm(data) ? data : null;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Joe data = this.ReadFormData();
			if (data == null)
			{
				return;
			}
			DocCopy.CopyTo(data, this.m_pData);
			this.m_bOK = true;
			this.ClearDuty();
			this.Close();
		}

		private void btnSaveLib_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Joe data = this.ReadFormData();
			if (data != null)
			{
				EditorLibrary.Save(Libraries.Joes, data);
			}
		}

		private void btnCopyLib_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Joe data = this.ReadFormData();
			if (data != null)
			{
				this.m_Copy |= EditorLibrary.Copy(this, Libraries.Joes, data, 0, CopyLibrary.LibraryType.Joe);
			}
		}

		/// <summary>
		/// Picks a jaw from the library into the edited one and shows it.
		/// </summary>
		private void btnSelectLib_Click(object sender, EventArgs e)
		{
			LibraryListViewer viewer = new LibraryListViewer(this.m_Mode);
			try
			{
				viewer.AddShapePanel(new LibraryListFormJoe(Libraries.Joes, this.m_pData.ID), this.Text);
				viewer.ShowDialog(this);
				ModelSettingDoc.Joe data = this.m_pData;
				if (viewer.IsOK() && viewer.GetSelectedShapeData(data))
				{
					this.ShowData(data);
					this.SetDuty(null, null);
				}
			}
			finally
			{
				viewer.Dispose();
			}
		}

		private void JoeEditor_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.F1: this.SetKeyAction("radParam"); break;
				case Keys.F2: this.SetKeyAction("radProfile"); break;
				case Keys.F3: this.SetKeyAction("radSTL"); break;
				case Keys.F5: this.SetKeyAction("JoeProfileBtnAdd"); break;
				case Keys.F6: this.SetKeyAction("JoeProfileBtnUpdate"); break;
				case Keys.F7: this.SetKeyAction("JoeProfileBtnDelete"); break;
				case Keys.F8: this.SetKeyAction("JoeProfileRadioLine"); break;
				case Keys.F9: this.SetKeyAction("JoeProfileRadioArc"); break;
				default: this.SetKeyAction(EditorLibrary.GetKeyAction(e.KeyCode)); break;
			}
		}
	}

	public partial class ChuckSet
	{
		private ModelSettingDoc.Chuck m_pData = new ModelSettingDoc.Chuck();

		// the shape radios, each Tag holding its page
		private RadioButton[] m_ShapeRadios;

		/// <summary>
		/// pattern tells the spindle (shown, not editable). In LIBRARY mode (opened from the
		/// library window) the library buttons are hidden.
		/// </summary>
		public ChuckSet(OperateType type, ContainerMode mode, ChuckEditPattern pattern)
		{
			this.m_OperateType = type;
			this.m_Mode = mode;
			this.InitializeComponent();
			this.EnableSubFormsOnShown();
			this.m_SubFormManager = new SubFormSwitcherChuck(this.panel);
			this.m_ShapeRadios = new RadioButton[] { this.radParam, this.radProfile, this.radSTL };
			this.radParam.Tag = new ChuckParam(this);
			this.radProfile.Tag = new PageSettingsForm(this);
			this.radSTL.Tag = new StlSelectorForm(this);
			foreach (RadioButton rad in this.m_ShapeRadios)
			{
				rad.CheckedChanged += this.m_SubFormManager.ShowSubForm;
				rad.CheckedChanged += this.SetDuty;
			}
			EditorLibrary.ShowSpindle(this.label2, this.radioMain, this.radioSub, (int)pattern);
			if (this.m_Mode == ContainerMode.LIBRARY)
			{
				this.btnSelectLib.Visible = false;
				this.btnSaveLib.Visible = false;
				this.btnCopyLib.Visible = false;
			}
			this.radParam.Checked = true;
			this.ClearDuty();
		}

		/// <summary>
		/// Shows the chuck; on OK it receives the values.
		/// </summary>
		public void UpdateFormData(ModelSettingDoc.Chuck sp)
		{
			this.m_pData = sp;
			this.ShowData(sp);
			this.ClearDuty();
		}

		private void ShowData(ModelSettingDoc.Chuck sp)
		{
			// every page shows the item, so switching the shape keeps its ID and name
			foreach (RadioButton rad in this.m_ShapeRadios)
			{
				((IFormBinderChuck)rad.Tag).SetToForm(sp);
			}
			this.m_ShapeRadios[EditorLibrary.GetShapeIndex(sp.Definition)].Checked = true;
		}

		/// <summary>
		/// The shown chuck read into a copy of the edited one; null on a bad entry.
		/// </summary>
		private ModelSettingDoc.Chuck ReadFormData()
		{
			ModelSettingDoc.Chuck data = DocCopy.Clone(this.m_pData);
			return this.m_SubFormManager.GetSubForm().GetFromForm(data) ? data : null;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Chuck data = this.ReadFormData();
			if (data == null)
			{
				return;
			}
			DocCopy.CopyTo(data, this.m_pData);
			this.m_bOK = true;
			this.ClearDuty();
			this.Close();
		}

		private void btnSaveLib_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Chuck data = this.ReadFormData();
			if (data != null)
			{
				EditorLibrary.Save(Libraries.Chucks, data);
			}
		}

		private void btnCopyLib_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Chuck data = this.ReadFormData();
			if (data != null)
			{
				this.m_Copy |= EditorLibrary.Copy(this, Libraries.Chucks, data, 0, CopyLibrary.LibraryType.Chuck);
			}
		}

		/// <summary>
		/// Picks a chuck from the library into the edited one and shows it.
		/// </summary>
		private void btnSelectLib_Click(object sender, EventArgs e)
		{
			LibraryListViewer viewer = new LibraryListViewer(this.m_Mode);
			try
			{
				viewer.AddInsertPanel(new LibraryListFormChuck(Libraries.Chucks, this.m_pData.ID), this.Text);
				viewer.ShowDialog(this);
				ModelSettingDoc.Chuck data = this.m_pData;
				if (viewer.IsOK() && viewer.GetSelectedInsertData(data))
				{
					this.ShowData(data);
					this.SetDuty(null, null);
				}
			}
			finally
			{
				viewer.Dispose();
			}
		}

		private void ChuckSet_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.F1: this.SetKeyAction("radParam"); break;
				case Keys.F2: this.SetKeyAction("radProfile"); break;
				case Keys.F3: this.SetKeyAction("radSTL"); break;
				case Keys.F5: this.SetKeyAction("ProfileBtnAdd"); break;
				case Keys.F6: this.SetKeyAction("ProfileBtnUpdate"); break;
				case Keys.F7: this.SetKeyAction("ProfileBtnDelete"); break;
				case Keys.F8: this.SetKeyAction("ProfileRadioLine"); break;
				case Keys.F9: this.SetKeyAction("ProfileRadioArc"); break;
				default: this.SetKeyAction(EditorLibrary.GetKeyAction(e.KeyCode)); break;
			}
		}
	}
}
