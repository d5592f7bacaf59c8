using System.Windows.Forms;

namespace ModelSetting
{
	public partial class Face : System.Windows.Forms.Form, IFormBinderCutter
	{
		private System.Windows.Forms.GroupBox grpShape;
		private System.Windows.Forms.Label lblLC;
		private System.Windows.Forms.Label lblH;
		private System.Windows.Forms.Label lblLargeD;
		private System.Windows.Forms.TextBox txtLC;
		private System.Windows.Forms.TextBox txtH;
		private System.Windows.Forms.TextBox txtLargeD;
		private System.Windows.Forms.PictureBox pctMain;
		private System.Windows.Forms.PictureBox pctH;
		private System.Windows.Forms.PictureBox pctD;
		private System.Windows.Forms.PictureBox pctLC;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を、
		/// コード エディタで修正しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Face));
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.pctH = new System.Windows.Forms.PictureBox();
            this.pctD = new System.Windows.Forms.PictureBox();
            this.pctLC = new System.Windows.Forms.PictureBox();
            this.lblLC = new System.Windows.Forms.Label();
            this.lblH = new System.Windows.Forms.Label();
            this.lblLargeD = new System.Windows.Forms.Label();
            this.txtLC = new System.Windows.Forms.TextBox();
            this.txtH = new System.Windows.Forms.TextBox();
            this.txtLargeD = new System.Windows.Forms.TextBox();
            this.pctMain = new System.Windows.Forms.PictureBox();
            this.grpShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
            this.SuspendLayout();
            // 
            // grpShape
            // 
            this.grpShape.AccessibleDescription = null;
            this.grpShape.AccessibleName = null;
            resources.ApplyResources(this.grpShape, "grpShape");
            this.grpShape.BackgroundImage = null;
            this.grpShape.Controls.Add(this.pctH);
            this.grpShape.Controls.Add(this.pctD);
            this.grpShape.Controls.Add(this.pctLC);
            this.grpShape.Controls.Add(this.lblLC);
            this.grpShape.Controls.Add(this.lblH);
            this.grpShape.Controls.Add(this.lblLargeD);
            this.grpShape.Controls.Add(this.txtLC);
            this.grpShape.Controls.Add(this.txtH);
            this.grpShape.Controls.Add(this.txtLargeD);
            this.grpShape.Controls.Add(this.pctMain);
            this.grpShape.Font = null;
            this.grpShape.Name = "grpShape";
            this.grpShape.TabStop = false;
            // 
            // pctH
            // 
            this.pctH.AccessibleDescription = null;
            this.pctH.AccessibleName = null;
            resources.ApplyResources(this.pctH, "pctH");
            this.pctH.BackgroundImage = null;
            this.pctH.Font = null;
            this.pctH.Name = "pctH";
            this.pctH.TabStop = false;
            // 
            // pctD
            // 
            this.pctD.AccessibleDescription = null;
            this.pctD.AccessibleName = null;
            resources.ApplyResources(this.pctD, "pctD");
            this.pctD.BackgroundImage = null;
            this.pctD.Font = null;
            this.pctD.Name = "pctD";
            this.pctD.TabStop = false;
            // 
            // pctLC
            // 
            this.pctLC.AccessibleDescription = null;
            this.pctLC.AccessibleName = null;
            resources.ApplyResources(this.pctLC, "pctLC");
            this.pctLC.BackgroundImage = null;
            this.pctLC.Font = null;
            this.pctLC.Name = "pctLC";
            this.pctLC.TabStop = false;
            // 
            // lblLC
            // 
            this.lblLC.AccessibleDescription = null;
            this.lblLC.AccessibleName = null;
            resources.ApplyResources(this.lblLC, "lblLC");
            this.lblLC.Font = null;
            this.lblLC.Name = "lblLC";
            // 
            // lblH
            // 
            this.lblH.AccessibleDescription = null;
            this.lblH.AccessibleName = null;
            resources.ApplyResources(this.lblH, "lblH");
            this.lblH.Font = null;
            this.lblH.Name = "lblH";
            // 
            // lblLargeD
            // 
            this.lblLargeD.AccessibleDescription = null;
            this.lblLargeD.AccessibleName = null;
            resources.ApplyResources(this.lblLargeD, "lblLargeD");
            this.lblLargeD.Font = null;
            this.lblLargeD.Name = "lblLargeD";
            // 
            // txtLC
            // 
            this.txtLC.AccessibleDescription = null;
            this.txtLC.AccessibleName = null;
            resources.ApplyResources(this.txtLC, "txtLC");
            this.txtLC.BackgroundImage = null;
            this.txtLC.Font = null;
            this.txtLC.Name = "txtLC";
            this.txtLC.Tag = this.pctLC;
            // 
            // txtH
            // 
            this.txtH.AccessibleDescription = null;
            this.txtH.AccessibleName = null;
            resources.ApplyResources(this.txtH, "txtH");
            this.txtH.BackgroundImage = null;
            this.txtH.Font = null;
            this.txtH.Name = "txtH";
            this.txtH.Tag = this.pctH;
            // 
            // txtLargeD
            // 
            this.txtLargeD.AccessibleDescription = null;
            this.txtLargeD.AccessibleName = null;
            resources.ApplyResources(this.txtLargeD, "txtLargeD");
            this.txtLargeD.BackgroundImage = null;
            this.txtLargeD.Font = null;
            this.txtLargeD.Name = "txtLargeD";
            this.txtLargeD.Tag = this.pctD;
            // 
            // pctMain
            // 
            this.pctMain.AccessibleDescription = null;
            this.pctMain.AccessibleName = null;
            resources.ApplyResources(this.pctMain, "pctMain");
            this.pctMain.BackColor = System.Drawing.Color.Transparent;
            this.pctMain.BackgroundImage = null;
            this.pctMain.Font = null;
            this.pctMain.Name = "pctMain";
            this.pctMain.TabStop = false;
            // 
            // Face
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.grpShape);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "Face";
            this.grpShape.ResumeLayout(false);
            this.grpShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		public virtual bool IsActiveControl()
		{
			foreach (Control ctrl in grpShape.Controls)
			{
				if (ctrl.TabStop && ActiveControl == ctrl)
				{
					return true;
				}
			}
			return false;
		}
	}
}
