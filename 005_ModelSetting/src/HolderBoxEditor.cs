/*
 * Edits a box-shaped holder in a borderless form that is hosted inside another container.
 * SetToForm fills the text boxes from a holder and GetFromForm validates them and writes them
 * back, so a caller loads with the first and saves with the second. On load the controls are wired
 * to the messenger given to the constructor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ModelSetting
{
    public partial class HolderBoxEditor : System.Windows.Forms.Form, IFormBinderHolder
    {
        private System.Windows.Forms.TextBox txtHolderW;
        private System.Windows.Forms.TextBox txtHolderH;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pctMain;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtHolderName;
        private System.Windows.Forms.TextBox txtHolderID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pctOrg;
        private System.Windows.Forms.PictureBox pctH;
        private System.Windows.Forms.PictureBox pctW;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtT;
        private System.Windows.Forms.TextBox txtThickness;
        private System.Windows.Forms.PictureBox pctT;
        public GroupBox grpGroupType;
        private FlowLayoutPanel flwGroupType;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Messenger supplied by the host; it is handed to GrpBoxSetEvent when the form loads.
        /// </summary>
        IDutyMessenger m_frmMessenger;

        public HolderBoxEditor(IDutyMessenger parent)
        {
            // Stays false if InitializeComponent throws, so the finally block disposes the partly
            // built form before the exception leaves the constructor.
            bool initialized = false;
            try
            {
                InitializeComponent();
                // Without this the form could not be added as a child control of another
                // container.
                this.TopLevel = false;
                m_frmMessenger = parent;
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HolderBoxEditor));
            this.txtHolderW = new System.Windows.Forms.TextBox();
            this.pctW = new System.Windows.Forms.PictureBox();
            this.txtHolderH = new System.Windows.Forms.TextBox();
            this.pctH = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pctMain = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHolderName = new System.Windows.Forms.TextBox();
            this.pctOrg = new System.Windows.Forms.PictureBox();
            this.txtHolderID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtT = new System.Windows.Forms.TextBox();
            this.pctT = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.grpGroupType = new System.Windows.Forms.GroupBox();
            this.flwGroupType = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pctW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctT)).BeginInit();
            this.grpGroupType.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtHolderW
            // 
            resources.ApplyResources(this.txtHolderW, "txtHolderW");
            this.txtHolderW.Name = "txtHolderW";
            this.txtHolderW.Tag = this.pctW;
            // 
            // pctW
            // 
            resources.ApplyResources(this.pctW, "pctW");
            this.pctW.Name = "pctW";
            this.pctW.TabStop = false;
            // 
            // txtHolderH
            // 
            resources.ApplyResources(this.txtHolderH, "txtHolderH");
            this.txtHolderH.Name = "txtHolderH";
            this.txtHolderH.Tag = this.pctH;
            // 
            // pctH
            // 
            resources.ApplyResources(this.pctH, "pctH");
            this.pctH.Name = "pctH";
            this.pctH.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pctMain
            // 
            resources.ApplyResources(this.pctMain, "pctMain");
            this.pctMain.Name = "pctMain";
            this.pctMain.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtHolderName
            // 
            resources.ApplyResources(this.txtHolderName, "txtHolderName");
            this.txtHolderName.Name = "txtHolderName";
            this.txtHolderName.Tag = this.pctOrg;
            // 
            // pctOrg
            // 
            resources.ApplyResources(this.pctOrg, "pctOrg");
            this.pctOrg.Name = "pctOrg";
            this.pctOrg.TabStop = false;
            // 
            // txtHolderID
            // 
            resources.ApplyResources(this.txtHolderID, "txtHolderID");
            this.txtHolderID.Name = "txtHolderID";
            this.txtHolderID.ReadOnly = true;
            this.txtHolderID.Tag = this.pctOrg;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtT
            // 
            resources.ApplyResources(this.txtT, "txtT");
            this.txtT.Name = "txtT";
            this.txtT.Tag = this.pctT;
            // 
            // pctT
            // 
            resources.ApplyResources(this.pctT, "pctT");
            this.pctT.Name = "pctT";
            this.pctT.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // grpGroupType
            // 
            resources.ApplyResources(this.grpGroupType, "grpGroupType");
            this.grpGroupType.Controls.Add(this.flwGroupType);
            this.grpGroupType.Name = "grpGroupType";
            this.grpGroupType.TabStop = false;
            // 
            // flwGroupType
            // 
            resources.ApplyResources(this.flwGroupType, "flwGroupType");
            this.flwGroupType.MaximumSize = new System.Drawing.Size(740, 199);
            this.flwGroupType.Name = "flwGroupType";
            // 
            // HolderBoxEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.grpGroupType);
            this.Controls.Add(this.pctT);
            this.Controls.Add(this.txtT);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pctW);
            this.Controls.Add(this.pctH);
            this.Controls.Add(this.pctOrg);
            this.Controls.Add(this.txtHolderW);
            this.Controls.Add(this.txtHolderH);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pctMain);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtHolderName);
            this.Controls.Add(this.txtHolderID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HolderBoxEditor";
            this.Load += new System.EventHandler(this.HolderBoxEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctT)).EndInit();
            this.grpGroupType.ResumeLayout(false);
            this.grpGroupType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Checks only direct children: a focused control nested inside grpGroupType is compared
        /// against the group box and gives false.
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

        // Entering a field shows its picture; a change marks the editor.
        private void HolderBoxEditor_Load(object sender, EventArgs e)
        {
            this.GrpBoxSetEvent(m_frmMessenger, this.Controls);
        }

        public virtual void SetToForm(ModelSettingDoc.Holder p)
        {
            txtHolderID.Text = p.ID;
            txtHolderName.Text = p.Name;
            txtHolderW.Text = p.W.ToString();
            txtHolderH.Text = p.H.ToString();
            txtT.Text = p.T.ToString();
        }

        public virtual bool GetFromForm(ModelSettingDoc.Holder p)
        {
            double[] v;
            // The name is checked first and the parse is skipped when it fails; on any failure the
            // holder is left unchanged. When the parse succeeds, v holds W, H and T in that order.
            if (!Module1.ValidateNoQuote(txtHolderName) || !PanelInput.TryGetDoubles(out v, txtHolderW, txtHolderH, txtT))
            {
                return false;
            }
            // Kind and Definition are forced on every successful save, and ID is never written
            // back because its box is read-only.
            p.Kind = ModelSettingDoc.Holder.HolderShape.Box;
            p.Definition = ModelSettingDoc.Shape.ShapeDefinition.PARAMETER;
            p.Name = txtHolderName.Text;
            p.W = v[0];
            p.H = v[1];
            p.T = v[2];
            return true;
        }
    }
}
