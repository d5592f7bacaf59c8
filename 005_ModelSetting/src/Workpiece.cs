/*
 * Three setting dialogs for a workpiece, a JoeEditor and a chuck share one layout: main/sub
 * spindle radio buttons, a group of shape-type radio buttons in pnlShape, a content panel, and
 * library, OK and close buttons. Each InitializeComponent builds its controls from the form's
 * resources and wires the click and KeyDown handlers, which the other parts of these partial
 * classes define. Each SetKeyAction turns a key-code string into a button click or a shape
 * selection, or passes it on to the profile sub-editor stored in a radio button's Tag. IsOK and
 * IsCopy expose result flags, and SetDuty and ClearDuty toggle m_IsDuty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Serialization;
using System.Diagnostics;//debug

using System.Resources;

using DataGridEx;


using ProfileEditor;

namespace ModelSetting
{
    /// <summary>
    /// 工件参数
    /// </summary>
    public partial class Workpiece : Form, IFormDataUpdaterWorkpiece, IDutyMessenger
    {
        private Button btnSelectLib;
        private Button btnClose;
        private Button btnOK;
        private Button btnSaveLib;
        private Panel panel;

        /// <summary>
        /// Container for designer components; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Result flag read by callers through IsOK after the dialog closes; btnClose_Click sets it
        /// to false before closing.
        /// </summary>
        private bool m_bOK = false;
        /// <summary>
        /// Returned unchanged by IsCopy.
        /// </summary>
        private bool m_Copy = false;

        /// <summary>
        /// Whether the dialog opens for a new entry or to edit one; the chosen value is kept in
        /// m_OperateType.
        /// </summary>
        public enum OperateType
        {
            NEW = 1,
            EDIT = 2
        }
        private Label label2;
        private Label label1;
        private RadioButton radSTL;
        private RadioButton radRotateProf;
        private RadioButton radioSub;
        private RadioButton radioMain;
        private OperateType m_OperateType;


        /// <summary>
        /// Sub-form switcher for the workpiece shape editors; its type is specific to this form.
        /// </summary>
        private SubFormSwitcherWorkpiece m_SubFormManager;
        private Panel pnlShape;
        private RadioButton radParam;
        private RadioButton radExtrudeProf;
        private Button btnCopyLib;




        // 編集パターン
        public enum WorkpieceEditPattern
        {
            /// <summary>
            /// -1 lies below every valid pattern, so it can mark a pattern that has not been
            /// determined.
            /// </summary>
            UNKNOWN = -1,		// 不明
            LIBRARY = 0,		// ライブラリ
            MAIN_SPINDLE = 1,	// 主軸用
            SUB_SPINDLE = 2,	// 副軸用
        }

		/// <summary>
		/// This field has no initializer, so it starts at the enum's default value, unlike the
		/// NORMAL start in the other two forms.
		/// </summary>
		private ContainerMode m_Mode;
		/// <summary>
		/// Set by SetDuty, cleared by ClearDuty.
		/// </summary>
		private bool m_IsDuty;



		#region Dispose
		/// <summary>
		/// Module1.DisposeControls runs over the child controls before the components container,
		/// and base.Dispose is called last in every case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Module1.DisposeControls(this.Controls);

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Radio buttons group by parent container, so the shape buttons inside pnlShape switch
		/// among themselves and do not affect radioMain and radioSub on the form. KeyPreview lets
		/// Workpiece_KeyDown see keys before the focused child control does.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Workpiece));
            this.btnSelectLib = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSaveLib = new System.Windows.Forms.Button();
            this.panel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radSTL = new System.Windows.Forms.RadioButton();
            this.radRotateProf = new System.Windows.Forms.RadioButton();
            this.radioSub = new System.Windows.Forms.RadioButton();
            this.radioMain = new System.Windows.Forms.RadioButton();
            this.pnlShape = new System.Windows.Forms.Panel();
            this.radExtrudeProf = new System.Windows.Forms.RadioButton();
            this.radParam = new System.Windows.Forms.RadioButton();
            this.btnCopyLib = new System.Windows.Forms.Button();
            this.pnlShape.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelectLib
            // 
            resources.ApplyResources(this.btnSelectLib, "btnSelectLib");
            this.btnSelectLib.Name = "btnSelectLib";
            this.btnSelectLib.UseVisualStyleBackColor = true;
            this.btnSelectLib.Click += new System.EventHandler(this.btnSelectLib_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSaveLib
            // 
            resources.ApplyResources(this.btnSaveLib, "btnSaveLib");
            this.btnSaveLib.Name = "btnSaveLib";
            this.btnSaveLib.UseVisualStyleBackColor = true;
            this.btnSaveLib.Click += new System.EventHandler(this.btnSaveLib_Click);
            // 
            // panel
            // 
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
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
            // radSTL
            // 
            resources.ApplyResources(this.radSTL, "radSTL");
            this.radSTL.Name = "radSTL";
            this.radSTL.UseVisualStyleBackColor = true;
            // 
            // radRotateProf
            // 
            resources.ApplyResources(this.radRotateProf, "radRotateProf");
            this.radRotateProf.Name = "radRotateProf";
            this.radRotateProf.UseVisualStyleBackColor = true;
            // 
            // radioSub
            // 
            resources.ApplyResources(this.radioSub, "radioSub");
            this.radioSub.Name = "radioSub";
            this.radioSub.UseVisualStyleBackColor = true;
            // 
            // radioMain
            // 
            resources.ApplyResources(this.radioMain, "radioMain");
            this.radioMain.Name = "radioMain";
            this.radioMain.UseVisualStyleBackColor = true;
            // 
            // pnlShape
            // 
            this.pnlShape.Controls.Add(this.radExtrudeProf);
            this.pnlShape.Controls.Add(this.radParam);
            this.pnlShape.Controls.Add(this.label1);
            this.pnlShape.Controls.Add(this.radRotateProf);
            this.pnlShape.Controls.Add(this.radSTL);
            resources.ApplyResources(this.pnlShape, "pnlShape");
            this.pnlShape.Name = "pnlShape";
            // 
            // radExtrudeProf
            // 
            resources.ApplyResources(this.radExtrudeProf, "radExtrudeProf");
            this.radExtrudeProf.Name = "radExtrudeProf";
            this.radExtrudeProf.UseVisualStyleBackColor = true;
            // 
            // radParam
            // 
            resources.ApplyResources(this.radParam, "radParam");
            this.radParam.Name = "radParam";
            this.radParam.UseVisualStyleBackColor = true;
            // 
            // btnCopyLib
            // 
            resources.ApplyResources(this.btnCopyLib, "btnCopyLib");
            this.btnCopyLib.Name = "btnCopyLib";
            this.btnCopyLib.UseVisualStyleBackColor = true;
            this.btnCopyLib.Click += new System.EventHandler(this.btnCopyLib_Click);
            // 
            // Workpiece
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCopyLib);
            this.Controls.Add(this.pnlShape);
            this.Controls.Add(this.radioSub);
            this.Controls.Add(this.radioMain);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSelectLib);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSaveLib);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            this.KeyPreview = true;

            this.Name = "Workpiece";
            this.ShowInTaskbar = false;

            this.KeyDown += new KeyEventHandler(Workpiece_KeyDown);

            this.pnlShape.ResumeLayout(false);
            this.pnlShape.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region 事件函数
        /// <summary>
        /// Clears the result flag first, so a caller that checks IsOK after Close sees a cancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            m_bOK = false; // Cancelled
            Close();
        }
		#endregion

		#region 自定义函数
        public bool IsOK()
        {
            return m_bOK;
        }

        public bool IsCopy()
        {
            return m_Copy;
        }

        /// <summary>
        /// Has the EventHandler signature, so it can be subscribed directly to an event.
        /// </summary>
        public virtual void SetDuty(Object sender, EventArgs e) { m_IsDuty = true; }
        public virtual void ClearDuty() { m_IsDuty = false; }

        /// <summary>
        /// Both Tags are cast directly. A null Tag yields null, and the null checks below skip it,
        /// but a Tag holding another type throws InvalidCastException before any key is handled.
        /// </summary>
        private void SetKeyAction(string strKeyCode)
        {
            bool bTrue = true;
            WorkpieceRotateProfile _profileEditor = (WorkpieceRotateProfile)this.radRotateProf.Tag;
            WorkpieceExtrudeProfile _extrudeEditor = (WorkpieceExtrudeProfile)this.radExtrudeProf.Tag;

            if (strKeyCode == "btnOK")
            {
                this.btnOK.PerformClick();
            }
            else if (strKeyCode == "btnClose")
            {
                this.btnClose.PerformClick();
            }
            else if (strKeyCode == "btnCopyLib")
            {
                // A hidden copy button ignores its key, so the shortcut cannot reach a function
                // that is not offered in the current mode.
                if (this.btnCopyLib.Visible == bTrue)
                {
                    this.btnCopyLib.PerformClick();
                }
            }
            else if (strKeyCode == "radParam")
            {
                // Checking one radio in pnlShape unchecks the others in that panel.
                this.radParam.Checked = true; // 参数模型（切换）
            }
            else if (strKeyCode == "radRotateProf")
            {
                this.radRotateProf.Checked = true;
            }
            else if (strKeyCode == "radExtrudeProf")
            {
                this.radExtrudeProf.Checked = true;
            }
            else if (strKeyCode == "radSTL")
            {
                this.radSTL.Checked = true;
            }

            else if (strKeyCode == "ProfileBtnAdd" && this.radRotateProf.Checked == bTrue)
            {
                // Profile commands only act when the matching shape radio is checked. For example,
                // "ProfileBtnAdd" while radExtrudeProf is selected matches no branch and does
                // nothing.
                if (_profileEditor != null)
                {
                    _profileEditor.SetKeyAction("btnAdd");
                }
            }
            else if (strKeyCode == "WorkpieceExtrudeProfileBtnAdd" && this.radExtrudeProf.Checked == bTrue)
            {
                // Extrude-editor keys carry the "WorkpieceExtrudeProfile" prefix so they stay
                // apart from the rotate-profile keys above.
                if (_extrudeEditor != null)
                {
                    _extrudeEditor.SetKeyAction("btnAdd");
                }
            }

            else if (strKeyCode == "ProfileBtnUpdate" && this.radRotateProf.Checked == bTrue)
            {
                if (_profileEditor != null)
                {
                    _profileEditor.SetKeyAction("btnUpdate");
                }
            }
            else if (strKeyCode == "WorkpieceExtrudeProfileBtnUpdate" && this.radExtrudeProf.Checked == bTrue)
            {
                if (_extrudeEditor != null)
                {
                    _extrudeEditor.SetKeyAction("btnUpdate");
                }
            }

            else if (strKeyCode == "ProfileBtnDelete" && this.radRotateProf.Checked == bTrue)
            {
                if (_profileEditor != null)
                {
                    // The delete key code is forwarded to the sub-editor as "btnDel", not
                    // "btnDelete".
                    _profileEditor.SetKeyAction("btnDel");
                }
            }
            else if (strKeyCode == "WorkpieceExtrudeProfileBtnDelete" && this.radExtrudeProf.Checked == bTrue)
            {
                if (_extrudeEditor != null)
                {
                    _extrudeEditor.SetKeyAction("btnDel");
                }
            }

            else if (strKeyCode == "ProfileRadioLine" && this.radRotateProf.Checked == bTrue)
            {
                if (_profileEditor != null)
                {
                    _profileEditor.SetKeyAction("radioLine");
                }
            }
            else if (strKeyCode == "WorkpieceExtrudeProfileRadioLine" && this.radExtrudeProf.Checked == bTrue)
            {
                if (_extrudeEditor != null)
                {
                    _extrudeEditor.SetKeyAction("radioLine");
                }
            }

            else if (strKeyCode == "ProfileRadioArc" && this.radRotateProf.Checked == bTrue)
            {
                if (_profileEditor != null)
                {
                    _profileEditor.SetKeyAction("radioArc");
                }
            }
            else if (strKeyCode == "WorkpieceExtrudeProfileRadioArc" && this.radExtrudeProf.Checked == bTrue)
            {
                if (_extrudeEditor != null)
                {
                    _extrudeEditor.SetKeyAction("radioArc");
                }
            }
        }
		#endregion
	}


	public partial class JoeEditor : Form, IFormDataUpdaterJoe, IDutyMessenger
	{
		private RadioButton radSTL;
		private RadioButton radProfile;
		private Label label1;
		private RadioButton radioSub;
		private RadioButton radioMain;
        /// <summary>
        /// Uses the nested OperateType declared below; C# allows the field to appear before the
        /// enum.
        /// </summary>
        private OperateType m_OperateType;
		private Label label2;
		private Button btnSelectLib;
		private Button btnClose;
		private Button btnOK;
		private Button btnSaveLib;

		private System.ComponentModel.IContainer components = null;
		private Panel panel;

		// Opening form mode
		public enum OperateType
		{
			NEW = 1,
			EDIT = 2
		}

		// 編集パターン
		public enum JoeEditPattern
		{
			UNKNOWN = -1,		// 不明
			LIBRARY = 0,		// ライブラリ
			MAIN_SPINDLE = 1,	// 主軸用
			SUB_SPINDLE = 2,	// 副軸用
		}
        private bool m_bOK = false;
        private bool m_Copy = false;
        private SubFormSwitcherJoe m_SubFormManager;
		private Panel pnlShape;
		private Button btnCopyLib;
		private RadioButton radParam;

		/// <summary>
		/// Starts in NORMAL mode.
		/// </summary>
		private ContainerMode m_Mode = ContainerMode.NORMAL;
		/// <summary>
		/// Starts false; SetDuty and ClearDuty toggle it.
		/// </summary>
		private bool m_IsDuty = false;



		#region Dispose
		/// <summary>
		/// Same disposal order as in Workpiece: child controls first, then components, then the
		/// base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Module1.DisposeControls(this.Controls);

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Differs from the Workpiece layout in having a single radProfile instead of rotate and
		/// extrude choices. radParam also has TabStop set explicitly.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JoeEditor));
			this.radSTL = new System.Windows.Forms.RadioButton();
			this.radProfile = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.radioSub = new System.Windows.Forms.RadioButton();
			this.radioMain = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.btnSelectLib = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnSaveLib = new System.Windows.Forms.Button();
			this.panel = new System.Windows.Forms.Panel();
			this.pnlShape = new System.Windows.Forms.Panel();
			this.radParam = new System.Windows.Forms.RadioButton();
			this.btnCopyLib = new System.Windows.Forms.Button();
			this.pnlShape.SuspendLayout();
			this.SuspendLayout();
			// 
			// radSTL
			// 
			resources.ApplyResources(this.radSTL, "radSTL");
			this.radSTL.Name = "radSTL";
			this.radSTL.UseVisualStyleBackColor = true;
			// 
			// radProfile
			// 
			resources.ApplyResources(this.radProfile, "radProfile");
			this.radProfile.Name = "radProfile";
			this.radProfile.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// radioSub
			// 
			resources.ApplyResources(this.radioSub, "radioSub");
			this.radioSub.Name = "radioSub";
			this.radioSub.UseVisualStyleBackColor = true;
			// 
			// radioMain
			// 
			resources.ApplyResources(this.radioMain, "radioMain");
			this.radioMain.Name = "radioMain";
			this.radioMain.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// btnSelectLib
			// 
			resources.ApplyResources(this.btnSelectLib, "btnSelectLib");
			this.btnSelectLib.Name = "btnSelectLib";
			this.btnSelectLib.UseVisualStyleBackColor = true;
			this.btnSelectLib.Click += new System.EventHandler(this.btnSelectLib_Click);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnSaveLib
			// 
			resources.ApplyResources(this.btnSaveLib, "btnSaveLib");
			this.btnSaveLib.Name = "btnSaveLib";
			this.btnSaveLib.UseVisualStyleBackColor = true;
			this.btnSaveLib.Click += new System.EventHandler(this.btnSaveLib_Click);
			// 
			// panel
			// 
			this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.panel, "panel");
			this.panel.Name = "panel";
			// 
			// pnlShape
			// 
			this.pnlShape.Controls.Add(this.radParam);
			this.pnlShape.Controls.Add(this.label1);
			this.pnlShape.Controls.Add(this.radProfile);
			this.pnlShape.Controls.Add(this.radSTL);
			resources.ApplyResources(this.pnlShape, "pnlShape");
			this.pnlShape.Name = "pnlShape";
			// 
			// radParam
			// 
			resources.ApplyResources(this.radParam, "radParam");
			this.radParam.Name = "radParam";
			this.radParam.TabStop = true;
			this.radParam.UseVisualStyleBackColor = true;
			// 
			// btnCopyLib
			// 
			resources.ApplyResources(this.btnCopyLib, "btnCopyLib");
			this.btnCopyLib.Name = "btnCopyLib";
			this.btnCopyLib.UseVisualStyleBackColor = true;
			this.btnCopyLib.Click += new System.EventHandler(this.btnCopyLib_Click);
			// 
			// JoeEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCopyLib);
			this.Controls.Add(this.pnlShape);
			this.Controls.Add(this.radioSub);
			this.Controls.Add(this.radioMain);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnSelectLib);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnSaveLib);
			this.Controls.Add(this.panel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "JoeEditor";
			this.ShowInTaskbar = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JoeEditor_KeyDown);
			this.pnlShape.ResumeLayout(false);
			this.pnlShape.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Unlike Workpiece, this handler leaves m_bOK as it is and only closes.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
            Close();
		}



		// RadioButton按下，选择押下
		private void RadioBtnJoeTypeCheckEvent(object sender, EventArgs e)
		{
			// The direct cast throws if sender is not a RadioButton, so the null check below only
			// catches a null sender.
			RadioButton rdo = (RadioButton)sender;

			if (rdo == null)
			{
				Debug.Assert(false);
				return;
			}

			// CheckedChanged fires for the button that loses its check as well as the one that
			// gains it; only the checked one swaps the panel.
			if (rdo.Checked)
			{
				// 获取该RadioButton用途
				Form form = rdo.Tag as Form;
				// The Tag must hold the sub-form for this shape type; a missing or non-Form Tag
				// asserts in debug builds and leaves the panel unchanged.
				if (form == null)
				{
					Debug.Assert(false);
					return;
				}

				// 将选择的Panel
				this.panel.Controls.Clear();
				// Clear removes the previous sub-form from panel without disposing it, so the same
				// instance can be shown again later. A Form can be added as a child control only
				// when its TopLevel is false.
				this.panel.Controls.Add(form);
				form.Show();
			}
		}

		#region 自定义函数
        public bool IsOK()
        {
            return m_bOK;
        }

        public bool IsCopy()
        {
            return m_Copy;
        }


		public virtual void SetDuty(Object sender, EventArgs e) { m_IsDuty = true; }
		public virtual void ClearDuty() { m_IsDuty = false; }


		/// <summary>
		/// Reads the profile sub-editor from radProfile.Tag; its commands use the "JoeProfile" key
		/// prefix and only apply while radProfile is checked.
		/// </summary>
		private void SetKeyAction(string strKeyCode)
		{
			bool bTrue = true;
			JoeProfile joeProfile = (JoeProfile)this.radProfile.Tag;

			if (strKeyCode == "btnOK")
			{
				this.btnOK.PerformClick();
			}
			else if (strKeyCode == "btnClose")
			{
				this.btnClose.PerformClick();
			}
			else if (strKeyCode == "btnCopyLib")
			{
				// Same rule as Workpiece: a hidden copy button ignores its shortcut.
				if (this.btnCopyLib.Visible == bTrue)
				{
					this.btnCopyLib.PerformClick();
				}
			}
			else if (strKeyCode == "radParam")
			{
				this.radParam.Checked = true; // 参数模型（切换）
			}
			else if (strKeyCode == "radProfile")
			{
				this.radProfile.Checked = true;
			}
			else if (strKeyCode == "radSTL")
			{
				this.radSTL.Checked = true;
			}

			else if (strKeyCode == "JoeProfileBtnAdd" && this.radProfile.Checked == bTrue)
			{
				if (joeProfile != null)
				{
					joeProfile.SetKeyAction("btnAdd");
				}
			}

			else if (strKeyCode == "JoeProfileBtnUpdate" && this.radProfile.Checked == bTrue)
			{
				if (joeProfile != null)
				{
					joeProfile.SetKeyAction("btnUpdate");
				}
			}

			else if (strKeyCode == "JoeProfileBtnDelete" && this.radProfile.Checked == bTrue)
			{
				if (joeProfile != null)
				{
					// The delete key maps to the sub-editor's "btnDel" action.
					joeProfile.SetKeyAction("btnDel");
				}
			}

			else if (strKeyCode == "JoeProfileRadioLine" && this.radProfile.Checked == bTrue)
			{
				if (joeProfile != null)
				{
					joeProfile.SetKeyAction("radioLine");
				}
			}

			else if (strKeyCode == "JoeProfileRadioArc" && this.radProfile.Checked == bTrue)
			{
				if (joeProfile != null)
				{
					joeProfile.SetKeyAction("radioArc");
				}
			}
		}
		#endregion



	}


    /// <summary>
    /// 卡盘参数
    /// </summary>
    public partial class ChuckSet : Form, IFormDataUpdaterChuck, IDutyMessenger
    {
        /// <summary>
        /// Designer components container, released in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private RadioButton radSTL;
        private RadioButton radProfile;
        private Label label1;
        private RadioButton radioSub;
        private RadioButton radioMain;
        private Label label2;
        private Button btnSelectLib;
        private Button btnClose;
        private Button btnOK;
        private Button btnSaveLib;
        private Panel panel;

		/// <summary>
		/// Sub-form switcher for the chuck shape editors.
		/// </summary>
		private SubFormSwitcherChuck m_SubFormManager;
		private RadioButton radParam;
		private Panel pnlShape;
		private Button btnCopyLib;

        /// <summary>
        /// Holds the NEW or EDIT value of the nested OperateType below.
        /// </summary>
        private OperateType m_OperateType;
        private bool m_bOK = false;
        private bool m_Copy = false;

        /// <summary>
        /// Starts in NORMAL mode, like JoeEditor.
        /// </summary>
        private ContainerMode m_Mode = ContainerMode.NORMAL;
        private bool m_IsDuty = false;

        // 編集パターン
        public enum ChuckEditPattern
        {
            /// <summary>
            /// -1 sits outside the valid pattern values 0 to 2.
            /// </summary>
            UNKNOWN = -1,		// 不明
            LIBRARY = 0,		// ライブラリ
            MAIN_SPINDLE = 1,	// 主軸用
            SUB_SPINDLE = 2,	// 副軸用
        }


        // Opening form mode
        public enum OperateType
        {
            NEW = 1,
            EDIT = 2
        }


        #region Dispose
        /// <summary>
        /// Disposes the child controls through Module1, then components, then the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
				Module1.DisposeControls(this.Controls);

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Here radSTL is added to pnlShape first, but as in the other forms all shape radios share
        /// that panel as their group.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChuckSet));
            this.radSTL = new System.Windows.Forms.RadioButton();
            this.radProfile = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.radioSub = new System.Windows.Forms.RadioButton();
            this.radioMain = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelectLib = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSaveLib = new System.Windows.Forms.Button();
            this.panel = new System.Windows.Forms.Panel();
            this.radParam = new System.Windows.Forms.RadioButton();
            this.pnlShape = new System.Windows.Forms.Panel();
            this.btnCopyLib = new System.Windows.Forms.Button();
            this.pnlShape.SuspendLayout();
            this.SuspendLayout();
            // 
            // radSTL
            // 
            resources.ApplyResources(this.radSTL, "radSTL");
            this.radSTL.Name = "radSTL";
            this.radSTL.UseVisualStyleBackColor = true;
            // 
            // radProfile
            // 
            resources.ApplyResources(this.radProfile, "radProfile");
            this.radProfile.Name = "radProfile";
            this.radProfile.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // radioSub
            // 
            resources.ApplyResources(this.radioSub, "radioSub");
            this.radioSub.Name = "radioSub";
            this.radioSub.UseVisualStyleBackColor = true;
            // 
            // radioMain
            // 
            resources.ApplyResources(this.radioMain, "radioMain");
            this.radioMain.Name = "radioMain";
            this.radioMain.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnSelectLib
            // 
            resources.ApplyResources(this.btnSelectLib, "btnSelectLib");
            this.btnSelectLib.Name = "btnSelectLib";
            this.btnSelectLib.UseVisualStyleBackColor = true;
            this.btnSelectLib.Click += new System.EventHandler(this.btnSelectLib_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSaveLib
            // 
            resources.ApplyResources(this.btnSaveLib, "btnSaveLib");
            this.btnSaveLib.Name = "btnSaveLib";
            this.btnSaveLib.UseVisualStyleBackColor = true;
            this.btnSaveLib.Click += new System.EventHandler(this.btnSaveLib_Click);
            // 
            // panel
            // 
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            // 
            // radParam
            // 
            resources.ApplyResources(this.radParam, "radParam");
            this.radParam.Name = "radParam";
            this.radParam.UseVisualStyleBackColor = true;
            // 
            // pnlShape
            // 
            this.pnlShape.Controls.Add(this.radSTL);
            this.pnlShape.Controls.Add(this.radParam);
            this.pnlShape.Controls.Add(this.label1);
            this.pnlShape.Controls.Add(this.radProfile);
            resources.ApplyResources(this.pnlShape, "pnlShape");
            this.pnlShape.Name = "pnlShape";
            // 
            // btnCopyLib
            // 
            resources.ApplyResources(this.btnCopyLib, "btnCopyLib");
            this.btnCopyLib.Name = "btnCopyLib";
            this.btnCopyLib.UseVisualStyleBackColor = true;
            this.btnCopyLib.Click += new System.EventHandler(this.btnCopyLib_Click);
            // 
            // ChuckSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCopyLib);
            this.Controls.Add(this.pnlShape);
            this.Controls.Add(this.radioSub);
            this.Controls.Add(this.radioMain);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSelectLib);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSaveLib);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            this.KeyPreview = true;

            this.Name = "ChuckSet";
            this.ShowInTaskbar = false;

            this.KeyDown += new KeyEventHandler(ChuckSet_KeyDown);

            this.pnlShape.ResumeLayout(false);
            this.pnlShape.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 事件函数
        /// <summary>
        /// Closes without touching m_bOK, as in JoeEditor.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 自定义函数
        public bool IsOK()
        {
            return m_bOK;
        }

        public bool IsCopy()
        {
            return m_Copy;
        }

        public virtual void SetDuty(Object sender, EventArgs e) { m_IsDuty = true; }
        public virtual void ClearDuty() { m_IsDuty = false; }

        /// <summary>
        /// radProfile.Tag is cast to PageSettingsForm, so the profile editor attached to this radio
        /// must be of that type or the cast throws. The profile key codes are the same as
        /// Workpiece's rotate-profile codes but go to this editor.
        /// </summary>
        private void SetKeyAction(string strKeyCode)
        {
            bool bTrue = true;
            PageSettingsForm chuckProfile = (PageSettingsForm)this.radProfile.Tag;
            if (strKeyCode == "btnOK")
            {
                this.btnOK.PerformClick();
            }
            else if (strKeyCode == "btnClose")
            {
                this.btnClose.PerformClick();
            }
            else if (strKeyCode == "btnCopyLib")
            {
                if (this.btnCopyLib.Visible == bTrue)
                {
                    this.btnCopyLib.PerformClick();
                }
            }
            else if (strKeyCode == "radParam")
            {
                this.radParam.Checked = true; // 参数模型（切换）
            }
            else if (strKeyCode == "radProfile")
            {
                this.radProfile.Checked = true;
            }
            else if (strKeyCode == "radSTL")
            {
                this.radSTL.Checked = true;
            }

            else if (strKeyCode == "ProfileBtnAdd" && this.radProfile.Checked == bTrue)
            {
                // Runs only while radProfile is checked and an editor is attached; otherwise the
                // key is ignored.
                if (chuckProfile != null)
                {
                    chuckProfile.SetKeyAction("btnAdd");
                }
            }

            else if (strKeyCode == "ProfileBtnUpdate" && this.radProfile.Checked == bTrue)
            {
                if (chuckProfile != null)
                {
                    chuckProfile.SetKeyAction("btnUpdate");
                }
            }

            else if (strKeyCode == "ProfileBtnDelete" && this.radProfile.Checked == bTrue)
            {
                if (chuckProfile != null)
                {
                    chuckProfile.SetKeyAction("btnDel");
                }
            }

            else if (strKeyCode == "ProfileRadioLine" && this.radProfile.Checked == bTrue)
            {
                if (chuckProfile != null)
                {
                    chuckProfile.SetKeyAction("radioLine");
                }
            }

            else if (strKeyCode == "ProfileRadioArc" && this.radProfile.Checked == bTrue)
            {
                // Forwards the arc-mode key as "radioArc"; unknown key codes fall through every
                // branch with no effect.
                if (chuckProfile != null)
                {
                    chuckProfile.SetKeyAction("radioArc");
                }
            }
        }
        #endregion


    }
}
