/*
 * Hosts the turning-tool page, where two sets of radio buttons pick a body panel and a tip panel.
 * Each radio's Tag holds the embedded form that its switcher shows in pnlBody or pnlTip, and edits
 * are reported to the IDutyMessenger through SetDuty. UpdateFormData checks the radios before
 * filling the panels they show. GetTurningTool reads the shown panels into a clone, which is
 * copied onto the caller's object only when every entry passes.
 */
namespace ModelSetting
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using ModelSettingDoc;

	/// <summary>
	/// The turning page of the tool editor: the body radios show their panel through
	/// SubFormSwitcherTurningToolWithoutTip, the tip radios through SubFormSwitcherTurningTip.
	/// </summary>
	public class TurningToolMain : Form, IFormDataUpdaterTurningTool
	{
		private Label lblToolID;
		private Label lblToolName;
		private TextBox txtToolID;
		private TextBox txtToolName;
		private GroupBox grpBody;
		private GroupBox grpTip;
		private Panel pnlBody;
		private Panel pnlTip;
		private RadioButton[] m_BodyRadios;
		private RadioButton[] m_TipRadios;

		// first BodyType of each body radio's panel
		private static readonly TurningToolWithoutTip.BodyType[] m_BodyFirstTypes =
		{
			TurningToolWithoutTip.BodyType.OutsideDiameter90a,
			TurningToolWithoutTip.BodyType.InsideDiameter90a,
			TurningToolWithoutTip.BodyType.EndFace91,
			TurningToolWithoutTip.BodyType.OutsideEndFace,
			TurningToolWithoutTip.BodyType.Profile0,
			TurningToolWithoutTip.BodyType.MgiType1,
			TurningToolWithoutTip.BodyType.Other,
		};

		private SubFormSwitcherTurningToolWithoutTip m_BodySubFormManager;
		private SubFormSwitcherTurningTip m_TipSubFormManager;
		private IDutyMessenger m_frmMessenger;

		public TurningToolMain(IDutyMessenger parent)
		{
			this.m_frmMessenger = parent;
			InitializeComponent();
			this.TopLevel = false;
			this.m_BodySubFormManager = new SubFormSwitcherTurningToolWithoutTip(this.pnlBody);
			this.m_TipSubFormManager = new SubFormSwitcherTurningTip(this.pnlTip);

			// Listed in the order of the body radio texts, so bodies[i] pairs with m_BodyRadios[i]
			// and m_BodyFirstTypes[i]; index 5 is the MgiTool that the tip handlers cast to.
			Form[] bodies = { new OutsideDiameterTool(parent), new InsideDiameterTool(parent), new EndFaceTool(parent), new OutsideEndFaceTool(parent), new ProfileTool(parent), new MgiTool(parent), new OtherTool(parent) };
			for (int i = 0; i < this.m_BodyRadios.Length; i++)
			{
				bodies[i].TopLevel = false;
				this.m_BodyRadios[i].Tag = bodies[i];
				this.m_BodyRadios[i].CheckedChanged += this.m_BodySubFormManager.ShowSubForm;
				this.m_BodyRadios[i].CheckedChanged += parent.SetDuty;
			}
			// in TurningTipType.Type order
			Form[] tips = { new StandardTip(parent), new GroovingTip(parent), new ScrewCuttingTip(parent), new ButtonTip(parent), new OtherTip(parent) };
			for (int i = 0; i < this.m_TipRadios.Length; i++)
			{
				tips[i].TopLevel = false;
				this.m_TipRadios[i].Tag = tips[i];
				this.m_TipRadios[i].CheckedChanged += this.m_TipSubFormManager.ShowSubForm;
				this.m_TipRadios[i].CheckedChanged += parent.SetDuty;
				// the MGI body follows the tip kind
				ModelSettingDoc.TurningTipType.Type type = (ModelSettingDoc.TurningTipType.Type)i;
				this.m_TipRadios[i].CheckedChanged += (sender, e) => ((MgiTool)bodies[5]).TipChanged(type);
			}
			this.txtToolID.TextChanged += parent.SetDuty;
			this.txtToolName.TextChanged += parent.SetDuty;
			// Checking the first radios raises CheckedChanged, which shows the first body and tip
			// panels from the start.
			this.m_BodyRadios[0].Checked = true;
			this.m_TipRadios[0].Checked = true;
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
			this.grpBody = new GroupBox();
			this.grpTip = new GroupBox();
			this.pnlBody = new Panel();
			this.pnlTip = new Panel();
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

			this.m_BodyRadios = AddRadios(this.grpBody, "rad", new string[] { "外径", "内径", "端面", "外径端面", "総形", "MGI", "その他" });
			this.grpBody.Controls.Add(this.pnlBody);
			this.grpBody.Location = new Point(8, 36);
			this.grpBody.Size = new Size(480, 560);
			this.grpBody.TabIndex = 2;
			this.grpBody.Text = "ボディ";
			this.pnlBody.AutoScroll = true;
			this.pnlBody.Location = new Point(8, 70);
			this.pnlBody.Size = new Size(464, 482);

			this.m_TipRadios = AddRadios(this.grpTip, "radTip", new string[] { "標準", "溝入れ", "ねじ切り", "ボタン", "その他" });
			this.grpTip.Controls.Add(this.pnlTip);
			this.grpTip.Location = new Point(496, 36);
			this.grpTip.Size = new Size(472, 560);
			this.grpTip.TabIndex = 3;
			this.grpTip.Text = "チップ";
			this.pnlTip.AutoScroll = true;
			this.pnlTip.Location = new Point(8, 70);
			this.pnlTip.Size = new Size(456, 482);

			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(976, 604);
			this.ControlBox = false;
			this.Controls.Add(this.lblToolID);
			this.Controls.Add(this.txtToolID);
			this.Controls.Add(this.lblToolName);
			this.Controls.Add(this.txtToolName);
			this.Controls.Add(this.grpBody);
			this.Controls.Add(this.grpTip);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "TurningToolMain";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// One radio per text, four to a row, at the top of the group.
		/// </summary>
		private static RadioButton[] AddRadios(GroupBox grp, string prefix, string[] texts)
		{
			RadioButton[] radios = new RadioButton[texts.Length];
			for (int i = 0; i < texts.Length; i++)
			{
				radios[i] = new RadioButton();
				radios[i].Name = prefix + i;
				radios[i].AutoSize = true;
				// Four columns 110 px apart and rows 24 px apart: i = 5 lands in column 1, row 1,
				// at (122, 42), so all radios sit above the panels at y = 70.
				radios[i].Location = new Point(12 + 110 * (i % 4), 18 + 24 * (i / 4));
				radios[i].Text = texts[i];
				radios[i].TabIndex = i;
				radios[i].UseVisualStyleBackColor = true;
				grp.Controls.Add(radios[i]);
			}
			return radios;
		}

		public void UpdateFormData(TurningTool sp)
		{
			this.txtToolID.Text = sp.ID;
			this.txtToolName.Text = sp.Name;
			// Walks down from the last panel to the first whose starting BodyType is not above the
			// body's type, which relies on m_BodyFirstTypes rising in enum order. For example, a
			// type between EndFace91 and OutsideEndFace stops at 2. The type must not be below
			// OutsideDiameter90a, or body reaches -1.
			int body = m_BodyFirstTypes.Length - 1;
			while (sp.Body.Type < m_BodyFirstTypes[body])
			{
				body--;
			}
			// Checked before GetSubForm, so the switcher has already shown the matching panel that
			// receives the data.
			this.m_BodyRadios[body].Checked = true;
			this.m_BodySubFormManager.GetSubForm().SetToForm(sp.Body);
			this.m_TipRadios[(int)sp.Tip.Type].Checked = true;
			this.m_TipSubFormManager.GetSubForm().SetToForm(sp.Tip);
		}

		/// <summary>
		/// Reads the page into p; false on a bad entry (the field keeps the focus), p unchanged.
		/// </summary>
		public bool GetTurningTool(TurningTool p)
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
			// Edits go into a clone so that a failing sub form leaves p as it was; CopyTo is the
			// only write to p.
			TurningTool tool = DocCopy.Clone(p);
			tool.ID = this.txtToolID.Text;
			tool.Name = this.txtToolName.Text;
			if (!this.m_BodySubFormManager.GetSubForm().GetFromForm(tool.Body) || !this.m_TipSubFormManager.GetSubForm().GetFromForm(tool.Tip))
			{
				return false;
			}
			// The checked radio's index becomes the tip kind, the reverse of the cast in
			// UpdateFormData.
			tool.Tip.Type = (TurningTipType.Type)Array.FindIndex(this.m_TipRadios, x => x.Checked);
			DocCopy.CopyTo(tool, p);
			return true;
		}
	}
}
