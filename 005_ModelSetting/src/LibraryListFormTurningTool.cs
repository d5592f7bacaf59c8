/*
 * Shows the entries of a turning-tool library in a details-mode list view, placed under a search
 * button, on a borderless form that must be hosted inside a parent control. Each constructor
 * stores the shared library, the default ID and the program axis count, builds the controls, then
 * calls InitializeGuiText and UpdateFormData. The search button repeats UpdateFormData to refresh
 * the form. A column click re-sorts the list through its comparer, and SetSelectedData selects an
 * item by its text. The checkbox helpers tie each toggle button to a panel through its Tag, so
 * toggling it enables or disables that panel.
 */
using System.Resources;
using System.Windows.Forms;
using ModelSetting.Util;
namespace ModelSetting
{
    /// <summary>
    /// ワークリスト・工具リストを一覧表示するためのフォーム
    /// </summary>
    public partial class LibraryListFormTurningTool : Form
    {
        /// <summary>
        /// ライブラリリスト表示の種類を表す列挙型
        /// </summary>
        public enum enLibType
        {
            /// <summary>
            /// The values are explicit, from enNone = 0 up to enQuill = 8, so each kind keeps its
            /// number whatever the order of the members.
            /// </summary>
            enQuill =8,            				// クイル
			enOtherTool = 7,					// 「その他」工具
			Joe	= 6,							// ジョー
			enChuck = 5,                        // チャック
			enWorkpiece = 4,                    // ワーク
            enHolder = 3,                       // ホルダ
            enTurningTool = 2,                  // 旋盤工具
            enMillingTool = 1,                  // ミリング工具
            enNone = 0                          // 表示なし
        }

        #region フィールド

        /// <summary>
        /// Public, and also handed out by GetListView, so callers share the instance that
        /// ColumnClick sorts and SetSelectedData selects in.
        /// </summary>
        public ListView list;                   // 検索結果を表すリストビューコントロール
        /// <summary>
        /// Dispose disposes this container only if it is non-null.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
		/// The caller's turning tool library, shared rather than copied, so that
		/// this form refreshes its data from it.
        /// </summary>
		private ModelSettingDoc.Library<ModelSettingDoc.TurningTool> m_pList;	// 型ごとのワークフェイスIDリスト
        private string m_sDefaultID;			// 検索ウィンドウ表示(一覧表示)時に選択されているワークフェイスID


		/// <summary>
		/// The two-argument constructor sets this to 0, the three-argument one sets it to the
		/// caller's value, and SetNumProgram can replace it later.
		/// </summary>
		private ushort mNumProgram;					// プログラム稼働軸数

		private System.Windows.Forms.TableLayoutPanel table;
        public System.Windows.Forms.Button btnFind;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public LibraryListFormTurningTool(ModelSettingDoc.Library<ModelSettingDoc.TurningTool> pList, string sDefaultID)
        {
            // The fields are assigned before any setup call, so UpdateFormData already sees the
            // caller's values when it runs at the end of construction.
            m_pList = pList;
            m_sDefaultID = sDefaultID;
			mNumProgram = 0;

			try
			{
				InitializeComponent();

				// A form whose TopLevel is false cannot open as a separate window and has to be
				// added to a parent control, which matches its borderless, control-box-free
				// layout.
				this.TopLevel = false;

				InitializeGuiText();

				UpdateFormData();
			}
			catch (System.Exception)
			{
				// If a setup step throws, the partly built form is disposed and the same exception
				// is rethrown, so no half-initialised form reaches the caller.
				base.Dispose(true);
				throw;
			}
        }

		// 情報取得関係

		/// <summary>
		/// フォーム上に存在するリストビュー(検索結果)のインスタンスを返す
		/// </summary>
		public ListView GetListView()
        {
            return list;
        }

		/// <summary>
		/// リストビューの列がクリックされた時のイベント
		/// </summary>
		public void ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// フォームが持っているリストビューでの比較方法に、クリックされた列を渡す
			LibraryListItemComparer objComparer = list.ListViewItemSorter as LibraryListItemComparer;
			// Only a LibraryListItemComparer can change its sort column; with any other sorter, or
			// with none, clicking a header has no effect.
			if (objComparer != null)
			{
				// The column must be set on the comparer before Sort, which then reorders all
				// items with it.
				objComparer.SetColumn(e.Column);
				list.Sort();
			}
		}

		/// <summary>
		///  フォーム読込時のイベント
		/// </summary>
		private void LibraryList_Load(object sender, System.EventArgs e)
		{
			// 選択位置のアイテムを先頭位置に持ってくる
			if (list.SelectedIndices.Count != 0)
			{
				// Only the first selected index is scrolled to; with MultiSelect off there is
				// never more than one.
				list.EnsureVisible(list.SelectedIndices[0]);
			}

			// アンカリングをする必要があるならこれより後ろ
		}

