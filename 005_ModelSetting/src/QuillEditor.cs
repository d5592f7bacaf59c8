/*
 * Edits a Quill in a dialog. QuillParam adapts the shared QuillParamTool page by passing the five
 * dimensions through a temporary OtherTool, and QuillEditor hosts that page, the ID and name boxes
 * and the library buttons. UpdateFormData keeps a reference to the caller's quill. OK, save and
 * copy each read the form into a clone, and only OK copies that clone back into the caller's
 * object and sets the result that IsOK reports. Edits mark the form as changed through SetDuty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ModelSettingDoc;

namespace ModelSetting
{
	/// <summary>
	/// The quill's parameter page: QuillParamTool's fields bound to a Quill.
	/// </summary>
	public class QuillParam : QuillParamTool, IFormBinderQuill
	{
		public QuillParam(IDutyMessenger parent)
			: base(parent)
		{
		}

		public virtual void SetToForm(Quill p)
		{
			// Only the five dimensions go into the temporary OtherTool; its other fields stay at
			// their defaults.
			base.SetToForm(new ModelSettingDoc.OtherTool { D1 = p.D1, D2 = p.D2, L = p.L, A = p.A, Alpha = p.Alpha });
		}

		public virtual bool GetFromForm(Quill p)
		{
			// A fresh OtherTool is read, so p keeps its values if the page refuses the input.
			ModelSettingDoc.OtherTool tool = new ModelSettingDoc.OtherTool();
			if (!base.GetFromForm(tool))
			{
				return false;
			}
			p.D1 = tool.D1;
			p.D2 = tool.D2;
			p.L = tool.L;
			p.A = tool.A;
			p.Alpha = tool.Alpha;
			return true;
		}
	}

	/// <summary>
	/// Quill editor, laid out as the workpiece, chuck and jaw editors; its page is shown through
	/// SubFormSwitcherQuill.
	/// </summary>
	public class QuillEditor : Form, IFormDataUpdaterQuill, IDutyMessenger
	{
		public enum OperateType
		{
			NEW = 1,
			EDIT = 2
		}

		// 編集パターン
		public enum QuillEditPattern
		{
			UNKNOWN = -1,		// 不明
			LIBRARY = 0,		// ライブラリ
			MAIN_SPINDLE = 1,	// 主軸用
			SUB_SPINDLE = 2,	// 副軸用
		}

		private Label label1;
		private Label label2;
		private Label lblID;
		private Label lblName;
		private TextBox txtID;
		private TextBox txtName;
		private RadioButton radioMain;
		private RadioButton radioSub;
		private Panel pnlShape;
		private RadioButton radParam;
		private Panel panel;
		private Button btnSelectLib;
		private Button btnSaveLib;
		private Button btnCopyLib;
		private Button btnOK;
		private Button btnClose;

		private OperateType m_OperateType;
		private ContainerMode m_Mode;
		private SubFormSwitcherQuill m_SubFormManager;
		private Quill m_pData = new Quill();
		private bool m_bOK = false;
		private bool m_Copy = false;
		private bool m_IsDuty = false;

		/// <summary>
		/// pattern tells the spindle (shown, not editable). In LIBRARY mode (opened from the
		/// library window) the library buttons are hidden.
		/// </summary>
		public QuillEditor(OperateType type, ContainerMode mode, QuillEditPattern pattern)
		{
			this.m_OperateType = type;
			this.m_Mode = mode;
			this.InitializeComponent();
			this.EnableSubFormsOnShown();
			this.m_SubFormManager = new SubFormSwitcherQuill(this.panel);
			this.radParam.Tag = new QuillParam(this);
			this.radParam.CheckedChanged += this.m_SubFormManager.ShowSubForm;
			this.txtID.TextChanged += this.SetDuty;
			this.txtName.TextChanged += this.SetDuty;
			EditorLibrary.ShowSpindle(this.label2, this.radioMain, this.radioSub, (int)pattern);
			if (this.m_Mode == ContainerMode.LIBRARY)
			{
				this.btnSelectLib.Visible = false;
				this.btnSaveLib.Visible = false;
				this.btnCopyLib.Visible = false;
			}
			// Checking the radio runs ShowSubForm, so GetSubForm has a page before any data is
			// shown; ClearDuty then starts the form as unchanged.
			this.radParam.Checked = true;
			this.ClearDuty();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Module1.DisposeControls(this.Controls);
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			this.lblID = new Label();
			this.lblName = new Label();
			this.txtID = new TextBox();
			this.txtName = new TextBox();
			this.radioMain = new RadioButton();
			this.radioSub = new RadioButton();
			this.pnlShape = new Panel();
			this.radParam = new RadioButton();
			this.panel = new Panel();
			this.btnSelectLib = new Button();
			this.btnSaveLib = new Button();
			this.btnCopyLib = new Button();
			this.btnOK = new Button();
			this.btnClose = new Button();
			this.pnlShape.SuspendLayout();
			this.SuspendLayout();

			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 12);
			this.label2.Text = "主軸／副軸：";
			this.radioMain.AutoSize = true;
			this.radioMain.Location = new Point(110, 10);
			this.radioMain.Text = "主軸";
			this.radioSub.AutoSize = true;
			this.radioSub.Location = new Point(200, 10);
			this.radioSub.Text = "副軸";

			this.label1.AutoSize = true;
			this.label1.Location = new Point(0, 6);
			this.label1.Text = "形状：";
			this.radParam.AutoSize = true;
			this.radParam.Location = new Point(98, 4);
			this.radParam.Name = "radParam";
			this.radParam.TabIndex = 0;
			this.radParam.Text = "パラメータ";
			this.radParam.UseVisualStyleBackColor = true;
			this.pnlShape.Controls.Add(this.label1);
			this.pnlShape.Controls.Add(this.radParam);
			this.pnlShape.Location = new Point(12, 36);
			this.pnlShape.Size = new Size(400, 28);
			this.pnlShape.TabIndex = 0;

			this.lblID.AutoSize = true;
			this.lblID.Location = new Point(12, 75);
			this.lblID.Text = "クイルID：";
			this.txtID.Location = new Point(110, 72);
			this.txtID.Size = new Size(120, 19);
			this.txtID.TabIndex = 1;
			this.lblName.AutoSize = true;
			this.lblName.Location = new Point(250, 75);
			this.lblName.Text = "クイル名：";
			this.txtName.Location = new Point(340, 72);
			this.txtName.Size = new Size(220, 19);
			this.txtName.TabIndex = 2;

			this.panel.AutoScroll = true;
			this.panel.BorderStyle = BorderStyle.FixedSingle;
			this.panel.Location = new Point(12, 100);
			this.panel.Size = new Size(676, 470);
			this.panel.TabIndex = 3;

			this.SetButton(this.btnSelectLib, "btnSelectLib", "ライブラリから選択", 12, 150, 4, this.btnSelectLib_Click);
			this.SetButton(this.btnSaveLib, "btnSaveLib", "ライブラリへ保存", 166, 150, 5, this.btnSaveLib_Click);
			this.SetButton(this.btnCopyLib, "btnCopyLib", "ライブラリへコピー(F11)", 320, 150, 6, this.btnCopyLib_Click);
			this.SetButton(this.btnOK, "btnOK", "OK(F12)", 480, 100, 7, this.btnOK_Click);
			this.SetButton(this.btnClose, "btnClose", "閉じる(Esc)", 588, 100, 8, this.btnClose_Click);

			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(700, 620);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.radioMain);
			this.Controls.Add(this.radioSub);
			this.Controls.Add(this.pnlShape);
			this.Controls.Add(this.lblID);
			this.Controls.Add(this.txtID);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.panel);
			this.Controls.Add(this.btnSelectLib);
			this.Controls.Add(this.btnSaveLib);
			this.Controls.Add(this.btnCopyLib);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QuillEditor";
			this.ShowInTaskbar = false;
			this.Text = "クイル";
			this.KeyDown += new KeyEventHandler(this.QuillEditor_KeyDown);
			this.pnlShape.ResumeLayout(false);
			this.pnlShape.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void SetButton(Button button, string name, string text, int x, int width, int tabIndex, EventHandler click)
		{
			button.Location = new Point(x, 580);
			button.Name = name;
			button.Size = new Size(width, 28);
			button.TabIndex = tabIndex;
			button.Text = text;
			button.UseVisualStyleBackColor = true;
			button.Click += click;
		}

		public bool IsOK()
		{
			return this.m_bOK;
		}

		public bool IsCopy()
		{
			return this.m_Copy;
		}

		public virtual void SetDuty(object sender, EventArgs e) { this.m_IsDuty = true; }
		public virtual void ClearDuty() { this.m_IsDuty = false; }

		/// <summary>
		/// Shows the quill; on OK it receives the values.
		/// </summary>
		public void UpdateFormData(Quill sp)
		{
			// m_pData keeps the caller's object itself, so OK writes straight into it.
			this.m_pData = sp;
			this.ShowData(sp);
			this.ClearDuty();
		}

		private void ShowData(Quill sp)
		{
			this.txtID.Text = sp.ID;
			this.txtName.Text = sp.Name;
			this.m_SubFormManager.GetSubForm().SetToForm(sp);
		}

		/// <summary>
		/// The shown quill read into a copy of the edited one; null on a bad entry.
		/// </summary>
		private Quill ReadFormData()
		{
			if (this.txtID.Text.Length == 0)
			{
				this.txtID.Focus();
				return null;
			}
			if (!Module1.ValidateNoQuote(this.txtID) || !Module1.ValidateNoQuote(this.txtName))
			{
				return null;
			}
			// Cloning keeps the fields this form does not edit and leaves m_pData untouched until
			// OK.
			Quill data = DocCopy.Clone(this.m_pData);
			data.ID = this.txtID.Text;
			data.Name = this.txtName.Text;
			return this.m_SubFormManager.GetSubForm().GetFromForm(data) ? data : null;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Quill data = this.ReadFormData();
			if (data == null)
			{
				return;
			}
			// This is the only place where the edit reaches the caller's quill.
			DocCopy.CopyTo(data, this.m_pData);
			this.m_bOK = true;
			this.ClearDuty();
			this.Close();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnSaveLib_Click(object sender, EventArgs e)
		{
			Quill data = this.ReadFormData();
			if (data != null)
			{
				// Saving stores the read copy in the library without changing the edited quill or
				// the OK result.
				EditorLibrary.Save(Libraries.Quills, data);
			}
		}

		private void btnCopyLib_Click(object sender, EventArgs e)
		{
			Quill data = this.ReadFormData();
			if (data != null)
			{
				// The |= keeps IsCopy true after one successful copy, even if a later copy fails.
				this.m_Copy |= EditorLibrary.Copy(this, Libraries.Quills, data, 0, CopyLibrary.LibraryType.Quill);
			}
		}

		/// <summary>
		/// Picks a quill from the library and shows it; the edited one changes on OK.
		/// </summary>
		private void btnSelectLib_Click(object sender, EventArgs e)
		{
			LibraryListViewer viewer = new LibraryListViewer(this.m_Mode);
			try
			{
				viewer.AddChuckPanel(new ChuckLibraryPanel(Libraries.Quills, this.m_pData.ID), this.Text);
				viewer.ShowDialog(this);
				// The selection is read into a new Quill and only shown; m_pData stays as it was
				// until OK reads the form.
				Quill data = new Quill();
				if (viewer.IsOK() && viewer.GetSelectedChuckData(data))
				{
					this.ShowData(data);
					// Picking a quill counts as an edit even when no box's text changes.
					this.SetDuty(null, null);
				}
			}
			finally
			{
				// The modal viewer is disposed even when loading or selection throws.
				viewer.Dispose();
			}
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
				// The copy key does nothing in LIBRARY mode, where the button is hidden.
				if (this.btnCopyLib.Visible)
				{
					this.btnCopyLib.PerformClick();
				}
			}
		}

		private void QuillEditor_KeyDown(object sender, KeyEventArgs e)
		{
			// GetKeyAction maps the key to a button name; names that match no button do nothing.
			this.SetKeyAction(EditorLibrary.GetKeyAction(e.KeyCode));
		}
	}
}
