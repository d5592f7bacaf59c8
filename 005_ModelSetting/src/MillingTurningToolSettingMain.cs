/*
 * Edits one tool of three kinds, milling, turning or other, with one tab page each, and each page
 * holds its tool form as the page's first control. An UpdateFormData overload keeps the caller's
 * tool, selects its page and, in EDIT mode, fixes the kind in m_Type; tabTool_Selecting then
 * refuses the other pages. ReadFormData clones the tool of the current kind and has that page's
 * form fill it. OK copies the result back into the caller's tool, while save and copy send it to
 * the matching library. After the dialog closes, IsOK, IsCopy and GetDataType report the outcome.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualC;
using ModelSettingDoc;


namespace ModelSetting
{
	public partial class MillingTurningToolSettingMain : Form, IFormDataUpdaterMillingTool, IFormDataUpdaterTurningTool, IFormDataUpdaterOtherTool, IDutyMessenger
	{
		private bool m_bOK;

		private bool m_Copy;

		public ModelSettingDoc.Station m_pStation;

		private MillingTurningToolSettingMain.OperateType m_OperateType;

		private ushort mNumProgram;

		/// <summary>
		/// This holds the kind fixed by SetEditType in EDIT mode. It stays UNKNOWN while the kind
		/// follows the selected tab, as in NEW mode.
		/// </summary>
		private MillingTurningToolSettingMain.MillingTurningType m_Type;

		private ContainerMode m_Mode;

		private bool m_IsDuty;

		public enum OperateType
		{
			NEW = 1,
			EDIT
		}

		/// <summary>
		/// MILLING, TURNING and OTHER equal the tab indexes 0, 1 and 2, which GetEditType casts
		/// directly. UNKNOWN means that no kind is fixed or that there is no result.
		/// </summary>
		public enum MillingTurningType
		{
			MILLING,
			TURNING,
			OTHER,
			UNKNOWN = -1
		}

		private void tabPageMilling_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Leaving any tool page marks the form changed, except in MODE_INTERACTIVE.
		/// </summary>
		private void tabPageMilling_Leave(object sender, EventArgs e)
		{
			if (this.m_Mode != ContainerMode.MODE_INTERACTIVE)
			{
				((IDutyMessenger)this).SetDuty(null, null);
			}
		}

		private void tabPageTurning_Enter(object sender, EventArgs e)
		{
		}

		private void tabPageTurning_Leave(object sender, EventArgs e)
		{
			if (this.m_Mode != ContainerMode.MODE_INTERACTIVE)
			{
				((IDutyMessenger)this).SetDuty(null, null);
			}
		}

		private void tabPageOther_Enter(object sender, EventArgs e)
		{
		}

		private void tabPageOther_Leave(object sender, EventArgs e)
		{
			if (this.m_Mode != ContainerMode.MODE_INTERACTIVE)
			{
				((IDutyMessenger)this).SetDuty(null, null);
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.m_bOK = false;
			this.Close();
		}

		/// <summary>
		/// A page change is cancelled only in EDIT mode with a fixed kind; for example, with m_Type
		/// TURNING, the change is cancelled when SelectedTab is the milling or the other page. In
		/// NEW mode m_Type stays UNKNOWN, so no condition matches and every tab can be chosen.
		/// </summary>
		private void tabTool_Selecting(object sender, TabControlCancelEventArgs e)
		{
			if (this.tabTool.SelectedTab == this.tabPageMilling && ((this.m_Type == MillingTurningToolSettingMain.MillingTurningType.TURNING && this.m_OperateType == MillingTurningToolSettingMain.OperateType.EDIT) || (this.m_Type == MillingTurningToolSettingMain.MillingTurningType.OTHER && this.m_OperateType == MillingTurningToolSettingMain.OperateType.EDIT)))
			{
				e.Cancel = true;
			}
			else
			{
				if (this.tabTool.SelectedTab == this.tabPageTurning && ((this.m_Type == MillingTurningToolSettingMain.MillingTurningType.MILLING && this.m_OperateType == MillingTurningToolSettingMain.OperateType.EDIT) || (this.m_Type == MillingTurningToolSettingMain.MillingTurningType.OTHER && this.m_OperateType == MillingTurningToolSettingMain.OperateType.EDIT)))
				{
					e.Cancel = true;
					return;
				}
				if (this.tabTool.SelectedTab == this.tabPageOther && ((this.m_Type == MillingTurningToolSettingMain.MillingTurningType.MILLING && this.m_OperateType == MillingTurningToolSettingMain.OperateType.EDIT) || (this.m_Type == MillingTurningToolSettingMain.MillingTurningType.TURNING && this.m_OperateType == MillingTurningToolSettingMain.OperateType.EDIT)))
				{
					e.Cancel = true;
				}
			}
		}

		public bool IsOK()
		{
			return this.m_bOK;
		}

		public bool IsCopy()
		{
			return this.m_Copy;
		}

		/// <summary>
		/// Without OK the result is UNKNOWN. Otherwise it is the fixed kind, or else the kind of
		/// the selected tab; for example, NEW mode with the Turning tab selected gives TURNING.
		/// </summary>
		public MillingTurningToolSettingMain.MillingTurningType GetDataType()
		{
			if (!this.m_bOK)
			{
				return MillingTurningToolSettingMain.MillingTurningType.UNKNOWN;
			}
			if (this.m_Type != MillingTurningToolSettingMain.MillingTurningType.UNKNOWN)
			{
				return this.m_Type;
			}
			if (this.tabTool.SelectedIndex == 0)
			{
				return MillingTurningToolSettingMain.MillingTurningType.MILLING;
			}
			if (this.tabTool.SelectedIndex == 1)
			{
				return MillingTurningToolSettingMain.MillingTurningType.TURNING;
			}
			if (this.tabTool.SelectedIndex == 2)
			{
				return MillingTurningToolSettingMain.MillingTurningType.OTHER;
			}
			return MillingTurningToolSettingMain.MillingTurningType.UNKNOWN;
		}

		public bool GetTurningToolData(ModelSettingDoc.TurningTool pTurning)
		{
			// The page's first control is the form added by the constructor. If that control is
			// another type, the as-cast makes this return false instead of throwing.
			TurningToolMain turningToolMain = this.tabPageTurning.Controls[0] as TurningToolMain;
			if (turningToolMain == null)
			{
				return false;
			}
			return turningToolMain.GetTurningTool(pTurning);
		}

		public bool GetOtherToolData(ModelSettingDoc.OtherTool pOther)
		{
			OtherToolMain otherToolMain = this.tabPageOther.Controls[0] as OtherToolMain;
			if (otherToolMain == null)
			{
				return false;
			}
			return otherToolMain.GetOtherTool(pOther);
		}

		public virtual void SetDuty(object sender, EventArgs e)
		{
			this.m_IsDuty = true;
		}

		public virtual void ClearDuty()
		{
			this.m_IsDuty = false;
		}

		/// <summary>
		/// Returns true when the active control is a direct child of the form that takes tab stops,
		/// such as a bottom button, and false for a control inside a tool page.
		/// </summary>
		private bool IsActiveMain()
		{
			foreach (Control control in this.Controls)
			{
				if (control.TabStop && this.ActiveControl == control)
				{
					return true;
				}
			}
			return false;
		}

		private void SetKeyAction(string strKeyCode)
		{
			if (strKeyCode == "btnOK")
			{
				this.btnOK.PerformClick();
			}
			else if (strKeyCode == "btnCopyLib")
			{
				if (this.btnCopyLib.Visible)
				{
					this.btnCopyLib.PerformClick();
				}
			}
			else if (strKeyCode == "tabPageTurning")
			{
				this.tabTool.SelectedTab = this.tabPageTurning;
			}
			else if (strKeyCode == "tabPageMilling")
			{
				this.tabTool.SelectedTab = this.tabPageMilling;
			}
			else if (strKeyCode == "tabPageOther")
			{
				this.tabTool.SelectedTab = this.tabPageOther;
			}
			else if (strKeyCode == "btnClose")
			{
				this.btnClose.PerformClick();
			}
		}

		/// <summary>
		/// Only direct children are checked, namely the buttons and the tab control; controls
		/// inside the tab pages are not.
		/// </summary>
		private void CtrlVisible()
		{
			foreach (Control control in this.Controls)
			{
				if (control.Text == "INVISIBLE")
				{
					control.Visible = false;
				}
			}
		}

		private ModelSettingDoc.MillingTool m_pMilling;

		private ModelSettingDoc.TurningTool m_pTurning;

		private ModelSettingDoc.OtherTool m_pOther;

		/// <summary>
		/// numProgram is the turret count shown by the copy dialog and the library picker. In
		/// LIBRARY mode (opened from the library window) the library buttons are hidden.
		/// </summary>
		public MillingTurningToolSettingMain(MillingTurningToolSettingMain.OperateType type, ContainerMode mode, ushort numProgram)
		{
			this.m_OperateType = type;
			this.m_Mode = mode;
			this.mNumProgram = numProgram;
			// This must be set explicitly, because the field would otherwise start as MILLING, the
			// enum's zero value, and tabTool_Selecting would treat that as a fixed kind.
			this.m_Type = MillingTurningToolSettingMain.MillingTurningType.UNKNOWN;
			this.InitializeComponent();
			this.EnableSubFormsOnShown();
			// Each tool form is the first control of its page (GetTurningToolData, GetOtherToolData).
			this.AddToolForm(this.tabPageMilling, new MillingToolMain(this));
			this.AddToolForm(this.tabPageTurning, new TurningToolMain(this));
			this.AddToolForm(this.tabPageOther, new OtherToolMain(this));
			if (this.m_Mode == ContainerMode.LIBRARY)
			{
				this.btnSelectLib.Visible = false;
				this.btnSaveLib.Visible = false;
				this.btnCopyLib.Visible = false;
			}
			// This runs after the LIBRARY check, so buttons hidden there stay hidden and more can
			// be hidden here.
			this.CtrlVisible();
			this.ClearDuty();
		}

		private void AddToolForm(TabPage page, Form form)
		{
			// A form stays hidden until it is shown, so Show is needed after docking it to fill
			// the page.
			page.Controls.Add(form);
			form.Dock = DockStyle.Fill;
			form.Show();
		}

		/// <summary>
		/// Shows the tool; in EDIT mode its kind becomes fixed. On OK the tool receives the values.
		/// </summary>
		public void UpdateFormData(ModelSettingDoc.MillingTool sp)
		{
			this.m_pMilling = sp;
			// SetEditType runs first, so the page is already selected, and its kind fixed in EDIT
			// mode, when the tool form receives the data. ClearDuty comes last, so neither the tab
			// change nor the load counts as an edit.
			this.SetEditType(MillingTurningToolSettingMain.MillingTurningType.MILLING, this.tabPageMilling);
			((MillingToolMain)this.tabPageMilling.Controls[0]).UpdateFormData(sp);
			this.ClearDuty();
		}

		public void UpdateFormData(ModelSettingDoc.TurningTool sp)
		{
			this.m_pTurning = sp;
			this.SetEditType(MillingTurningToolSettingMain.MillingTurningType.TURNING, this.tabPageTurning);
			((TurningToolMain)this.tabPageTurning.Controls[0]).UpdateFormData(sp);
			this.ClearDuty();
		}

		public void UpdateFormData(ModelSettingDoc.OtherTool sp)
		{
			this.m_pOther = sp;
			this.SetEditType(MillingTurningToolSettingMain.MillingTurningType.OTHER, this.tabPageOther);
			((OtherToolMain)this.tabPageOther.Controls[0]).UpdateFormData(sp);
			this.ClearDuty();
		}

		private void SetEditType(MillingTurningToolSettingMain.MillingTurningType type, TabPage page)
		{
			// The type is fixed after the page is chosen, as tabTool_Selecting then keeps the page.
			this.m_Type = MillingTurningToolSettingMain.MillingTurningType.UNKNOWN;
			this.tabTool.SelectedTab = page;
			if (this.m_OperateType == MillingTurningToolSettingMain.OperateType.EDIT)
			{
				this.m_Type = type;
			}
		}

		private MillingTurningToolSettingMain.MillingTurningType GetEditType()
		{
			if (this.m_Type != MillingTurningToolSettingMain.MillingTurningType.UNKNOWN)
			{
				return this.m_Type;
			}
			// The cast relies on the tab order matching the enum. With no tab selected, the index
			// -1 becomes UNKNOWN, which ReadFormData treats as OTHER.
			return (MillingTurningToolSettingMain.MillingTurningType)this.tabTool.SelectedIndex;
		}

		public bool GetMillingToolData(ModelSettingDoc.MillingTool pMilling)
		{
			MillingToolMain millingToolMain = this.tabPageMilling.Controls[0] as MillingToolMain;
			if (millingToolMain == null)
			{
				return false;
			}
			return millingToolMain.GetMillingTool(pMilling);
		}

		/// <summary>
		/// The shown tool read into a copy of the edited one; null on a bad entry.
		/// </summary>
		private ModelSettingDoc.Tool ReadFormData()
		{
			switch (this.GetEditType())
			{
				case MillingTurningToolSettingMain.MillingTurningType.MILLING:
					// A loaded tool is cloned so that fields no page shows survive; without one,
					// as in NEW mode, the form is read into a fresh tool. A failed read returns
					// null and leaves the loaded tool unchanged.
					ModelSettingDoc.MillingTool milling = this.m_pMilling != null ? DocCopy.Clone(this.m_pMilling) : new ModelSettingDoc.MillingTool();
					return this.GetMillingToolData(milling) ? milling : null;
				case MillingTurningToolSettingMain.MillingTurningType.TURNING:
					ModelSettingDoc.TurningTool turning = this.m_pTurning != null ? DocCopy.Clone(this.m_pTurning) : new ModelSettingDoc.TurningTool();
					return this.GetTurningToolData(turning) ? turning : null;
				default:
					ModelSettingDoc.OtherTool other = this.m_pOther != null ? DocCopy.Clone(this.m_pOther) : new ModelSettingDoc.OtherTool();
					return this.GetOtherToolData(other) ? other : null;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Tool tool = this.ReadFormData();
			if (tool == null)
			{
				return;
			}
			// Only a loaded tool is overwritten, so a new tool is not copied anywhere here. The
			// caller can still read it through GetMillingToolData, GetTurningToolData or
			// GetOtherToolData, which read the page forms again.
			if (tool is ModelSettingDoc.MillingTool)
			{
				if (this.m_pMilling != null) DocCopy.CopyTo((ModelSettingDoc.MillingTool)tool, this.m_pMilling);
			}
			else if (tool is ModelSettingDoc.TurningTool)
			{
				if (this.m_pTurning != null) DocCopy.CopyTo((ModelSettingDoc.TurningTool)tool, this.m_pTurning);
			}
			else if (this.m_pOther != null)
			{
				DocCopy.CopyTo((ModelSettingDoc.OtherTool)tool, this.m_pOther);
			}
			this.m_bOK = true;
			this.ClearDuty();
			this.Close();
		}

		private void btnSaveLib_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Tool tool = this.ReadFormData();
			if (tool == null)
			{
				return;
			}
			// The tool is saved into the library of its own kind, while the edited tool and m_bOK
			// stay unchanged.
			if (tool is ModelSettingDoc.MillingTool)
			{
				EditorLibrary.Save(Libraries.MillingTools, (ModelSettingDoc.MillingTool)tool);
			}
			else if (tool is ModelSettingDoc.TurningTool)
			{
				EditorLibrary.Save(Libraries.TurningTools, (ModelSettingDoc.TurningTool)tool);
			}
			else
			{
				EditorLibrary.Save(Libraries.OtherTools, (ModelSettingDoc.OtherTool)tool);
			}
		}

		private void btnCopyLib_Click(object sender, EventArgs e)
		{
			ModelSettingDoc.Tool tool = this.ReadFormData();
			if (tool == null)
			{
				return;
			}
			bool copied;
			if (tool is ModelSettingDoc.MillingTool)
			{
				copied = EditorLibrary.Copy(this, Libraries.MillingTools, (ModelSettingDoc.MillingTool)tool, this.mNumProgram, CopyLibrary.LibraryType.Milling);
			}
			else if (tool is ModelSettingDoc.TurningTool)
			{
				copied = EditorLibrary.Copy(this, Libraries.TurningTools, (ModelSettingDoc.TurningTool)tool, this.mNumProgram, CopyLibrary.LibraryType.Turning);
			}
			else
			{
				copied = EditorLibrary.Copy(this, Libraries.OtherTools, (ModelSettingDoc.OtherTool)tool, this.mNumProgram, CopyLibrary.LibraryType.Other);
			}
			// Once any copy succeeds, m_Copy stays true for IsCopy.
			this.m_Copy |= copied;
		}

		/// <summary>
		/// Picks a tool of the shown kind from its library and shows it; the edited tool changes on OK.
		/// </summary>
		private void btnSelectLib_Click(object sender, EventArgs e)
		{
			// The kind is read once, before the dialog, so the panel added and the data read back
			// below are of the same kind.
			MillingTurningToolSettingMain.MillingTurningType type = this.GetEditType();
			LibraryListViewer viewer = new LibraryListViewer(this.m_Mode);
			try
			{
				viewer.SetNumProgram(this.mNumProgram);
				if (type == MillingTurningToolSettingMain.MillingTurningType.MILLING)
				{
					// Each kind uses a different panel method and list form. Each list form
					// receives the loaded tool's ID when there is one, and the turret count.
					viewer.AddProgramPanel(new LibraryListForm(Libraries.MillingTools, this.m_pMilling != null ? this.m_pMilling.ID : "", this.mNumProgram), this.tabPageMilling.Text);
				}
				else if (type == MillingTurningToolSettingMain.MillingTurningType.TURNING)
				{
					viewer.AddToolPanel(new LibraryListFormTurningTool(Libraries.TurningTools, this.m_pTurning != null ? this.m_pTurning.ID : "", this.mNumProgram), this.tabPageTurning.Text);
				}
				else
				{
					viewer.AddHolderPanel(new LibraryListFormOtherTool(Libraries.OtherTools, this.m_pOther != null ? this.m_pOther.ID : "", this.mNumProgram), this.tabPageOther.Text);
				}
				viewer.ShowDialog(this);
				if (!viewer.IsOK())
				{
					return;
				}
				// The pick only refreshes the page form; the stored tool is replaced later through
				// ReadFormData.
				if (type == MillingTurningToolSettingMain.MillingTurningType.MILLING)
				{
					ModelSettingDoc.MillingTool milling = new ModelSettingDoc.MillingTool();
					if (viewer.GetSelectedProgramData(milling))
					{
						((MillingToolMain)this.tabPageMilling.Controls[0]).UpdateFormData(milling);
					}
				}
				else if (type == MillingTurningToolSettingMain.MillingTurningType.TURNING)
				{
					ModelSettingDoc.TurningTool turning = new ModelSettingDoc.TurningTool();
					if (viewer.GetSelectedToolData(turning))
					{
						((TurningToolMain)this.tabPageTurning.Controls[0]).UpdateFormData(turning);
					}
				}
				else
				{
					ModelSettingDoc.OtherTool other = new ModelSettingDoc.OtherTool();
					if (viewer.GetSelectedHolderData(other))
					{
						((OtherToolMain)this.tabPageOther.Controls[0]).UpdateFormData(other);
					}
				}
				// This line is reached after any OK in the viewer, even when no data was read
				// back.
				this.SetDuty(null, null);
			}
			finally
			{
				// The viewer is disposed here as well on the early return when it was cancelled.
				viewer.Dispose();
			}
		}

		private void MillingTurningToolSettingMain_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// F1 to F3 select the tabs, and in EDIT mode tabTool_Selecting still keeps the
				// fixed page. Other keys go through EditorLibrary.GetKeyAction, and SetKeyAction
				// ignores names it does not know.
				case Keys.F1: this.SetKeyAction("tabPageMilling"); break;
				case Keys.F2: this.SetKeyAction("tabPageTurning"); break;
				case Keys.F3: this.SetKeyAction("tabPageOther"); break;
				default: this.SetKeyAction(EditorLibrary.GetKeyAction(e.KeyCode)); break;
			}
		}
	}
}
