/*
 * Embeds a borderless, non-top-level form as a panel that edits the seven body dimensions and the
 * tip position of a turning tool without a tip, stored as the OutsideDiameter90b body type.
 * SetToForm copies a TurningToolWithoutTip into the text boxes and radio buttons, and GetFromForm
 * reads them back. GetFromForm writes nothing unless every field parses.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ModelSetting
{
	/// <summary>
	/// OutsideDiameter90bに関する概要の説明です。
	/// </summary>
	public partial class OutsideDiameter90b : System.Windows.Forms.Form,IFormBinderTurningToolWithoutTip
	{
		/// <summary>
		/// Designer fields: each text box's Tag holds its matching picture box, and each radio
		/// button's Tag holds its position picture.
		/// </summary>
		private System.Windows.Forms.PictureBox pcth;
		private System.Windows.Forms.PictureBox pctF;
		private System.Windows.Forms.PictureBox pctL2;
		private System.Windows.Forms.PictureBox pctL1;
		private System.Windows.Forms.TextBox txtL2;
		private System.Windows.Forms.TextBox txtL1;
		private System.Windows.Forms.Label lblb;
		private System.Windows.Forms.Label lblF;
		private System.Windows.Forms.TextBox txtb;
		private System.Windows.Forms.TextBox txtF;
		private System.Windows.Forms.Label lblL2;
		private System.Windows.Forms.Label lblL1;
		private System.Windows.Forms.PictureBox pctMain;
		private System.Windows.Forms.Label lblh;
		private System.Windows.Forms.Label lblw;
		private System.Windows.Forms.TextBox txth;
		private System.Windows.Forms.TextBox txtw;
		private System.Windows.Forms.PictureBox pctw;
		private System.Windows.Forms.PictureBox pctb;
		private System.Windows.Forms.Label lbld;
		private System.Windows.Forms.TextBox txtd;
		private System.Windows.Forms.PictureBox pctd;
		private System.Windows.Forms.GroupBox grpTipShift;
		private System.Windows.Forms.RadioButton radPos1;
		private System.Windows.Forms.RadioButton radPos0;
		private System.Windows.Forms.PictureBox pctPos0;
		private System.Windows.Forms.PictureBox pctPos1;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OutsideDiameter90b(IDutyMessenger parent)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Turning off TopLevel lets the form be hosted as a child control inside another
			// container.
			TopLevel = false;
			
			// イベント設定
			this.GrpBoxSetEvent(parent, this.Controls);
			// Initial focus goes to the first dimension field, L1.
			this.ActiveControl = txtL1;

            // Until SetToForm runs, the position defaults to 0.
            radPos0.Checked = true;
		}
	
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		protected void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutsideDiameter90b));
			this.pcth = new System.Windows.Forms.PictureBox();
			this.pctF = new System.Windows.Forms.PictureBox();
			this.pctL2 = new System.Windows.Forms.PictureBox();
			this.pctL1 = new System.Windows.Forms.PictureBox();
			this.txtL2 = new System.Windows.Forms.TextBox();
			this.txtL1 = new System.Windows.Forms.TextBox();
			this.lblb = new System.Windows.Forms.Label();
			this.lblF = new System.Windows.Forms.Label();
			this.txtb = new System.Windows.Forms.TextBox();
			this.pctb = new System.Windows.Forms.PictureBox();
			this.txtF = new System.Windows.Forms.TextBox();
			this.lblL2 = new System.Windows.Forms.Label();
			this.lblL1 = new System.Windows.Forms.Label();
			this.pctMain = new System.Windows.Forms.PictureBox();
			this.lblh = new System.Windows.Forms.Label();
			this.lblw = new System.Windows.Forms.Label();
			this.txth = new System.Windows.Forms.TextBox();
			this.txtw = new System.Windows.Forms.TextBox();
			this.pctw = new System.Windows.Forms.PictureBox();
			this.lbld = new System.Windows.Forms.Label();
			this.txtd = new System.Windows.Forms.TextBox();
			this.pctd = new System.Windows.Forms.PictureBox();
			this.grpTipShift = new System.Windows.Forms.GroupBox();
			this.radPos1 = new System.Windows.Forms.RadioButton();
			this.radPos0 = new System.Windows.Forms.RadioButton();
			this.pctPos0 = new System.Windows.Forms.PictureBox();
			this.pctPos1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pcth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctw)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctd)).BeginInit();
			this.grpTipShift.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctPos0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctPos1)).BeginInit();
			this.SuspendLayout();
			// 
			// pcth
			// 
			resources.ApplyResources(this.pcth, "pcth");
			this.pcth.Name = "pcth";
			this.pcth.TabStop = false;
			// 
			// pctF
			// 
			resources.ApplyResources(this.pctF, "pctF");
			this.pctF.Name = "pctF";
			this.pctF.TabStop = false;
			// 
			// pctL2
			// 
			resources.ApplyResources(this.pctL2, "pctL2");
			this.pctL2.Name = "pctL2";
			this.pctL2.TabStop = false;
			// 
			// pctL1
			// 
			resources.ApplyResources(this.pctL1, "pctL1");
			this.pctL1.Name = "pctL1";
			this.pctL1.TabStop = false;
			// 
			// txtL2
			// 
			resources.ApplyResources(this.txtL2, "txtL2");
			this.txtL2.Name = "txtL2";
			this.txtL2.Tag = this.pctL2;
			// 
			// txtL1
			// 
			resources.ApplyResources(this.txtL1, "txtL1");
			this.txtL1.Name = "txtL1";
			this.txtL1.Tag = this.pctL1;
			// 
			// lblb
			// 
			resources.ApplyResources(this.lblb, "lblb");
			this.lblb.Name = "lblb";
			// 
			// lblF
			// 
			resources.ApplyResources(this.lblF, "lblF");
			this.lblF.Name = "lblF";
			// 
			// txtb
			// 
			resources.ApplyResources(this.txtb, "txtb");
			this.txtb.Name = "txtb";
			this.txtb.Tag = this.pctb;
			// 
			// pctb
			// 
			resources.ApplyResources(this.pctb, "pctb");
			this.pctb.Name = "pctb";
			this.pctb.TabStop = false;
			// 
			// txtF
			// 
			resources.ApplyResources(this.txtF, "txtF");
			this.txtF.Name = "txtF";
			this.txtF.Tag = this.pctF;
			// 
			// lblL2
			// 
			resources.ApplyResources(this.lblL2, "lblL2");
			this.lblL2.Name = "lblL2";
			// 
			// lblL1
			// 
			resources.ApplyResources(this.lblL1, "lblL1");
			this.lblL1.Name = "lblL1";
			// 
			// pctMain
			// 
			this.pctMain.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pctMain, "pctMain");
			this.pctMain.Name = "pctMain";
			this.pctMain.TabStop = false;
			// 
			// lblh
			// 
			resources.ApplyResources(this.lblh, "lblh");
			this.lblh.Name = "lblh";
			// 
			// lblw
			// 
			resources.ApplyResources(this.lblw, "lblw");
			this.lblw.Name = "lblw";
			// 
			// txth
			// 
			resources.ApplyResources(this.txth, "txth");
			this.txth.Name = "txth";
			this.txth.Tag = this.pcth;
			// 
			// txtw
			// 
			resources.ApplyResources(this.txtw, "txtw");
			this.txtw.Name = "txtw";
			this.txtw.Tag = this.pctw;
			// 
			// pctw
			// 
			resources.ApplyResources(this.pctw, "pctw");
			this.pctw.Name = "pctw";
			this.pctw.TabStop = false;
			// 
			// lbld
			// 
			resources.ApplyResources(this.lbld, "lbld");
			this.lbld.Name = "lbld";
			// 
			// txtd
			// 
			resources.ApplyResources(this.txtd, "txtd");
			this.txtd.Name = "txtd";
			this.txtd.Tag = this.pctd;
			// 
			// pctd
			// 
			resources.ApplyResources(this.pctd, "pctd");
			this.pctd.Name = "pctd";
			this.pctd.TabStop = false;
			// 
			// grpTipShift
			// 
			this.grpTipShift.Controls.Add(this.radPos1);
			this.grpTipShift.Controls.Add(this.radPos0);
			resources.ApplyResources(this.grpTipShift, "grpTipShift");
			this.grpTipShift.Name = "grpTipShift";
			this.grpTipShift.TabStop = false;
			// 
			// radPos1
			// 
			resources.ApplyResources(this.radPos1, "radPos1");
			this.radPos1.Name = "radPos1";
			this.radPos1.TabStop = true;
			this.radPos1.Tag = this.pctPos1;
			this.radPos1.UseVisualStyleBackColor = true;
			// 
			// radPos0
			// 
			resources.ApplyResources(this.radPos0, "radPos0");
			this.radPos0.Name = "radPos0";
			this.radPos0.TabStop = true;
			this.radPos0.Tag = this.pctPos0;
			this.radPos0.UseVisualStyleBackColor = true;
			// 
			// pctPos0
			// 
			resources.ApplyResources(this.pctPos0, "pctPos0");
			this.pctPos0.Name = "pctPos0";
			this.pctPos0.TabStop = false;
			// 
			// pctPos1
			// 
			resources.ApplyResources(this.pctPos1, "pctPos1");
			this.pctPos1.Name = "pctPos1";
			this.pctPos1.TabStop = false;
			// 
			// OutsideDiameter90b
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.grpTipShift);
			this.Controls.Add(this.pctPos1);
			this.Controls.Add(this.pctPos0);
			this.Controls.Add(this.pctd);
			this.Controls.Add(this.lbld);
			this.Controls.Add(this.txtd);
			this.Controls.Add(this.pctb);
			this.Controls.Add(this.pctw);
			this.Controls.Add(this.lblh);
			this.Controls.Add(this.lblw);
			this.Controls.Add(this.txth);
			this.Controls.Add(this.txtw);
			this.Controls.Add(this.pcth);
			this.Controls.Add(this.pctF);
			this.Controls.Add(this.pctL2);
			this.Controls.Add(this.pctL1);
			this.Controls.Add(this.txtL2);
			this.Controls.Add(this.txtL1);
			this.Controls.Add(this.lblb);
			this.Controls.Add(this.lblF);
			this.Controls.Add(this.txtb);
			this.Controls.Add(this.txtF);
			this.Controls.Add(this.lblL2);
			this.Controls.Add(this.lblL1);
			this.Controls.Add(this.pctMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "OutsideDiameter90b";
			((System.ComponentModel.ISupportInitialize)(this.pcth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctw)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctd)).EndInit();
			this.grpTipShift.ResumeLayout(false);
			this.grpTipShift.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctPos0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctPos1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region IFormBinderTurningToolWithoutTip メンバ
		/// <summary>
		/// Returns true when the focused control is a direct child with TabStop set. The radio
		/// buttons sit inside grpTipShift, and the group itself has TabStop off, so focus on either
		/// radio button gives false.
		/// </summary>
		public virtual bool IsActiveControl()
		{
			foreach (Control ctrl in this.Controls)
			{
				//テキストスタップがTrueかつ、同じオブジェクトであれば抜ける
				if (ctrl.TabStop && this.ActiveControl == ctrl)
				{
					return (true);
				}
			}
			return (false);
		}

		/// <summary>
		/// Values are shown with the current culture's default double formatting.
		/// </summary>
		public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
		{
			this.txtL1.Text = p.L1.ToString();
			this.txtL2.Text = p.L2.ToString();
			this.txtb.Text = p.b.ToString();
			this.txtF.Text = p.F.ToString();
			this.txth.Text = p.h.ToString();
			this.txtw.Text = p.w.ToString();
			this.txtd.Text = p.d.ToString();
			// Any Position other than 1 (for example 2 or -1) selects radPos0, so a later
			// GetFromForm stores it as 0.
			this.radPos1.Checked = p.Position == 1;
			this.radPos0.Checked = p.Position != 1;
		}

		/// <summary>
		/// An empty or non-numeric field is refused and p is left as it was.
		/// </summary>
		public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
		{
			double[] v;
			// The order of the text boxes sets the indices of v: L1 is 0 and d is 6.
			if (!PanelInput.TryGetDoubles(out v, this.txtL1, this.txtL2, this.txtb, this.txtF, this.txth, this.txtw, this.txtd))
			{
				return false;
			}
			// The body type is stamped here, so the model records which panel produced the values.
			p.Type = ModelSettingDoc.TurningToolWithoutTip.BodyType.OutsideDiameter90b;
			p.L1 = v[0];
			p.L2 = v[1];
			p.b = v[2];
			p.F = v[3];
			p.h = v[4];
			p.w = v[5];
			p.d = v[6];
			// The position is stored as 1 only when radPos1 is checked, and otherwise as 0.
			p.Position = this.radPos1.Checked ? 1 : 0;
			return true;
		}

		#endregion
	}
}
