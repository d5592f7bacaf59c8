/*
 * Provides an editing page for a turning tip of the Other type. SetToForm copies a tip's profile
 * into the table editor and redraws the viewer from it. GetFromForm builds a new profile from the
 * table and stores it back on the tip. The edit button redraws the preview and calls the parent
 * messenger. A converter created for the OTHER profile type does every translation between
 * profile, editor and viewer.
 */
using System.Windows.Forms;

using ModelSettingDoc;

namespace ModelSetting
{
	public partial class OtherTip : Form, IFormBinderTurningTip
	{
        /// <summary>
        /// 製品ID
        /// </summary>
        private string m_sIDValue;
        /// <summary>
        /// 製品名称
        /// </summary>
        private string m_sNameValue;
        /// <summary>
        /// 板厚
        /// </summary>
        private string m_sThickness;
        /// <summary>
        /// Created once in the constructor with the OTHER profile type and shared by SetToForm,
        /// GetFromForm and btnEdit_Click.
        /// </summary>
        private ProfileDataConvertor m_Convertor;
        /// <summary>
        /// Parent passed to the constructor; only btnEdit_Click calls it.
        /// </summary>
        private IDutyMessenger m_frmMessenger;

        public OtherTip(IDutyMessenger parent)
		{
            try
            {
                InitializeComponent();

                // A form that is not top-level can be placed inside another control, so a parent
                // can host this page like a panel.
                this.TopLevel = false;

                this.m_Convertor = new ProfileDataConvertor(ModelSettingDoc.Profile.ProfileType.OTHER);
                
                this.m_frmMessenger = parent;
                // Runs after InitializeComponent because it reads the Text of the controls the
                // designer created.
                CtrlVisible();
            }
            catch
            {
                // If setup throws, the half-built form is disposed before the exception goes on to
                // the caller.
                base.Dispose(true);
                throw;
            }
		}

        /// <summary>
        /// アクティブになっているコントロールがあるかどうかを返す
        /// </summary>
        /// <returns>アクティブなコントロールがあるかどうか</returns>
        public virtual bool IsActiveControl()
        {
            //アクティブになっているコントロールがあるかどうかを返す
            foreach (Control c in this.grpShape.Controls)
            {
                // Only direct children of grpShape with TabStop set count, so focus on any other
                // control returns false.
                if (c.TabStop && this.ActiveControl == c)
                {
                    return true;
                }
            }
            return false;
        }

        public virtual void SetToForm(ModelSettingDoc.TurningTip p)
        {
            // Order matters: the viewer is drawn from the editor, so the editor must be filled
            // from the profile first.
            this.m_Convertor.ProfileToEditor(p.Profile, ref this.profileEditor);
            this.m_Convertor.EditorToViewer(ref this.profileEditor, ref this.viewer);
        }

        /// <summary>
        /// An empty profile table is refused.
        /// </summary>
        public virtual bool GetFromForm(ModelSettingDoc.TurningTip p)
        {
            if (this.profileEditor.Count == 0)
            {
                this.profileEditor.Focus();
                return false;
            }
            // A fresh profile replaces p.Profile instead of editing the old one.
            ModelSettingDoc.Profile profile = new ModelSettingDoc.Profile();
            this.m_Convertor.EditorToProfile(this.profileEditor, profile);
            p.Type = ModelSettingDoc.TurningTipType.Type.Other;
            p.Profile = profile;
            return true;
        }

        // Draws the table's profile in the preview and marks the editor changed.
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            this.m_Convertor.EditorToViewer(ref this.profileEditor, ref this.viewer);
            this.m_frmMessenger.SetDuty(sender, e);
        }

        //そのチップに必要な部品だけ表示するメソッド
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
            foreach (Control c in this.Controls)
            {
                // Only the form's direct children are checked here; controls inside grpShape are
                // handled by GrpBoxVisible below.
                if (c.Text != "INVISIBLE")
                {
                    continue;
                }
                c.Visible = false;
            }

            GrpBoxVisible(this.grpShape);
        }
	}
}
