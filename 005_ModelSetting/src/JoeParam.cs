/*
 * A parameter panel for a Joe shape record that is embedded in a host rather than shown as its own
 * window. Every radio choice (step 0-2, type A/B, internal/external, grasp A/B) goes to one
 * handler. The handler copies a diagram into the main picture, links each dimension box to its
 * detail picture through Tag, and shows only the dimension fields, panels and red face labels that
 * the combination uses. SetToForm pushes a record into the controls and sets the step last, so the
 * handler sees the final choices. GetFromForm validates the name and reads back only the
 * dimensions that the chosen step uses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ModelSetting
{
    public partial class JoeParam : Form, IFormBinderJoe
    {
        /// <summary>
        /// Messenger received by the constructor and kept for the life of the form; the constructor
        /// also passes it to GrpBoxSetEvent.
        /// </summary>
        private IDutyMessenger m_frmMessenger = null;

        /// <summary>
        /// Managed teardown disposes the component container first, and the finally makes
        /// base.Dispose(true) run even if that throws; the finalizer path only calls
        /// base.Dispose(false).
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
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


        /// <summary>
        /// Builds the control tree and takes each control's layout and images from the form's
        /// resources. Layout suspension and ISupportInitialize.BeginInit on every picture box are
        /// paired with ResumeLayout/EndInit at the end, so layout runs once after all properties
        /// are in place. The ID box is read-only and out of the tab order, and the five face labels
        /// are drawn in red.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JoeParam));
            this.pnlStep = new System.Windows.Forms.Panel();
            this.lblStep = new System.Windows.Forms.Label();
            this.radStep2 = new System.Windows.Forms.RadioButton();
            this.radStep1 = new System.Windows.Forms.RadioButton();
            this.radStep0 = new System.Windows.Forms.RadioButton();
            this.pctMain = new System.Windows.Forms.PictureBox();
            this.lblD1 = new System.Windows.Forms.Label();
            this.lblD2 = new System.Windows.Forms.Label();
            this.lblD3 = new System.Windows.Forms.Label();
            this.lblL1 = new System.Windows.Forms.Label();
            this.lblL2 = new System.Windows.Forms.Label();
            this.lblL3 = new System.Windows.Forms.Label();
            this.lblW = new System.Windows.Forms.Label();
            this.txtD1 = new System.Windows.Forms.TextBox();
            this.txtD2 = new System.Windows.Forms.TextBox();
            this.txtD3 = new System.Windows.Forms.TextBox();
            this.txtL1 = new System.Windows.Forms.TextBox();
            this.txtL2 = new System.Windows.Forms.TextBox();
            this.txtL3 = new System.Windows.Forms.TextBox();
            this.txtW = new System.Windows.Forms.TextBox();
            this.pctStep0AD3 = new System.Windows.Forms.PictureBox();
            this.pctStep0AL3 = new System.Windows.Forms.PictureBox();
            this.pctStep0AW = new System.Windows.Forms.PictureBox();
            this.pctStep0AMain = new System.Windows.Forms.PictureBox();
            this.pctStep1AD1 = new System.Windows.Forms.PictureBox();
            this.pctStep1AD3 = new System.Windows.Forms.PictureBox();
            this.pctStep1AL1 = new System.Windows.Forms.PictureBox();
            this.pctStep1AL3 = new System.Windows.Forms.PictureBox();
            this.pctStep1AW = new System.Windows.Forms.PictureBox();
            this.pctStep1AMain = new System.Windows.Forms.PictureBox();
            this.pctStep2AD1 = new System.Windows.Forms.PictureBox();
            this.pctStep2AD2 = new System.Windows.Forms.PictureBox();
            this.pctStep2AD3 = new System.Windows.Forms.PictureBox();
            this.pctStep2AL1 = new System.Windows.Forms.PictureBox();
            this.pctStep2AL2 = new System.Windows.Forms.PictureBox();
            this.pctStep2AL3 = new System.Windows.Forms.PictureBox();
            this.pctStep2AW = new System.Windows.Forms.PictureBox();
            this.pctStep2AMain = new System.Windows.Forms.PictureBox();
            this.pnlType = new System.Windows.Forms.Panel();
            this.radTypeB = new System.Windows.Forms.RadioButton();
            this.radTypeA = new System.Windows.Forms.RadioButton();
            this.lblType = new System.Windows.Forms.Label();
            this.pctStep2BMain = new System.Windows.Forms.PictureBox();
            this.pctStep2BW = new System.Windows.Forms.PictureBox();
            this.pctStep2BL3 = new System.Windows.Forms.PictureBox();
            this.pctStep2BL2 = new System.Windows.Forms.PictureBox();
            this.pctStep2BL1 = new System.Windows.Forms.PictureBox();
            this.pctStep2BD3 = new System.Windows.Forms.PictureBox();
            this.pctStep2BD2 = new System.Windows.Forms.PictureBox();
            this.pctStep2BD1 = new System.Windows.Forms.PictureBox();
            this.pctStep1BMain = new System.Windows.Forms.PictureBox();
            this.pctStep1BW = new System.Windows.Forms.PictureBox();
            this.pctStep1BL3 = new System.Windows.Forms.PictureBox();
            this.pctStep1BL1 = new System.Windows.Forms.PictureBox();
            this.pctStep1BD3 = new System.Windows.Forms.PictureBox();
            this.pctStep1BD1 = new System.Windows.Forms.PictureBox();
            this.lblID = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.pnlText = new System.Windows.Forms.Panel();
            this.pnlPurpose = new System.Windows.Forms.Panel();
            this.radInternal = new System.Windows.Forms.RadioButton();
            this.radExternal = new System.Windows.Forms.RadioButton();
            this.lblPurpose = new System.Windows.Forms.Label();
            this.lblFace1 = new System.Windows.Forms.Label();
            this.lblFace2 = new System.Windows.Forms.Label();
            this.lblFace3 = new System.Windows.Forms.Label();
            this.lblFace4 = new System.Windows.Forms.Label();
            this.lblFace5 = new System.Windows.Forms.Label();
            this.pnlGrasp = new System.Windows.Forms.Panel();
            this.radGraspB = new System.Windows.Forms.RadioButton();
            this.radGraspA = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep0AD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep0AL3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep0AW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep0AMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1AD1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1AD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1AL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1AL3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1AW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1AMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AD1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AL3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AMain)).BeginInit();
            this.pnlType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BL3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BD1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1BMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1BW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1BL3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1BL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1BD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1BD1)).BeginInit();
            this.pnlText.SuspendLayout();
            this.pnlPurpose.SuspendLayout();
            this.pnlGrasp.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlStep
            // 
            this.pnlStep.Controls.Add(this.lblStep);
            this.pnlStep.Controls.Add(this.radStep2);
            this.pnlStep.Controls.Add(this.radStep1);
            this.pnlStep.Controls.Add(this.radStep0);
            resources.ApplyResources(this.pnlStep, "pnlStep");
            this.pnlStep.Name = "pnlStep";
            // 
            // lblStep
            // 
            resources.ApplyResources(this.lblStep, "lblStep");
            this.lblStep.Name = "lblStep";
            // 
            // radStep2
            // 
            resources.ApplyResources(this.radStep2, "radStep2");
            this.radStep2.Name = "radStep2";
            this.radStep2.TabStop = true;
            this.radStep2.Tag = "";
            this.radStep2.UseVisualStyleBackColor = true;
            // 
            // radStep1
            // 
            resources.ApplyResources(this.radStep1, "radStep1");
            this.radStep1.Name = "radStep1";
            this.radStep1.TabStop = true;
            this.radStep1.Tag = "";
            this.radStep1.UseVisualStyleBackColor = true;
            // 
            // radStep0
            // 
            resources.ApplyResources(this.radStep0, "radStep0");
            this.radStep0.Name = "radStep0";
            this.radStep0.TabStop = true;
            this.radStep0.Tag = "";
            this.radStep0.UseVisualStyleBackColor = true;
            // 
            // pctMain
            // 
            resources.ApplyResources(this.pctMain, "pctMain");
            this.pctMain.Name = "pctMain";
            this.pctMain.TabStop = false;
            // 
            // lblD1
            // 
            resources.ApplyResources(this.lblD1, "lblD1");
            this.lblD1.Name = "lblD1";
            // 
            // lblD2
            // 
            resources.ApplyResources(this.lblD2, "lblD2");
            this.lblD2.Name = "lblD2";
            // 
            // lblD3
            // 
            resources.ApplyResources(this.lblD3, "lblD3");
            this.lblD3.Name = "lblD3";
            // 
            // lblL1
            // 
            resources.ApplyResources(this.lblL1, "lblL1");
            this.lblL1.Name = "lblL1";
            // 
            // lblL2
            // 
            resources.ApplyResources(this.lblL2, "lblL2");
            this.lblL2.Name = "lblL2";
            // 
            // lblL3
            // 
            resources.ApplyResources(this.lblL3, "lblL3");
            this.lblL3.Name = "lblL3";
            // 
            // lblW
            // 
            resources.ApplyResources(this.lblW, "lblW");
            this.lblW.Name = "lblW";
            // 
            // txtD1
            // 
            resources.ApplyResources(this.txtD1, "txtD1");
            this.txtD1.Name = "txtD1";
            // 
            // txtD2
            // 
            resources.ApplyResources(this.txtD2, "txtD2");
            this.txtD2.Name = "txtD2";
            // 
            // txtD3
            // 
            resources.ApplyResources(this.txtD3, "txtD3");
            this.txtD3.Name = "txtD3";
            // 
            // txtL1
            // 
            resources.ApplyResources(this.txtL1, "txtL1");
            this.txtL1.Name = "txtL1";
            // 
            // txtL2
            // 
            resources.ApplyResources(this.txtL2, "txtL2");
            this.txtL2.Name = "txtL2";
            // 
            // txtL3
            // 
            resources.ApplyResources(this.txtL3, "txtL3");
            this.txtL3.Name = "txtL3";
            // 
            // txtW
            // 
            resources.ApplyResources(this.txtW, "txtW");
            this.txtW.Name = "txtW";
            // 
            // pctStep0AD3
            // 
            resources.ApplyResources(this.pctStep0AD3, "pctStep0AD3");
            this.pctStep0AD3.Name = "pctStep0AD3";
            this.pctStep0AD3.TabStop = false;
            // 
            // pctStep0AL3
            // 
            resources.ApplyResources(this.pctStep0AL3, "pctStep0AL3");
            this.pctStep0AL3.Name = "pctStep0AL3";
            this.pctStep0AL3.TabStop = false;
            // 
            // pctStep0AW
            // 
            resources.ApplyResources(this.pctStep0AW, "pctStep0AW");
            this.pctStep0AW.Name = "pctStep0AW";
            this.pctStep0AW.TabStop = false;
            // 
            // pctStep0AMain
            // 
            resources.ApplyResources(this.pctStep0AMain, "pctStep0AMain");
            this.pctStep0AMain.Name = "pctStep0AMain";
            this.pctStep0AMain.TabStop = false;
            // 
            // pctStep1AD1
            // 
            resources.ApplyResources(this.pctStep1AD1, "pctStep1AD1");
            this.pctStep1AD1.Name = "pctStep1AD1";
            this.pctStep1AD1.TabStop = false;
            // 
            // pctStep1AD3
            // 
            resources.ApplyResources(this.pctStep1AD3, "pctStep1AD3");
            this.pctStep1AD3.Name = "pctStep1AD3";
            this.pctStep1AD3.TabStop = false;
            // 
            // pctStep1AL1
            // 
            resources.ApplyResources(this.pctStep1AL1, "pctStep1AL1");
            this.pctStep1AL1.Name = "pctStep1AL1";
            this.pctStep1AL1.TabStop = false;
            // 
            // pctStep1AL3
            // 
            resources.ApplyResources(this.pctStep1AL3, "pctStep1AL3");
            this.pctStep1AL3.Name = "pctStep1AL3";
            this.pctStep1AL3.TabStop = false;
            // 
            // pctStep1AW
            // 
            resources.ApplyResources(this.pctStep1AW, "pctStep1AW");
            this.pctStep1AW.Name = "pctStep1AW";
            this.pctStep1AW.TabStop = false;
            // 
            // pctStep1AMain
            // 
            resources.ApplyResources(this.pctStep1AMain, "pctStep1AMain");
            this.pctStep1AMain.Name = "pctStep1AMain";
            this.pctStep1AMain.TabStop = false;
            // 
            // pctStep2AD1
            // 
            resources.ApplyResources(this.pctStep2AD1, "pctStep2AD1");
            this.pctStep2AD1.Name = "pctStep2AD1";
            this.pctStep2AD1.TabStop = false;
            // 
            // pctStep2AD2
            // 
            resources.ApplyResources(this.pctStep2AD2, "pctStep2AD2");
            this.pctStep2AD2.Name = "pctStep2AD2";
            this.pctStep2AD2.TabStop = false;
            // 
            // pctStep2AD3
            // 
            resources.ApplyResources(this.pctStep2AD3, "pctStep2AD3");
            this.pctStep2AD3.Name = "pctStep2AD3";
            this.pctStep2AD3.TabStop = false;
            // 
            // pctStep2AL1
            // 
            resources.ApplyResources(this.pctStep2AL1, "pctStep2AL1");
            this.pctStep2AL1.Name = "pctStep2AL1";
            this.pctStep2AL1.TabStop = false;
            // 
            // pctStep2AL2
            // 
            resources.ApplyResources(this.pctStep2AL2, "pctStep2AL2");
            this.pctStep2AL2.Name = "pctStep2AL2";
            this.pctStep2AL2.TabStop = false;
            // 
            // pctStep2AL3
            // 
            resources.ApplyResources(this.pctStep2AL3, "pctStep2AL3");
            this.pctStep2AL3.Name = "pctStep2AL3";
            this.pctStep2AL3.TabStop = false;
            // 
            // pctStep2AW
            // 
            resources.ApplyResources(this.pctStep2AW, "pctStep2AW");
            this.pctStep2AW.Name = "pctStep2AW";
            this.pctStep2AW.TabStop = false;
            // 
            // pctStep2AMain
            // 
            resources.ApplyResources(this.pctStep2AMain, "pctStep2AMain");
            this.pctStep2AMain.Name = "pctStep2AMain";
            this.pctStep2AMain.TabStop = false;
            // 
            // pnlType
            // 
            this.pnlType.Controls.Add(this.radTypeB);
            this.pnlType.Controls.Add(this.radTypeA);
            this.pnlType.Controls.Add(this.lblType);
            resources.ApplyResources(this.pnlType, "pnlType");
            this.pnlType.Name = "pnlType";
            // 
            // radTypeB
            // 
            resources.ApplyResources(this.radTypeB, "radTypeB");
            this.radTypeB.Name = "radTypeB";
            this.radTypeB.TabStop = true;
            this.radTypeB.UseVisualStyleBackColor = true;
            // 
            // radTypeA
            // 
            resources.ApplyResources(this.radTypeA, "radTypeA");
            this.radTypeA.Name = "radTypeA";
            this.radTypeA.TabStop = true;
            this.radTypeA.UseVisualStyleBackColor = true;
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // pctStep2BMain
            // 
            resources.ApplyResources(this.pctStep2BMain, "pctStep2BMain");
            this.pctStep2BMain.Name = "pctStep2BMain";
            this.pctStep2BMain.TabStop = false;
            // 
            // pctStep2BW
            // 
            resources.ApplyResources(this.pctStep2BW, "pctStep2BW");
            this.pctStep2BW.Name = "pctStep2BW";
            this.pctStep2BW.TabStop = false;
            // 
            // pctStep2BL3
            // 
            resources.ApplyResources(this.pctStep2BL3, "pctStep2BL3");
            this.pctStep2BL3.Name = "pctStep2BL3";
            this.pctStep2BL3.TabStop = false;
            // 
            // pctStep2BL2
            // 
            resources.ApplyResources(this.pctStep2BL2, "pctStep2BL2");
            this.pctStep2BL2.Name = "pctStep2BL2";
            this.pctStep2BL2.TabStop = false;
            // 
            // pctStep2BL1
            // 
            resources.ApplyResources(this.pctStep2BL1, "pctStep2BL1");
            this.pctStep2BL1.Name = "pctStep2BL1";
            this.pctStep2BL1.TabStop = false;
            // 
            // pctStep2BD3
            // 
            resources.ApplyResources(this.pctStep2BD3, "pctStep2BD3");
            this.pctStep2BD3.Name = "pctStep2BD3";
            this.pctStep2BD3.TabStop = false;
            // 
            // pctStep2BD2
            // 
            resources.ApplyResources(this.pctStep2BD2, "pctStep2BD2");
            this.pctStep2BD2.Name = "pctStep2BD2";
            this.pctStep2BD2.TabStop = false;
            // 
            // pctStep2BD1
            // 
            resources.ApplyResources(this.pctStep2BD1, "pctStep2BD1");
            this.pctStep2BD1.Name = "pctStep2BD1";
            this.pctStep2BD1.TabStop = false;
            // 
            // pctStep1BMain
            // 
            resources.ApplyResources(this.pctStep1BMain, "pctStep1BMain");
            this.pctStep1BMain.Name = "pctStep1BMain";
            this.pctStep1BMain.TabStop = false;
            // 
            // pctStep1BW
            // 
            resources.ApplyResources(this.pctStep1BW, "pctStep1BW");
            this.pctStep1BW.Name = "pctStep1BW";
            this.pctStep1BW.TabStop = false;
            // 
            // pctStep1BL3
            // 
            resources.ApplyResources(this.pctStep1BL3, "pctStep1BL3");
            this.pctStep1BL3.Name = "pctStep1BL3";
            this.pctStep1BL3.TabStop = false;
            // 
            // pctStep1BL1
            // 
            resources.ApplyResources(this.pctStep1BL1, "pctStep1BL1");
            this.pctStep1BL1.Name = "pctStep1BL1";
            this.pctStep1BL1.TabStop = false;
            // 
            // pctStep1BD3
            // 
            resources.ApplyResources(this.pctStep1BD3, "pctStep1BD3");
            this.pctStep1BD3.Name = "pctStep1BD3";
            this.pctStep1BD3.TabStop = false;
            // 
            // pctStep1BD1
            // 
            resources.ApplyResources(this.pctStep1BD1, "pctStep1BD1");
            this.pctStep1BD1.Name = "pctStep1BD1";
            this.pctStep1BD1.TabStop = false;
            // 
            // lblID
            // 
            resources.ApplyResources(this.lblID, "lblID");
            this.lblID.Name = "lblID";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtID
            // 
            resources.ApplyResources(this.txtID, "txtID");
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.TabStop = false;
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // pnlText
            // 
            this.pnlText.Controls.Add(this.txtW);
            this.pnlText.Controls.Add(this.txtL3);
            this.pnlText.Controls.Add(this.txtL2);
            this.pnlText.Controls.Add(this.txtL1);
            this.pnlText.Controls.Add(this.txtD2);
            this.pnlText.Controls.Add(this.txtD1);
            this.pnlText.Controls.Add(this.txtD3);
            this.pnlText.Controls.Add(this.lblW);
            this.pnlText.Controls.Add(this.lblL2);
            this.pnlText.Controls.Add(this.lblL1);
            this.pnlText.Controls.Add(this.lblL3);
            this.pnlText.Controls.Add(this.lblD2);
            this.pnlText.Controls.Add(this.lblD1);
            this.pnlText.Controls.Add(this.lblD3);
            resources.ApplyResources(this.pnlText, "pnlText");
            this.pnlText.Name = "pnlText";
            // 
            // pnlPurpose
            // 
            this.pnlPurpose.Controls.Add(this.radInternal);
            this.pnlPurpose.Controls.Add(this.radExternal);
            this.pnlPurpose.Controls.Add(this.lblPurpose);
            resources.ApplyResources(this.pnlPurpose, "pnlPurpose");
            this.pnlPurpose.Name = "pnlPurpose";
            // 
            // radInternal
            // 
            resources.ApplyResources(this.radInternal, "radInternal");
            this.radInternal.Name = "radInternal";
            this.radInternal.TabStop = true;
            this.radInternal.UseVisualStyleBackColor = true;
            // 
            // radExternal
            // 
            resources.ApplyResources(this.radExternal, "radExternal");
            this.radExternal.Name = "radExternal";
            this.radExternal.TabStop = true;
            this.radExternal.UseVisualStyleBackColor = true;
            // 
            // lblPurpose
            // 
            resources.ApplyResources(this.lblPurpose, "lblPurpose");
            this.lblPurpose.Name = "lblPurpose";
            // 
            // lblFace1
            // 
            resources.ApplyResources(this.lblFace1, "lblFace1");
            this.lblFace1.ForeColor = System.Drawing.Color.Red;
            this.lblFace1.Name = "lblFace1";
            // 
            // lblFace2
            // 
            resources.ApplyResources(this.lblFace2, "lblFace2");
            this.lblFace2.ForeColor = System.Drawing.Color.Red;
            this.lblFace2.Name = "lblFace2";
            // 
            // lblFace3
            // 
            resources.ApplyResources(this.lblFace3, "lblFace3");
            this.lblFace3.ForeColor = System.Drawing.Color.Red;
            this.lblFace3.Name = "lblFace3";
            // 
            // lblFace4
            // 
            resources.ApplyResources(this.lblFace4, "lblFace4");
            this.lblFace4.ForeColor = System.Drawing.Color.Red;
            this.lblFace4.Name = "lblFace4";
            // 
            // lblFace5
            // 
            resources.ApplyResources(this.lblFace5, "lblFace5");
            this.lblFace5.ForeColor = System.Drawing.Color.Red;
            this.lblFace5.Name = "lblFace5";
            // 
            // pnlGrasp
            // 
            this.pnlGrasp.Controls.Add(this.radGraspA);
            this.pnlGrasp.Controls.Add(this.radGraspB);
            resources.ApplyResources(this.pnlGrasp, "pnlGrasp");
            this.pnlGrasp.Name = "pnlGrasp";
            // 
            // radGraspB
            // 
            resources.ApplyResources(this.radGraspB, "radGraspB");
            this.radGraspB.Name = "radGraspB";
            this.radGraspB.TabStop = true;
            this.radGraspB.UseVisualStyleBackColor = true;
            // 
            // radGraspA
            // 
            resources.ApplyResources(this.radGraspA, "radGraspA");
            this.radGraspA.Name = "radGraspA";
            this.radGraspA.TabStop = true;
            this.radGraspA.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlGrasp);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblFace2);
            this.Controls.Add(this.lblFace4);
            this.Controls.Add(this.lblFace5);
            this.Controls.Add(this.lblFace1);
            this.Controls.Add(this.lblFace3);
            this.Controls.Add(this.pnlText);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.pctStep2BMain);
            this.Controls.Add(this.pctStep2BW);
            this.Controls.Add(this.pctStep2BL3);
            this.Controls.Add(this.pctStep2BL2);
            this.Controls.Add(this.pctStep2BL1);
            this.Controls.Add(this.pctStep2BD3);
            this.Controls.Add(this.pctStep2BD2);
            this.Controls.Add(this.pctStep2BD1);
            this.Controls.Add(this.pctStep1BMain);
            this.Controls.Add(this.pctStep1BW);
            this.Controls.Add(this.pctStep1BL3);
            this.Controls.Add(this.pctStep1BL1);
            this.Controls.Add(this.pctStep1BD3);
            this.Controls.Add(this.pctStep1BD1);
            this.Controls.Add(this.pnlPurpose);
            this.Controls.Add(this.pnlType);
            this.Controls.Add(this.pctStep2AMain);
            this.Controls.Add(this.pctStep2AW);
            this.Controls.Add(this.pctStep2AL3);
            this.Controls.Add(this.pctStep2AL2);
            this.Controls.Add(this.pctStep2AL1);
            this.Controls.Add(this.pctStep2AD3);
            this.Controls.Add(this.pctStep2AD2);
            this.Controls.Add(this.pctStep2AD1);
            this.Controls.Add(this.pctStep1AMain);
            this.Controls.Add(this.pctStep1AW);
            this.Controls.Add(this.pctStep1AL3);
            this.Controls.Add(this.pctStep1AL1);
            this.Controls.Add(this.pctStep1AD3);
            this.Controls.Add(this.pctStep1AD1);
            this.Controls.Add(this.pctStep0AMain);
            this.Controls.Add(this.pctStep0AW);
            this.Controls.Add(this.pctStep0AL3);
            this.Controls.Add(this.pctStep0AD3);
            this.Controls.Add(this.pctMain);
            this.Controls.Add(this.pnlStep);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "JoeParam";
            this.pnlStep.ResumeLayout(false);
            this.pnlStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep0AD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep0AL3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep0AW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep0AMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1AD1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1AD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1AL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1AL3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1AW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1AMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AD1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AL3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2AMain)).EndInit();
            this.pnlType.ResumeLayout(false);
            this.pnlType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BL3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2BD1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1BMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1BW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1BL3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1BL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1BD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1BD1)).EndInit();
            this.pnlText.ResumeLayout(false);
            this.pnlText.PerformLayout();
            this.pnlPurpose.ResumeLayout(false);
            this.pnlGrasp.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Panel pnlStep;
        private Label lblStep;
        private RadioButton radStep2;
        private RadioButton radStep1;
        private RadioButton radStep0;
        private Panel pnlType;
        private Label lblType;
        private RadioButton radTypeA;
        private RadioButton radTypeB;
        private PictureBox pctMain;
        private Label lblD1;
        private Label lblD2;
        private Label lblD3;
        private Label lblL1;
        private Label lblL2;
        private Label lblL3;
        private Label lblW;
        private TextBox txtD1;
        private TextBox txtD2;
        private TextBox txtD3;
        private TextBox txtL1;
        private TextBox txtL2;
        private TextBox txtL3;
        private TextBox txtW;
        /// <summary>
        /// Picture boxes named Step{n}{A|B}{dimension} hold one image per step, type and dimension.
        /// The *Main ones supply pctMain's image, and the rest are attached to text boxes through
        /// Tag. Step 0 has only A pictures, and step 1 has no D2 or L2 pictures, matching the
        /// fields those steps show.
        /// </summary>
        private PictureBox pctStep0AD3;
        private PictureBox pctStep0AL3;
        private PictureBox pctStep0AW;
        private PictureBox pctStep0AMain;
        private PictureBox pctStep1AD1;
        private PictureBox pctStep1AD3;
        private PictureBox pctStep1AL1;
        private PictureBox pctStep1AL3;
        private PictureBox pctStep1AW;
        private PictureBox pctStep1AMain;
        private PictureBox pctStep2AD1;
        private PictureBox pctStep2AD2;
        private PictureBox pctStep2AD3;
        private PictureBox pctStep2AL1;
        private PictureBox pctStep2AL2;
        private PictureBox pctStep2AL3;
        private PictureBox pctStep2AW;
        private PictureBox pctStep2AMain;
        private PictureBox pctStep2BMain;
        private PictureBox pctStep2BW;
        private PictureBox pctStep2BL3;
        private PictureBox pctStep2BL2;
        private PictureBox pctStep2BL1;
        private PictureBox pctStep2BD3;
        private PictureBox pctStep2BD2;
        private PictureBox pctStep2BD1;
        private PictureBox pctStep1BMain;
        private PictureBox pctStep1BW;
        private PictureBox pctStep1BL3;
        private PictureBox pctStep1BL1;
        private PictureBox pctStep1BD3;
        private PictureBox pctStep1BD1;
        private Label lblID;
        private Label lblName;
        private TextBox txtID;
        private TextBox txtName;
        private Panel pnlText;
        private Panel pnlPurpose;
        private RadioButton radInternal;
        private RadioButton radExternal;
        private Label lblPurpose;
        private Label lblFace1;
        private Label lblFace2;
        private Label lblFace3;
        private Label lblFace4;
        private Label lblFace5;
        private Panel pnlGrasp;
        private RadioButton radGraspB;
        private RadioButton radGraspA;
        private GroupBox groupBox1;
        /// <summary>
        /// Only read by Dispose; the shown code never assigns it, so the null check there applies.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// True when the form's ActiveControl is a tab-stop direct child of the step, type or text
        /// panel. Focus on the name box or on a grasp radio (inside groupBox1) gives false.
        /// </summary>
        public virtual bool IsActiveControl()
        {
            // Each panel is scanned in turn, and the first match returns immediately.
            foreach (Control c in this.pnlStep.Controls)
            {
                if (c.TabStop && this.ActiveControl == c)
                {
                    return true;
                }
            }

            foreach (Control c in this.pnlType.Controls)
            {
                if (c.TabStop && this.ActiveControl == c)
                {
                    return true;
                }
            }

            foreach (Control c in this.pnlText.Controls)
            {
                if (c.TabStop && this.ActiveControl == c)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// CheckedChanged also fires on the radio that becomes unchecked. Acting only when the
        /// sender is checked avoids rebuilding twice for a single switch. The rebuild reads all
        /// radio groups at once, so it does not matter which group raised the event.
        /// </summary>
        private void RadioStepCheckEvent(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                {
                    #region Step0
                    // Step 0 has no type choice, so the type panel is hidden. Only D3, L3 and W
                    // are shown, and only their Tags are relinked. The Tags of the hidden boxes
                    // keep whatever an earlier step set.
                    if (this.radStep0.Checked == true)
                    {
                        pctMain.Image = pctStep0AMain.Image;
                        txtD3.Tag = pctStep0AD3;
                        txtL3.Tag = pctStep0AL3;
                        txtW.Tag = pctStep0AW;

                        this.pnlType.Visible = false;
                        this.lblD1.Visible = false;
                        this.txtD1.Visible = false;
                        this.lblD2.Visible = false;
                        this.txtD2.Visible = false;
                        this.lblD3.Visible = true;
                        this.txtD3.Visible = true;
                        this.lblL1.Visible = false;
                        this.txtL1.Visible = false;
                        this.lblL2.Visible = false;
                        this.txtL2.Visible = false;
                        this.lblL3.Visible = true;
                        this.txtL3.Visible = true;
                        this.lblW.Visible = true;
                        this.txtW.Visible = true;

                        // The face label depends only on purpose here: external shows lblFace5
                        // (index 4), internal shows lblFace1 (index 0). With neither checked, the
                        // labels stay as they were.
                        this.pnlGrasp.Visible = false;
                        if (this.radExternal.Checked)
                        {
                            this.ChangeLblGraspVisible(4);
                        }
                        else if (this.radInternal.Checked)
                        {
                            this.ChangeLblGraspVisible(0);
                        }
                    }
                    #endregion
                    #region Step1
                    // Step 1 uses D1, D3, L1, L3 and W. Type A maps external to index 2 and
                    // internal to 0, and type B maps external to 4 and internal to 2.
                    if (this.radStep1.Checked == true)
                    {
                        if (this.radTypeA.Checked == true)
                        {
                            pctMain.Image = pctStep1AMain.Image;
                            txtD1.Tag = pctStep1AD1;
                            txtD3.Tag = pctStep1AD3;
                            txtL1.Tag = pctStep1AL1;
                            txtL3.Tag = pctStep1AL3;
                            txtW.Tag = pctStep1AW;

                            if (this.radExternal.Checked)
                            {
                                this.ChangeLblGraspVisible(2);
                            }
                            else if (this.radInternal.Checked)
                            {
                                this.ChangeLblGraspVisible(0);
                            }
                        }
                        if (this.radTypeB.Checked == true)
                        {
                            pctMain.Image = pctStep1BMain.Image;
                            txtD1.Tag = pctStep1BD1;
                            txtD3.Tag = pctStep1BD3;
                            txtL1.Tag = pctStep1BL1;
                            txtL3.Tag = pctStep1BL3;
                            txtW.Tag = pctStep1BW;

                            if (this.radExternal.Checked)
                            {
                                this.ChangeLblGraspVisible(4);
                            }
                            else if (this.radInternal.Checked)
                            {
                                this.ChangeLblGraspVisible(2);
                            }
                        }

                        // These visibility settings run after either type branch, so they hold
                        // even when neither type radio is checked yet.
                        this.pnlType.Visible = true;
                        this.lblD1.Visible = true;
                        this.txtD1.Visible = true;
                        this.lblD2.Visible = false;
                        this.txtD2.Visible = false;
                        this.lblD3.Visible = true;
                        this.txtD3.Visible = true;
                        this.lblL1.Visible = true;
                        this.txtL1.Visible = true;
                        this.lblL2.Visible = false;
                        this.txtL2.Visible = false;
                        this.lblL3.Visible = true;
                        this.txtL3.Visible = true;
                        this.lblW.Visible = true;
                        this.txtW.Visible = true;

                        this.pnlGrasp.Visible = false;
                    }
                    #endregion
                    #region Step2
                    // Step 2 links all seven dimensions. The grasp panel appears only for type A
                    // external or type B internal, and in those cases grasp A shows index 1 and
                    // grasp B shows index 3. Type A internal shows index 0 and type B external
                    // shows index 4, both with the grasp panel hidden.
                    if (this.radStep2.Checked == true)
                    {
                        if (this.radTypeA.Checked == true)
                        {
                            pctMain.Image = pctStep2AMain.Image;
                            txtD1.Tag = pctStep2AD1;
                            txtD2.Tag = pctStep2AD2;
                            txtD3.Tag = pctStep2AD3;
                            txtL1.Tag = pctStep2AL1;
                            txtL2.Tag = pctStep2AL2;
                            txtL3.Tag = pctStep2AL3;
                            txtW.Tag = pctStep2AW;

                            if (this.radExternal.Checked)
                            {
                                this.pnlGrasp.Visible = true;
                                if (this.radGraspA.Checked == true)
                                {
                                    this.ChangeLblGraspVisible(1);
                                }
                                if (this.radGraspB.Checked == true)
                                {
                                    this.ChangeLblGraspVisible(3);
                                }
                            }
                            else if (this.radInternal.Checked)
                            {
                                this.pnlGrasp.Visible = false;
                                this.ChangeLblGraspVisible(0);
                            }

                        }
                        if (this.radTypeB.Checked == true)
                        {
                            pctMain.Image = pctStep2BMain.Image;
                            txtD1.Tag = pctStep2BD1;
                            txtD2.Tag = pctStep2BD2;
                            txtD3.Tag = pctStep2BD3;
                            txtL1.Tag = pctStep2BL1;
                            txtL2.Tag = pctStep2BL2;
                            txtL3.Tag = pctStep2BL3;
                            txtW.Tag = pctStep2BW;

                            if (this.radExternal.Checked)
                            {
                                this.pnlGrasp.Visible = false;
                                this.ChangeLblGraspVisible(4);
                            }
                            else if (this.radInternal.Checked)
                            {
                                this.pnlGrasp.Visible = true;
                                if (this.radGraspA.Checked == true)
                                {
                                    this.ChangeLblGraspVisible(1);
                                }
                                if (this.radGraspB.Checked == true)
                                {
                                    this.ChangeLblGraspVisible(3);
                                }
                            }
                        }

                        // This block does not change D3's visibility, so it keeps the value the
                        // previous step left; steps 0 and 1 both set it visible.
                        this.pnlType.Visible = true;
                        this.lblD1.Visible = true;
                        this.txtD1.Visible = true;
                        this.lblD2.Visible = true;
                        this.txtD2.Visible = true;
                        this.lblL1.Visible = true;
                        this.txtL1.Visible = true;
                        this.lblL2.Visible = true;
                        this.txtL2.Visible = true;
                        this.lblL3.Visible = true;
                        this.txtL3.Visible = true;
                        this.lblW.Visible = true;
                        this.txtW.Visible = true;
                         
                    }
                    #endregion
                }
            }

        /// <summary>
        /// The parent is both stored and used to wire group events.
        /// </summary>
        public JoeParam(IDutyMessenger parent)
        {
            // Controls must exist before the handlers below are attached.
            InitializeComponent();
            // A non-top-level form can be added to another control's Controls collection.
            this.TopLevel = false;
            this.m_frmMessenger = parent;
            // Every choice rebuilds the diagram and the fields shown
            RadioButton[] rads = { radStep0, radStep1, radStep2, radTypeA, radTypeB, radExternal, radInternal, radGraspA, radGraspB };
            foreach (RadioButton rad in rads)
            {
                rad.CheckedChanged += new EventHandler(this.RadioStepCheckEvent);
            }
            // Runs after the radio handlers are attached and covers the form's whole top-level
            // control collection.
            this.GrpBoxSetEvent(parent, this.Controls);
        }

        /// <summary>
        /// Each radio assignment can raise CheckedChanged and rebuild the view, so the display
        /// settles on the last change. p.Step must be 0, 1 or 2, or indexing the steps array throws
        /// IndexOutOfRangeException. Numbers are written with the current culture's default
        /// ToString formatting.
        /// </summary>
        public virtual void SetToForm(ModelSettingDoc.Joe p)
        {
            this.txtID.Text = p.ID;
            this.txtName.Text = p.Name;
            this.txtD1.Text = p.D1.ToString();
            this.txtD2.Text = p.D2.ToString();
            this.txtD3.Text = p.D3.ToString();
            this.txtL1.Text = p.L1.ToString();
            this.txtL2.Text = p.L2.ToString();
            this.txtL3.Text = p.L3.ToString();
            this.txtW.Text = p.W.ToString();
            (p.Type == ModelSettingDoc.Joe.JoeType.B ? this.radTypeB : this.radTypeA).Checked = true;
            (p.Internal ? this.radInternal : this.radExternal).Checked = true;
            (p.Grasp == ModelSettingDoc.Joe.GraspType.B ? this.radGraspB : this.radGraspA).Checked = true;
            // The step last, so the diagram follows all the choices
            RadioButton[] steps = { radStep0, radStep1, radStep2 };
            steps[p.Step].Checked = true;
        }

        /// <summary>
        /// Returns false and leaves p untouched when the name check or any number parse fails. On
        /// success it overwrites the choices and only the listed dimensions.
        /// </summary>
        public virtual bool GetFromForm(ModelSettingDoc.Joe p)
        {
            // Only the dimensions the chosen step shows are read
            TextBox[] boxes;
            // The box lists match the fields each step shows. When neither step 0 nor step 1 is
            // checked, step 2 is assumed, which is the same rule used when writing p.Step below.
            if (this.radStep0.Checked)
            {
                boxes = new TextBox[] { txtD3, txtL3, txtW };
            }
            else if (this.radStep1.Checked)
            {
                boxes = new TextBox[] { txtD1, txtD3, txtL1, txtL3, txtW };
            }
            else
            {
                boxes = new TextBox[] { txtD1, txtD2, txtD3, txtL1, txtL2, txtL3, txtW };
            }
            double[] v;
            // The || short-circuits, so the numbers are not parsed when the name check fails. v[i]
            // corresponds to boxes[i].
            if (!Module1.ValidateNoQuote(this.txtName) || !PanelInput.TryGetDoubles(out v, boxes))
            {
                return false;
            }
            p.Name = this.txtName.Text;
            p.Definition = ModelSettingDoc.Shape.ShapeDefinition.PARAMETER;
            // Step is derived from the radios: for example, with only radStep1 checked this gives
            // 1, and with neither step 0 nor step 1 checked it gives 2.
            p.Step = this.radStep0.Checked ? 0 : (this.radStep1.Checked ? 1 : 2);
            p.Type = this.radTypeB.Checked ? ModelSettingDoc.Joe.JoeType.B : ModelSettingDoc.Joe.JoeType.A;
            p.Internal = this.radInternal.Checked;
            p.Grasp = this.radGraspB.Checked ? ModelSettingDoc.Joe.GraspType.B : ModelSettingDoc.Joe.GraspType.A;
            // Example with step 1: boxes are D1, D3, L1, L3, W, so v[1] goes to D3 and v[4] to W.
            // D2 and L2 in p keep their previous values.
            for (int i = 0; i < boxes.Length; i++)
            {
                TextBox box = boxes[i];
                // Only txtW reaches the final else, because every other box in the lists is
                // matched by name above it.
                if (box == txtD1) p.D1 = v[i];
                else if (box == txtD2) p.D2 = v[i];
                else if (box == txtD3) p.D3 = v[i];
                else if (box == txtL1) p.L1 = v[i];
                else if (box == txtL2) p.L2 = v[i];
                else if (box == txtL3) p.L3 = v[i];
                else p.W = v[i];
            }
            return true;
        }

        /// <summary>
        /// Shows only the grasp face label of the given index (0-4 = lblFace1-5).
        /// </summary>
        private void ChangeLblGraspVisible(int index)
        {
            // Example: index 2 shows only lblFace3. An index outside 0-4, such as 5 or -1, hides
            // all five labels.
            Label[] labels = { lblFace1, lblFace2, lblFace3, lblFace4, lblFace5 };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Visible = (i == index);
            }
        }

        private void lblgrasp_Click(object sender, EventArgs e)
        {

        }
    }
}
