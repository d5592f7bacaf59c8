/*
 * Edits one holder in a dialog whose three shape radio buttons each carry a page in their Tag, and
 * SubFormHolder shows the checked radio's page inside the panel. UpdateFormData keeps the caller's
 * holder and fills every page from it. ReadFormData reads the visible page into a clone, and OK,
 * library save and library copy all work on that snapshot. Only OK writes the snapshot back into
 * the caller's holder, sets the result read through IsOK, and closes.
 */
using System;
using System.Windows.Forms;
using ModelSettingDoc;

namespace ModelSetting
{
	public partial class HolderEditor : Form, IFormDataUpdaterHolder, IDutyMessenger
	{
		public enum OperateType
		{
			NEW = 1,
			EDIT
		}

		private HolderEditor.OperateType m_OperateType;

		private ushort mNumProgram;

		private SubFormHolder m_SubFormManager;

		private bool m_bOK;

		private bool m_Copy;

		private ContainerMode m_Mode;

		/// <summary>
		/// Set by SetDuty when the shape changes or a library holder is picked; cleared after
		/// construction, after UpdateFormData and on OK.
		/// </summary>
		private bool m_IsDuty;

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		public bool IsOK()
		{
			return this.m_bOK;
		}

		public bool IsCopy()
		{
			return this.m_Copy;
		}

		public virtual void SetDuty(object sender, EventArgs e)
		{
			this.m_IsDuty = true;
		}

		public virtual void ClearDuty()
		{
			this.m_IsDuty = false;
		}

		private void SetKeyAction(string strKeyCode)
		{
			if (strKeyCode == "btnOK")
			{
				this.btnOK.PerformClick();
			}
			else if (strKeyCode == "btnClose")
			{
				this.btnClose.PerformClick();
			}
			else if (strKeyCode == "btnCopyLib")
			{
				// The copy button is hidden in LIBRARY mode, so its shortcut does nothing there.
				if (this.btnCopyLib.Visible)
				{
					this.btnCopyLib.PerformClick();
				}
			}
			else if (strKeyCode == "radioBox")
			{
				this.radioBox.Checked = true;
			}
			else if (strKeyCode == "radioSTL")
			{
				this.radioSTL.Checked = true;
			}
			else if (strKeyCode == "radioMill")
			{
				this.radioMill.Checked = true;
			}
		}

		private ModelSettingDoc.Holder m_pData = new ModelSettingDoc.Holder();

		// in Holder.HolderShape order
		private RadioButton[] m_ShapeRadios;

		/// <summary>
		/// numProgram is the turret count shown by the copy dialog and the library picker. In
		/// LIBRARY mode (opened from the library window) the library buttons are hidden.
		/// </summary>
		public HolderEditor(HolderEditor.OperateType type, ContainerMode mode, ushort numProgram)
		{
			this.m_OperateType = type;
			this.m_Mode = mode;
			this.mNumProgram = numProgram;
			this.InitializeComponent();
			this.EnableSubFormsOnShown();
			this.m_SubFormManager = new SubFormHolder(this.panel);
			// ShowData and ReadFormData convert between this index and the shape in both
			// directions; for example, Kind 1 checks radioBox.
			this.m_ShapeRadios = new RadioButton[] { this.radioMill, this.radioBox, this.radioSTL };
			this.radioMill.Tag = new HolderParameter(this);
			this.radioBox.Tag = new HolderBoxEditor(this);
			this.radioSTL.Tag = new STLSelector(this);
			// Each radio both swaps the shown page and marks the form changed. CheckedChanged
			// fires for the radio losing its check as well as for the one gaining it.
			foreach (RadioButton rad in this.m_ShapeRadios)
			{
				rad.CheckedChanged += this.m_SubFormManager.ShowSubForm;
				rad.CheckedChanged += this.SetDuty;
			}
			if (this.m_Mode == ContainerMode.LIBRARY)
			{
				this.btnSelectLib.Visible = false;
				this.btnSaveLib.Visible = false;
				this.btnCopyLib.Visible = false;
			}
			// Checking radioMill shows its page and calls SetDuty through the handlers above, so
			// ClearDuty follows to start the form unchanged.
			this.radioMill.Checked = true;
			this.ClearDuty();
		}

