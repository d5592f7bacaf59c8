/*
 * A modal picker that chooses one of up to four turrets. The caller calls SetRadioButtonVisible to
 * show as many choices as the machine has, shows the dialog, then reads GetNumber. OK sets
 * DialogResult to OK. Cancel, whether by the button or Escape, leaves it Cancel, and the
 * FormClosed handler then unchecks every radio so GetNumber returns 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace ModelSetting {
    public partial class MgiSpindleMessageWrite : System.Windows.Forms.Form {
        private System.Windows.Forms.GroupBox grpTurret;
        private System.Windows.Forms.RadioButton radioTurret1;
        private System.Windows.Forms.RadioButton radioTurret2;
        private System.Windows.Forms.RadioButton radioTurret3;
        private System.Windows.Forms.RadioButton radioTurret4;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.Container components;

        public MgiSpindleMessageWrite() {
            InitializeComponent();
        }
        
        private void DisposeComponents() {
            System.ComponentModel.Container container = components;
            if(container != null) {
                ((IDisposable)container).Dispose();
            }
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MgiSpindleMessageWrite));
            this.grpTurret = new System.Windows.Forms.GroupBox();
            this.radioTurret1 = new System.Windows.Forms.RadioButton();
            this.radioTurret2 = new System.Windows.Forms.RadioButton();
            this.radioTurret3 = new System.Windows.Forms.RadioButton();
            this.radioTurret4 = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpTurret.SuspendLayout();
            this.SuspendLayout();
            this.grpTurret.Controls.Add((System.Windows.Forms.Control)this.radioTurret1);
            this.grpTurret.Controls.Add((System.Windows.Forms.Control)this.radioTurret2);
            this.grpTurret.Controls.Add((System.Windows.Forms.Control)this.radioTurret3);
            this.grpTurret.Controls.Add((System.Windows.Forms.Control)this.radioTurret4);
            resources.ApplyResources(this.grpTurret, "grpTurret");
            this.grpTurret.Name = "grpTurret";
            this.grpTurret.TabStop = false;
            resources.ApplyResources(this.radioTurret1, "radioTurret1");
            this.radioTurret1.Name = "radioTurret1";
            this.radioTurret1.TabStop = true;
            this.radioTurret1.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.radioTurret2, "radioTurret2");
            this.radioTurret2.Name = "radioTurret2";
            this.radioTurret2.TabStop = true;
            this.radioTurret2.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.radioTurret3, "radioTurret3");
            this.radioTurret3.Name = "radioTurret3";
            this.radioTurret3.TabStop = true;
            this.radioTurret3.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.radioTurret4, "radioTurret4");
            this.radioTurret4.Name = "radioTurret4";
            this.radioTurret4.TabStop = true;
            this.radioTurret4.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.AcceptButton = (System.Windows.Forms.IButtonControl)this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = (System.Windows.Forms.IButtonControl)this.btnCancel;
            this.Controls.Add((System.Windows.Forms.Control)this.grpTurret);
            this.Controls.Add((System.Windows.Forms.Control)this.btnCancel);
            this.Controls.Add((System.Windows.Forms.Control)this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "MgiSpindleMessageWrite";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MgiSpindleMessageWrite_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MgiSpindleMessageWrite_KeyDown);
            this.grpTurret.ResumeLayout(false);
            this.grpTurret.PerformLayout();
            this.ResumeLayout(false);
        }        
        
        #region Exposed Methods
        /// <summary>
        /// Reveals turrets 1 through nTurret in order, e.g. 3 shows the first three; any value
        /// outside 1–4 leaves visibility as it was.
        /// </summary>
        public void SetRadioButtonVisible(ushort nTurret) {
            if(nTurret == 1) {
                radioTurret1.Visible = true;
                radioTurret2.Visible = false;
                radioTurret3.Visible = false;
                radioTurret4.Visible = false;
            }
            else if(nTurret == 2) {
                radioTurret1.Visible = true;
                radioTurret2.Visible = true;
                radioTurret3.Visible = false;
                radioTurret4.Visible = false;
            }
            else if(nTurret == 3) {
                radioTurret1.Visible = true;
                radioTurret2.Visible = true;
                radioTurret3.Visible = true;
                radioTurret4.Visible = false;
            }
            else if(nTurret == 4) {
                radioTurret1.Visible = true;
                radioTurret2.Visible = true;
                radioTurret3.Visible = true;
                radioTurret4.Visible = true;
            }
        }

        /// <summary>
        /// Returns 0 when no radio is checked, which is the state after a cancelled close.
        /// </summary>
        public Int16 GetNumber() {
            if(radioTurret1.Checked == true) {
                return 1;
            }
            else if(radioTurret2.Checked == true) {
                return 2;
            }
            else if(radioTurret3.Checked == true) {
                return 3;
            }
            else if(radioTurret4.Checked == true) {
                return 4;
            }
            else {
                return 0;
            }
        }
        #endregion
        #region Action Menu
        /// <summary>
        /// DialogResult is set before Close so the FormClosed handler sees OK and keeps the
        /// selection.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The button's DialogResult is Cancel, so the form closes with Cancel and FormClosed
        /// clears the choice.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }        
        #endregion
        #region Etc
        /// <summary>
        /// Sets OK before clicking so the form's result is already OK when the Click handler closes
        /// the form.
        /// </summary>
        private void SetKeyAction(string strKeyCode) {
            if(strKeyCode == "btnOK") {
                DialogResult = DialogResult.OK;
                btnOK.PerformClick();
            }
            else if(strKeyCode == "btnCancel") {
                btnCancel.PerformClick();
            }
        }

        /// <summary>
        /// KeyPreview routes F12 and Escape here before any focused control handles them.
        /// </summary>
        private void MgiSpindleMessageWrite_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.F12) {
                SetKeyAction("btnOK");
            }
            else if(e.KeyCode == Keys.Escape) {
                SetKeyAction("btnCancel");
            }
        }

        /// <summary>
        /// Unchecking every radio on Cancel makes a later GetNumber call return 0 instead of
        /// whatever the user had picked before cancelling.
        /// </summary>
        private void MgiSpindleMessageWrite_FormClosed(object sender, FormClosedEventArgs e) {
            if(DialogResult == DialogResult.Cancel) {
                radioTurret1.Checked = false;
                radioTurret2.Checked = false;
                radioTurret3.Checked = false;
                radioTurret4.Checked = false;
            }
        }

        /// <summary>
        /// Disposes the components container before the base form so its components are released in
        /// both the normal and the exception path.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                try {
                    DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
        #endregion
    }
}
