/*
 * Hosts a choice between two end-face tool shapes, where each radio in pnlAngle carries the sub
 * form for its shape in Tag. The constructor builds a SubFormSwitcherTurningToolWithoutTip over
 * pnl and wires each radio's CheckedChanged to that switcher and to the parent's SetDuty. It then
 * checks rad91. SetToForm first checks the radio that matches p.Type, then hands p to whatever sub
 * form the switcher holds. GetFromForm only forwards to that sub form, and IsActiveControl looks
 * only at this form's own ActiveControl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace ModelSetting
{
    public class EndFaceTool : System.Windows.Forms.Form, IFormBinderTurningToolWithoutTip
    {
        #region コンポーネント定義

        /// <summary>
        /// With disposing true, the control reset and container disposal run inside try, so
        /// base.Dispose still runs if they throw. On the finalizer path only base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private void DisposeComponents()
        {
            Module1.ResetControlVisibility(this.Controls);
            System.ComponentModel.Container components = this.components;
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// The radios and the label sit in pnlAngle, and pnlAngle and pnl are the only children of
        /// grpShape. The "91" string put in rad91.Tag here is replaced by an EndFace91 instance in
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelSetting.EndFaceTool));
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.pnl = new System.Windows.Forms.Panel();
            this.pnlAngle = new System.Windows.Forms.Panel();
            this.radAngle = new System.Windows.Forms.RadioButton();
            this.rad91 = new System.Windows.Forms.RadioButton();
            this.lblBladeAngle = new System.Windows.Forms.Label();
            this.grpShape.SuspendLayout();
            this.pnlAngle.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpShape
            // 
            this.grpShape.AccessibleDescription = null;
            this.grpShape.AccessibleName = null;
            resources.ApplyResources(this.grpShape, "grpShape");
            this.grpShape.BackgroundImage = null;
            this.grpShape.Controls.Add(this.pnl);
            this.grpShape.Controls.Add(this.pnlAngle);
            this.grpShape.Font = null;
            this.grpShape.Name = "grpShape";
            this.grpShape.TabStop = false;
            // 
            // pnl
            // 
            this.pnl.AccessibleDescription = null;
            this.pnl.AccessibleName = null;
            resources.ApplyResources(this.pnl, "pnl");
            this.pnl.BackgroundImage = null;
            this.pnl.Font = null;
            this.pnl.Name = "pnl";
            // 
            // pnlAngle
            // 
            this.pnlAngle.AccessibleDescription = null;
            this.pnlAngle.AccessibleName = null;
            resources.ApplyResources(this.pnlAngle, "pnlAngle");
            this.pnlAngle.BackgroundImage = null;
            this.pnlAngle.Controls.Add(this.radAngle);
            this.pnlAngle.Controls.Add(this.rad91);
            this.pnlAngle.Controls.Add(this.lblBladeAngle);
            this.pnlAngle.Font = null;
            this.pnlAngle.Name = "pnlAngle";
            // 
            // radAngle
            // 
            this.radAngle.AccessibleDescription = null;
            this.radAngle.AccessibleName = null;
            resources.ApplyResources(this.radAngle, "radAngle");
            this.radAngle.BackgroundImage = null;
            this.radAngle.Font = null;
            this.radAngle.Name = "radAngle";
            this.radAngle.UseVisualStyleBackColor = true;
            // 
            // rad91
            // 
            this.rad91.AccessibleDescription = null;
            this.rad91.AccessibleName = null;
            resources.ApplyResources(this.rad91, "rad91");
            this.rad91.BackgroundImage = null;
            this.rad91.Font = null;
            this.rad91.Name = "rad91";
            this.rad91.Tag = "91";
            this.rad91.UseVisualStyleBackColor = true;
            // 
            // lblBladeAngle
            // 
            this.lblBladeAngle.AccessibleDescription = null;
            this.lblBladeAngle.AccessibleName = null;
            resources.ApplyResources(this.lblBladeAngle, "lblBladeAngle");
            this.lblBladeAngle.Font = null;
            this.lblBladeAngle.Name = "lblBladeAngle";
            // 
            // EndFaceTool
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
            this.Name = "EndFaceTool";
            this.grpShape.ResumeLayout(false);
            this.pnlAngle.ResumeLayout(false);
            this.pnlAngle.PerformLayout();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// True only when the active control is a tab-stop control inside grpShape, either directly
        /// or within one of its child panels.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsActiveControl()
        {
            IEnumerator enumerator = grpShape.Controls.GetEnumerator();
            Control control = default(Control);
            try
            {
                while (enumerator.MoveNext())
                {
                    control = (Control)enumerator.Current;
                    // ActiveControl is tested for null before its TabStop is read. Because
                    // grpShape's children are the two panels, Contains catches focus one level
                    // down. For example, with radAngle active the loop reaches pnlAngle, and
                    // pnlAngle.Contains(radAngle) returns true.
                    if (ActiveControl != null && ActiveControl.TabStop && (ReferenceEquals(ActiveControl, control) || control.Contains(ActiveControl)))
                    {
                        return true;
                    }
                }
            }
            finally
            {
                // Runs on the early return as well as at the end of the loop, and disposes the
                // enumerator only when it implements IDisposable.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return false;
        }

        /// <summary>
        /// Each shape radio carries its panel in Tag and shows it in pnl when checked.
        /// </summary>
        public EndFaceTool(IDutyMessenger parent)
        {
            InitializeComponent();
            // A Form has to be non-top-level before it can be placed inside another control's
            // Controls collection.
            this.TopLevel = false;
            this.m_SubFormManager = new SubFormSwitcherTurningToolWithoutTip(this.pnl);
            this.rad91.Tag = new EndFace91(parent);
            this.radAngle.Tag = new EndFaceAngle(parent);
            foreach (Control ctrl in this.pnlAngle.Controls)
            {
                RadioButton rad = ctrl as RadioButton;
                if (rad != null)
                {
                    // Both handlers are attached to every radio, so a selection change reaches the
                    // switcher first and the parent's SetDuty second.
                    rad.CheckedChanged += this.m_SubFormManager.ShowSubForm;
                    rad.CheckedChanged += parent.SetDuty;
                }
            }
            // Checking rad91 after the handlers are wired lets its CheckedChanged reach both of
            // them for the initial selection.
            this.rad91.Checked = true;
        }

        public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            switch (p.Type)
            {
                // Only EndFaceAngle selects radAngle; every other Type, including types from other
                // tool families, falls back to rad91. If the target radio is already checked, no
                // CheckedChanged fires and the switcher keeps its current sub form.
                case ModelSettingDoc.TurningToolWithoutTip.BodyType.EndFaceAngle:
                    this.radAngle.Checked = true;
                    break;
                default:
                    this.rad91.Checked = true;
                    break;
            }
            // Runs after the radio change, so p reaches the sub form the switcher holds once the
            // new selection has been applied.
            this.m_SubFormManager.GetSubForm().SetToForm(p);
        }

        public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            // This form writes nothing into p itself; the result is whatever the current sub form
            // returns.
            return this.m_SubFormManager.GetSubForm().GetFromForm(p);
        }

        private System.Windows.Forms.GroupBox grpShape;
        private System.Windows.Forms.Label lblBladeAngle;
        public System.Windows.Forms.Panel pnlAngle;
        public System.Windows.Forms.RadioButton radAngle;
        public System.Windows.Forms.RadioButton rad91;
        private System.Windows.Forms.Panel pnl;
        private System.ComponentModel.Container components;
        public SubFormSwitcherTurningToolWithoutTip m_SubFormManager;
        #endregion
    }
}
