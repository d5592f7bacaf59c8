/*
 * Edits one tool shape directly through five text boxes, L1, L2, b, F and h, without any sub form
 * or shape radios. SetToForm writes the five values of p into the boxes as text. GetFromForm
 * parses them back with PanelInput.TryGetDoubles and, only when that succeeds, sets p.Type to
 * OutsideEndFace and stores the values. The constructor hands the parent and this form's controls
 * to GrpBoxSetEvent and puts the initial focus on txtL1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelSetting
{
    public class OutsideEndFaceTool : System.Windows.Forms.Form, IFormBinderTurningToolWithoutTip
    {
        #region コンポーネント定義

        /// <summary>
        /// The try/finally makes base.Dispose run even if disposing the container throws; the
        /// finalizer path calls only base.Dispose.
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
            System.ComponentModel.Container components = this.components;
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Each text box's Tag is set to its picture box, for example txtL1 to pctL1 and txth to
        /// pcth. Every picture box has TabStop off, so IsActiveControl can only match the text
        /// boxes among them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelSetting.OutsideEndFaceTool));
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.pcth = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txth = new System.Windows.Forms.TextBox();
            this.pctb = new System.Windows.Forms.PictureBox();
            this.pctF = new System.Windows.Forms.PictureBox();
            this.pctL2 = new System.Windows.Forms.PictureBox();
            this.pctL1 = new System.Windows.Forms.PictureBox();
            this.txtL2 = new System.Windows.Forms.TextBox();
            this.txtL1 = new System.Windows.Forms.TextBox();
            this.lblb = new System.Windows.Forms.Label();
            this.lblF = new System.Windows.Forms.Label();
            this.txtb = new System.Windows.Forms.TextBox();
            this.txtF = new System.Windows.Forms.TextBox();
            this.lblL2 = new System.Windows.Forms.Label();
            this.lblL1 = new System.Windows.Forms.Label();
            this.pctMain = new System.Windows.Forms.PictureBox();
            this.lblBladeAngle = new System.Windows.Forms.Label();
            this.grpShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
            this.SuspendLayout();
            // 
            // grpShape
            // 
            this.grpShape.Controls.Add(this.pcth);
            this.grpShape.Controls.Add(this.label1);
            this.grpShape.Controls.Add(this.txth);
            this.grpShape.Controls.Add(this.pctb);
            this.grpShape.Controls.Add(this.pctF);
            this.grpShape.Controls.Add(this.pctL2);
            this.grpShape.Controls.Add(this.pctL1);
            this.grpShape.Controls.Add(this.txtL2);
            this.grpShape.Controls.Add(this.txtL1);
            this.grpShape.Controls.Add(this.lblb);
            this.grpShape.Controls.Add(this.lblF);
            this.grpShape.Controls.Add(this.txtb);
            this.grpShape.Controls.Add(this.txtF);
            this.grpShape.Controls.Add(this.lblL2);
            this.grpShape.Controls.Add(this.lblL1);
            this.grpShape.Controls.Add(this.pctMain);
            this.grpShape.Controls.Add(this.lblBladeAngle);
            resources.ApplyResources(this.grpShape, "grpShape");
            this.grpShape.Name = "grpShape";
            this.grpShape.TabStop = false;
            // 
            // pcth
            // 
            resources.ApplyResources(this.pcth, "pcth");
            this.pcth.Name = "pcth";
            this.pcth.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txth
            // 
            resources.ApplyResources(this.txth, "txth");
            this.txth.Name = "txth";
            this.txth.Tag = this.pcth;
            // 
            // pctb
            // 
            resources.ApplyResources(this.pctb, "pctb");
            this.pctb.Name = "pctb";
            this.pctb.TabStop = false;
            // 
            // pctF
            // 
            resources.ApplyResources(this.pctF, "pctF");
            this.pctF.Name = "pctF";
            this.pctF.TabStop = false;
            // 
            // pctL2
            // 
            resources.ApplyResources(this.pctL2, "pctL2");
            this.pctL2.Name = "pctL2";
            this.pctL2.TabStop = false;
            // 
            // pctL1
            // 
            resources.ApplyResources(this.pctL1, "pctL1");
            this.pctL1.Name = "pctL1";
            this.pctL1.TabStop = false;
            // 
            // txtL2
            // 
            resources.ApplyResources(this.txtL2, "txtL2");
            this.txtL2.Name = "txtL2";
            this.txtL2.Tag = this.pctL2;
            // 
            // txtL1
            // 
            resources.ApplyResources(this.txtL1, "txtL1");
            this.txtL1.Name = "txtL1";
            this.txtL1.Tag = this.pctL1;
            // 
            // lblb
            // 
            resources.ApplyResources(this.lblb, "lblb");
            this.lblb.Name = "lblb";
            // 
            // lblF
            // 
            resources.ApplyResources(this.lblF, "lblF");
            this.lblF.Name = "lblF";
            // 
            // txtb
            // 
            resources.ApplyResources(this.txtb, "txtb");
            this.txtb.Name = "txtb";
            this.txtb.Tag = this.pctb;
            // 
            // txtF
            // 
            resources.ApplyResources(this.txtF, "txtF");
            this.txtF.Name = "txtF";
            this.txtF.Tag = this.pctF;
            // 
            // lblL2
            // 
            resources.ApplyResources(this.lblL2, "lblL2");
            this.lblL2.Name = "lblL2";
            // 
            // lblL1
            // 
            resources.ApplyResources(this.lblL1, "lblL1");
            this.lblL1.Name = "lblL1";
            // 
            // pctMain
            // 
            System.Drawing.Color color1 = System.Drawing.Color.Transparent;
            this.pctMain.BackColor = color1;
            resources.ApplyResources(this.pctMain, "pctMain");
            this.pctMain.Name = "pctMain";
            this.pctMain.TabStop = false;
            // 
            // lblBladeAngle
            // 
            resources.ApplyResources(this.lblBladeAngle, "lblBladeAngle");
            this.lblBladeAngle.Name = "lblBladeAngle";
            // 
            // OutsideEndFaceTool
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.grpShape);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OutsideEndFaceTool";
            this.grpShape.ResumeLayout(false);
            this.grpShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
            this.ResumeLayout(false);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsActiveControl()
        {
            System.Collections.IEnumerator enumerator = grpShape.Controls.GetEnumerator();
            System.Windows.Forms.Control control = default(System.Windows.Forms.Control);
            try
            {
                while (enumerator.MoveNext())
                {
                    control = (System.Windows.Forms.Control)enumerator.Current;
                    // A focused picture box never counts, because each one has TabStop false.
                    // Nested controls are not searched, and with no sub form to ask, the fallback
                    // is false.
                    if (control.TabStop && ReferenceEquals(ActiveControl, control))
                    {
                        return true;
                    }
                }
            }
            finally
            {
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return false;
        }

        public OutsideEndFaceTool(IDutyMessenger parent)
        {
            InitializeComponent();
            // A Form must be non-top-level before it can be placed inside another control.
            this.TopLevel = false;
            this.GrpBoxSetEvent(parent, this.Controls);
            // Sets which control receives focus when the form is activated; txtL1 is also the
            // first field GetFromForm reads.
            this.ActiveControl = this.txtL1;
        }

        public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            // p.Type is not checked here, so the five fields are filled whatever shape p
            // describes.
            this.txtL1.Text = p.L1.ToString();
            this.txtL2.Text = p.L2.ToString();
            this.txtb.Text = p.b.ToString();
            this.txtF.Text = p.F.ToString();
            this.txth.Text = p.h.ToString();
        }

        /// <summary>
        /// An empty or non-numeric field is refused and p is left as it was.
        /// </summary>
        public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            double[] v;
            // The boxes are passed in the order L1, L2, b, F, h, and the assignments below read v
            // in that same order. For example, with txtL1 "40" and txth "8", v[0] is 40 and v[4]
            // is 8.
            if (!PanelInput.TryGetDoubles(out v, this.txtL1, this.txtL2, this.txtb, this.txtF, this.txth))
            {
                return false;
            }
            // Type is set here because this form offers no shape choice. None of the switches in
            // the radio forms lists OutsideEndFace, so passing this p to one of them would select
            // that form's default radio.
            p.Type = ModelSettingDoc.TurningToolWithoutTip.BodyType.OutsideEndFace;
            p.L1 = v[0];
            p.L2 = v[1];
            p.b = v[2];
            p.F = v[3];
            p.h = v[4];
            return true;
        }

        private System.Windows.Forms.GroupBox grpShape;
        private System.Windows.Forms.PictureBox pctb;
        private System.Windows.Forms.PictureBox pctF;
        private System.Windows.Forms.PictureBox pctL2;
        private System.Windows.Forms.PictureBox pctL1;
        private System.Windows.Forms.TextBox txtL2;
        private System.Windows.Forms.TextBox txtL1;
        private System.Windows.Forms.Label lblb;
        private System.Windows.Forms.Label lblF;
        private System.Windows.Forms.TextBox txtb;
        private System.Windows.Forms.TextBox txtF;
        private System.Windows.Forms.Label lblL2;
        private System.Windows.Forms.Label lblL1;
        private System.Windows.Forms.PictureBox pctMain;
        private System.Windows.Forms.Label lblBladeAngle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txth;
        private System.Windows.Forms.PictureBox pcth;
        private System.ComponentModel.Container components;
        #endregion
    }
}