		/// <summary>
		/// Shows the holder; on OK it receives the values.
		/// </summary>
		public void UpdateFormData(ModelSettingDoc.Holder sp)
		{
			this.m_pData = sp;
			this.ShowData(sp);
			this.ClearDuty();
		}

		private void ShowData(ModelSettingDoc.Holder sp)
		{
			// every page shows the holder, so switching the shape keeps its ID and name
			foreach (RadioButton rad in this.m_ShapeRadios)
			{
				((IFormBinderHolder)rad.Tag).SetToForm(sp);
			}
			this.m_ShapeRadios[(int)sp.Kind].Checked = true;
		}

		/// <summary>
		/// The shown holder read into a copy of the edited one; null on a bad entry.
		/// </summary>
		private ModelSettingDoc.Holder ReadFormData()
		{
			// The clone keeps fields that no page shows, and it leaves the caller's holder
			// untouched when the entry is rejected or only saved or copied to the library.
			ModelSettingDoc.Holder holder = DocCopy.Clone(this.m_pData);
			if (!this.m_SubFormManager.GetSubForm().GetFromForm(holder))
			{
				return null;
			}
			// The shape is the index of the checked radio; for example, radioSTL checked gives 2.
			holder.Kind = (ModelSettingDoc.Holder.HolderShape)Array.FindIndex(this.m_ShapeRadios, x => x.Checked);
			return holder;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Holder holder = this.ReadFormData();
			if (holder == null)
			{
				return;
			}
			// Writing into m_pData changes the object the caller passed to UpdateFormData, which
			// is how the caller receives the values.
			DocCopy.CopyTo(holder, this.m_pData);
			this.m_bOK = true;
			this.ClearDuty();
			this.Close();
		}

		private void btnSaveLib_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Holder holder = this.ReadFormData();
			if (holder != null)
			{
				EditorLibrary.Save(Libraries.Holders, holder);
			}
		}

		private void btnCopyLib_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Holder holder = this.ReadFormData();
			if (holder != null)
			{
				// The |= keeps m_Copy true once any copy reports success, even if later copies do
				// not.
				this.m_Copy |= EditorLibrary.Copy(this, Libraries.Holders, holder, this.mNumProgram, CopyLibrary.LibraryType.Holder);
			}
		}

		/// <summary>
		/// Picks a holder from the library and shows it; the edited holder changes on OK.
		/// </summary>
		private void btnSelectLib_Click(object sender, EventArgs e)
		{
			LibraryListViewer viewer = new LibraryListViewer(this.m_Mode);
			try
			{
				viewer.SetNumProgram(this.mNumProgram);
				viewer.AddFixturePanel(new LibraryListFormHolder(Libraries.Holders, this.m_pData.ID), this.Text);
				viewer.ShowDialog(this);
				ModelSettingDoc.Holder holder = new ModelSettingDoc.Holder();
				if (viewer.IsOK() && viewer.GetSelectedFixtureData(holder))
				{
					// m_pData keeps the old holder until OK. SetDuty is called here because the
					// radio check in ShowData fires no event when the shape is unchanged.
					this.ShowData(holder);
					this.SetDuty(null, null);
				}
			}
			finally
			{
				viewer.Dispose();
			}
		}

		private void HolderEditor_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.F1: this.SetKeyAction("radioMill"); break;
				case Keys.F2: this.SetKeyAction("radioBox"); break;
				case Keys.F3: this.SetKeyAction("radioSTL"); break;
				// Other keys are mapped by EditorLibrary.GetKeyAction to a control name, and
				// SetKeyAction ignores names it does not know.
				default: this.SetKeyAction(EditorLibrary.GetKeyAction(e.KeyCode)); break;
			}
		}
	}
}
