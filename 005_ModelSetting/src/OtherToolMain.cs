/*
 * Edits an OtherTool through an embedded page: ID and name boxes on top, and two radios whose Tag
 * carries the bar-stopper or quill sub-form that SubFormHost shows in pnlShape. UpdateFormData
 * fills the boxes, checks the radio at the tool's type index and hands the tool to the shown
 * sub-form. GetOtherTool validates the boxes, writes into a clone and copies it back only when
 * every step succeeds. Each edit is reported to the parent messenger's SetDuty.
 */
namespace ModelSetting
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using ModelSettingDoc;

	/// <summary>
	/// The other-tool page of the tool editor: bar stopper or quill, each radio showing its panel
	/// through SubFormHost.
	/// </summary>
	public class OtherToolMain : Form, IFormDataUpdaterOtherTool
	{
		private Label lblToolID;
		private Label lblToolName;
		private TextBox txtToolID;
		private TextBox txtToolName;
		private GroupBox grpShape;
		private RadioButton radBarStopper;
		private RadioButton radQuill;
		private Panel pnlShape;
		// in OtherTool.OtherToolType order
		private RadioButton[] m_TypeRadios;
		private SubFormHost m_SubFormManager;
		private IDutyMessenger m_frmMessenger;

		public OtherToolMain(IDutyMessenger parent)
		{
			this.m_frmMessenger = parent;
			InitializeComponent();
			this.TopLevel = false;
			this.m_SubFormManager = new SubFormHost(this.pnlShape);
			// The array index must equal the OtherToolType value, with BarStopper 0 and Quill 1,
			// because UpdateFormData indexes by type and GetOtherTool casts the checked index
			// back.
			this.m_TypeRadios = new RadioButton[] { this.radBarStopper, this.radQuill };
			this.radBarStopper.Tag = new BarStopper(parent);
			this.radQuill.Tag = new QuillParamTool(parent);
			foreach (RadioButton rad in this.m_TypeRadios)
			{
				rad.CheckedChanged += this.m_SubFormManager.ShowSubForm;
				rad.CheckedChanged += parent.SetDuty;
			}
			this.txtToolID.TextChanged += parent.SetDuty;
			this.txtToolName.TextChanged += parent.SetDuty;
			// Checking this radio runs the handlers added above, so the bar-stopper page is shown
			// from the start.
			this.radBarStopper.Checked = true;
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
			this.lblToolID = new Label();
			this.lblToolName = new Label();
			this.txtToolID = new TextBox();
			this.txtToolName = new TextBox();
			this.grpShape = new GroupBox();
			this.radBarStopper = new RadioButton();
			this.radQuill = new RadioButton();
			this.pnlShape = new Panel();
			this.grpShape.SuspendLayout();
			this.SuspendLayout();

			this.lblToolID.AutoSize = true;
			this.lblToolID.Location = new Point(8, 11);
			this.lblToolID.Text = "工具ID：";
			this.txtToolID.Location = new Point(80, 8);
			this.txtToolID.Size = new Size(120, 19);
			this.txtToolID.TabIndex = 0;
			this.lblToolName.AutoSize = true;
			this.lblToolName.Location = new Point(220, 11);
			this.lblToolName.Text = "工具名：";
			this.txtToolName.Location = new Point(292, 8);
			this.txtToolName.Size = new Size(240, 19);
			this.txtToolName.TabIndex = 1;

			this.radBarStopper.AutoSize = true;
			this.radBarStopper.Location = new Point(12, 18);
			this.radBarStopper.Name = "radBarStopper";
			this.radBarStopper.TabIndex = 0;
			this.radBarStopper.Text = "バーストッパー";
			this.radBarStopper.UseVisualStyleBackColor = true;
			this.radQuill.AutoSize = true;
			this.radQuill.Location = new Point(162, 18);
			this.radQuill.Name = "radQuill";
			this.radQuill.TabIndex = 1;
			this.radQuill.Text = "クイル";
			this.radQuill.UseVisualStyleBackColor = true;
			this.pnlShape.AutoScroll = true;
			this.pnlShape.Location = new Point(8, 46);
			this.pnlShape.Size = new Size(944, 506);
			this.grpShape.Controls.Add(this.radBarStopper);
			this.grpShape.Controls.Add(this.radQuill);
			this.grpShape.Controls.Add(this.pnlShape);
			this.grpShape.Location = new Point(8, 36);
			this.grpShape.Size = new Size(960, 560);
			this.grpShape.TabIndex = 2;
			this.grpShape.Text = "形状";

			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(976, 604);
			this.ControlBox = false;
			this.Controls.Add(this.lblToolID);
			this.Controls.Add(this.txtToolID);
			this.Controls.Add(this.lblToolName);
			this.Controls.Add(this.txtToolName);
			this.Controls.Add(this.grpShape);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "OtherToolMain";
			this.grpShape.ResumeLayout(false);
			this.grpShape.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void UpdateFormData(ModelSettingDoc.OtherTool sp)
		{
			this.txtToolID.Text = sp.ID;
			this.txtToolName.Text = sp.Name;
			this.m_TypeRadios[(int)sp.Type].Checked = true;
			this.m_SubFormManager.GetSubForm().SetToForm(sp);
		}

		/// <summary>
		/// Reads the page into p; false on a bad entry (the field keeps the focus), p unchanged.
		/// </summary>
		public bool GetOtherTool(ModelSettingDoc.OtherTool p)
		{
			if (this.txtToolID.Text.Length == 0)
			{
				this.txtToolID.Focus();
				return false;
			}
			if (!Module1.ValidateNoQuote(this.txtToolID) || !Module1.ValidateNoQuote(this.txtToolName))
			{
				return false;
			}
			ModelSettingDoc.OtherTool tool = DocCopy.Clone(p);
			tool.ID = this.txtToolID.Text;
			tool.Name = this.txtToolName.Text;
			if (!this.m_SubFormManager.GetSubForm().GetFromForm(tool))
			{
				return false;
			}
			tool.Type = (ModelSettingDoc.OtherTool.OtherToolType)Array.FindIndex(this.m_TypeRadios, x => x.Checked);
			DocCopy.CopyTo(tool, p);
			return true;
		}
	}
}
