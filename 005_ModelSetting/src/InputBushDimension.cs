/*
 * A dialog for entering a bush's D and L values plus an optional X/Y/Z position and one of four
 * directions. The constructor copies an existing bush into the controls. OK parses the text boxes
 * through PanelInput.TryGetDoubles and stores the numbers in fields only when every required field
 * parses. The caller then checks IsOK before reading the getters. F12 and Escape act as OK and
 * Cancel, and the position check box enables or disables the position inputs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ModelSetting {
    public partial class InputBushDimension : System.Windows.Forms.Form {
        /// <summary>
        /// Starts false and becomes true only when OK accepts the input; Cancel sets it false
        /// again, so callers must test IsOK before trusting the getters.
        /// </summary>
        private bool m_bOK;

        private System.Windows.Forms.TextBox txtD;
        private System.Windows.Forms.Label lblD;
        private System.Windows.Forms.TextBox txtL;
        private System.Windows.Forms.Label lblL;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.TextBox txtZ;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label lblZ;
        private System.Windows.Forms.GroupBox grDirPos;
        private System.Windows.Forms.CheckBox chkDirPos;
        private System.Windows.Forms.RadioButton radZmDirect;
        private System.Windows.Forms.RadioButton radZDirect;
        private System.Windows.Forms.RadioButton radXDirect;
        private System.Windows.Forms.RadioButton radXmDirect;
        private System.ComponentModel.Container components;
        /// <summary>
        /// These fields hold the last accepted numbers and stay 0 until OK succeeds, so the getters
        /// never reflect unaccepted text.
        /// </summary>
        private double m_D;
        private double m_L;
        private double m_X;
        private double m_Y;
        private double m_Z;

        /// <summary>
        /// Shows the bush's values; a null bush opens blank.
        /// </summary>
        public InputBushDimension(ModelSettingDoc.Bush bush) {
            InitializeComponent();
            if(bush != null) {
                txtD.Text = bush.D.ToString();
                txtL.Text = bush.L.ToString();
                txtX.Text = bush.X.ToString();
                txtY.Text = bush.Y.ToString();
                txtZ.Text = bush.Z.ToString();
                chkDirPos.Checked = bush.DirPos;
                // Each radio is set from its own comparison; if Direction matches none of the
                // four, all end unchecked and GetDirection falls back to XmDirect.
                radXDirect.Checked = bush.Direction == ModelSettingDoc.Bush.BushDirection.XDirect;
                radXmDirect.Checked = bush.Direction == ModelSettingDoc.Bush.BushDirection.XmDirect;
                radZDirect.Checked = bush.Direction == ModelSettingDoc.Bush.BushDirection.ZDirect;
                radZmDirect.Checked = bush.Direction == ModelSettingDoc.Bush.BushDirection.ZmDirect;
            }
            // Called directly because a CheckedChanged event fires only when the value changes;
            // with a null bush or DirPos false the box stays unchecked with no event, and the
            // position inputs would otherwise stay enabled.
            chkDirPos_CheckedChanged(this, EventArgs.Empty);
        }

        private void DisposeComponents() {
            System.ComponentModel.Container container = components;
            if(container != null) {
                ((IDisposable)container).Dispose();
            }
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputBushDimension));
            this.txtD = new System.Windows.Forms.TextBox();
            this.lblD = new System.Windows.Forms.Label();
            this.txtL = new System.Windows.Forms.TextBox();
            this.lblL = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtX = new System.Windows.Forms.TextBox();
            this.txtY = new System.Windows.Forms.TextBox();
            this.txtZ = new System.Windows.Forms.TextBox();
            this.lblX = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.lblZ = new System.Windows.Forms.Label();
            this.grDirPos = new System.Windows.Forms.GroupBox();
            this.chkDirPos = new System.Windows.Forms.CheckBox();
            this.radZmDirect = new System.Windows.Forms.RadioButton();
            this.radZDirect = new System.Windows.Forms.RadioButton();
            this.radXDirect = new System.Windows.Forms.RadioButton();
            this.radXmDirect = new System.Windows.Forms.RadioButton();
            this.grDirPos.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.txtD, "txtD");
            this.txtD.Name = "txtD";
            resources.ApplyResources(this.lblD, "lblD");
            this.lblD.Name = "lblD";
            resources.ApplyResources(this.txtL, "txtL");
            this.txtL.Name = "txtL";
            resources.ApplyResources(this.lblL, "lblL");
            this.lblL.Name = "lblL";
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            resources.ApplyResources(this.txtX, "txtX");
            this.txtX.Name = "txtX";
            resources.ApplyResources(this.txtY, "txtY");
            this.txtY.Name = "txtY";
            resources.ApplyResources(this.txtZ, "txtZ");
            this.txtZ.Name = "txtZ";
            resources.ApplyResources(this.lblX, "lblX");
            this.lblX.Name = "lblX";
            resources.ApplyResources(this.lblY, "lblY");
            this.lblY.Name = "lblY";
            resources.ApplyResources(this.lblZ, "lblZ");
            this.lblZ.Name = "lblZ";
            this.grDirPos.Controls.Add((System.Windows.Forms.Control)this.chkDirPos);
            this.grDirPos.Controls.Add((System.Windows.Forms.Control)this.txtZ);
            this.grDirPos.Controls.Add((System.Windows.Forms.Control)this.radZmDirect);
            this.grDirPos.Controls.Add((System.Windows.Forms.Control)this.lblX);
            this.grDirPos.Controls.Add((System.Windows.Forms.Control)this.radZDirect);
            this.grDirPos.Controls.Add((System.Windows.Forms.Control)this.lblY);
            this.grDirPos.Controls.Add((System.Windows.Forms.Control)this.radXDirect);
            this.grDirPos.Controls.Add((System.Windows.Forms.Control)this.lblZ);
            this.grDirPos.Controls.Add((System.Windows.Forms.Control)this.txtX);
            this.grDirPos.Controls.Add((System.Windows.Forms.Control)this.txtY);
            this.grDirPos.Controls.Add((System.Windows.Forms.Control)this.radXmDirect);
            resources.ApplyResources(this.grDirPos, "grDirPos");
            this.grDirPos.Name = "grDirPos";
            this.grDirPos.TabStop = false;
            resources.ApplyResources(this.chkDirPos, "chkDirPos");
            this.chkDirPos.Name = "chkDirPos";
            this.chkDirPos.UseVisualStyleBackColor = true;
            this.chkDirPos.CheckedChanged += new System.EventHandler(this.chkDirPos_CheckedChanged);
            resources.ApplyResources(this.radZmDirect, "radZmDirect");
            this.radZmDirect.Name = "radZmDirect";
            this.radZmDirect.TabStop = true;
            this.radZmDirect.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.radZDirect, "radZDirect");
            this.radZDirect.Name = "radZDirect";
            this.radZDirect.TabStop = true;
            this.radZDirect.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.radXDirect, "radXDirect");
            this.radXDirect.Name = "radXDirect";
            this.radXDirect.TabStop = true;
            this.radXDirect.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.radXmDirect, "radXmDirect");
            this.radXmDirect.Checked = true;
            this.radXmDirect.Name = "radXmDirect";
            this.radXmDirect.TabStop = true;
            this.radXmDirect.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add((System.Windows.Forms.Control)this.grDirPos);
            this.Controls.Add((System.Windows.Forms.Control)this.txtD);
            this.Controls.Add((System.Windows.Forms.Control)this.lblD);
            this.Controls.Add((System.Windows.Forms.Control)this.txtL);
            this.Controls.Add((System.Windows.Forms.Control)this.lblL);
            this.Controls.Add((System.Windows.Forms.Control)this.btnCancel);
            this.Controls.Add((System.Windows.Forms.Control)this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBushDimension";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InputBushDimension_KeyDown);
            this.grDirPos.ResumeLayout(false);
            this.grDirPos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #region Exposed Methods
        public bool IsOK() {
            return m_bOK;
        }
        public double GetD() {
            return m_D;
        }
        public double GetL() {
            return m_L;
        }
        public double GetX() {
            return m_X;
        }
        public double GetY() {
            return m_Y;
        }
        public double GetZ() {
            return m_Z;
        }
        /// <summary>
        /// IsDirPos and GetDirection read the controls directly rather than a stored copy, so they
        /// report the controls' current state even when the dialog was cancelled.
        /// </summary>
        public bool IsDirPos() {
            return chkDirPos.Checked;
        }
        public ModelSettingDoc.Bush.BushDirection GetDirection() {
            // Checked in the order X, Z, Zm; anything else, including no radio checked, yields
            // XmDirect.
            if(radXDirect.Checked) {
                return ModelSettingDoc.Bush.BushDirection.XDirect;
            }
            if(radZDirect.Checked) {
                return ModelSettingDoc.Bush.BushDirection.ZDirect;
            }
            if(radZmDirect.Checked) {
                return ModelSettingDoc.Bush.BushDirection.ZmDirect;
            }
            return ModelSettingDoc.Bush.BushDirection.XmDirect;
        }
        #endregion
        #region Action Menu
        /// <summary>
        /// An empty or non-numeric field keeps the dialog open with that field selected; the
        /// position fields count only while chkDirPos is checked.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            double[] v, pos = { m_X, m_Y, m_Z };
            // Short-circuit order: the position boxes are parsed only if D and L parse and the
            // position box is checked.
            if(!PanelInput.TryGetDoubles(out v, txtD, txtL) || (chkDirPos.Checked && !PanelInput.TryGetDoubles(out pos, txtX, txtY, txtZ))) {
                return;
            }
            // Fields are written only after all parsing succeeds, so a failed attempt leaves the
            // previously accepted values intact.
            m_D = v[0]; m_L = v[1]; m_X = pos[0]; m_Y = pos[1]; m_Z = pos[2];
            m_bOK = true;
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees F12 and Escape even when a text box has focus.
        /// </summary>
        private void InputBushDimension_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.F12) {
                SetKeyAction("btnOK");
            }
            else if(e.KeyCode == Keys.Escape) {
                SetKeyAction("btnCancel");
            }
        }
        private void btnCancel_Click(object sender, EventArgs e) {
            m_bOK = false;
            Close();
        }
        /// <summary>
        /// PerformClick runs the same Click handlers as a mouse click, so keyboard and mouse share
        /// one validation path.
        /// </summary>
        private void SetKeyAction(string strKeyCode) {
            if(strKeyCode == "btnOK") {
                btnOK.PerformClick();
            }
            else if(strKeyCode == "btnCancel") {
                btnCancel.PerformClick();
            }
        }
        #endregion
        #region Etc
        /// <summary>
        /// Only the TextBox and RadioButton children are toggled; the check box itself lives in the
        /// group but must stay enabled so it can be re-checked.
        /// </summary>
        private void chkDirPos_CheckedChanged(object sender, EventArgs e) {
            foreach(Control ctl in grDirPos.Controls) {
                if(ctl is TextBox || ctl is RadioButton) {
                    ctl.Enabled = chkDirPos.Checked;
                }
            }
        }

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
