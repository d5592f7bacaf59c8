/*
 * Hosts several library list forms, one per tab, in a window that also has a 3-D preview, four
 * turret radio buttons and New/Edit/Copy/Delete/OK/Cancel buttons. Callers fill it through the
 * Add*Panel methods, each of which puts its list form into a new tab page as that page's first
 * control. The Get/Set/Update methods, the turret switch and key handling later find the list by
 * taking Controls[0] of a page and checking its type. Selecting a tab, changing a list selection
 * or switching turret redraws the preview through DrawItemView, while double-click and Edit go to
 * EditItem. The mode given at construction decides whether Cancel is shown, whether OK first calls
 * UpdateLibrary, and the window style, and callers read IsOK after the form closes.
 */
namespace ModelSetting
{
    using GLViewerControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class LibraryListViewer : Form
    {
        private Button btnCancel;
        private Button btnOK;
        private TabControl tabLibrary;
        private Button btnNew;
        private Button btnEdit;
        private Button btnCopy;
        private Button btnDelete;
        private RadioButton radioTurret1;
        private RadioButton radioTurret2;
        private RadioButton radioTurret3;
        private RadioButton radioTurret4;
        private GLViewerControl.GLViewer viewerLib;
        private Container components;
        /// <summary>
        /// Zero-based turret index (0 to 3 from the radio buttons) last given to the lists, set by
        /// UpdateLibraryList or directly by SetNumProgram.
        /// </summary>
        private ushort mNumProgram;
        /// <summary>
        /// Result read through IsOK: set true only by btnOK_Click, reset to false at construction
        /// and by btnCancel_Click.
        /// </summary>
        private bool m_bOK;
        /// <summary>
        /// Fixed at construction and checked by the constructor, btnOK_Click and
        /// SetRadioButtonVisible.
        /// </summary>
        private ContainerMode m_Mode;

        /// <summary>
        /// If any setup step throws, flag stays false and the finally block disposes the half-built
        /// form before the exception keeps propagating, since there is no catch.
        /// </summary>
        public LibraryListViewer(ContainerMode mode)
        {
            this.m_Mode = mode;
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.EnableSubFormsOnShown();
                // In PROGRAM mode OK is the only way out, and SetKeyAction redirects the cancel
                // key to OK when Cancel is hidden.
                if (this.m_Mode == ContainerMode.PROGRAM)
                {
                    this.btnCancel.Visible = false;
                }
                this.InitializeGuiText();
                // Modes other than PROGRAM get dialog styling: fixed dialog border, no minimize
                // box and no taskbar entry. This overrides the FixedSingle border set in
                // InitializeComponent.
                if (mode != ContainerMode.PROGRAM)
                {
                    this.MinimizeBox = false;
                    this.FormBorderStyle = FormBorderStyle.FixedDialog;
                    this.ShowInTaskbar = false;
                }
                this.m_bOK = false;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        private void _Dispose()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Runs after a tab is selected. It moves focus inside the new tab's hosted form, moving
        /// forward from the window's active control without wrapping, and then redraws the preview
        /// for that tab's selection.
        /// </summary>
        private void SetActiveLibraryList()
        {
            this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0].SelectNextControl(base.ActiveControl, true, false, false, false);
            this.DrawItemView();
        }

        /// <summary>
        /// Appends a tab titled sTitle and puts the list form in it as Controls[0], which later
        /// lookups depend on. Its list view's double-click is routed to EditItem and its selection
        /// change to DrawItemView. The loop docks the form to fill the page and switches to this
        /// tab at the first item already selected. With an empty list the loop body never runs, so
        /// the page is neither docked nor selected. With items but none selected, the form is
        /// docked but the current tab stays.
        /// </summary>
        public void AddProgramPanel(LibraryListForm list, string sTitle)
        {
            this.tabLibrary.TabPages.Add(sTitle);
            int count = this.tabLibrary.TabPages.Count;
            list.GetListView().DoubleClick += new EventHandler(this.ListViewDoubleClick);
            list.GetListView().SelectedIndexChanged += new EventHandler(this.list_SelectedIndexChanged);
            // The new page is the last one, so with two pages already present count is 3 and index
            // is 2.
            int index = count - 1;
            this.tabLibrary.TabPages[index].Controls.Add(list);
            list.Show();
            foreach (ListViewItem item in list.list.Items)
            {
                this.tabLibrary.TabPages[index].Controls[0].Dock = DockStyle.Fill;
                if (item.Selected)
                {
                    this.tabLibrary.SelectTab(index);
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as AddProgramPanel, for a LibraryListFormTurningTool.
        /// </summary>
        public void AddToolPanel(LibraryListFormTurningTool list, string sTitle)
        {
            this.tabLibrary.TabPages.Add(sTitle);
            int count = this.tabLibrary.TabPages.Count;
            list.GetListView().DoubleClick += new EventHandler(this.ListViewDoubleClick);
            list.GetListView().SelectedIndexChanged += new EventHandler(this.list_SelectedIndexChanged);
            int index = count - 1;
            this.tabLibrary.TabPages[index].Controls.Add(list);
            list.Show();
            foreach (ListViewItem item in list.list.Items)
            {
                this.tabLibrary.TabPages[index].Controls[0].Dock = DockStyle.Fill;
                if (item.Selected)
                {
                    this.tabLibrary.SelectTab(index);
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as AddProgramPanel, for a LibraryListFormOtherTool.
        /// </summary>
        public void AddHolderPanel(LibraryListFormOtherTool list, string sTitle)
        {
            this.tabLibrary.TabPages.Add(sTitle);
            int count = this.tabLibrary.TabPages.Count;
            list.GetListView().DoubleClick += new EventHandler(this.ListViewDoubleClick);
            list.GetListView().SelectedIndexChanged += new EventHandler(this.list_SelectedIndexChanged);
            int index = count - 1;
            this.tabLibrary.TabPages[index].Controls.Add(list);
            list.Show();
            foreach (ListViewItem item in list.list.Items)
            {
                this.tabLibrary.TabPages[index].Controls[0].Dock = DockStyle.Fill;
                if (item.Selected)
                {
                    this.tabLibrary.SelectTab(index);
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as AddProgramPanel, for a LibraryListFormHolder.
        /// </summary>
        public void AddFixturePanel(LibraryListFormHolder list, string sTitle)
        {
            this.tabLibrary.TabPages.Add(sTitle);
            int count = this.tabLibrary.TabPages.Count;
            list.GetListView().DoubleClick += new EventHandler(this.ListViewDoubleClick);
            list.GetListView().SelectedIndexChanged += new EventHandler(this.list_SelectedIndexChanged);
            int index = count - 1;
            this.tabLibrary.TabPages[index].Controls.Add(list);
            list.Show();
            foreach (ListViewItem item in list.list.Items)
            {
                this.tabLibrary.TabPages[index].Controls[0].Dock = DockStyle.Fill;
                if (item.Selected)
                {
                    this.tabLibrary.SelectTab(index);
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as AddProgramPanel, for a LibraryListPickerForm.
        /// </summary>
        public void AddSpindlePanel(LibraryListPickerForm list, string sTitle)
        {
            this.tabLibrary.TabPages.Add(sTitle);
            int count = this.tabLibrary.TabPages.Count;
            list.GetListView().DoubleClick += new EventHandler(this.ListViewDoubleClick);
            list.GetListView().SelectedIndexChanged += new EventHandler(this.list_SelectedIndexChanged);
            int index = count - 1;
            this.tabLibrary.TabPages[index].Controls.Add(list);
            list.Show();
            foreach (ListViewItem item in list.list.Items)
            {
                this.tabLibrary.TabPages[index].Controls[0].Dock = DockStyle.Fill;
                if (item.Selected)
                {
                    this.tabLibrary.SelectTab(index);
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as AddProgramPanel, for a LibraryListFormChuck.
        /// </summary>
        public void AddInsertPanel(LibraryListFormChuck list, string sTitle)
        {
            this.tabLibrary.TabPages.Add(sTitle);
            int count = this.tabLibrary.TabPages.Count;
            list.GetListView().DoubleClick += new EventHandler(this.ListViewDoubleClick);
            list.GetListView().SelectedIndexChanged += new EventHandler(this.list_SelectedIndexChanged);
            int index = count - 1;
            this.tabLibrary.TabPages[index].Controls.Add(list);
            list.Show();
            foreach (ListViewItem item in list.list.Items)
            {
                this.tabLibrary.TabPages[index].Controls[0].Dock = DockStyle.Fill;
                if (item.Selected)
                {
                    this.tabLibrary.SelectTab(index);
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as AddProgramPanel, for a LibraryListFormJoe.
        /// </summary>
        public void AddShapePanel(LibraryListFormJoe list, string sTitle)
        {
            this.tabLibrary.TabPages.Add(sTitle);
            int count = this.tabLibrary.TabPages.Count;
            list.GetListView().DoubleClick += new EventHandler(this.ListViewDoubleClick);
            list.GetListView().SelectedIndexChanged += new EventHandler(this.list_SelectedIndexChanged);
            int index = count - 1;
            this.tabLibrary.TabPages[index].Controls.Add(list);
            list.Show();
            foreach (ListViewItem item in list.list.Items)
            {
                this.tabLibrary.TabPages[index].Controls[0].Dock = DockStyle.Fill;
                if (item.Selected)
                {
                    this.tabLibrary.SelectTab(index);
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as AddProgramPanel, for a ChuckLibraryPanel.
        /// </summary>
        public void AddChuckPanel(ChuckLibraryPanel list, string sTitle)
        {
            this.tabLibrary.TabPages.Add(sTitle);
            int count = this.tabLibrary.TabPages.Count;
            list.GetListView().DoubleClick += new EventHandler(this.ListViewDoubleClick);
            list.GetListView().SelectedIndexChanged += new EventHandler(this.list_SelectedIndexChanged);
            int index = count - 1;
            this.tabLibrary.TabPages[index].Controls.Add(list);
            list.Show();
            foreach (ListViewItem item in list.list.Items)
            {
                this.tabLibrary.TabPages[index].Controls[0].Dock = DockStyle.Fill;
                if (item.Selected)
                {
                    this.tabLibrary.SelectTab(index);
                    return;
                }
            }
        }

        /// <summary>
        /// Refreshes the hosted form of every tab whose Controls[0] is a LibraryListForm. Pages
        /// holding other types give null from the as-cast and are skipped. The other Update*Panels
        /// methods follow the same pattern for their own types.
        /// </summary>
        public void UpdateProgramPanels(ModelSettingDoc.MillingTool sp)
        {
            foreach (TabPage page in this.tabLibrary.TabPages)
            {
                LibraryListForm list = page.Controls[0] as LibraryListForm;
                if (list != null)
                {
                    list.UpdateFormData();
                }
            }
        }

        public void UpdateToolPanels(ModelSettingDoc.TurningTool sp)
        {
            foreach (TabPage page in this.tabLibrary.TabPages)
            {
                LibraryListFormTurningTool list = page.Controls[0] as LibraryListFormTurningTool;
                if (list != null)
                {
                    list.UpdateFormData();
                }
            }
        }

        public void UpdateHolderPanels(ModelSettingDoc.OtherTool sp)
        {
            foreach (TabPage page in this.tabLibrary.TabPages)
            {
                LibraryListFormOtherTool list = page.Controls[0] as LibraryListFormOtherTool;
                if (list != null)
                {
                    list.UpdateFormData();
                }
            }
        }

        public void UpdateFixturePanels(ModelSettingDoc.Holder sp)
        {
            foreach (TabPage page in this.tabLibrary.TabPages)
            {
                LibraryListFormHolder list = page.Controls[0] as LibraryListFormHolder;
                if (list != null)
                {
                    list.UpdateFormData();
                }
            }
        }

        public void UpdateInsertPanels(ModelSettingDoc.Chuck sp)
        {
            foreach (TabPage page in this.tabLibrary.TabPages)
            {
                LibraryListFormChuck list = page.Controls[0] as LibraryListFormChuck;
                if (list != null)
                {
                    list.UpdateFormData();
                }
            }
        }

        public void UpdateShapePanels(ModelSettingDoc.Joe sp)
        {
            foreach (TabPage page in this.tabLibrary.TabPages)
            {
                LibraryListFormJoe list = page.Controls[0] as LibraryListFormJoe;
                if (list != null)
                {
                    list.UpdateFormData();
                }
            }
        }

        public void UpdateChuckPanels(ModelSettingDoc.Quill sp)
        {
            foreach (TabPage page in this.tabLibrary.TabPages)
            {
                ChuckLibraryPanel list = page.Controls[0] as ChuckLibraryPanel;
                if (list != null)
                {
                    list.UpdateFormData();
                }
            }
        }

        public void UpdateSpindlePanels(ModelSettingDoc.Workpiece sp)
        {
            foreach (TabPage page in this.tabLibrary.TabPages)
            {
                LibraryListPickerForm list = page.Controls[0] as LibraryListPickerForm;
                if (list != null)
                {
                    list.UpdateFormData();
                }
            }
        }

        /// <summary>
        /// Shows a CopyLibrary dialog pre-filled with strID, with this window as its owner. strID
        /// is overwritten only when that dialog reports OK, and the method returns false with strID
        /// unchanged otherwise. The dialog is assigned before the try block, so the finally can
        /// dispose it on both the cancel return and the success path.
        /// </summary>
        public bool ChangeShapeID(ref string strID, CopyLibrary.LibraryType libType)
        {
            CopyLibrary library = null;
            CopyLibrary library2 = new CopyLibrary(0, libType);
            try
            {
                library = library2;
                library.SetIDText(strID);
                library.ShowDialog(this);
                if (!library.IsOK())
                {
                    return false;
                }
                strID = library.GetIDText();
            }
            finally
            {
                library.Dispose();
            }
            return true;
        }

        private ViewDirection GetPreviewDirectionSpindle(bool isMain)
        {
            return (ViewDirection.DIR_DIAG | ViewDirection.DIR_NEG_X);
        }

        /// <summary>
        /// Builds the controls and takes their text and layout from the form's resources by control
        /// name. radioTurret1 is checked before its CheckedChanged handler is attached, so the red
        /// highlight is not applied during setup. KeyPreview lets LibraryListViewer_KeyDown see
        /// keystrokes before the focused child control does.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(LibraryListViewer));
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.tabLibrary = new TabControl();
            this.btnNew = new Button();
            this.btnEdit = new Button();
            this.btnCopy = new Button();
            this.btnDelete = new Button();
            this.radioTurret1 = new RadioButton();
            this.radioTurret2 = new RadioButton();
            this.radioTurret3 = new RadioButton();
            this.radioTurret4 = new RadioButton();
            this.viewerLib = new GLViewer();
            base.SuspendLayout();
            manager.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            manager.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            manager.ApplyResources(this.tabLibrary, "tabLibrary");
            this.tabLibrary.Name = "tabLibrary";
            this.tabLibrary.SelectedIndex = 0;
            this.tabLibrary.Selected += new TabControlEventHandler(this.tabLibrary_Selected);
            manager.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            manager.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            manager.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            manager.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            manager.ApplyResources(this.radioTurret1, "radioTurret1");
            this.radioTurret1.Checked = true;
            this.radioTurret1.Name = "radioTurret1";
            this.radioTurret1.TabStop = true;
            this.radioTurret1.UseVisualStyleBackColor = true;
            this.radioTurret1.CheckedChanged += new EventHandler(this.radioTurret1_CheckedChanged);
            manager.ApplyResources(this.radioTurret2, "radioTurret2");
            this.radioTurret2.Name = "radioTurret2";
            this.radioTurret2.UseVisualStyleBackColor = true;
            this.radioTurret2.CheckedChanged += new EventHandler(this.radioTurret2_CheckedChanged);
            manager.ApplyResources(this.radioTurret3, "radioTurret3");
            this.radioTurret3.Name = "radioTurret3";
            this.radioTurret3.UseVisualStyleBackColor = true;
            this.radioTurret3.CheckedChanged += new EventHandler(this.radioTurret3_CheckedChanged);
            manager.ApplyResources(this.radioTurret4, "radioTurret4");
            this.radioTurret4.Name = "radioTurret4";
            this.radioTurret4.UseVisualStyleBackColor = true;
            this.radioTurret4.CheckedChanged += new EventHandler(this.radioTurret4_CheckedChanged);
            this.viewerLib.AutoFit = false;
            this.viewerLib.AxisLength = 10;
            this.viewerLib.BorderStyle = BorderStyle.FixedSingle;
            this.viewerLib.DefaultViewDirectin = ViewDirection.DIR_DIAG;
            manager.ApplyResources(this.viewerLib, "viewerLib");
            this.viewerLib.Name = "viewerLib";
            this.viewerLib.Pan = true;
            this.viewerLib.PolygonHighlightColor = Color.Empty;
            this.viewerLib.Rotate = true;
            this.viewerLib.ShowAxis = true;
            this.viewerLib.SmoothPolygon = false;
            this.viewerLib.ViewType = 0;
            this.viewerLib.Zoom = true;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.viewerLib);
            base.Controls.Add(this.radioTurret4);
            base.Controls.Add(this.radioTurret3);
            base.Controls.Add(this.radioTurret2);
            base.Controls.Add(this.radioTurret1);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.btnCopy);
            base.Controls.Add(this.btnEdit);
            base.Controls.Add(this.btnNew);
            base.Controls.Add(this.tabLibrary);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "LibraryListViewer";
            base.Load += new EventHandler(this.LibraryListViewer_Load);
            base.Shown += new EventHandler(this.LibraryListViewer_Shown);
            base.FormClosing += new FormClosingEventHandler(this.LibraryListViewer_FormClosing);
            base.KeyDown += new KeyEventHandler(this.LibraryListViewer_KeyDown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// When disposing, _Dispose releases the components container, and the finally block makes
        /// sure the base Form is disposed even if that throws. The finalizer path skips _Dispose
        /// and only lets the base class clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this._Dispose();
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

        public bool IsOK()
        {
            return this.m_bOK;
        }

        /// <summary>
        /// In PROGRAM mode the library is written back through UpdateLibrary before the result is
        /// flagged OK and the window closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.m_Mode == ContainerMode.PROGRAM)
            {
                this.UpdateLibrary();
            }
            this.m_bOK = true;
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.m_bOK = false;
            base.Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.EditItem();
        }

        private void LibraryListViewer_Load(object sender, EventArgs e)
        {
            this.InitializeRadioButton();
        }

        private void ListViewDoubleClick(object sender, EventArgs e)
        {
            this.EditItem();
        }

        private void list_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DrawItemView();
        }

        /// <summary>
        /// Makes the four buttons behave as one exclusive group with the checked one shown in red,
        /// then reloads the lists for turret index 0. Clearing the other buttons raises their
        /// CheckedChanged too, but their handlers do nothing because they test their own Checked,
        /// which is now false. The other three handlers do the same for indexes 1, 2 and 3.
        /// </summary>
        private void radioTurret1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioTurret1.Checked)
            {
                this.radioTurret1.ForeColor = Color.Red;
                this.radioTurret2.Checked = false;
                this.radioTurret2.ForeColor = SystemColors.ControlText;
                this.radioTurret3.Checked = false;
                this.radioTurret3.ForeColor = SystemColors.ControlText;
                this.radioTurret4.Checked = false;
                this.radioTurret4.ForeColor = SystemColors.ControlText;
                this.UpdateLibraryList(0);
            }
        }

        private void radioTurret2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioTurret2.Checked)
            {
                this.radioTurret2.ForeColor = Color.Red;
                this.radioTurret1.Checked = false;
                this.radioTurret1.ForeColor = SystemColors.ControlText;
                this.radioTurret3.Checked = false;
                this.radioTurret3.ForeColor = SystemColors.ControlText;
                this.radioTurret4.Checked = false;
                this.radioTurret4.ForeColor = SystemColors.ControlText;
                this.UpdateLibraryList(1);
            }
        }

        private void radioTurret3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioTurret3.Checked)
            {
                this.radioTurret3.ForeColor = Color.Red;
                this.radioTurret1.Checked = false;
                this.radioTurret1.ForeColor = SystemColors.ControlText;
                this.radioTurret2.Checked = false;
                this.radioTurret2.ForeColor = SystemColors.ControlText;
                this.radioTurret4.Checked = false;
                this.radioTurret4.ForeColor = SystemColors.ControlText;
                this.UpdateLibraryList(2);
            }
        }

        private void radioTurret4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioTurret4.Checked)
            {
                this.radioTurret4.ForeColor = Color.Red;
                this.radioTurret1.Checked = false;
                this.radioTurret1.ForeColor = SystemColors.ControlText;
                this.radioTurret2.Checked = false;
                this.radioTurret2.ForeColor = SystemColors.ControlText;
                this.radioTurret3.Checked = false;
                this.radioTurret3.ForeColor = SystemColors.ControlText;
                this.UpdateLibraryList(3);
            }
        }

        /// <summary>
        /// Reads the entry selected on the current tab into the given record. Returns false
        /// without touching the record when the current tab holds another list type. Otherwise the
        /// result comes from the list.
        /// </summary>
        public bool GetSelectedShapeData(ModelSettingDoc.Joe sp)
        {
            LibraryListFormJoe list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListFormJoe;
            if (list == null)
            {
                return false;
            }
            return list.GetSelectedData(sp);
        }

        /// <summary>
        /// Like GetSelectedShapeData, for a LibraryListFormChuck. The other GetSelected*Data
        /// methods below follow the same pattern for their own list types.
        /// </summary>
        public bool GetSelectedInsertData(ModelSettingDoc.Chuck sp)
        {
            LibraryListFormChuck list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListFormChuck;
            if (list == null)
            {
                return false;
            }
            return list.GetSelectedData(sp);
        }

        public bool GetSelectedFixtureData(ModelSettingDoc.Holder sp)
        {
            LibraryListFormHolder list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListFormHolder;
            if (list == null)
            {
                return false;
            }
            return list.GetSelectedData(sp);
        }

        public bool GetSelectedSpindleData(ModelSettingDoc.Workpiece sp)
        {
            LibraryListPickerForm list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListPickerForm;
            if (list == null)
            {
                return false;
            }
            return list.GetSelectedData(sp);
        }

        public bool GetSelectedProgramData(ModelSettingDoc.MillingTool sp)
        {
            LibraryListForm list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListForm;
            if (list == null)
            {
                return false;
            }
            return list.GetSelectedData(sp);
        }

        public bool GetSelectedToolData(ModelSettingDoc.TurningTool sp)
        {
            LibraryListFormTurningTool list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListFormTurningTool;
            if (list == null)
            {
                return false;
            }
            return list.GetSelectedData(sp);
        }

        public bool GetSelectedHolderData(ModelSettingDoc.OtherTool sp)
        {
            LibraryListFormOtherTool list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListFormOtherTool;
            if (list == null)
            {
                return false;
            }
            return list.GetSelectedData(sp);
        }

        public bool GetSelectedChuckData(ModelSettingDoc.Quill sp)
        {
            ChuckLibraryPanel list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as ChuckLibraryPanel;
            if (list == null)
            {
                return false;
            }
            return list.GetSelectedData(sp);
        }

        /// <summary>
        /// Passes sp and itemName to the current tab's list when it is a LibraryListForm and does
        /// nothing for other types, so the caller gets no sign that nothing happened. The other
        /// SetSelected*Data methods follow the same pattern.
        /// </summary>
        public void SetSelectedProgramData(ModelSettingDoc.MillingTool sp, string itemName)
        {
            LibraryListForm list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListForm;
            if (list != null)
            {
                list.SetSelectedData(sp, itemName);
            }
        }

        public void SetSelectedToolData(ModelSettingDoc.TurningTool sp, string itemName)
        {
            LibraryListFormTurningTool list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListFormTurningTool;
            if (list != null)
            {
                list.SetSelectedData(sp, itemName);
            }
        }

        public void SetSelectedHolderData(ModelSettingDoc.OtherTool sp, string itemName)
        {
            LibraryListFormOtherTool list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListFormOtherTool;
            if (list != null)
            {
                list.SetSelectedData(sp, itemName);
            }
        }

        public void SetSelectedFixtureData(ModelSettingDoc.Holder sp, string itemName)
        {
            LibraryListFormHolder list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListFormHolder;
            if (list != null)
            {
                list.SetSelectedData(sp, itemName);
            }
        }

        public void SetSelectedSpindleData(ModelSettingDoc.Workpiece sp, string itemName)
        {
            LibraryListPickerForm list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListPickerForm;
            if (list != null)
            {
                list.SetSelectedData(sp, itemName);
            }
        }

        public void SetSelectedInsertData(ModelSettingDoc.Chuck sp, string itemName)
        {
            LibraryListFormChuck list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListFormChuck;
            if (list != null)
            {
                list.SetSelectedData(sp, itemName);
            }
        }

        public void SetSelectedChuckData(ModelSettingDoc.Quill sp, string itemName)
        {
            ChuckLibraryPanel list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as ChuckLibraryPanel;
            if (list != null)
            {
                list.SetSelectedData(sp, itemName);
            }
        }

        public void SetSelectedShapeData(ModelSettingDoc.Joe sp, string itemName)
        {
            LibraryListFormJoe list = this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as LibraryListFormJoe;
            if (list != null)
            {
                list.SetSelectedData(sp, itemName);
            }
        }

        /// <summary>
        /// Maps a control name to the button it stands for and clicks it, so keys can trigger the
        /// buttons by name. Unknown names do nothing.
        /// </summary>
        private void SetKeyAction(string strKeyCode)
        {
            if (strKeyCode == "btnNew")
            {
                this.btnNew.PerformClick();
            }
            else if (strKeyCode == "btnEdit")
            {
                this.btnEdit.PerformClick();
            }
            else if (strKeyCode == "btnCopy")
            {
                this.btnCopy.PerformClick();
            }
            else if (strKeyCode == "btnDelete")
            {
                this.btnDelete.PerformClick();
            }
            else if (strKeyCode == "btnOK")
            {
                this.btnOK.PerformClick();
            }
            else if (strKeyCode == "btnCancel")
            {
                Button btnCancel;
                // The cancel key works in two presses: the first only moves focus to the button
                // and the second clicks it. When Cancel is hidden (PROGRAM mode) the same two
                // steps apply to OK.
                if (this.btnCancel.Visible)
                {
                    btnCancel = this.btnCancel;
                    if (base.ActiveControl != btnCancel)
                    {
                        base.ActiveControl = btnCancel;
                    }
                    else
                    {
                        btnCancel.PerformClick();
                    }
                }
                else
                {
                    btnCancel = this.btnOK;
                    if (base.ActiveControl != btnCancel)
                    {
                        base.ActiveControl = btnCancel;
                    }
                    else
                    {
                        btnCancel.PerformClick();
                    }
                }
            }
            else if (strKeyCode == "btnFind")
            {
                Button fieldValue;
                // The current tab's hosted form must be a Form with a public field named btnFind
                // holding a Button. Reflection reads it, and it is clicked only while visible.
                Form form = (Form) this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0];
                fieldValue = (Button) form.GetType().GetField("btnFind").GetValue(form);
                if (fieldValue.Visible)
                {
                    fieldValue.PerformClick();
                }
            }
        }

        public void SetNumProgram(ushort value)
        {
            this.mNumProgram = value;
        }

        /// <summary>
        /// Hides turret buttons for the given turret count. Outside TOOLING mode, buttons 1 to n
        /// stay visible, for example n = 2 leaves 1 and 2. In TOOLING mode only button n stays, for
        /// example n = 3 leaves just radioTurret3. n = 0 hides all four. Values above 4, and 4
        /// outside TOOLING, change nothing.
        /// </summary>
        private void SetRadioButtonVisible(ushort nTurret)
        {
            if (nTurret == 0)
            {
                this.radioTurret1.Visible = false;
                this.radioTurret2.Visible = false;
                this.radioTurret3.Visible = false;
                this.radioTurret4.Visible = false;
            }
            else if (nTurret == 1)
            {
                this.radioTurret2.Visible = false;
                this.radioTurret3.Visible = false;
                this.radioTurret4.Visible = false;
            }
            else if (nTurret == 2)
            {
                if (this.m_Mode == ContainerMode.TOOLING)
                {
                    this.radioTurret1.Visible = false;
                }
                this.radioTurret3.Visible = false;
                this.radioTurret4.Visible = false;
            }
            else if (nTurret == 3)
            {
                if (this.m_Mode == ContainerMode.TOOLING)
                {
                    this.radioTurret1.Visible = false;
                    this.radioTurret2.Visible = false;
                }
                this.radioTurret4.Visible = false;
            }
            else if ((nTurret == 4) && (this.m_Mode == ContainerMode.TOOLING))
            {
                this.radioTurret1.Visible = false;
                this.radioTurret2.Visible = false;
                this.radioTurret3.Visible = false;
            }
        }

        private void tabLibrary_Selected(object sender, TabControlEventArgs e)
        {
            this.SetActiveLibraryList();
        }

        /// <summary>
        /// Stores the turret index, passes it to each tab whose hosted form is exactly one of the
        /// four types below, has that form reload, and then redraws the preview once. Tabs holding
        /// other list types are left unchanged. The exact type comparison means a subclass of these
        /// types would also be skipped.
        /// </summary>
        private void UpdateLibraryList(ushort nProgram)
        {
            this.mNumProgram = nProgram;
            ushort index = 0;
            foreach (TabPage page in this.tabLibrary.TabPages)
            {
                // The direct cast to Form throws if a page's first control is not a Form, so each
                // page must have been filled by an Add*Panel method. index runs in step with the
                // foreach so that the same page is read.
                Form form = (Form) this.tabLibrary.TabPages[index].Controls[0];
                if (form.GetType() == typeof(LibraryListForm))
                {
                    LibraryListForm list = page.Controls[0] as LibraryListForm;
                    if (list != null)
                    {
                        list.SetNumProgram(nProgram);
                        list.UpdateFormData();
                    }
                }
                else if (form.GetType() == typeof(LibraryListFormTurningTool))
                {
                    LibraryListFormTurningTool list2 = page.Controls[0] as LibraryListFormTurningTool;
                    if (list2 != null)
                    {
                        list2.SetNumProgram(nProgram);
                        list2.UpdateFormData();
                    }
                }
                else if (form.GetType() == typeof(LibraryListFormOtherTool))
                {
                    LibraryListFormOtherTool list3 = page.Controls[0] as LibraryListFormOtherTool;
                    if (list3 != null)
                    {
                        list3.SetNumProgram(nProgram);
                        list3.UpdateFormData();
                    }
                }
                else if (form.GetType() == typeof(LibraryListFormHolder))
                {
                    LibraryListFormHolder list4 = page.Controls[0] as LibraryListFormHolder;
                    if (list4 != null)
                    {
                        list4.SetNumProgram(nProgram);
                        list4.UpdateFormData();
                    }
                }
                index = (ushort) (index + 1);
            }
            this.DrawItemView();
        }
    }
}
