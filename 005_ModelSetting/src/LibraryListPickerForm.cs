/*
 * Presents a library of Workpiece entries in a borderless form meant to be hosted inside another
 * control. It shows a ListView in details view, with one row selectable at a time, below a find
 * button. Construction stores the library and default ID, builds the controls, clears TopLevel,
 * then calls InitializeGuiText and UpdateFormData, and the find button repeats UpdateFormData.
 * Helper methods create layout panels, labels and toggle-style checkboxes. Each checkbox carries a
 * Tag list of a group number followed by the panel its CheckedChanged handler switches on or off.
 * Header clicks re-sort the list through a LibraryListItemComparer sorter, and SetSelectedData
 * picks the row whose text equals a given name.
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
    public partial class LibraryListPickerForm : System.Windows.Forms.Form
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
        /// Holds the layout in one column and three rows, with the find button in row 1 and the
        /// list in row 2; row 0 stays empty.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel table;
        public System.Windows.Forms.Button btnFind;
        private System.ComponentModel.Container components;
        private ModelSettingDoc.Library<ModelSettingDoc.Workpiece> m_pList;
        private string m_sDefaultID;
        private ushort mNumProgram;

        //========================================================================================
        public LibraryListPickerForm(ModelSettingDoc.Library<ModelSettingDoc.Workpiece> pList, string sDefaultID)
        {
            // The library and the default ID are stored before InitializeComponent and
            // UpdateFormData run, so they are already set when the list is first filled.
            m_pList = pList;
            m_sDefaultID = sDefaultID;

            mNumProgram = 0;

            // Failures while building or filling the form are caught below so the partly built
            // form can free its handle before the error propagates. Clearing TopLevel in this
            // block is what allows the form to be placed in another control's Controls collection,
            // which WinForms does not permit for top-level forms.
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

                // Called after InitializeComponent, so list and btnFind exist. The find button
                // makes the same call, so the first fill and every later refresh share one path.
                UpdateFormData();
            }
            catch(Exception)
            {
                // base.Dispose is called directly, bypassing this class's Dispose override, so
                // only Form's cleanup runs. The original exception is then rethrown and no form
                // object is returned.
                base.Dispose(true);

                throw;
            }

        }

        //========================================================================================
        // 機能：コンポーネントを破棄する
        //========================================================================================
        private void DisposeComponents()
        {
            // This field is not assigned in InitializeComponent, so it may still be null, and the
            // check prevents disposal from throwing.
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
            // Selection may be set before the form loads, so on load the first selected row is
            // scrolled into view. MultiSelect is off, so there is at most one such row, and an
            // empty selection does nothing.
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
            // One default ColumnStyle is added per column so the style count equals ColumnCount: 2
            // columns give two styles and 0 gives none. The row loop below does the same for
            // RowCount.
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
            // Button appearance makes the checkbox a toggle button that appears pressed while
            // Checked is true.
            checkBox.Appearance = System.Windows.Forms.Appearance.Button;
            checkBox.AutoSize = true;
            checkBox.Margin = new Padding(3);
            // Main items have a minimum of 70 by 26 and other items 59 by 23, and AutoSize can
            // still enlarge either one for longer text.
            checkBox.MinimumSize = mainItem ? new Size(70, 26) : new Size(59, 23);
            checkBox.Name = "checkBox" + name;
            checkBox.TabIndex = tabIndex;
            // Tag entry 0 is the group number. SetFlowEnabled appends the controlled panel as
            // entry 1, which findCheckBox_CheckedChanged reads back.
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
            // Each pair becomes one checkbox: Key is its group number and Value its text. The
            // index in the list becomes its TabIndex, so the boxes in this panel count up from 0.
            for (int index = 0; index < text.Count; ++index)
            {
                flow.Controls.Add(CreateCheckBox(name, index, text[index].Value, text[index].Key, mainItem));
            }
            // Picks the widest control in the panel, including any that were added before. With
            // widths 60, 88 and 72, the 88-wide box's full size is kept, height and all.
            Size length = Size.Empty;
            foreach (Control control in flow.Controls)
            {
                if (length.Width < control.Width)
                {
                    length = control.Size;
                }
            }
            // Every control then gets that size as its minimum, so the boxes share one width.
            // Nothing changes when the panel has no controls.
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
            // Ties a checkbox to the panel it controls, first matching the panel's enabled state
            // to the current check state.
            flow.Enabled = checkBox.Checked;
            ((List<object>)checkBox.Tag).Add(flow);
            // The panel is appended to Tag before the handler is hooked up, so entry 1 exists
            // whenever CheckedChanged is raised.
            checkBox.CheckedChanged += new EventHandler(findCheckBox_CheckedChanged);
        }

        //========================================================================================
        // 機能：検索する項目を有効にするかを設定する
        //========================================================================================
        private void findCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            // Reads the panel that SetFlowEnabled stored as Tag entry 1, so this handler relies on
            // that call having been made for the checkbox. FlowLayoutPanel derives from Panel, so
            // the cast succeeds for it.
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
            // Re-sorting needs the list's sorter to be a LibraryListItemComparer. Without one, or
            // with a sorter of another type, the click is ignored here.
            LibraryListItemComparer comparer = list.ListViewItemSorter as LibraryListItemComparer;
            if (comparer != null)
            {
                // e.Column is the zero-based index of the clicked header, and the comparer
                // receives it before Sort re-orders the rows.
                comparer.SetColumn(e.Column);
                list.Sort();
            }
        }

        //========================================================================================
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, the owned components are released first, and the finally
            // block still runs the base cleanup if that step throws.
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
        public void SetSelectedData(ModelSettingDoc.Workpiece sp, string itemName)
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
                // A row counts as a match only when CompareTo returns 0 against itemName. The
                // first match is selected, focused and scrolled into view before the loop exits,
                // so duplicates further down are untouched. When nothing matches, the list keeps
                // its current state.
                list.EnsureVisible(i);
                break;
            }
        }
    }
}
