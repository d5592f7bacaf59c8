/*
 * Shows a library of Workpiece entries as a borderless child form: a details ListView with single
 * full-row selection sits under a find button. The constructor keeps the library and a default ID,
 * builds the controls, makes the form non-top-level, then calls InitializeGuiText and
 * UpdateFormData, and the find button calls UpdateFormData again. Helpers build layout panels,
 * labels and button-style checkboxes. Each checkbox's Tag list holds a group number and then the
 * panel that its CheckedChanged handler enables or disables. Column clicks re-sort through a
 * LibraryListItemComparer when one is the list's sorter, and SetSelectedData selects the row whose
 * text matches a name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelSetting
{
    /// <summary>
    /// ライブラリリストクラス
    /// </summary>
    public partial class LibraryListFormHolder : System.Windows.Forms.Form
    {
        //========================================================================================
        // 定義
        //========================================================================================
        public enum enLibType
        {
            enNone = 0,
            enMillingTool = 1,
            enTurningTool = 2,
            enHolder = 3,
            enWorkpiece = 4,
            enChuck = 5,
            Fixture = 6,
            enOtherTool = 7,
            enQuill = 8
        }

        //========================================================================================
        // 変数
        //========================================================================================
        public System.Windows.Forms.ListView list;
        /// <summary>
        /// Single column and three rows: InitializeComponent puts the find button in row 1 and the
        /// list in row 2, leaving row 0 empty.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel table;
        public System.Windows.Forms.Button btnFind;
        private System.ComponentModel.Container components;
        private ModelSettingDoc.Library<ModelSettingDoc.Holder> m_pList;
        private string m_sDefaultID;
        private ushort mNumProgram;

        //========================================================================================
        public LibraryListFormHolder(ModelSettingDoc.Library<ModelSettingDoc.Holder> pList, string sDefaultID)
        {
            // The list and the default ID are stored before InitializeComponent and
            // UpdateFormData run, so they are already set when the list is first filled.
            m_pList = pList;
            m_sDefaultID = sDefaultID;

            mNumProgram = 0;

            // Any exception from building or filling the form is caught below, so the half-built
            // form can release its handle before the error reaches the caller. TopLevel is set to
            // false inside this block so the form can be added to another control's Controls
            // collection, which WinForms refuses for a top-level form.
            try
            {
                //====================================================================
                // 初期化
                //====================================================================
                InitializeComponent();

                //====================================================================
                // データの設定
                //====================================================================
                TopLevel = false;

                InitializeGuiText();

                // Runs last so that list and btnFind already exist. It is the same call the find
                // button makes, so the first fill and every refresh take one path.
                UpdateFormData();
            }
            catch(Exception)
            {
                // Calling base.Dispose directly skips this class's own Dispose override, so only
                // Form's cleanup runs. The exception is then rethrown unchanged, and no form
                // object reaches the caller.
                base.Dispose(true);

                throw;
            }

        }

        //========================================================================================
        // 機能：コンポーネントを破棄する
        //========================================================================================
        private void DisposeComponents()
        {
            // InitializeComponent never assigns this field, so it can still be null here, and the
            // check keeps disposal from throwing.
            if (components != null)
            {
                components.Dispose();
            }
        }

        //========================================================================================
        // 機能：ライブラリリストビューのレイアウトを初期化する
        //========================================================================================
        private void InitializeComponent()
        {
            this.list = new System.Windows.Forms.ListView();
            this.table = new System.Windows.Forms.TableLayoutPanel();
            this.btnFind = new System.Windows.Forms.Button();
            this.table.SuspendLayout();
            this.SuspendLayout();
            // 
            // list
            // 
            this.list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.list.FullRowSelect = true;
            this.list.GridLines = true;
            this.list.HideSelection = false;
            this.list.Location = new System.Drawing.Point(3, 38);
            this.list.MultiSelect = false;
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(295, 50);
            this.list.TabIndex = 0;
            this.list.UseCompatibleStateImageBehavior = false;
            this.list.View = System.Windows.Forms.View.Details;
            this.list.ColumnClick += new ColumnClickEventHandler(ColumnClick);
            // 
            // table
            // 
            this.table.AutoSize = true;
            this.table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.table.ColumnCount = 1;
            this.table.ColumnStyles.Add(new ColumnStyle());
            this.table.Controls.Add(this.list, 0, 2);
            this.table.Controls.Add(this.btnFind, 0, 1);
            this.table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table.Location = new System.Drawing.Point(0, 0);
            this.table.Name = "table";
            this.table.RowCount = 3;
            this.table.RowStyles.Add(new RowStyle());
            this.table.RowStyles.Add(new RowStyle());
            this.table.RowStyles.Add(new RowStyle());
            this.table.Size = new System.Drawing.Size(301, 280);
            this.table.TabIndex = 0;
            // 
            // btnFind
            // 
            this.btnFind.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFind.AutoSize = true;
            this.btnFind.Location = new System.Drawing.Point(301, 3);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(97, 29);
            this.btnFind.TabIndex = 1;
            this.btnFind.Text = "検索(F5)";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new EventHandler(btnFind_Click);

            // 
            // LibraryList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(401, 380);
            this.ControlBox = false;
            this.Controls.Add(this.table);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "LibraryList";
            this.Text = "Japanese";
            this.Load += new System.EventHandler(this.LibraryList_Load);
            this.Padding = new System.Windows.Forms.Padding(3);
            this.table.ResumeLayout(false);
            this.table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //========================================================================================
        // 機能：ライブラリリストのイベント(Load)
        //========================================================================================
        private void LibraryList_Load(object sender, System.EventArgs e)
        {
            // A row may be selected before the form loads, so on load the first selected row is
            // scrolled into view. With MultiSelect off there is at most one selected row, and with
            // none nothing happens.
            if (list.SelectedIndices.Count > 0)
            {
                list.EnsureVisible(list.SelectedIndices[0]);
            }
        }

        //========================================================================================
        // 機能：テーブルレイアウトを作成する
        // 入力：name：名前 tabIndex：タブの順番 margin：余白 columnCount：列数 rowCount：行数
        //========================================================================================
        private TableLayoutPanel CreateTableLayoutPanel(string name, int tabIndex, Padding margin, int columnCount, int rowCount)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.AutoSize = true;
            table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            table.ColumnCount = columnCount;
            // Adds one default ColumnStyle per column so the style count matches ColumnCount:
            // columnCount 3 adds three styles and 0 adds none. The row loop below does the same
            // for RowCount.
            for (int index = 0; index < table.ColumnCount; ++index)
            {
                table.ColumnStyles.Add(new ColumnStyle());
            }
            table.Dock = DockStyle.Fill;
            table.Margin = margin;
            table.Name = "tableLayoutPanel" + name;
            table.RowCount = rowCount;
            for (int index = 0; index < table.RowCount; ++index)
            {
                table.RowStyles.Add(new RowStyle());
            }
            table.TabIndex = tabIndex;
            return table;
        }

        //========================================================================================
        // 機能：フローレイアウトを作成する
        // 入力：name：名前 tabIndex：タブの順番 margin：余白
        //========================================================================================
        private FlowLayoutPanel CreateFlowLayoutPanel(string name, int tabIndex, Padding margin)
        {
            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.AutoSize = true;
            flow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flow.Dock = DockStyle.Left;
            flow.Margin = margin;
            flow.Name = "flowLayoutPanel" + name;
            flow.TabIndex = 0;
            return flow;
        }

        //========================================================================================
        // 機能：ラベルを作成する
        // 入力：name：名前 text：表示 margin：余白
        //========================================================================================
        private Label CreateLabel(string name, string text, Padding margin)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Name = "label" + name;
            label.Margin = margin;
            label.TabIndex = 0;
            label.Text = text;
            return label;
        }

        //========================================================================================
        // 機能：チェックボックスを作成する
        // 入力：name：名前 tabIndex：タブの順番 text：表示 groupType：グループの種類 mainItem：項目を大きく
        //========================================================================================
        private CheckBox CreateCheckBox(string name, int tabIndex, string text, int groupType, bool mainItem)
        {
            CheckBox checkBox = new CheckBox();
            // Button appearance turns the checkbox into a toggle button that stays pressed while
            // Checked is true.
            checkBox.Appearance = System.Windows.Forms.Appearance.Button;
            checkBox.AutoSize = true;
            checkBox.Margin = new Padding(3);
            // Main items get a larger minimum size, 70 by 26, than other items, 59 by 23. AutoSize
            // can still grow either one for longer text.
            checkBox.MinimumSize = mainItem ? new Size(70, 26) : new Size(59, 23);
            checkBox.Name = "checkBox" + name;
            checkBox.TabIndex = tabIndex;
            // The Tag is a list whose entry 0 is the group number. SetFlowEnabled later appends
            // the controlled panel as entry 1, which findCheckBox_CheckedChanged reads.
            List<object> objects = new List<object>(1);
            objects.Add(groupType);
            checkBox.Tag = objects;
            checkBox.Text = text;
            checkBox.TextAlign = ContentAlignment.MiddleCenter;
            checkBox.UseVisualStyleBackColor = true;
            return checkBox;
        }

        //========================================================================================
        // 機能：フローレイアウトにチェックボックスを追加する
        // 入力：flow：フローレイアウト name：名前 text：グループの種類と表示するテキスト mainItem：項目を大きく
        //========================================================================================
        private void AddCheckBoxesToFlowLayoutPanel(FlowLayoutPanel flow, string name, List<KeyValuePair<int, string>> text, bool mainItem)
        {
            // Each pair gives one checkbox: Key becomes its group number and Value its text. Its
            // position in the list becomes its TabIndex, so the boxes in this panel are numbered
            // 0, 1, 2 and so on.
            for (int index = 0; index < text.Count; ++index)
            {
                flow.Controls.Add(CreateCheckBox(name, index, text[index].Value, text[index].Key, mainItem));
            }
            // Finds the widest control in the panel, counting any that were already there. For
            // widths 64, 90 and 75, the whole size of the 90-wide box is kept, its height
            // included.
            Size length = Size.Empty;
            foreach (Control control in flow.Controls)
            {
                if (length.Width < control.Width)
                {
                    length = control.Size;
                }
            }
            // Every control then gets that size as its minimum, so all boxes in the panel line up
            // at one width. An empty panel is left unchanged.
            foreach (Control control in flow.Controls)
            {
                control.MinimumSize = length;
            }
        }

        //========================================================================================
        // 機能：フローレイアウトを有効にするかを設定する
        //========================================================================================
        private void SetFlowEnabled(FlowLayoutPanel flow, CheckBox checkBox)
        {
            // Links a checkbox to the panel it switches, and first makes the panel enabled or
            // disabled to match the current check state.
            flow.Enabled = checkBox.Checked;
            ((List<object>)checkBox.Tag).Add(flow);
            // The panel is appended to the Tag list before the handler is attached, so entry 1 is
            // in place whenever CheckedChanged fires.
            checkBox.CheckedChanged += new EventHandler(findCheckBox_CheckedChanged);
        }

        //========================================================================================
        // 機能：検索する項目を有効にするかを設定する
        //========================================================================================
        private void findCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            // Entry 1 of the Tag list is the panel added by SetFlowEnabled, so this handler
            // expects that call to have been made for the checkbox. A FlowLayoutPanel passes the
            // Panel cast because it derives from Panel.
            Panel table = ((List<object>)checkBox.Tag)[1] as Panel;
            if (table != null)
            {
                table.Enabled = checkBox.Checked;
            }
        }

        //========================================================================================
        private void btnFind_Click(object sender, EventArgs e)
        {
            UpdateFormData();
        }

        //========================================================================================
        // 機能：リストビューを取得する
        //========================================================================================
        public ListView GetListView()
        {
            return list;
        }

        //========================================================================================
        // 機能：ライブラリリストビューのイベント(ColumnClick)
        //========================================================================================
        public void ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Sorting happens only when the list's sorter is a LibraryListItemComparer. With no
            // sorter, or a sorter of another type, a header click does nothing here.
            LibraryListItemComparer comparer = list.ListViewItemSorter as LibraryListItemComparer;
            if (comparer != null)
            {
                // e.Column is the zero-based index of the clicked header, and the comparer is
                // given it before Sort re-orders the items.
                comparer.SetColumn(e.Column);
                list.Sort();
            }
        }

        //========================================================================================
        protected override void Dispose(bool disposing)
        {
            // With disposing true, the owned components are released first, and the finally block
            // still runs the base cleanup even if that throws.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(disposing);
                }
                return;
            }
            base.Dispose(disposing);
        }

        //========================================================================================
        // 機能：選択されているデータを設定する
        // 入力：sp ライブラリパラメータ、itemName 項目名
        //========================================================================================
        public void SetSelectedData(ModelSettingDoc.Holder sp, string itemName)
        {
            // データがない
            if (itemName == null || itemName.Length == 0)
                return;

            // リストを探す
            for (ushort i = 0; i < list.Items.Count; ++i)
            {
                if (itemName.CompareTo(list.Items[i].Text) != 0)
                    continue;

                list.Items[i].Selected = true;
                list.Items[i].Focused = true;
                // CompareTo returns 0 only for text that sorts equal to itemName. The first such
                // row is selected, focused and scrolled into view, and the loop stops, so later
                // rows with the same text are left alone. If no row matches, the list is
                // unchanged.
                list.EnsureVisible(i);
                break;
            }
        }

        /// <summary>
        /// Stores the caller's value in mNumProgram as given, without a range check, so any ushort
        /// from 0 to 65535 is kept.
        /// </summary>
        public void SetNumProgram(ushort value)
        {
            mNumProgram = value;
        }
    }
}
