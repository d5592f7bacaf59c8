/*
 * Runs the main launcher window of a machine set-up tool. Buttons and function keys open a tooling
 * window, a spindle window and six library list windows; each is kept in a field and activated
 * again rather than opened twice. Before a window opens, the library kinds it needs are read into
 * the shared ModelSettingDoc.Libraries buffer and the machine file into
 * ModelSettingDoc.MachineFile. m_loadedLib and m_bWorkLoaded record what has been read, so Save
 * writes just those kinds and the machine file is read once per buffer lifetime. The openers keep
 * a set-up window and the library windows it draws on from being open together. Load, Exit, Save &
 * Exit and the licence timer clear both buffers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ModelSetting.Util;

namespace ModelSetting
{
    public partial class ModelSettingMain : Form
    {
        /// <summary>
        /// Bit flags for library kinds, one bit per kind, so masks built with | never overlap and
        /// are tested with &amp; against zero (see SetActiveForm for library windows).
        /// </summary>
        public enum enLibType
        {
            /// <summary>
            /// Sets all of the low sixteen bits, more than the named kinds use.
            /// </summary>
            enAll = 0xffff,


            /// <summary>
            /// 0x0001 | 0x0004 | 0x0008 | 0x0040 | 0x0080 = 0x00CD; C# lets a member use members
            /// declared further down.
            /// </summary>
            enMachingAll = enMillingTool |
                           enHolder |
                           enWorkpiece |
                           enAttachment |
                           enFixture,

            enMillingTool = 0x0001,
            enTurningTool = 0x0002,
            enHolder = 0x0004,
            enWorkpiece = 0x0008,
            enChuck = 0x0010,
            Joe = 0x0020,
            enAttachment = 0x0040,
            enFixture = 0x0080,
            enOtherTool = 0x0100,
            enQuill = 0x0200,


            /// <summary>
            /// 0x0001 | 0x0002 | 0x0004 | 0x0008 | 0x0010 | 0x0020 | 0x0100 | 0x0200 = 0x033F.
            /// btnLoad_Click reads the libraries with this mask, so the attachment and fixture bits
            /// are left out of that reload.
            /// </summary>
            enTurningAll = enMillingTool |
                           enTurningTool |
                           enHolder |
                           enWorkpiece |
                           enChuck |
                           Joe |
                           enOtherTool |
                           enQuill,
        }


        #region Win Form 이벤트 구현
        /// <summary>
        /// The single window handed out by Instance().
        /// </summary>
        static ModelSettingMain m_instance;
        /// <summary>
        /// Set-up windows; null until first opened, and disposed once closed, which is how
        /// IsActiveForm tells an open window from a closed one.
        /// </summary>
        private ToolingSettingMain m_frmTool;
        private SpindleSet m_frmSpindle;
        /// <summary>
        /// One list window per library kind; the tool window shows milling, turning and other tools
        /// together.
        /// </summary>
        private LibraryListViewer m_frmLibTool;
        private LibraryListViewer m_frmLibHolder;
        private LibraryListViewer m_frmLibWork;
        private LibraryListViewer m_frmLibJoe;
        private LibraryListViewer m_frmLibChuck;
        private LibraryListViewer m_frmLibQuill;
        /// <summary>
        /// Last write time of the machine file as noted by ShowDataName, held as a boxed DateTime.
        /// </summary>
        private ValueType dateGnv;
        /// <summary>
        /// Last write times of the library files, noted in the same pass as dateGnv.
        /// </summary>
        private ValueType dateToolLibrary;
        private ValueType dateHolderLibrary;
        private ValueType dateWorkLibrary;
        private ValueType dateJoeLibrary;
        private ValueType dateChuckLibrary;
        private ValueType dateQuillLibrary;
        /// <summary>
        /// Licence checks failed in a row; any successful check sets it back to 0.
        /// </summary>
        private ushort cntError;

        /// <summary>
        /// Returns the current window, building a new one when there is none or it has been
        /// disposed. Closing the main window disposes it, so the next call starts with empty child
        /// fields and buffers flags.
        /// </summary>
        public static ModelSettingMain Instance()
        {
            // m_instance가 null이거나, 폼이 닫혀 있을 때 (Dispose)
            if ((m_instance == null) || m_instance.IsDisposed) 
            {
                 m_instance = new ModelSettingMain();
            }
            return m_instance;
        }        

        /// <summary>
        /// Private, so windows are made only through Instance().
        /// </summary>
        private ModelSettingMain()
        {
            // Stays false if InitializeComponent throws; the finally block then disposes the
            // half-built form and the exception still leaves the constructor.
            bool bSuccess = false;
            try
            {
                InitializeComponent();


                cntError = 0;
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                    base.Dispose(true);
            }
        }

        // 리소스 정리
        protected override void Dispose(bool disposing)
        {   
            // Only the disposing path releases managed resources; the finalizer path passes
            // straight to the base class.
            if (disposing)
            {
                // The finally block makes the base class dispose even when StdClr or the container
                // throws.
                try
                {
                    StdClr.DisposeManaged();


                    if (components != null)
                    {
                        // The container holds the LicenseChecker timer, which the designer code
                        // created with this.components, so the timer is disposed here too.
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
                base.Dispose(disposing);
            }
        }
        #endregion


        #region 폼 생성
        #region SetActiveForm : Form Loading / Unloading

        /// <summary>
        /// Opens or activates the tooling window. While it is closed and the tool or holder library
        /// window is open, that library window is activated instead and the tooling window is not
        /// opened.
        /// </summary>
        void SetActiveForm(ref  ToolingSettingMain frm)
        {
            bool bActiveForm = IsActiveForm(ref frm);
            if (bActiveForm == false)       // Activate
            {
                // 파라매트릭 모듈로딩 취소시 저장할 라이브러리 폼이 열려있으면 안되므로 체크해준다.
                // 공구라이브러리 폼과 홀더 라이브러리 폼 중에서 open된 폼이 하나도 없을 때만 저장할 라이브러리를 
                // 생성한다. 

                // 둘 중 하나라도 열려 있으면 라이브러리를 생성하지 않는다.
                if (IsActiveForm(ref m_frmLibTool) == true)             // Activate
                {
                    m_frmLibTool.Activate();
                }
                else if (IsActiveForm(ref m_frmLibHolder) == true)      // Activate
                {
                    m_frmLibHolder.Activate();
                }
                else
                {
                    // 로딩에 실패했을때 폼이 로딩되는 것을 방지
                    bool bLoadLibraryFile = LoadLibraryFile(enLibType.enMillingTool |
                                                            enLibType.enTurningTool |
                                                            enLibType.enHolder |
                                                            enLibType.enOtherTool);

                    // && skips reading the machine file when the libraries failed; LoadLibraryFile
                    // has already shown its message then.
                    bool bLoadToolingProcess = bLoadLibraryFile && LoadToolingProcess();

                    // Both reads must succeed; otherwise frm keeps its old value and nothing
                    // opens.
                    if (bLoadLibraryFile == true && bLoadToolingProcess == true)
                    {
                        // frm is passed by ref, so this stores the new window in m_frmTool itself.
                        frm = new ToolingSettingMain();

                        frm.Show();
                        frm.Activate();
                    }
                }
            }
            else
            {
                // An open window is shown and brought to the front rather than rebuilt.
                frm.Show();
                frm.Activate();
            }            
        }

        /// <summary>
        /// Opens or activates the spindle window, with the same rule over the workpiece, Joe, chuck
        /// and quill library windows, checked in that order so the first open one is activated.
        /// </summary>
        void SetActiveForm(ref  SpindleSet  frm)
        {
            bool bActiveForm = IsActiveForm(ref frm);
            if (bActiveForm == false)       // Activate
            {
                // 파라매트릭 모듈로딩 취소시 저장할 라이브러리 폼이 열려있으면 안되므로 체크해준다.
                if (IsActiveForm(ref m_frmLibWork) == true)             // Activate
                {
                    m_frmLibWork.Activate();
                }
                else if (IsActiveForm(ref m_frmLibJoe) == true)         // Activate
                {
                    m_frmLibJoe.Activate();
                }
                else if (IsActiveForm(ref m_frmLibChuck) == true)       // Activate
                {
                    m_frmLibChuck.Activate();
                }
                else if (IsActiveForm(ref m_frmLibQuill) == true) 
                {
                    m_frmLibQuill.Activate();
                }
                else
                {
                    // 로딩에 실패했을때 폼이 로딩되는 것을 방지
                    bool bLoadLibraryFile = LoadLibraryFile(enLibType.enWorkpiece |
                                                            enLibType.enChuck |
                                                            enLibType.Joe | 
                                                            enLibType.enQuill);
                    bool bLoadSpindleProcess = bLoadLibraryFile && LoadSpindleProcess();

                    if (bLoadLibraryFile == true && bLoadSpindleProcess == true)
                    {                        
                        // As for the tooling window, the ref stores the new window in
                        // m_frmSpindle.
                        frm = new SpindleSet();

                        frm.Show();
                        frm.Activate();
                    }
                }
            }
            else
            {
                frm.Show();
                frm.Activate();
            }            
        }
        #endregion


        #region Workshop 단의 버튼 클릭
        void btnToolSet_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the file reads SetActiveForm may do.
            Cursor = Cursors.WaitCursor;
             
            // 활성화된 폼이 없을 때만 폼을 생성한다.
            SetActiveForm(ref m_frmTool);

            Cursor = Cursors.Default;
        }

        void btnWorkSet_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // 활성화된 폼이 없을 때만 폼을 생성한다.
            SetActiveForm(ref m_frmSpindle);

            Cursor = Cursors.Default;
        }
        #endregion

        #region Library 단의 버튼 클릭

        #region 각각의 폼 생성
        /// <summary>
        /// Each library button goes through the LibraryListViewer overload, which works out the
        /// library kind from the field passed.
        /// </summary>
        void btnLibTool_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // 활성화된 폼이 없을 때만 폼을 생성한다.
            SetActiveForm(ref m_frmLibTool);

            Cursor = Cursors.Default;
        }

        void btnLibHolder_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // 활성화된 폼이 없을 때만 폼을 생성한다.
            SetActiveForm(ref m_frmLibHolder);

            Cursor = Cursors.Default;
        }

        void btnLibWork_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // 활성화된 폼이 없을 때만 폼을 생성한다.
            SetActiveForm(ref m_frmLibWork);

            Cursor = Cursors.Default;
        }

        void btnLibChuck_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // 활성화된 폼이 없을 때만 폼을 생성한다.
            SetActiveForm(ref m_frmLibChuck);

            Cursor = Cursors.Default;
        }        

        void btnLibJoe_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // 활성화된 폼이 없을 때만 폼을 생성한다.
            SetActiveForm(ref m_frmLibJoe);

            Cursor = Cursors.Default;
        }

        void btnLibQuill_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // 활성화된 폼이 없을 때만 폼을 생성한다.
            SetActiveForm(ref m_frmLibQuill);

            Cursor = Cursors.Default;
        }

        #endregion


        #region Exit버튼 클릭
        /// <summary>
        /// Leaves without saving: both buffers are cleared, then Close runs FormClosing, which
        /// closes every child window.
        /// </summary>
        void btnExit_Click(object sender, EventArgs e)
        {
            ReleaseLibraryBuff();
            ReleaseWorkingBuff();

            this.Close();
        }

        /// <summary>
        /// Saves only after the user confirms in ShowSaveLibrary.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            ShowSaveLibrary();
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Maps a button name to a click; a hidden button is skipped, so a key cannot reach a
        /// function the INVISIBLE marker has hidden.
        /// </summary>
        void SetKeyAction(string strKeyCode)
        {
            if (strKeyCode == "btnToolSet")
            {
                if(btnToolSet.Visible == true)
                    btnToolSet.PerformClick();
            }

            else if (strKeyCode == "btnWorkSet")
            {
                if(btnWorkSet.Visible == true)
                    btnWorkSet.PerformClick();
            }
            
            else if (strKeyCode == "btnLibTool")
            {
                if(btnLibTool.Visible == true)
                    btnLibTool.PerformClick();
            }

            else if (strKeyCode == "btnLibHolder")
            {
                if(btnLibHolder.Visible == true)
                    btnLibHolder.PerformClick();
            }

            else if (strKeyCode == "btnLibWork")
            {
                if(btnLibWork.Visible == true)
                    btnLibWork.PerformClick();
            }

            else if (strKeyCode == "btnLibChuck")
            {
                if(btnLibChuck.Visible == true)
                    btnLibChuck.PerformClick();
            }
            
            else if (strKeyCode == "btnLibJoe")
            {
                if(btnLibJoe.Visible == true)
                    btnLibJoe.PerformClick();
            }

            else if (strKeyCode == "btnLibQuill")
            {
                if(btnLibQuill.Visible == true)
                    btnLibQuill.PerformClick();
            }
            else if (strKeyCode == "btnSave")
            {
                if(btnSave.Visible == true)
                    btnSave.PerformClick();
            }
            else if (strKeyCode == "btnLoad")
            {
                if(btnLoad.Visible == true)
                    btnLoad.PerformClick();
            }
            else if (strKeyCode == "btnSaveExit")
            {
                if(btnSaveExit.Visible == true)
                    btnSaveExit.PerformClick();
            }
            else if (strKeyCode == "btnExit")
            {
                if(btnExit.Visible == true)
                {
                    // Escape takes two presses: the first moves focus to Exit, the second clicks
                    // it.
                    if (this.ActiveControl != btnExit)
                        this.ActiveControl = btnExit;
                    else
                        btnExit.PerformClick();
                }
            }
        }

        /// <summary>
        /// "Visible" here means open: assigned and not disposed, even when minimised or behind
        /// other windows.
        /// </summary>
        public bool IsToolingFormVisible()
        {
            return IsActiveForm(ref m_frmTool);
        }

        public bool IsSpindleFormVisible()
        {
            return IsActiveForm(ref m_frmSpindle);
        }

        public bool IsToolLibFormVisible()
        {
            return IsActiveForm(ref m_frmLibTool);
        }

        public bool IsHolderLibFormVisible()
        {
            return IsActiveForm(ref m_frmLibHolder);
        }

        public bool IsWorkpieceLibFormVisible()
        {
            return IsActiveForm(ref m_frmLibWork);
        }

        public bool IsChuckLibFormVisible()
        {
            return IsActiveForm(ref m_frmLibChuck);
        }

        public bool IsJoeLibFormVisible()
        {
            return IsActiveForm(ref m_frmLibJoe);
        }
        
        public bool IsQuillLibFormVisible()
        {
            return IsActiveForm(ref m_frmLibQuill);
        }
        
         


        /// <summary>
        /// Milling, turning and other tools share one lookup: a match of the ID on any station of
        /// the machine file.
        /// </summary>
        public bool IsUseMillingTool(string id)
        {
            return IsUseTool(id);
        }

        public bool IsUseTurningTool(string id)
        {
            return IsUseTool(id);
        }

        public bool IsUseOtherTool(string id)
        {
            return IsUseTool(id);
        }

        #region IsActiveDataInLibraryForm()

        #region 공구
        /// <summary>
        /// Each of these passes the record and the matching library window field to its Check…Lib
        /// method.
        /// </summary>
        public bool IsActiveDataInToolLibraryForm(ModelSettingDoc.MillingTool sp)
        {
            return CheckToolLibItem(sp, ref m_frmLibTool);
        }

        public bool IsActiveDataInToolLibraryForm(ModelSettingDoc.TurningTool sp)
        {
            return CheckToolLibRecord(sp, ref m_frmLibTool);
        }

        public bool IsActiveDataInToolLibraryForm(ModelSettingDoc.OtherTool sp)
        {
            return CheckToolLibEntry(sp, ref m_frmLibTool);
        }
        #endregion

        #region 홀더
        public bool IsActiveDataInHolderLibraryForm(ModelSettingDoc.Holder sp)
        {
            return CheckHolderLibEntry(sp, ref m_frmLibHolder);
        }
        #endregion

        #region 공작물
        public bool IsActiveDataInWorkpieceLibraryForm(ModelSettingDoc.Workpiece sp)
        {
            return CheckWorkpieceLibEntry(sp, ref m_frmLibWork);
        }
        #endregion

        #region 척
        public bool IsActiveDataInChuckLibraryForm(ModelSettingDoc.Chuck sp)
        {
            return CheckChuckLibEntry(sp, ref m_frmLibChuck);
        }
        #endregion

        #region Joe
        public bool IsActiveDataInJoeLibraryForm(ModelSettingDoc.Joe sp)
        {
            return CheckJoeLibEntry(sp, ref m_frmLibJoe);
        }
        #endregion

        #region Quill
        public bool IsActiveDataInQuillLibraryForm(ModelSettingDoc.Quill sp)
        {
            return CheckQuillLibEntry(sp, ref m_frmLibQuill);
        }
        #endregion        

        #endregion


        /// <summary>
        /// Hides the picture box that belongs to a button whose text is "INVISIBLE"; other controls
        /// are ignored.
        /// </summary>
        void CtrlVisible(Control ctrl)
        {
            if (ctrl.Text == "INVISIBLE")
            {
                if (ctrl == btnToolSet)
                {
                    pctToolSet.Visible = false;
                }
                else if (ctrl == btnWorkSet)
                {
                    pctWorkSet.Visible = false;
                }
                else if (ctrl == btnLibTool)
                {
                    pctLibTool.Visible = false;
                }
                else if (ctrl == btnLibHolder)
                {
                    pctLibHolder.Visible = false;
                }
                else if (ctrl == btnLibChuck)
                {
                    pctLibChuck.Visible = false;
                }
                else if (ctrl == btnLibWork)
                {
                    pctLibWork.Visible = false;
                }
                else if (ctrl == btnLibJoe)
                {
                    pctLibJoe.Visible = false;
                }
                else if (ctrl == btnLibQuill)
                {
                    pctLibQuill.Visible = false;
                }
            }
        }

        /// <summary>
        /// Hides each control in the group box whose own text is "INVISIBLE" and the inputs they label.
        /// </summary>
        private void GrpBoxVisible(GroupBox grp)
        {
            // The group's own marker is handled first, then each child's, so a marked child is
            // hidden along with its picture.
            GrpCtrlVisible(grp);
            foreach (Control ctrl in grp.Controls)
            {
                if (ctrl.Text == "INVISIBLE")
                    ctrl.Visible = false;
                CtrlVisible(ctrl);
            }
        }

        /// <summary>
        /// Hides marked top-level controls, then applies the group rules to the three group boxes,
        /// whether or not the group itself was hidden.
        /// </summary>
        void CtrlVisible()
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.Text == "INVISIBLE")
                {
                    ctrl.Visible = false;
                }
            }
            
            GrpBoxVisible(grpToolset);
            GrpBoxVisible(grpWorkset);

            GrpBoxVisible(grpLibrary);
        }

        /// <summary>
        /// A group box marked "INVISIBLE" hides the buttons and pictures listed for that group.
        /// </summary>
        void GrpCtrlVisible(Control ctrl)
        {
            if (ctrl.Text == "INVISIBLE")
            {
                if (ctrl == grpToolset)
                {
                    btnToolSet.Visible = false;
                    pctToolSet.Visible = false;
                }
                else if (ctrl == grpWorkset)
                {
                    btnWorkSet.Visible = false;
                    pctWorkSet.Visible = false;
                }
                else if (ctrl == grpLibrary)
                {
                    btnLibTool.Visible = false;
                    btnLibHolder.Visible = false;
                    btnLibChuck.Visible = false;
                    btnLibWork.Visible = false;
                    btnLibJoe.Visible = false;
                    btnLibQuill.Visible = false;
                    pctLibQuill.Visible = false;
                }
            }
        }

        #region Load / Save / Exit
        // Failed licence checks in a row before the program closes.
        const ushort MaxLicenseError = 3;
        // Libraries loaded since the last release (saved by Save).
        private enLibType m_loadedLib;
        // The machine file is in the working buffer.
        private bool m_bWorkLoaded;

        /// <summary>
        /// The text step runs first, so the "INVISIBLE" checks test the texts as they stand after
        /// StringTable.Apply.
        /// </summary>
        void ModelSettingMain_Load(object sender, EventArgs e)
        {
            InitializeGuiText();
            CtrlVisible();
            ShowDataName();
        }

        // GUIの外部化（テキスト）
        void InitializeGuiText()
        {
            StringTable.Apply(this);
        }

        /// <summary>
        /// Shows the machine file and its data folder, and notes the files' time stamps.
        /// </summary>
        void ShowDataName()
        {
            // With no machine file path set, the text boxes and time stamps keep their earlier
            // values.
            string path = ModelSettingDoc.Libraries.MachineFilePath;
            if (path == "")
                return;
            // For a path such as a\b\m.gnv the machine box shows m.gnv and the data box shows a\b.
            txtMachine.Text = Path.GetFileName(path);
            txtDataName.Text = Path.GetDirectoryName(path);
            // File.GetLastWriteTime does not throw for a missing file; it returns a fixed
            // placeholder time, so a missing library file does not stop this pass.
            dateGnv = File.GetLastWriteTime(path);
            dateToolLibrary = File.GetLastWriteTime(ModelSettingDoc.Libraries.GetFilePath(ModelSettingDoc.Libraries.ToolFileName));
            dateHolderLibrary = File.GetLastWriteTime(ModelSettingDoc.Libraries.GetFilePath(ModelSettingDoc.Libraries.HolderFileName));
            dateWorkLibrary = File.GetLastWriteTime(ModelSettingDoc.Libraries.GetFilePath(ModelSettingDoc.Libraries.WorkpieceFileName));
            dateJoeLibrary = File.GetLastWriteTime(ModelSettingDoc.Libraries.GetFilePath(ModelSettingDoc.Libraries.JoeFileName));
            dateChuckLibrary = File.GetLastWriteTime(ModelSettingDoc.Libraries.GetFilePath(ModelSettingDoc.Libraries.ChuckFileName));
            dateQuillLibrary = File.GetLastWriteTime(ModelSettingDoc.Libraries.GetFilePath(ModelSettingDoc.Libraries.QuillFileName));
        }

        /// <summary>
        /// Reaches the form before the focused control because the designer code sets KeyPreview;
        /// F1 to F11 and Escape map to the buttons through SetKeyAction.
        /// </summary>
        void ModelSettingMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1: SetKeyAction("btnToolSet"); break;
                case Keys.F2: SetKeyAction("btnWorkSet"); break;
                case Keys.F3: SetKeyAction("btnLibTool"); break;
                case Keys.F4: SetKeyAction("btnLibHolder"); break;
                case Keys.F5: SetKeyAction("btnLibWork"); break;
                case Keys.F6: SetKeyAction("btnLibChuck"); break;
                case Keys.F7: SetKeyAction("btnLibJoe"); break;
                case Keys.F8: SetKeyAction("btnLibQuill"); break;
                case Keys.F9: SetKeyAction("btnSave"); break;
                case Keys.F10: SetKeyAction("btnLoad"); break;
                case Keys.F11: SetKeyAction("btnSaveExit"); break;
                case Keys.Escape: SetKeyAction("btnExit"); break;
            }
        }

        /// <summary>
        /// The windows opened from here close with the main window.
        /// </summary>
        void ModelSettingMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer first keeps a licence tick from firing while the children close.
            LicenseChecker.Stop();
            // The array may hold null or disposed entries for windows never opened or already
            // closed; the test below skips them.
            foreach (Form frm in new Form[] { m_frmTool, m_frmSpindle, m_frmLibTool, m_frmLibHolder, m_frmLibWork, m_frmLibJoe, m_frmLibChuck, m_frmLibQuill })
            {
                if (frm != null && frm.IsDisposed == false)
                    frm.Close();
            }
        }

        /// <summary>
        /// Asks the licence key every tick; after MaxLicenseError failures in a row the program closes.
        /// </summary>
        void LicenseChecker_Tick(object sender, EventArgs e)
        {
            // Any successful check clears the failure count, so only failures in a row count.
            if (LicenseKey.Key.Check())
            {
                cntError = 0;
                return;
            }
            // With the designer interval of 30000 ms, failures at ticks 1, 2 and 3 give counts 1,
            // 2, 3; at 3 the limit of 3 is reached, about 90 seconds after the first failure.
            cntError++;
            if (cntError >= MaxLicenseError)
            {
                // The timer is stopped before the modal message box so no further tick adds to the
                // count while it is shown.
                LicenseChecker.Stop();
                MessageBox.Show(this, "ライセンスキーが見つかりません。終了します。", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ReleaseLibraryBuff();
                ReleaseWorkingBuff();
                Close();
            }
        }

        /// <summary>
        /// Reads the machine file and every library again, dropping what was not saved. Like
        /// SetActiveForm, an open window is activated instead, because its data would be replaced.
        /// </summary>
        void btnLoad_Click(object sender, EventArgs e)
        {
            // The first open child in this order is activated and Load stops, since rereading
            // would replace data that window is showing.
            foreach (Form frm in new Form[] { m_frmTool, m_frmSpindle, m_frmLibTool, m_frmLibHolder, m_frmLibWork, m_frmLibJoe, m_frmLibChuck, m_frmLibQuill })
            {
                if (frm != null && frm.IsDisposed == false)
                {
                    frm.Activate();
                    return;
                }
            }
            Cursor = Cursors.WaitCursor;
            ReleaseLibraryBuff();
            ReleaseWorkingBuff();
            // The machine file is read only when every library kind in the 0x033F mask was read;
            // in either case the name boxes are refreshed.
            if (LoadLibraryFile(enLibType.enTurningAll))
                LoadMachineFile();
            ShowDataName();
            Cursor = Cursors.Default;
        }

        void btnSaveExit_Click(object sender, EventArgs e)
        {
            // Saves without asking, then clears the buffers and closes like Exit.
            SaveData();
            ReleaseLibraryBuff();
            ReleaseWorkingBuff();

            this.Close();
        }

        void ShowSaveLibrary()
        {
            // Any answer other than Yes leaves the files untouched.
            if (MessageBox.Show(this, "保存しますか？", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                SaveData();
        }

        /// <summary>
        /// Writes the set-up into the machine file and the loaded libraries into their files.
        /// </summary>
        void SaveData()
        {
            // The machine file is written only when it was read into the working buffer, so an
            // empty buffer does not overwrite it.
            if (m_bWorkLoaded)
                ModelSettingDoc.MachineFile.Save(ModelSettingDoc.Libraries.MachineFilePath);
            // Writes the library kinds collected in m_loadedLib since the last release.
            ModelSettingDoc.Libraries.Save(m_loadedLib);
            // Refreshes the shown names and the time stamps after the write.
            ShowDataName();
        }

        /// <summary>
        /// Reads the libraries of the given kinds from their files; a file that cannot be read is
        /// reported and nothing opens.
        /// </summary>
        bool LoadLibraryFile(enLibType libType)
        {
            // On failure the message includes ModelSettingDoc.Libraries.Error, and m_loadedLib is
            // left unchanged.
            if (ModelSettingDoc.Libraries.Load(libType) == false)
            {
                MessageBox.Show(this, "ライブラリファイルを読み込めません。" + Environment.NewLine + ModelSettingDoc.Libraries.Error, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Masks add up: opening the tooling window gives 0x0107, then opening the workpiece
            // library window makes it 0x010F.
            m_loadedLib |= libType;
            return true;
        }

        /// <summary>
        /// Both set-up loaders read the same machine file through the shared, once-read buffer.
        /// </summary>
        bool LoadToolingProcess()
        {
            return LoadMachineFile();
        }

        bool LoadSpindleProcess()
        {
            return LoadMachineFile();
        }

        /// <summary>
        /// The tooling and spindle windows share one working buffer, read once until released.
        /// </summary>
        bool LoadMachineFile()
        {
            // Read once; later callers reuse the buffer until ReleaseWorkingBuff clears the flag.
            if (m_bWorkLoaded)
                return true;
            if (ModelSettingDoc.MachineFile.Load(ModelSettingDoc.Libraries.MachineFilePath) == false)
            {
                MessageBox.Show(this, "機械ファイルを読み込めません。" + Environment.NewLine + ModelSettingDoc.Libraries.MachineFilePath, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Set only after a successful read, so a failed read is tried again on the next call.
            m_bWorkLoaded = true;
            return true;
        }

        void ReleaseLibraryBuff()
        {
            // The mask is reset with the buffer, so kinds read before the release are no longer in
            // the save mask.
            ModelSettingDoc.Libraries.Clear();
            m_loadedLib = 0;
        }

        void ReleaseWorkingBuff()
        {
            // Clears the turrets and spindles and the flag, so the next LoadMachineFile reads the
            // file again.
            ModelSettingDoc.MachineFile.Turrets.Clear();
            ModelSettingDoc.MachineFile.Spindles.Clear();
            m_bWorkLoaded = false;
        }

        /// <summary>
        /// True when a station of the machine file carries the tool.
        /// </summary>
        bool IsUseTool(string id)
        {
            // May read the machine file as a side effect, showing its error message on failure; a
            // failed read counts as "not used".
            if (LoadMachineFile() == false)
                return false;
            foreach (ModelSettingDoc.Turret turret in ModelSettingDoc.MachineFile.Turrets)
            {
                foreach (ModelSettingDoc.Station station in turret.Stations)
                {
                    // Plain string equality: the first station whose ToolID matches ends the
                    // search.
                    if (station.ToolID == id)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same rule as the tooling and spindle overloads, the other way round: a library is not
        /// loaded while the set-up window that works on it is open.
        /// </summary>
        void SetActiveForm(ref LibraryListViewer frm)
        {
            // An open window of this kind is brought to the front and nothing is read.
            if (IsActiveForm(ref frm) == true)
            {
                frm.Show();
                frm.Activate();
                return;
            }
            // The kind depends on which field was passed, so callers must pass the field itself,
            // not a local copy.
            enLibType libType = GetLibType(ref frm);
            // Workpiece 0x0008 & 0x0005 = 0 selects the spindle rule; the tool mask 0x0103 &
            // 0x0005 = 0x0001 and holder 0x0004 select the tooling rule.
            bool bTooling = (libType & (enLibType.enMillingTool | enLibType.enHolder)) != 0;
            if (bTooling && IsActiveForm(ref m_frmTool) == true)
            {
                m_frmTool.Activate();
                return;
            }
            if (!bTooling && IsActiveForm(ref m_frmSpindle) == true)
            {
                m_frmSpindle.Activate();
                return;
            }
            // The machine file gives the turrets and stations the list shows.
            if (LoadLibraryFile(libType) == false || LoadMachineFile() == false)
                return;

            // The libraries and machine file are already in the buffers here; each panel is handed
            // the shared library collection for its kind.
            frm = new LibraryListViewer(ContainerMode.PROGRAM);
            // Exact comparisons: the single-kind masks from GetLibType match one branch, and the
            // tool mask falls to the last branch.
            if (libType == enLibType.enHolder)
            {
                frm.AddFixturePanel(new LibraryListFormHolder(ModelSettingDoc.Libraries.Holders, ""), "ホルダ");
            }
            else if (libType == enLibType.enWorkpiece)
            {
                frm.AddSpindlePanel(new LibraryListPickerForm(ModelSettingDoc.Libraries.Workpieces, ""), "ワーク");
            }
            else if (libType == enLibType.enChuck)
            {
                frm.AddInsertPanel(new LibraryListFormChuck(ModelSettingDoc.Libraries.Chucks, ""), "チャック");
            }
            else if (libType == enLibType.Joe)
            {
                frm.AddShapePanel(new LibraryListFormJoe(ModelSettingDoc.Libraries.Joes, ""), "ジョー");
            }
            else if (libType == enLibType.enQuill)
            {
                frm.AddChuckPanel(new ChuckLibraryPanel(ModelSettingDoc.Libraries.Quills, ""), "クイル");
            }
            else
            {
                // The tool window gets three panels, one for each tool collection.
                frm.AddProgramPanel(new LibraryListForm(ModelSettingDoc.Libraries.MillingTools, ""), "ミリング工具");
                frm.AddToolPanel(new LibraryListFormTurningTool(ModelSettingDoc.Libraries.TurningTools, ""), "旋盤工具");
                frm.AddHolderPanel(new LibraryListFormOtherTool(ModelSettingDoc.Libraries.OtherTools, ""), "その他工具");
            }
            frm.Show();
            frm.Activate();
        }

        /// <summary>
        /// Which library a window field holds, by the field the reference points at.
        /// </summary>
        unsafe enLibType GetLibType(ref LibraryListViewer frm)
        {
            // fixed pins the window fields so their addresses can be compared with the address the
            // ref points at; equal addresses mean the ref is that field.
            fixed (LibraryListViewer* p = &frm, pHolder = &m_frmLibHolder, pWork = &m_frmLibWork, pChuck = &m_frmLibChuck, pJoe = &m_frmLibJoe, pQuill = &m_frmLibQuill)
            {
                if (p == pHolder)
                    return enLibType.enHolder;
                if (p == pWork)
                    return enLibType.enWorkpiece;
                if (p == pChuck)
                    return enLibType.enChuck;
                if (p == pJoe)
                    return enLibType.Joe;
                if (p == pQuill)
                    return enLibType.enQuill;
            }
            // Any other reference, m_frmLibTool included, is treated as the tool window.
            return enLibType.enMillingTool | enLibType.enTurningTool | enLibType.enOtherTool;
        }
        #endregion

        #region IsActiveForm()
        
        /// <summary>
        /// A window counts as open while it is assigned and not yet disposed; a window shown with
        /// Show is disposed when it closes. The ref is only read.
        /// </summary>
        bool IsActiveForm(ref ToolingSettingMain frm)
        {
            if((frm != null) && (frm.IsDisposed == false))
                return true;
            else
                return false;
        }

        bool IsActiveForm(ref  SpindleSet frm)
        {
            if((frm != null) && (frm.IsDisposed == false))
                return true;
            else
                return false;
        }

        bool IsActiveForm(ref LibraryListViewer frm)
        {
            if((frm != null) && (frm.IsDisposed == false))
                return true;
            else
                return false;
        }
        #endregion

        #region Check...LibEntry()

        // 라이브러리 에디터에 현재 공용버퍼의 데이터를 비교하여 같을 경우 
        // 리스트를 갱신하려 하였으나 새로 생성하므로 소용이 없지만
        // 메시지 처리하는 곳이므로 그냥 뼈대만 세워둔다.
        #region 공구 
        public bool CheckToolLibItem(ModelSettingDoc.MillingTool sp, ref LibraryListViewer frm)
        {
            // The result is discarded. Every Check…Lib method returns false whatever the record
            // or form state.
            IsActiveForm(ref frm);

            return false;
        }

        public bool CheckToolLibRecord(ModelSettingDoc.TurningTool sp, ref LibraryListViewer frm)
        {
            IsActiveForm(ref frm);

            return false;
        }

        public bool CheckToolLibEntry(ModelSettingDoc.OtherTool sp, ref LibraryListViewer frm)
        {
            IsActiveForm(ref frm);

            return false;
        }


        #endregion

        #region 홀더
        public bool CheckHolderLibEntry(ModelSettingDoc.Holder sp, ref LibraryListViewer frm)
        {
            IsActiveForm(ref frm);

            return false;
        }
        #endregion

        #region 공작물
        public bool CheckWorkpieceLibEntry(ModelSettingDoc.Workpiece sp, ref LibraryListViewer frm)
        {
            IsActiveForm(ref frm);

            return false;
        }
        #endregion

        #region 척
        public bool CheckChuckLibEntry(ModelSettingDoc.Chuck sp, ref LibraryListViewer frm)
        {
            IsActiveForm(ref frm);

            return false;
        }
        #endregion

        #region Joe
        public bool CheckJoeLibEntry(ModelSettingDoc.Joe sp, ref LibraryListViewer frm)
        {
            IsActiveForm(ref frm);

            return false;
        }
        #endregion

        #region Quill
        public bool CheckQuillLibEntry(ModelSettingDoc.Quill sp, ref LibraryListViewer frm)
        {
            IsActiveForm(ref frm);

            return false;
        }
        #endregion

        #endregion
    }
}
