namespace ModelSetting
{
    partial class OtherTip
    {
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
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OtherTip));
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.profileEditor = new ProfileEditor.ProfileEditorControl();
            this.btnEdit = new System.Windows.Forms.Button();
            this.viewer = new GLViewerControl.GLViewer();
            this.grpShape.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpShape
            // 
            this.grpShape.AccessibleDescription = null;
            this.grpShape.AccessibleName = null;
            resources.ApplyResources(this.grpShape, "grpShape");
            this.grpShape.BackgroundImage = null;
            this.grpShape.Controls.Add(this.profileEditor);
            this.grpShape.Controls.Add(this.btnEdit);
            this.grpShape.Controls.Add(this.viewer);
            this.grpShape.Font = null;
            this.grpShape.Name = "grpShape";
            this.grpShape.TabStop = false;
            // 
            // profileEditor
            // 
            this.profileEditor.AccessibleDescription = null;
            this.profileEditor.AccessibleName = null;
            resources.ApplyResources(this.profileEditor, "profileEditor");
            this.profileEditor.BackgroundImage = null;
            this.profileEditor.Font = null;
            this.profileEditor.Name = "profileEditor";
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleDescription = null;
            this.btnEdit.AccessibleName = null;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.BackgroundImage = null;
            this.btnEdit.Font = null;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // viewer
            // 
            this.viewer.AccessibleDescription = null;
            this.viewer.AccessibleName = null;
            resources.ApplyResources(this.viewer, "viewer");
            this.viewer.AutoFit = false;
            this.viewer.AxisLength = 10;
            this.viewer.BackgroundImage = null;
            this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer.Cursor = System.Windows.Forms.Cursors.Cross;
            this.viewer.DefaultViewDirectin = GLViewerControl.ViewDirection.Top;
            this.viewer.Font = null;
            this.viewer.Name = "viewer";
            this.viewer.Pan = true;
            this.viewer.PolygonHighlightColor = System.Drawing.Color.Empty;
            this.viewer.Rotate = false;
            this.viewer.ShowAxis = true;
            this.viewer.SmoothPolygon = false;
            this.viewer.ViewType = ((ushort)(0));
            this.viewer.Zoom = true;
            // 
            // OtherTip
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
            this.Name = "OtherTip";
            this.grpShape.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox grpShape;
        private GLViewerControl.GLViewer viewer;
        private System.Windows.Forms.Button btnEdit;
        private ProfileEditor.ProfileEditorControl profileEditor;
    }
}
