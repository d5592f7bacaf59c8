/*
 * Edits a free-form body profile for a TurningToolWithoutTip document as a table in profileEditor,
 * with a preview drawn in viewer. A single ProfileDataConvertor, created for ProfileType.OTHER,
 * moves the data between these pieces. On SetToForm it goes from profile to editor to viewer. The
 * Edit button redraws the viewer from the editor. On GetFromForm the editor contents become a new
 * profile. There is no sub-form here, so IsActiveControl looks only at this form's own group box.
 */
namespace ModelSetting
{
    using static ModelSettingDoc.Profile;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class OtherTool : Form, IFormBinderTurningToolWithoutTip
    {
        private System.Windows.Forms.GroupBox grpShape;
        private GLViewerControl.GLViewer viewer;
        private Button btnEdit;
        private ProfileEditor.ProfileEditorControl profileEditor;
        private System.ComponentModel.Container components;
        private string m_sIDValue;
        private string m_sNameValue;
        private string m_sThickness;
        /// <summary>
        /// Created once per form and reused for every transfer between document, editor and viewer.
        /// </summary>
        private ProfileDataConvertor m_Convertor;
        /// <summary>
        /// The parent form, notified through SetDuty when the Edit button is pressed.
        /// </summary>
        private IDutyMessenger m_frmMessenger;

        public OtherTool(IDutyMessenger parent)
        {
            // Stays false if anything in the try throws. The finally then disposes the half-built
            // form, and the exception still propagates to the caller.
            bool constructed = false;
            try
            {
                this.InitializeComponent();
                // Not top-level, so the form can be placed inside another container.
                this.TopLevel = false;
                this.m_Convertor = new ProfileDataConvertor(ProfileType.OTHER);
                this.m_frmMessenger = parent;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        private void ReleaseResources()
        {
            if (components != null)
            {
                ((IDisposable)components).Dispose();
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OtherTool));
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
            this.viewer.DefaultViewDirectin = GLViewerControl.ViewDirection.Isometric;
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
            // $this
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
            this.Name = "OtherTool";
            this.grpShape.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public virtual bool IsActiveControl()
        {
            IEnumerator iterator = this.grpShape.Controls.GetEnumerator();
            try
            {
                while (iterator.MoveNext())
                {
                    Control c = (Control)iterator.Current;
                    // True only when one of grpShape's children with TabStop set (profileEditor,
                    // btnEdit or viewer) is the form's active control. There is no sub-form to ask
                    // afterwards.
                    if (c.TabStop && (this.ActiveControl == c))
                    {
                        return true;
                    }
                }
            }
            finally
            {
                System.IDisposable disposable = iterator as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return false;
        }

        private void ShowProfileData(ModelSettingDoc.Profile pProfile)
        {
            // The order matters because the viewer is drawn from the editor's contents, so the
            // editor must be filled first.
            this.m_Convertor.ProfileToEditor(pProfile, ref this.profileEditor);
            this.m_Convertor.EditorToViewer(ref this.profileEditor, ref this.viewer);
        }

        public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            // Only p.Profile is read and p.Type is not checked, so the profile is shown whatever
            // body type p holds.
            this.ShowProfileData(p.Profile);
        }

        /// <summary>
        /// An empty profile table is refused.
        /// </summary>
        public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            // Leaves p untouched and moves focus to the table, so the user lands on the empty
            // input.
            if (this.profileEditor.Count == 0)
            {
                this.profileEditor.Focus();
                return false;
            }
            // A fresh Profile is filled and assigned, so p.Profile is replaced rather than edited
            // in place.
            ModelSettingDoc.Profile profile = new ModelSettingDoc.Profile();
            this.m_Convertor.EditorToProfile(this.profileEditor, profile);
            // The type is forced to Other, whatever p held before.
            p.Type = ModelSettingDoc.TurningToolWithoutTip.BodyType.Other;
            p.Profile = profile;
            return true;
        }

        // Draws the table's profile in the preview and marks the editor changed.
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.m_Convertor.EditorToViewer(ref this.profileEditor, ref this.viewer);
            // The button itself is passed on as the sender.
            this.m_frmMessenger.SetDuty(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Wrapped in try so that base.Dispose(true) still runs if releasing throws. The
                // finalizer path skips ReleaseResources.
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
