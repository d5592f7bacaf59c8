using System;
using System.Windows.Forms;
using Microsoft.VisualC;
using ModelSettingDoc;


namespace ModelSetting
{
	public partial class MillingTurningToolSettingMain : Form, IFormDataUpdaterCa, IFormDataUpdaterCb, IFormDataUpdaterCc, IDutyMessenger
	{
		/// <summary>
		/// Set only by the OK path; btnClose_Click clears it, and GetDataType reports UNKNOWN while
		/// it is false.
		/// </summary>
		private bool m_bOK;

		private bool m_Copy;

		public ModelSettingDoc.Station m_pStation;

		private MillingTurningToolSettingMain.OperateType m_OperateType;

		private ushort mNumProgram;

		private MillingTurningToolSettingMain.MillingTurningType m_Type;

		private ContainerMode m_Mode;

		private bool m_IsDuty;

		/// <summary>
		/// Numbering starts at 1, so a zero-initialised field matches neither NEW nor EDIT.
		/// </summary>
		public enum OperateType
		{
			NEW = 1,
			EDIT
		}

		/// <summary>
		/// UNKNOWN means no fixed type, in which case GetDataType falls back to the selected tab
		/// index.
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
		/// Leaving a tab outside interactive mode marks the form as having pending work through
		/// SetDuty.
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
		/// SelectedTab is still the tab being left, so the check blocks leaving the page of the
		/// tool being edited. Each branch covers one source page, e.g. editing a TURNING tool
		/// cancels any change away from the turning page.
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
			// Index order must match the order of pages added to tabTool: 0 milling, 1 turning, 2
			// other.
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
			// Relies on the tool editor being the first child of the page; any other first control
			// makes this return false.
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
		/// True only when the focused control is a tab-stop control placed directly on the form,
		/// not one inside a tab page.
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
				// Shortcuts must not fire a hidden button, since PerformClick would still run its
				// handler.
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
		/// Hides controls whose text is the literal "INVISIBLE", so the check depends on that exact
		/// text.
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
	}
}
