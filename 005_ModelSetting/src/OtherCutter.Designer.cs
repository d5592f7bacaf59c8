using System.Windows.Forms;

namespace ModelSetting
{
	public partial class OtherCutter : System.Windows.Forms.Form, IFormBinderCutter
	{
		private System.Windows.Forms.GroupBox grpShape;
		private GLViewerControl.GLViewer viewer;
		private System.Windows.Forms.Button btnEdit;
		private ProfileEditor.ProfileEditorControl profileEditor;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OtherCutter));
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
            this.viewer.DefaultViewDirectin = GLViewerControl.ViewDirection.FrontView;
            this.viewer.Font = null;
            this.viewer.Name = "viewer";
            this.viewer.Pan = true;
            this.viewer.PolygonHighlightColor = System.Drawing.Color.Empty;
            this.viewer.Rotate = true;
            this.viewer.ShowAxis = true;
            this.viewer.SmoothPolygon = false;
            this.viewer.ViewType = ((ushort)(0));
            this.viewer.Zoom = true;
            // 
            // OtherCutter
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
            this.Name = "OtherCutter";
            this.grpShape.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private string m_sIDValue;
		private string m_sNameValue;
		private ProfileDataConvertor m_Convertor;
		private IDutyMessenger m_frmMessenger;

		public OtherCutter(IDutyMessenger parent)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			this.TopLevel = false;
			this.m_Convertor = new ProfileDataConvertor(ModelSettingDoc.Profile.ProfileType.OTHER);
			this.m_frmMessenger = parent;
			this.profileEditor.SetRotateAxis(ProfileEditor.ProfileEditorControl.RotateAxis.X_AXIS);
			CtrlVisible();
		}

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

		/// <summary>
		/// Hides each control in the group box whose own text is "INVISIBLE".
		/// </summary>
		private void GrpBoxVisible(GroupBox grp)
		{
			foreach (Control ctrl in grp.Controls)
			{
				if (ctrl.Text == "INVISIBLE")
					ctrl.Visible = false;
			}
		}

		private void CtrlVisible()
		{
			foreach (Control ctrl in this.Controls)
			{
				if (ctrl.Text == "INVISIBLE")
					ctrl.Visible = false;
			}

			GrpBoxVisible(grpShape);
		}
	}
}
