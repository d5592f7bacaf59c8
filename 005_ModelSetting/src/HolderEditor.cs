using System;
using System.Windows.Forms;
using ModelSettingDoc;

namespace ModelSetting
{
	public partial class HolderEditor : Form, IFormDataUpdaterCd, IDutyMessenger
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

		private bool m_IsDuty;

		/// <summary>
		/// Unlike the tool dialog, m_bOK is not cleared here, so IsOK keeps whatever value it last
		/// had.
		/// </summary>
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

		/// <summary>
		/// Shortcut names match control names; an unknown name does nothing.
		/// </summary>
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
				// A hidden copy button is skipped so the shortcut cannot copy when copying is not
				// offered.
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
	}
}