		#region コントロール初期化関係

		/// <summary>
		/// フォーム上のコントロールを初期化する
		/// </summary>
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
			// イベント登録
			this.list.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ColumnClick);
			// 
			// table
			// 
			this.table.AutoSize = true;
			this.table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.table.ColumnCount = 1;
			this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.table.Controls.Add(this.list, 0, 2);
			this.table.Controls.Add(this.btnFind, 0, 1);
			this.table.Dock = System.Windows.Forms.DockStyle.Fill;
			this.table.Location = new System.Drawing.Point(0, 0);
			this.table.Name = "table";
			this.table.RowCount = 3;
			this.table.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.table.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.table.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.table.Size = new System.Drawing.Size(301, 280);
			this.table.TabIndex = 0;
			// 
			// btnFind
			// 
			this.btnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFind.AutoSize = true;
			this.btnFind.Location = new System.Drawing.Point(301, 3);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(97, 29);
			this.btnFind.TabIndex = 1;
			this.btnFind.Text = "検索(F5)";
			this.btnFind.UseVisualStyleBackColor = true;
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// LibraryList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(401, 380);
			this.ControlBox = false;
			this.Controls.Add(this.table);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "LibraryList";
			this.Text = "Japanese";
			this.Load += new System.EventHandler(this.LibraryList_Load);
			this.Padding = new System.Windows.Forms.Padding(3);
			this.table.ResumeLayout(false);
			this.table.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// Builds an auto-sizing, fill-docked table and adds one default style per column and one
		/// per row; for example, columnCount 3 and rowCount 2 add 3 column styles and 2 row styles.
		/// The name is appended to the control name.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel CreateTableLayoutPanel(string name, int tabIndex,
			System.Windows.Forms.Padding margin, int columnCount, int rowCount)
		{
			System.Windows.Forms.TableLayoutPanel panel = new System.Windows.Forms.TableLayoutPanel();
			panel.AutoSize = true;
			panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			panel.ColumnCount = columnCount;
			for (int index = 0; index < panel.ColumnCount; index++)
			{
				panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			}
			panel.Dock = System.Windows.Forms.DockStyle.Fill;
			panel.Margin = margin;
			panel.Name = "tableLayoutPanel" + name;
			panel.RowCount = rowCount;
			for (int index = 0; index < panel.RowCount; index++)
			{
				panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			}
			panel.TabIndex = tabIndex;
			return panel;
		}
		private System.Windows.Forms.FlowLayoutPanel CreateFlowLayoutPanel(string name, int tabIndex,
			System.Windows.Forms.Padding margin)
		{
			System.Windows.Forms.FlowLayoutPanel panel = new System.Windows.Forms.FlowLayoutPanel();
			panel.AutoSize = true;
			panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			panel.Dock = System.Windows.Forms.DockStyle.Left;
			panel.Margin = margin;
			panel.Name = "flowLayoutPanel" + name;
			panel.TabIndex = 0;
			return panel;
		}
		private System.Windows.Forms.Label CreateLabel(string name, string text, System.Windows.Forms.Padding margin)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.AutoSize = true;
			label.Name = "label" + name;
			label.Margin = margin;
			label.TabIndex = 0;
			label.Text = text;
			return label;
		}
		/// <summary>
		/// Creates a toggle-button style checkbox. Its Tag is a list that first holds only
		/// groupType at index 0; SetFlowEnabled appends the panel at index 1, which is the index
		/// findCheckBox_CheckedChanged expects.
		/// </summary>
		private System.Windows.Forms.CheckBox CreateCheckBox(string name, int tabIndex, string text, int groupType, bool mainItem)
		{
			System.Windows.Forms.CheckBox checkBox = new System.Windows.Forms.CheckBox();
			checkBox.Appearance = System.Windows.Forms.Appearance.Button;
			checkBox.AutoSize = true;
			checkBox.Margin = new System.Windows.Forms.Padding(3);
			// このままだと文字列のサイズによってかなり差が出る。
			// メインアイテム用はサイズを大きくして、悪目立ちしないようにする。
			checkBox.MinimumSize = (mainItem) ? new System.Drawing.Size(70, 26) : new System.Drawing.Size(59, 23);
			checkBox.Name = "checkBox" + name;
			checkBox.TabIndex = tabIndex;
			checkBox.Tag = new System.Collections.Generic.List<object>() { groupType };
			checkBox.Text = text;
			checkBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			checkBox.UseVisualStyleBackColor = true;
			return checkBox;
		}
		private void AddCheckBoxesToFlowLayoutPanel(System.Windows.Forms.FlowLayoutPanel flow, string name, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>> text, bool mainItem)
		{
			// チェックボックスを作って、フローレイアウトパネルに配置する
			for (int i = 0; i < text.Count; ++i)
			{
				// Each pair gives the group type (Key) and the caption (Value); the loop index
				// becomes the tab index, and an empty list adds no checkboxes.
				flow.Controls.Add(CreateCheckBox(name, i, text[i].Value, text[i].Key, mainItem));
			}
			// 全ての中で一番大きいコントロールのサイズを調べる
			System.Drawing.Size sizeLargest = System.Drawing.Size.Empty;
			foreach (System.Windows.Forms.Control control in flow.Controls)
			{
				// Only width decides, and the strict comparison keeps the first of equally wide
				// controls, together with that control's height. For example, widths 70, 90, 90
				// take the size of the first 90-wide control. Controls that were already in the
				// flow are included too.
				if (sizeLargest.Width < control.Width)
				{
					sizeLargest = control.Size;
				}
			}
			// 一番大きいコントロールのサイズをフローに配置したコントロールすべてに適用する
			foreach (System.Windows.Forms.Control control in flow.Controls)
			{
				// Each control gets the widest one's size as its minimum, so the buttons line up
				// at one width.
				control.MinimumSize = sizeLargest;
			}
		}
		/// <summary>
		/// Ties a checkbox to its flow panel: the panel's enabled state starts from the checkbox,
		/// the panel is stored at Tag index 1, and the change handler is subscribed. Call it once
		/// per checkbox, after CreateCheckBox. Calling it again appends an entry the handler never
		/// reads and subscribes the handler a second time.
		/// </summary>
		private void SetFlowEnabled(System.Windows.Forms.FlowLayoutPanel flow, System.Windows.Forms.CheckBox checkBox)
		{
			flow.Enabled = checkBox.Checked;
			((System.Collections.Generic.List<object>)checkBox.Tag).Add(flow);
			checkBox.CheckedChanged += this.findCheckBox_CheckedChanged;
		}
		private void findCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)sender;
			System.Collections.Generic.List<object> list1 = (System.Collections.Generic.List<object>)checkBox.Tag;
			// The as-cast yields null when index 1 is not a Panel, and in that case the checkbox
			// changes nothing.
			System.Windows.Forms.Panel panel = list1[1] as System.Windows.Forms.Panel;
			if (panel != null)
			{
				panel.Enabled = checkBox.Checked;
			}
		}
		#endregion
		/// <summary>
		/// Refreshes by calling UpdateFormData, as both constructors do at their end.
		/// </summary>
		private void btnFind_Click(object sender, System.EventArgs e)
		{
			UpdateFormData();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block keeps base disposal running even if disposing components
                // throws.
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
        /// アイテム名から、リストビュー上で選択状態にする
        /// </summary>
		public void SetSelectedData(ModelSettingDoc.TurningTool sp, string itemName)
        {
            // A null or empty name returns at once and keeps the current selection.
            if (null == itemName ||
                itemName.Length <= 0)
            {
                return;
            }
            ushort i = 0;
            for (; i < list.Items.Count; ++i)
            {
                // The first item whose text compares equal under the current culture ends the
                // search. For example, items X, Y, Z with itemName Z stop it at i = 2.
                if (0 == itemName.CompareTo(list.Items[i].Text))
                {
                    break;
                }
            }
            // i equal to the item count means no match was found, so nothing changes.
            if (list.Items.Count <= i)
            {
                return;
            }
            // Since MultiSelect is off, this selection replaces any previous one; the item is then
            // focused and scrolled into view.
            list.Items[i].Selected = true;
            list.Items[i].Focused = true;
            list.EnsureVisible(i);
        }

        /// <summary>
		/// プログラム稼働軸数設定
        /// </summary>
        public void SetNumProgram(ushort value)
        {
			mNumProgram				= value;
        }

		/// <summary>
		/// コンストラクタ(プログラム稼働軸数指定)
		/// </summary>
		public LibraryListFormTurningTool(ModelSettingDoc.Library<ModelSettingDoc.TurningTool> pList, string sDefaultID, ushort NumProgram)
		{
			// Same steps as the two-argument constructor, except that the caller's axis count is
			// stored before UpdateFormData runs.
			m_pList = pList;
			m_sDefaultID = sDefaultID;
			mNumProgram = NumProgram;

			try
			{
				InitializeComponent();

				this.TopLevel = false;

				InitializeGuiText();

				UpdateFormData();
			}
			catch (System.Exception)
			{
				base.Dispose(true);
				throw;
			}
		}
    }
}
