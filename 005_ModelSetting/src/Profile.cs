/*
 * Defines two borderless hosted forms that share the same IsActiveControl rule. PageSettingsForm
 * edits a profile in a ProfileEditorControl, previews it in a GL viewer and tells its messenger
 * after each list change. StlSelectorForm shows an ID, a name and a file name, has a button for
 * choosing the file and a viewer that can rotate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GLViewerControl;

namespace ModelSetting
{
	public partial class PageSettingsForm : System.Windows.Forms.Form, IFormBinderChuck
	{
		ProfileEditor.ProfileEditorControl profileEditor;

		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtID;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblID;
		private GLViewer viewer3D;
		public GroupBox grpGroupType;
		private FlowLayoutPanel flwGroupType;
		/// <summary>
		/// Starts hidden and takes no focus.
		/// </summary>
		private PictureBox pctGuide;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		IDutyMessenger m_frmMessenger;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.profileEditor = new ProfileEditor.ProfileEditorControl();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtID = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblID = new System.Windows.Forms.Label();
            this.viewer3D = new GLViewerControl.GLViewer();
            this.grpGroupType = new System.Windows.Forms.GroupBox();
            this.flwGroupType = new System.Windows.Forms.FlowLayoutPanel();
            this.pctGuide = new System.Windows.Forms.PictureBox();
            this.grpGroupType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGuide)).BeginInit();
            this.SuspendLayout();
            // 
            // profileEditor
            // 
            this.profileEditor.Location = new System.Drawing.Point(19, 68);
            this.profileEditor.Name = "profileEditor";
            this.profileEditor.Size = new System.Drawing.Size(329, 365);
            this.profileEditor.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(91, 39);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(172, 19);
            this.txtName.TabIndex = 16;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(91, 13);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(172, 19);
            this.txtID.TabIndex = 15;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(17, 42);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(23, 12);
            this.lblName.TabIndex = 14;
            this.lblName.Text = "名：";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(17, 16);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(22, 12);
            this.lblID.TabIndex = 13;
            this.lblID.Text = "ID：";
            // 
            // viewer3D
            // 
            this.viewer3D.AutoFit = false;
            this.viewer3D.AxisLength = 10D;
            this.viewer3D.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer3D.Cursor = System.Windows.Forms.Cursors.Cross;
            this.viewer3D.DefaultViewDirectin = GLViewerControl.ViewDirection.XY;
            this.viewer3D.Location = new System.Drawing.Point(357, 13);
            this.viewer3D.Name = "viewer3D";
            this.viewer3D.Pan = true;
            this.viewer3D.PolygonHighlightColor = System.Drawing.Color.Empty;
            this.viewer3D.Rotate = false;
            this.viewer3D.ShowAxis = true;
            this.viewer3D.Size = new System.Drawing.Size(385, 413);
            this.viewer3D.SmoothPolygon = false;
            this.viewer3D.TabIndex = 19;
            this.viewer3D.ViewType = ((ushort)(0));
            this.viewer3D.Zoom = true;
            // 
            // grpGroupType
            // 
            this.grpGroupType.AutoSize = true;
            this.grpGroupType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpGroupType.Controls.Add(this.flwGroupType);
            this.grpGroupType.Location = new System.Drawing.Point(17, 435);
            this.grpGroupType.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.grpGroupType.Name = "grpGroupType";
            this.grpGroupType.Size = new System.Drawing.Size(6, 18);
            this.grpGroupType.TabIndex = 0;
            this.grpGroupType.TabStop = false;
            this.grpGroupType.Text = "種類";
            this.grpGroupType.Visible = false;
            // 
            // flwGroupType
            // 
            this.flwGroupType.AutoSize = true;
            this.flwGroupType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flwGroupType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwGroupType.Location = new System.Drawing.Point(3, 15);
            this.flwGroupType.MaximumSize = new System.Drawing.Size(738, 41);
            this.flwGroupType.Name = "flwGroupType";
            this.flwGroupType.Size = new System.Drawing.Size(0, 0);
            this.flwGroupType.TabIndex = 0;
            // 
            // pctGuide
            // 
            this.pctGuide.Location = new System.Drawing.Point(271, 13);
            this.pctGuide.Name = "pctGuid";
            this.pctGuide.Size = new System.Drawing.Size(80, 80);
            this.pctGuide.TabIndex = 20;
            this.pctGuide.TabStop = false;
            this.pctGuide.Visible = false;
            // 
            // Profile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 490);
            this.ControlBox = false;
            this.Controls.Add(this.pctGuide);
            this.Controls.Add(this.grpGroupType);
            this.Controls.Add(this.viewer3D);
            this.Controls.Add(this.profileEditor);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Profile";
            this.Text = "Japan";
            this.grpGroupType.ResumeLayout(false);
            this.grpGroupType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGuide)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Passes the key code straight to the profile editor; this form does nothing else with it.
		/// </summary>
		public void SetKeyAction(String strKeyCode)
		{
			profileEditor.SetKeyAction( strKeyCode );
		}

        /// <summary>
        /// Ignores the mode and the row and redraws every profile element, then calls SetDuty with
        /// two nulls, so the preview is already refreshed when the messenger is told.
        /// </summary>
        private void profileEditor_ListUpdated(object sender, ProfileEditor.ProfileEditorControl.UpdatedMode mode, int iUpdatedRow)
		{
            DrawAllProfileElement();
			m_frmMessenger.SetDuty(null,null);
		}

		/// <summary>
		/// True only when the active control is a direct child with TabStop set; a control inside
		/// grpGroupType never matches.
		/// </summary>
		public virtual bool IsActiveControl()
		{
			foreach( Control obj in this.Controls ) 
			{
				if(  obj.TabStop && this.ActiveControl == obj ) 
				{
					return( true );
				}
			}
			return false;
		}
	}
	public partial class StlSelectorForm : System.Windows.Forms.Form, IFormBinderChuck
	{
		/// <summary>
		/// Used by btnFileSelect; RestoreDirectory puts the working directory back after the dialog
		/// closes.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Button btnFileSelect;
		private System.Windows.Forms.TextBox txtWorkName;
		private System.Windows.Forms.TextBox txtWorkID;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblID;
		private GLViewer viewerSTL;
		public GroupBox grpGroupType;
		private FlowLayoutPanel flwGroupType;

		IDutyMessenger m_frmMessenger;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.btnFileSelect = new System.Windows.Forms.Button();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.txtWorkName = new System.Windows.Forms.TextBox();
			this.txtWorkID = new System.Windows.Forms.TextBox();
			this.lblPath = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblID = new System.Windows.Forms.Label();
			this.viewerSTL = new GLViewerControl.GLViewer();
            this.grpGroupType = new System.Windows.Forms.GroupBox();
            this.flwGroupType = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
			// 
			// openFileDialog
			// 
			this.openFileDialog.RestoreDirectory = true;
			// 
			// btnFileSelect
			// 
			this.btnFileSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnFileSelect.Location = new System.Drawing.Point(490, 70);
			this.btnFileSelect.Name = "btnFileSelect";
			this.btnFileSelect.Size = new System.Drawing.Size(50, 20);
			this.btnFileSelect.TabIndex = 23;
			this.btnFileSelect.UseVisualStyleBackColor = true;
			this.btnFileSelect.Click += new System.EventHandler(this.btnFileSelect_Click);
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(115, 71);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(375, 19);
			this.txtFileName.TabIndex = 22;
			// 
			// txtWorkName
			// 
			this.txtWorkName.Location = new System.Drawing.Point(115, 45);
			this.txtWorkName.Name = "txtWorkName";
			this.txtWorkName.Size = new System.Drawing.Size(172, 19);
			this.txtWorkName.TabIndex = 21;
			// 
			// txtWorkID
			// 
			this.txtWorkID.Location = new System.Drawing.Point(115, 19);
			this.txtWorkID.Name = "txtWorkID";
			this.txtWorkID.ReadOnly = true;
			this.txtWorkID.Size = new System.Drawing.Size(172, 19);
			this.txtWorkID.TabIndex = 20;
			// 
			// lblPath
			// 
			this.lblPath.AutoSize = true;
			this.lblPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPath.Location = new System.Drawing.Point(12, 74);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(57, 12);
			this.lblPath.TabIndex = 19;
			this.lblPath.Text = "ファイル名：";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblName.Location = new System.Drawing.Point(12, 48);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(50, 12);
			this.lblName.TabIndex = 18;
			this.lblName.Text = "ワーク名：";
			// 
			// lblID
			// 
			this.lblID.AutoSize = true;
			this.lblID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblID.Location = new System.Drawing.Point(12, 22);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(49, 12);
			this.lblID.TabIndex = 17;
			this.lblID.Text = "ワークID：";
			// 
			// viewerSTL
			// 
			this.viewerSTL.AutoFit = false;
			this.viewerSTL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.viewerSTL.DefaultViewDirectin = GLViewerControl.ViewDirection.XY;
			this.viewerSTL.Location = new System.Drawing.Point(115, 111);
			this.viewerSTL.Name = "viewerSTL";
			this.viewerSTL.Pan = true;
			this.viewerSTL.PolygonHighlightColor = System.Drawing.Color.Empty;
			this.viewerSTL.Rotate = true;
			this.viewerSTL.ShowAxis = true;
			this.viewerSTL.Size = new System.Drawing.Size(425, 310);
			this.viewerSTL.TabIndex = 25;
			this.viewerSTL.Zoom = true;
            // 
            // grpGroupType
            // 
            this.grpGroupType.AutoSize = true;
            this.grpGroupType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpGroupType.Controls.Add(this.flwGroupType);
            this.grpGroupType.Location = new System.Drawing.Point(12, 427);
            this.grpGroupType.Name = "grpGroupType";
            this.grpGroupType.Size = new System.Drawing.Size(30, 30);
            this.grpGroupType.TabIndex = 26;
            this.grpGroupType.TabStop = false;
            this.grpGroupType.Text = "種類";
            this.grpGroupType.Visible = false;
            // 
            // flwGroupType
            // 
            this.flwGroupType.AutoSize = true;
            this.flwGroupType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flwGroupType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwGroupType.MaximumSize = new System.Drawing.Size(743, 49);
            this.flwGroupType.Name = "flwGroupType";
            // 
            // StlSelectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(566, 483);
			this.ControlBox = false;
            this.Controls.Add(this.grpGroupType);
            this.Controls.Add(this.viewerSTL);
			this.Controls.Add(this.btnFileSelect);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.txtWorkName);
			this.Controls.Add(this.txtWorkID);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblID);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "STLSelector";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        /// <summary>
        /// Same rule as PageSettingsForm: only direct children with TabStop set can make this true.
        /// </summary>
        public virtual bool IsActiveControl()
        {
            foreach (Control obj in this.Controls)
            {
                if (obj.TabStop && this.ActiveControl == obj)
                {
                    return (true);
                }
            }
            return false;
        }
    }
}
