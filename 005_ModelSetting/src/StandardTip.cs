/*
 * Edits the dimensions of a standard turning tip. A shape preset fixes the angle a, a size preset
 * fixes the inscribed circle d, and the panel keeps d and the blade length l in step through that
 * angle. Radio buttons and text boxes raise change events that call ComputeBladeLength or
 * ComputeInscribedCircleDiameter, depending on whether D or L mode is chosen. Two flags stop a
 * computed value from starting the reverse computation. SetToForm loads a TurningTip into the
 * controls, and GetFromForm writes them back once all five fields parse. Focus on a field swaps
 * the main picture for the one matching that dimension and the angle family.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace ModelSetting
{
    /// <summary>
    /// Tip panel for the dimensions of a standard tip shape.
    /// </summary>
    public partial class StandardTip: Form, IFormBinderTurningTip
    {
        /// <summary>
        /// Values match the integer Tags set on the text boxes in InitializeComponent (txta 1, txtr
        /// 2, txtl 3, txtSmallD 4, txts 5), so ChangePct can cast a box's Tag straight to this
        /// type; txta's value 1 falls through to the plain picture.
        /// </summary>
        public enum DimensionType
        {
            DIM_UNKNOWN = 1,
            DIM_RC = 2,
            DIM_L = 3,
            DIM_D = 4,
            DIM_S = 5,
        }

        /// <summary>
        /// Picture family chosen from the angle by GetCurrentPctType; any angle other than 60 or
        /// 90, including unparsable text, uses the 30 set.
        /// </summary>
        public enum PctType
        {
            TYPE_30 = 0,
            TYPE_60 = 1,
            TYPE_90 = 2,
        }

        private System.Windows.Forms.GroupBox grpShape;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.RadioButton radT60;
        public System.Windows.Forms.RadioButton radC80;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Panel pnlA;
        public System.Windows.Forms.RadioButton radD55;
        public System.Windows.Forms.RadioButton radV35;
        public System.Windows.Forms.RadioButton radAngle;
        public System.Windows.Forms.RadioButton radS90;
        private System.Windows.Forms.Panel pnlDorL;
        private System.Windows.Forms.RadioButton radTypeD;
        private System.Windows.Forms.RadioButton radTypeL;
        private System.Windows.Forms.Panel pnlAValue;
        private System.Windows.Forms.RadioButton radAValue9;
        private System.Windows.Forms.RadioButton radAValue8;
        private System.Windows.Forms.RadioButton radAValue6;
        private System.Windows.Forms.RadioButton radAValue5;
        private System.Windows.Forms.RadioButton radAValue3;
        private System.Windows.Forms.RadioButton radAValue4;
        private System.Windows.Forms.RadioButton radAValue12;
        private System.Windows.Forms.RadioButton radAValue22;
        private System.Windows.Forms.RadioButton radAValue19;
        private System.Windows.Forms.RadioButton radAValue16;
        private System.Windows.Forms.RadioButton radAValue32;
        private System.Windows.Forms.RadioButton radAValue25;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtl;
        private System.Windows.Forms.TextBox txtr;
        private System.Windows.Forms.TextBox txtSmallD;
        private System.Windows.Forms.TextBox txta;
        private System.Windows.Forms.PictureBox pctMain;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txts;
        /// <summary>
        /// These picture boxes serve only as image sources copied into pctMain; the plain ones show
        /// the shape and the suffixed ones match the dimension whose text box has focus.
        /// </summary>
        private System.Windows.Forms.PictureBox pct60;
        private System.Windows.Forms.PictureBox pct30;
        private System.Windows.Forms.PictureBox pct90;
        private System.Windows.Forms.PictureBox pct60_Rc;
        private System.Windows.Forms.PictureBox pct60_L;
        private System.Windows.Forms.PictureBox pct30_Rc;
        private System.Windows.Forms.PictureBox pct30_L;
        private System.Windows.Forms.PictureBox pct90_Rc;
        private System.Windows.Forms.PictureBox pct90_L;
        private System.Windows.Forms.PictureBox pct90_d;
        private System.Windows.Forms.PictureBox pct90_s;
        private System.Windows.Forms.PictureBox pct60_d;
        private System.Windows.Forms.PictureBox pct60_s;
        private System.Windows.Forms.PictureBox pct30_d;
        private System.Windows.Forms.PictureBox pct30_s;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Set while code writes txtl so txtl_TextChanged does not turn the written l back into d;
        /// m_bDComputed does the same for txtSmallD, and txta_TextChanged checks both.
        /// </summary>
        private bool m_bLComputed;
        private bool m_bDComputed;

        #region Constructor
        public StandardTip()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Shape presets fill the angle, size presets the inscribed circle; each field shows its picture.
            foreach (Control ctrl in pnlA.Controls)
            {
                // label4 also sits in pnlA, so only the radio buttons are wired.
                if (ctrl is RadioButton)
                    ((RadioButton)ctrl).CheckedChanged += new EventHandler(RadioACheckEvent);
            }
            // Every child of pnlAValue is a radio button in InitializeComponent, so the unchecked
            // cast holds for this layout.
            foreach (Control ctrl in pnlAValue.Controls)
            {
                ((RadioButton)ctrl).CheckedChanged += new EventHandler(RadioAValueCheckEvent);
            }
            // Enter shows the picture for the focused dimension; Leave restores the plain picture
            // for the angle.
            foreach (TextBox txt in new TextBox[] { txtl, txtr, txtSmallD, txta, txts })
            {
                txt.Enter += new EventHandler(ChangePct);
                txt.Leave += new EventHandler(DefaultPct);
            }
            // radT60 is checked first, while neither D nor L is chosen, so its "60" fills txta
            // without a computation; checking radTypeD next enables d and the size presets and
            // makes l read-only.
            radT60.Checked = true;
            radTypeD.Checked = true;
        }

        /// <summary>
        /// The panel as the tool editor hosts it: changes mark the editor through parent.
        /// </summary>
        public StandardTip(IDutyMessenger parent) : this()
        {
            // A Form must have TopLevel false before it can be added as a child control of another
            // container.
            this.TopLevel = false;
            this.GrpBoxSetEvent(parent, this.Controls);
        }

        protected override void Dispose(bool bDisposing)
        {
            // base.Dispose(true) sits in finally so the form's own disposal still runs if
            // releasing components throws.
            if (bDisposing)
            {
                try
                {
                    ReleaseComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        #endregion

        private void ReleaseComponents()
        {
            // InitializeComponent never assigns components, so this stays a no-op unless something
            // else sets it.
            if (components != null)
            {
                components.Dispose();
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Layout and text come from the resource file through ApplyResources. The Tags set here
        /// carry the data the handlers read: text box Tags are DimensionType numbers, shape preset
        /// Tags are angles in degrees as strings, and size preset Tags are diameter strings copied
        /// into d. radAngle has no Tag, which marks it as free angle entry.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandardTip));
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.pct60_d = new System.Windows.Forms.PictureBox();
            this.pct60_s = new System.Windows.Forms.PictureBox();
            this.pct30_d = new System.Windows.Forms.PictureBox();
            this.pct30_s = new System.Windows.Forms.PictureBox();
            this.pct90_d = new System.Windows.Forms.PictureBox();
            this.pct90_s = new System.Windows.Forms.PictureBox();
            this.pct60_Rc = new System.Windows.Forms.PictureBox();
            this.pct60_L = new System.Windows.Forms.PictureBox();
            this.pct30_Rc = new System.Windows.Forms.PictureBox();
            this.pct30_L = new System.Windows.Forms.PictureBox();
            this.pct90_Rc = new System.Windows.Forms.PictureBox();
            this.pct90_L = new System.Windows.Forms.PictureBox();
            this.pct60 = new System.Windows.Forms.PictureBox();
            this.pct30 = new System.Windows.Forms.PictureBox();
            this.pct90 = new System.Windows.Forms.PictureBox();
            this.txts = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtl = new System.Windows.Forms.TextBox();
            this.txtr = new System.Windows.Forms.TextBox();
            this.txtSmallD = new System.Windows.Forms.TextBox();
            this.txta = new System.Windows.Forms.TextBox();
            this.pctMain = new System.Windows.Forms.PictureBox();
            this.pnlAValue = new System.Windows.Forms.Panel();
            this.radAValue32 = new System.Windows.Forms.RadioButton();
            this.radAValue25 = new System.Windows.Forms.RadioButton();
            this.radAValue22 = new System.Windows.Forms.RadioButton();
            this.radAValue19 = new System.Windows.Forms.RadioButton();
            this.radAValue16 = new System.Windows.Forms.RadioButton();
            this.radAValue12 = new System.Windows.Forms.RadioButton();
            this.radAValue9 = new System.Windows.Forms.RadioButton();
            this.radAValue8 = new System.Windows.Forms.RadioButton();
            this.radAValue6 = new System.Windows.Forms.RadioButton();
            this.radAValue5 = new System.Windows.Forms.RadioButton();
            this.radAValue3 = new System.Windows.Forms.RadioButton();
            this.radAValue4 = new System.Windows.Forms.RadioButton();
            this.pnlDorL = new System.Windows.Forms.Panel();
            this.radTypeD = new System.Windows.Forms.RadioButton();
            this.radTypeL = new System.Windows.Forms.RadioButton();
            this.pnlA = new System.Windows.Forms.Panel();
            this.radAngle = new System.Windows.Forms.RadioButton();
            this.radS90 = new System.Windows.Forms.RadioButton();
            this.radD55 = new System.Windows.Forms.RadioButton();
            this.radV35 = new System.Windows.Forms.RadioButton();
            this.radC80 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.radT60 = new System.Windows.Forms.RadioButton();
            this.grpShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pct60_d)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60_s)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct30_d)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct30_s)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct90_d)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct90_s)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60_Rc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct30_Rc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct30_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct90_Rc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct90_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
            this.pnlAValue.SuspendLayout();
            this.pnlDorL.SuspendLayout();
            this.pnlA.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpShape
            // 
            this.grpShape.AccessibleDescription = null;
            this.grpShape.AccessibleName = null;
            resources.ApplyResources(this.grpShape, "grpShape");
            this.grpShape.BackgroundImage = null;
            this.grpShape.Controls.Add(this.pct60_d);
            this.grpShape.Controls.Add(this.pct60_s);
            this.grpShape.Controls.Add(this.pct30_d);
            this.grpShape.Controls.Add(this.pct30_s);
            this.grpShape.Controls.Add(this.pct90_d);
            this.grpShape.Controls.Add(this.pct90_s);
            this.grpShape.Controls.Add(this.pct60_Rc);
            this.grpShape.Controls.Add(this.pct60_L);
            this.grpShape.Controls.Add(this.pct30_Rc);
            this.grpShape.Controls.Add(this.pct30_L);
            this.grpShape.Controls.Add(this.pct90_Rc);
            this.grpShape.Controls.Add(this.pct90_L);
            this.grpShape.Controls.Add(this.pct60);
            this.grpShape.Controls.Add(this.pct30);
            this.grpShape.Controls.Add(this.pct90);
            this.grpShape.Controls.Add(this.txts);
            this.grpShape.Controls.Add(this.label7);
            this.grpShape.Controls.Add(this.label5);
            this.grpShape.Controls.Add(this.label3);
            this.grpShape.Controls.Add(this.label8);
            this.grpShape.Controls.Add(this.label2);
            this.grpShape.Controls.Add(this.label6);
            this.grpShape.Controls.Add(this.txtl);
            this.grpShape.Controls.Add(this.txtr);
            this.grpShape.Controls.Add(this.txtSmallD);
            this.grpShape.Controls.Add(this.txta);
            this.grpShape.Controls.Add(this.pctMain);
            this.grpShape.Controls.Add(this.pnlAValue);
            this.grpShape.Controls.Add(this.pnlDorL);
            this.grpShape.Controls.Add(this.pnlA);
            this.grpShape.Font = null;
            this.grpShape.Name = "grpShape";
            this.grpShape.TabStop = false;
            // 
            // pct60_d
            // 
            this.pct60_d.AccessibleDescription = null;
            this.pct60_d.AccessibleName = null;
            resources.ApplyResources(this.pct60_d, "pct60_d");
            this.pct60_d.BackgroundImage = null;
            this.pct60_d.Font = null;
            this.pct60_d.Name = "pct60_d";
            this.pct60_d.TabStop = false;
            // 
            // pct60_s
            // 
            this.pct60_s.AccessibleDescription = null;
            this.pct60_s.AccessibleName = null;
            resources.ApplyResources(this.pct60_s, "pct60_s");
            this.pct60_s.BackgroundImage = null;
            this.pct60_s.Font = null;
            this.pct60_s.Name = "pct60_s";
            this.pct60_s.TabStop = false;
            // 
            // pct30_d
            // 
            this.pct30_d.AccessibleDescription = null;
            this.pct30_d.AccessibleName = null;
            resources.ApplyResources(this.pct30_d, "pct30_d");
            this.pct30_d.BackgroundImage = null;
            this.pct30_d.Font = null;
            this.pct30_d.Name = "pct30_d";
            this.pct30_d.TabStop = false;
            // 
            // pct30_s
            // 
            this.pct30_s.AccessibleDescription = null;
            this.pct30_s.AccessibleName = null;
            resources.ApplyResources(this.pct30_s, "pct30_s");
            this.pct30_s.BackgroundImage = null;
            this.pct30_s.Font = null;
            this.pct30_s.Name = "pct30_s";
            this.pct30_s.TabStop = false;
            // 
            // pct90_d
            // 
            this.pct90_d.AccessibleDescription = null;
            this.pct90_d.AccessibleName = null;
            resources.ApplyResources(this.pct90_d, "pct90_d");
            this.pct90_d.BackgroundImage = null;
            this.pct90_d.Font = null;
            this.pct90_d.Name = "pct90_d";
            this.pct90_d.TabStop = false;
            // 
            // pct90_s
            // 
            this.pct90_s.AccessibleDescription = null;
            this.pct90_s.AccessibleName = null;
            resources.ApplyResources(this.pct90_s, "pct90_s");
            this.pct90_s.BackgroundImage = null;
            this.pct90_s.Font = null;
            this.pct90_s.Name = "pct90_s";
            this.pct90_s.TabStop = false;
            // 
            // pct60_Rc
            // 
            this.pct60_Rc.AccessibleDescription = null;
            this.pct60_Rc.AccessibleName = null;
            resources.ApplyResources(this.pct60_Rc, "pct60_Rc");
            this.pct60_Rc.BackgroundImage = null;
            this.pct60_Rc.Font = null;
            this.pct60_Rc.Name = "pct60_Rc";
            this.pct60_Rc.TabStop = false;
            // 
            // pct60_L
            // 
            this.pct60_L.AccessibleDescription = null;
            this.pct60_L.AccessibleName = null;
            resources.ApplyResources(this.pct60_L, "pct60_L");
            this.pct60_L.BackgroundImage = null;
            this.pct60_L.Font = null;
            this.pct60_L.Name = "pct60_L";
            this.pct60_L.TabStop = false;
            // 
            // pct30_Rc
            // 
            this.pct30_Rc.AccessibleDescription = null;
            this.pct30_Rc.AccessibleName = null;
            resources.ApplyResources(this.pct30_Rc, "pct30_Rc");
            this.pct30_Rc.BackgroundImage = null;
            this.pct30_Rc.Font = null;
            this.pct30_Rc.Name = "pct30_Rc";
            this.pct30_Rc.TabStop = false;
            // 
            // pct30_L
            // 
            this.pct30_L.AccessibleDescription = null;
            this.pct30_L.AccessibleName = null;
            resources.ApplyResources(this.pct30_L, "pct30_L");
            this.pct30_L.BackgroundImage = null;
            this.pct30_L.Font = null;
            this.pct30_L.Name = "pct30_L";
            this.pct30_L.TabStop = false;
            // 
            // pct90_Rc
            // 
            this.pct90_Rc.AccessibleDescription = null;
            this.pct90_Rc.AccessibleName = null;
            resources.ApplyResources(this.pct90_Rc, "pct90_Rc");
            this.pct90_Rc.BackgroundImage = null;
            this.pct90_Rc.Font = null;
            this.pct90_Rc.Name = "pct90_Rc";
            this.pct90_Rc.TabStop = false;
            // 
            // pct90_L
            // 
            this.pct90_L.AccessibleDescription = null;
            this.pct90_L.AccessibleName = null;
            resources.ApplyResources(this.pct90_L, "pct90_L");
            this.pct90_L.BackgroundImage = null;
            this.pct90_L.Font = null;
            this.pct90_L.Name = "pct90_L";
            this.pct90_L.TabStop = false;
            // 
            // pct60
            // 
            this.pct60.AccessibleDescription = null;
            this.pct60.AccessibleName = null;
            resources.ApplyResources(this.pct60, "pct60");
            this.pct60.BackgroundImage = null;
            this.pct60.Font = null;
            this.pct60.Name = "pct60";
            this.pct60.TabStop = false;
            // 
            // pct30
            // 
            this.pct30.AccessibleDescription = null;
            this.pct30.AccessibleName = null;
            resources.ApplyResources(this.pct30, "pct30");
            this.pct30.BackgroundImage = null;
            this.pct30.Font = null;
            this.pct30.Name = "pct30";
            this.pct30.TabStop = false;
            // 
            // pct90
            // 
            this.pct90.AccessibleDescription = null;
            this.pct90.AccessibleName = null;
            resources.ApplyResources(this.pct90, "pct90");
            this.pct90.BackgroundImage = null;
            this.pct90.Font = null;
            this.pct90.Name = "pct90";
            this.pct90.TabStop = false;
            // 
            // txts
            // 
            this.txts.AccessibleDescription = null;
            this.txts.AccessibleName = null;
            resources.ApplyResources(this.txts, "txts");
            this.txts.BackgroundImage = null;
            this.txts.Font = null;
            this.txts.Name = "txts";
            this.txts.Tag = 5;
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // txtl
            // 
            this.txtl.AccessibleDescription = null;
            this.txtl.AccessibleName = null;
            resources.ApplyResources(this.txtl, "txtl");
            this.txtl.BackgroundImage = null;
            this.txtl.Font = null;
            this.txtl.Name = "txtl";
            this.txtl.Tag = 3;
            this.txtl.TextChanged += new System.EventHandler(this.txtl_TextChanged);
            // 
            // txtr
            // 
            this.txtr.AccessibleDescription = null;
            this.txtr.AccessibleName = null;
            resources.ApplyResources(this.txtr, "txtr");
            this.txtr.BackgroundImage = null;
            this.txtr.Font = null;
            this.txtr.Name = "txtr";
            this.txtr.Tag = 2;
            // 
            // txtSmallD
            // 
            this.txtSmallD.AccessibleDescription = null;
            this.txtSmallD.AccessibleName = null;
            resources.ApplyResources(this.txtSmallD, "txtSmallD");
            this.txtSmallD.BackgroundImage = null;
            this.txtSmallD.Font = null;
            this.txtSmallD.Name = "txtSmallD";
            this.txtSmallD.Tag = 4;
            this.txtSmallD.TextChanged += new System.EventHandler(this.txtSmallD_TextChanged);
            // 
            // txta
            // 
            this.txta.AccessibleDescription = null;
            this.txta.AccessibleName = null;
            resources.ApplyResources(this.txta, "txta");
            this.txta.BackgroundImage = null;
            this.txta.Font = null;
            this.txta.Name = "txta";
            this.txta.Tag = 1;
            this.txta.TextChanged += new System.EventHandler(this.txta_TextChanged);
            // 
            // pctMain
            // 
            this.pctMain.AccessibleDescription = null;
            this.pctMain.AccessibleName = null;
            resources.ApplyResources(this.pctMain, "pctMain");
            this.pctMain.BackColor = System.Drawing.Color.Transparent;
            this.pctMain.BackgroundImage = null;
            this.pctMain.Font = null;
            this.pctMain.ImageLocation = null;
            this.pctMain.Name = "pctMain";
            this.pctMain.TabStop = false;
            // 
            // pnlAValue
            // 
            this.pnlAValue.AccessibleDescription = null;
            this.pnlAValue.AccessibleName = null;
            resources.ApplyResources(this.pnlAValue, "pnlAValue");
            this.pnlAValue.BackgroundImage = null;
            this.pnlAValue.Controls.Add(this.radAValue32);
            this.pnlAValue.Controls.Add(this.radAValue25);
            this.pnlAValue.Controls.Add(this.radAValue22);
            this.pnlAValue.Controls.Add(this.radAValue19);
            this.pnlAValue.Controls.Add(this.radAValue16);
            this.pnlAValue.Controls.Add(this.radAValue12);
            this.pnlAValue.Controls.Add(this.radAValue9);
            this.pnlAValue.Controls.Add(this.radAValue8);
            this.pnlAValue.Controls.Add(this.radAValue6);
            this.pnlAValue.Controls.Add(this.radAValue5);
            this.pnlAValue.Controls.Add(this.radAValue3);
            this.pnlAValue.Controls.Add(this.radAValue4);
            this.pnlAValue.Font = null;
            this.pnlAValue.Name = "pnlAValue";
            // 
            // radAValue32
            // 
            this.radAValue32.AccessibleDescription = null;
            this.radAValue32.AccessibleName = null;
            resources.ApplyResources(this.radAValue32, "radAValue32");
            this.radAValue32.BackgroundImage = null;
            this.radAValue32.Font = null;
            this.radAValue32.Name = "radAValue32";
            this.radAValue32.TabStop = true;
            this.radAValue32.Tag = "31.75";
            this.radAValue32.UseVisualStyleBackColor = true;
            // 
            // radAValue25
            // 
            this.radAValue25.AccessibleDescription = null;
            this.radAValue25.AccessibleName = null;
            resources.ApplyResources(this.radAValue25, "radAValue25");
            this.radAValue25.BackgroundImage = null;
            this.radAValue25.Font = null;
            this.radAValue25.Name = "radAValue25";
            this.radAValue25.TabStop = true;
            this.radAValue25.Tag = "25.4";
            this.radAValue25.UseVisualStyleBackColor = true;
            // 
            // radAValue22
            // 
            this.radAValue22.AccessibleDescription = null;
            this.radAValue22.AccessibleName = null;
            resources.ApplyResources(this.radAValue22, "radAValue22");
            this.radAValue22.BackgroundImage = null;
            this.radAValue22.Font = null;
            this.radAValue22.Name = "radAValue22";
            this.radAValue22.TabStop = true;
            this.radAValue22.Tag = "22.225";
            this.radAValue22.UseVisualStyleBackColor = true;
            // 
            // radAValue19
            // 
            this.radAValue19.AccessibleDescription = null;
            this.radAValue19.AccessibleName = null;
            resources.ApplyResources(this.radAValue19, "radAValue19");
            this.radAValue19.BackgroundImage = null;
            this.radAValue19.Font = null;
            this.radAValue19.Name = "radAValue19";
            this.radAValue19.TabStop = true;
            this.radAValue19.Tag = "19.05";
            this.radAValue19.UseVisualStyleBackColor = true;
            // 
            // radAValue16
            // 
            this.radAValue16.AccessibleDescription = null;
            this.radAValue16.AccessibleName = null;
            resources.ApplyResources(this.radAValue16, "radAValue16");
            this.radAValue16.BackgroundImage = null;
            this.radAValue16.Font = null;
            this.radAValue16.Name = "radAValue16";
            this.radAValue16.TabStop = true;
            this.radAValue16.Tag = "15.875";
            this.radAValue16.UseVisualStyleBackColor = true;
            // 
            // radAValue12
            // 
            this.radAValue12.AccessibleDescription = null;
            this.radAValue12.AccessibleName = null;
            resources.ApplyResources(this.radAValue12, "radAValue12");
            this.radAValue12.BackgroundImage = null;
            this.radAValue12.Font = null;
            this.radAValue12.Name = "radAValue12";
            this.radAValue12.TabStop = true;
            this.radAValue12.Tag = "12.7";
            this.radAValue12.UseVisualStyleBackColor = true;
            // 
            // radAValue9
            // 
            this.radAValue9.AccessibleDescription = null;
            this.radAValue9.AccessibleName = null;
            resources.ApplyResources(this.radAValue9, "radAValue9");
            this.radAValue9.BackgroundImage = null;
            this.radAValue9.Font = null;
            this.radAValue9.Name = "radAValue9";
            this.radAValue9.TabStop = true;
            this.radAValue9.Tag = "9.525";
            this.radAValue9.UseVisualStyleBackColor = true;
            // 
            // radAValue8
            // 
            this.radAValue8.AccessibleDescription = null;
            this.radAValue8.AccessibleName = null;
            resources.ApplyResources(this.radAValue8, "radAValue8");
            this.radAValue8.BackgroundImage = null;
            this.radAValue8.Font = null;
            this.radAValue8.Name = "radAValue8";
            this.radAValue8.TabStop = true;
            this.radAValue8.Tag = "7.94";
            this.radAValue8.UseVisualStyleBackColor = true;
            // 
            // radAValue6
            // 
            this.radAValue6.AccessibleDescription = null;
            this.radAValue6.AccessibleName = null;
            resources.ApplyResources(this.radAValue6, "radAValue6");
            this.radAValue6.BackgroundImage = null;
            this.radAValue6.Font = null;
            this.radAValue6.Name = "radAValue6";
            this.radAValue6.TabStop = true;
            this.radAValue6.Tag = "6.35";
            this.radAValue6.UseVisualStyleBackColor = true;
            // 
            // radAValue5
            // 
            this.radAValue5.AccessibleDescription = null;
            this.radAValue5.AccessibleName = null;
            resources.ApplyResources(this.radAValue5, "radAValue5");
            this.radAValue5.BackgroundImage = null;
            this.radAValue5.Font = null;
            this.radAValue5.Name = "radAValue5";
            this.radAValue5.TabStop = true;
            this.radAValue5.Tag = "5.56";
            this.radAValue5.UseVisualStyleBackColor = true;
            // 
            // radAValue3
            // 
            this.radAValue3.AccessibleDescription = null;
            this.radAValue3.AccessibleName = null;
            resources.ApplyResources(this.radAValue3, "radAValue3");
            this.radAValue3.BackgroundImage = null;
            this.radAValue3.Font = null;
            this.radAValue3.Name = "radAValue3";
            this.radAValue3.TabStop = true;
            this.radAValue3.Tag = "3.97";
            this.radAValue3.UseVisualStyleBackColor = true;
            // 
            // radAValue4
            // 
            this.radAValue4.AccessibleDescription = null;
            this.radAValue4.AccessibleName = null;
            resources.ApplyResources(this.radAValue4, "radAValue4");
            this.radAValue4.BackgroundImage = null;
            this.radAValue4.Font = null;
            this.radAValue4.Name = "radAValue4";
            this.radAValue4.TabStop = true;
            this.radAValue4.Tag = "4.76";
            this.radAValue4.UseVisualStyleBackColor = true;
            // 
            // pnlDorL
            // 
            this.pnlDorL.AccessibleDescription = null;
            this.pnlDorL.AccessibleName = null;
            resources.ApplyResources(this.pnlDorL, "pnlDorL");
            this.pnlDorL.BackgroundImage = null;
            this.pnlDorL.Controls.Add(this.radTypeD);
            this.pnlDorL.Controls.Add(this.radTypeL);
            this.pnlDorL.Font = null;
            this.pnlDorL.Name = "pnlDorL";
            // 
            // radTypeD
            // 
            this.radTypeD.AccessibleDescription = null;
            this.radTypeD.AccessibleName = null;
            resources.ApplyResources(this.radTypeD, "radTypeD");
            this.radTypeD.BackgroundImage = null;
            this.radTypeD.Font = null;
            this.radTypeD.Name = "radTypeD";
            this.radTypeD.TabStop = true;
            this.radTypeD.Tag = "";
            this.radTypeD.UseVisualStyleBackColor = true;
            this.radTypeD.CheckedChanged += new System.EventHandler(this.radTypeD_CheckedChanged);
            // 
            // radTypeL
            // 
            this.radTypeL.AccessibleDescription = null;
            this.radTypeL.AccessibleName = null;
            resources.ApplyResources(this.radTypeL, "radTypeL");
            this.radTypeL.BackgroundImage = null;
            this.radTypeL.Font = null;
            this.radTypeL.Name = "radTypeL";
            this.radTypeL.TabStop = true;
            this.radTypeL.Tag = "";
            this.radTypeL.UseVisualStyleBackColor = true;
            this.radTypeL.CheckedChanged += new System.EventHandler(this.radTypeL_CheckedChanged);
            // 
            // pnlA
            // 
            this.pnlA.AccessibleDescription = null;
            this.pnlA.AccessibleName = null;
            resources.ApplyResources(this.pnlA, "pnlA");
            this.pnlA.BackgroundImage = null;
            this.pnlA.Controls.Add(this.radAngle);
            this.pnlA.Controls.Add(this.radS90);
            this.pnlA.Controls.Add(this.radD55);
            this.pnlA.Controls.Add(this.radV35);
            this.pnlA.Controls.Add(this.radC80);
            this.pnlA.Controls.Add(this.label4);
            this.pnlA.Controls.Add(this.radT60);
            this.pnlA.Font = null;
            this.pnlA.Name = "pnlA";
            // 
            // radAngle
            // 
            this.radAngle.AccessibleDescription = null;
            this.radAngle.AccessibleName = null;
            resources.ApplyResources(this.radAngle, "radAngle");
            this.radAngle.BackgroundImage = null;
            this.radAngle.Font = null;
            this.radAngle.Name = "radAngle";
            this.radAngle.TabStop = true;
            this.radAngle.UseVisualStyleBackColor = true;
            // 
            // radS90
            // 
            this.radS90.AccessibleDescription = null;
            this.radS90.AccessibleName = null;
            resources.ApplyResources(this.radS90, "radS90");
            this.radS90.BackgroundImage = null;
            this.radS90.Font = null;
            this.radS90.Name = "radS90";
            this.radS90.TabStop = true;
            this.radS90.Tag = "90";
            this.radS90.UseVisualStyleBackColor = true;
            // 
            // radD55
            // 
            this.radD55.AccessibleDescription = null;
            this.radD55.AccessibleName = null;
            resources.ApplyResources(this.radD55, "radD55");
            this.radD55.BackgroundImage = null;
            this.radD55.Font = null;
            this.radD55.Name = "radD55";
            this.radD55.TabStop = true;
            this.radD55.Tag = "55";
            this.radD55.UseVisualStyleBackColor = true;
            // 
            // radV35
            // 
            this.radV35.AccessibleDescription = null;
            this.radV35.AccessibleName = null;
            resources.ApplyResources(this.radV35, "radV35");
            this.radV35.BackgroundImage = null;
            this.radV35.Font = null;
            this.radV35.Name = "radV35";
            this.radV35.TabStop = true;
            this.radV35.Tag = "35";
            this.radV35.UseVisualStyleBackColor = true;
            // 
            // radC80
            // 
            this.radC80.AccessibleDescription = null;
            this.radC80.AccessibleName = null;
            resources.ApplyResources(this.radC80, "radC80");
            this.radC80.BackgroundImage = null;
            this.radC80.Font = null;
            this.radC80.Name = "radC80";
            this.radC80.TabStop = true;
            this.radC80.Tag = "80";
            this.radC80.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // radT60
            // 
            this.radT60.AccessibleDescription = null;
            this.radT60.AccessibleName = null;
            resources.ApplyResources(this.radT60, "radT60");
            this.radT60.BackgroundImage = null;
            this.radT60.Font = null;
            this.radT60.Name = "radT60";
            this.radT60.TabStop = true;
            this.radT60.Tag = "60";
            this.radT60.UseVisualStyleBackColor = true;
            // 
            // StandardTip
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
            this.Name = "StandardTip";
            this.Load += new System.EventHandler(this.StandardTip_Load);
            this.grpShape.ResumeLayout(false);
            this.grpShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pct60_d)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60_s)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct30_d)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct30_s)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct90_d)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct90_s)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60_Rc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct30_Rc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct30_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct90_Rc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct90_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
            this.pnlAValue.ResumeLayout(false);
            this.pnlAValue.PerformLayout();
            this.pnlDorL.ResumeLayout(false);
            this.pnlDorL.PerformLayout();
            this.pnlA.ResumeLayout(false);
            this.pnlA.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// D mode: d is typed or picked from the size presets and l becomes computed; only the
        /// newly checked button acts, since the one being unchecked also raises CheckedChanged.
        /// </summary>
        private void radTypeD_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            if (radio.Checked)
            {
                txtSmallD.Enabled = true;
                txtl.Enabled = false;
                pnlAValue.Enabled = true;
            }
        }

        /// <summary>
        /// L mode is the reverse: l is typed, d is computed and the size presets are disabled.
        /// </summary>
        private void radTypeL_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            if (radio.Checked)
            {
                txtSmallD.Enabled = false;
                txtl.Enabled = true;
                pnlAValue.Enabled = false;
            }
        }

        /// <summary>
        /// True when focus is on a tab-stop control directly inside one of the three panels or the
        /// group box; the picture boxes have TabStop false here and never count.
        /// </summary>
        public virtual bool IsActiveControl()
        {
            foreach (Control ctrl in pnlA.Controls)
            {
                if (ctrl.TabStop && this.ActiveControl == ctrl)
                    return true;
            }
            foreach (Control ctrl in pnlDorL.Controls)
            {
                if (ctrl.TabStop && this.ActiveControl == ctrl)
                    return true;
            }
            foreach (Control ctrl in pnlAValue.Controls)
            {
                if (ctrl.TabStop && this.ActiveControl == ctrl)
                    return true;
            }
            foreach (Control ctrl in grpShape.Controls)
            {
                if (ctrl.TabStop && this.ActiveControl == ctrl)
                    return true;
            }
            return false;
        }

        public virtual void SetToForm(ModelSettingDoc.TurningTip p)
        {
            // The array order must match TipShapeType because the shape value is used as an index;
            // checking a shape fires RadioACheckEvent, which writes its preset angle into txta
            // before the stored a overwrites it.
            RadioButton[] shapes = { radT60, radC80, radD55, radV35, radS90, radAngle };
            shapes[(int)p.TipShape].Checked = true;
            // Checking the mode button fires its handler, which sets which of d, l and the size
            // presets are editable.
            if (p.TipKind == ModelSettingDoc.TurningTip.TipKindType.L)
                radTypeL.Checked = true;
            else
                radTypeD.Checked = true;

            // The stored l and d are shown as they are, without one being computed from the other.
            m_bLComputed = true;
            m_bDComputed = true;
            // While both flags are set, txta_TextChanged returns before it updates pctMain, so
            // this write leaves the main picture as it was.
            txta.Text = p.a.ToString();
            txtl.Text = p.l.ToString();
            txtSmallD.Text = p.d.ToString();
            txtr.Text = p.r.ToString();
            txts.Text = p.s.ToString();
            // The flags are cleared only after all five writes, so later typing resumes the
            // coupling of d and l.
            m_bLComputed = false;
            m_bDComputed = false;
        }

        /// <summary>
        /// An empty or non-numeric field is refused and p is left as it was.
        /// </summary>
        public virtual bool GetFromForm(ModelSettingDoc.TurningTip p)
        {
            double[] v;
            // The argument order fixes v as l, r, d, a, s, matching the assignments below.
            if (!PanelInput.TryGetDoubles(out v, txtl, txtr, txtSmallD, txta, txts))
                return false;
            RadioButton[] shapes = { radT60, radC80, radD55, radV35, radS90, radAngle };
            p.Type = ModelSettingDoc.TurningTipType.Type.Standard;
            // The shape is the position of the checked button in the same order SetToForm uses.
            p.TipShape = (ModelSettingDoc.TurningTip.TipShapeType)Array.FindIndex(shapes, r => r.Checked);
            p.TipKind = radTypeL.Checked ? ModelSettingDoc.TurningTip.TipKindType.L : ModelSettingDoc.TurningTip.TipKindType.D;
            p.l = v[0];
            p.r = v[1];
            p.d = v[2];
            p.a = v[3];
            p.s = v[4];
            return true;
        }

        private void StandardTip_Load(object sender, EventArgs e)
        {
            // Resource-marked controls are hidden first, then the plain picture for the current
            // angle is shown.
            CtrlVisible();
            DefaultPct(sender, e);
        }

        /// <summary>
        /// Diameter mode: the blade length from the inscribed circle d and the angle a. A triangle
        /// (T60) has l = d * sqrt(3); a rhombus or square has l = d / sin(a).
        /// </summary>
        private void ComputeBladeLength()
        {
            double d, a;
            // Runs only in D mode with both fields numeric; otherwise l is left untouched.
            if (!radTypeD.Checked || !double.TryParse(txtSmallD.Text, out d) || !double.TryParse(txta.Text, out a))
                return;
            double sin = Math.Sin(a * Math.PI / 180.0);
            // An angle whose sine is not positive, such as 0 degrees or one between 180 and 360,
            // leaves l unchanged instead of dividing by zero or giving a negative length.
            if (sin <= 0)
                return;
            m_bLComputed = true;
            // T60 uses the square root of 3 whatever a says. For example, d 12.7 on T60 gives 12.7
            // × 1.73205 = 21.997, with a of 80 it gives 12.7 / 0.98481 = 12.896, and with S90 l
            // equals d; results are rounded to three decimals.
            txtl.Text = Math.Round(radT60.Checked ? d * Math.Sqrt(3.0) : d / sin, 3).ToString();
            m_bLComputed = false;
        }

        /// <summary>
        /// Length mode: the inscribed circle from the blade length, the inverse of ComputeBladeLength.
        /// </summary>
        private void ComputeInscribedCircleDiameter()
        {
            double l, a;
            // Runs only in L mode with l and a both numeric.
            if (!radTypeL.Checked || !double.TryParse(txtl.Text, out l) || !double.TryParse(txta.Text, out a))
                return;
            double sin = Math.Sin(a * Math.PI / 180.0);
            if (sin <= 0)
                return;
            m_bDComputed = true;
            // For example, l 21.997 on T60 gives 21.997 / 1.73205 = 12.700, shown as "12.7"; with
            // a of 80, l 12.896 gives 12.896 × 0.98481 = 12.700.
            txtSmallD.Text = Math.Round(radT60.Checked ? l / Math.Sqrt(3.0) : l * sin, 3).ToString();
            m_bDComputed = false;
        }

        /// <summary>
        /// A size preset writes its inscribed circle diameter (Tag) into d.
        /// </summary>
        private void RadioAValueCheckEvent(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            // Writing txtSmallD raises txtSmallD_TextChanged, which recomputes l; pnlAValue is
            // disabled in L mode, so the presets act only in D mode.
            if (radio.Checked)
                txtSmallD.Text = radio.Tag.ToString();
        }

        private void txtl_TextChanged(object sender, EventArgs e)
        {
            // Skipped while ComputeBladeLength or SetToForm is writing l.
            if (!m_bLComputed)
            {
                ComputeInscribedCircleDiameter();
            }
        }

        private void txtSmallD_TextChanged(object sender, EventArgs e)
        {
            // Skipped while ComputeInscribedCircleDiameter or SetToForm is writing d.
            if (!m_bDComputed)
            {
                ComputeBladeLength();
            }
        }

        private void txta_TextChanged(object sender, EventArgs e)
        {
            // The angle feeds whichever computation the mode selects; the early returns also skip
            // the picture update below.
            if (radTypeD.Checked)
            {
                if (m_bDComputed)
                    return;
                ComputeBladeLength();
            }
            else if (radTypeL.Checked)
            {
                if (m_bLComputed)
                    return;
                ComputeInscribedCircleDiameter();
            }

            // The parsed value itself is unused; a numeric angle is only the condition for showing
            // the plain picture of its family.
            double dAngle = 0;
            if (double.TryParse(txta.Text, out dAngle))
            {
                switch (GetCurrentPctType())
                {
                    case PctType.TYPE_30:
                        pctMain.Image = pct30.Image;
                        break;
                    case PctType.TYPE_60:
                        pctMain.Image = pct60.Image;
                        break;
                    case PctType.TYPE_90:
                        pctMain.Image = pct90.Image;
                        break;
                }
            }
        }

        private void RadioACheckEvent(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            if (radio.Checked)
            {
                // radAngle has no Tag, so choosing it opens txta for a typed angle and keeps the
                // current text; the presets lock txta to their own angle.
                if (radio.Tag == null)
                {
                    txta.Enabled = true;
                }
                else
                {
                    txta.Enabled = false;
                    txta.Text = radio.Tag.ToString();
                }
                // Called again because writing identical text raises no TextChanged. Going from
                // radAngle at 60 to T60 keeps "60" yet switches l from d / sin 60 (d × 1.1547) to
                // d × 1.7321. In L mode this call returns at once.
                ComputeBladeLength();
            }
        }

        private PctType GetCurrentPctType()
        {
            double dAngle;
            if (!double.TryParse(txta.Text, out dAngle))
                return PctType.TYPE_30;

            // The 0.01 tolerance treats typed values such as 59.995 as 60.
            if (Math.Abs(dAngle - 90.0) < 0.01)
                return PctType.TYPE_90;
            if (Math.Abs(dAngle - 60.0) < 0.01)
                return PctType.TYPE_60;
            return PctType.TYPE_30;
        }

        private void ChangePct(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            if (txt == null)
                return;

            // Tag is a boxed int set in InitializeComponent, and unboxing it to this int-based
            // enum succeeds; txta's Tag of 1 reaches each final else.
            DimensionType dim = (DimensionType)txt.Tag;
            switch (GetCurrentPctType())
            {
                case PctType.TYPE_30:
                    if (dim == DimensionType.DIM_RC)
                        pctMain.Image = pct30_Rc.Image;
                    else if (dim == DimensionType.DIM_L)
                        pctMain.Image = pct30_L.Image;
                    else if (dim == DimensionType.DIM_S)
                        pctMain.Image = pct30_s.Image;
                    else if (dim == DimensionType.DIM_D)
                        pctMain.Image = pct30_d.Image;
                    else
                        pctMain.Image = pct30.Image;
                    break;
                case PctType.TYPE_60:
                    if (dim == DimensionType.DIM_RC)
                        pctMain.Image = pct60_Rc.Image;
                    else if (dim == DimensionType.DIM_L)
                        pctMain.Image = pct60_L.Image;
                    else if (dim == DimensionType.DIM_S)
                        pctMain.Image = pct60_s.Image;
                    else if (dim == DimensionType.DIM_D)
                        pctMain.Image = pct60_d.Image;
                    else
                        pctMain.Image = pct60.Image;
                    break;
                case PctType.TYPE_90:
                    if (dim == DimensionType.DIM_RC)
                        pctMain.Image = pct90_Rc.Image;
                    else if (dim == DimensionType.DIM_L)
                        pctMain.Image = pct90_L.Image;
                    else if (dim == DimensionType.DIM_S)
                        pctMain.Image = pct90_s.Image;
                    else if (dim == DimensionType.DIM_D)
                        pctMain.Image = pct90_d.Image;
                    else
                        pctMain.Image = pct90.Image;
                    break;
            }
        }

        private void DefaultPct(object sender, EventArgs e)
        {
            // Ignores sender, so it serves both Leave and Load.
            switch (GetCurrentPctType())
            {
                case PctType.TYPE_30:
                    pctMain.Image = pct30.Image;
                    break;
                case PctType.TYPE_60:
                    pctMain.Image = pct60.Image;
                    break;
                case PctType.TYPE_90:
                    pctMain.Image = pct90.Image;
                    break;
            }
        }

        /// <summary>
        /// Hides each control in the group box whose own text is "INVISIBLE".
        /// </summary>
        private void GrpBoxVisible(GroupBox grp)
        {
            foreach (Control ctrl in grp.Controls)
            {
                // Only direct children are checked, so nested panels need their own call.
                if (ctrl.Text == "INVISIBLE")
                    ctrl.Visible = false;
            }
        }

        /// <summary>
        /// Hides each control in the panel whose own text is "INVISIBLE".
        /// </summary>
        private void PanelVisible(Panel pnl)
        {
            foreach (Control ctrl in pnl.Controls)
            {
                if (ctrl.Text == "INVISIBLE")
                    ctrl.Visible = false;
            }
        }

        private void CtrlVisible()
        {
            // The form, the group box and the three panels are each checked in turn; controls
            // inside the panels are reached only through the PanelVisible calls.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.Text == "INVISIBLE")
                    ctrl.Visible = false;
            }

            GrpBoxVisible(grpShape);
            PanelVisible(pnlA);
            PanelVisible(pnlDorL);
            PanelVisible(pnlAValue);
        }
    }
}
