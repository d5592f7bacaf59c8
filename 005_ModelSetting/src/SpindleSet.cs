/*
 * Lists each entry of MachineFile.Spindles and edits the workpiece, chuck, jaw, quill and quill
 * direction of the selected one. Each row's Tag is the SpindleNumber itself, so edits change the
 * machine file's objects in place and UpdateItem rewrites the row from them. The four part buttons
 * share one path: copy the library entry found by the spindle's ID and open its editor modally.
 * Only on OK is the copy saved to its library, its ID stored on the spindle and the row refreshed.
 * F1 to F5 and Esc press the buttons by name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ModelSettingDoc;

namespace ModelSetting
{
	/// <summary>
	/// Spindle set-up (Workshop: Work): the workpiece, chuck, jaw and quill of the main and sub
	/// spindle. Changes go into MachineFile.Spindles; the main window's Save writes them.
	/// </summary>
	public class SpindleSet : ToolingAssemblyBase
	{
		private ListView lstSpindle;
		private Button btnWork;
		private Button btnChuck;
		private Button btnJoe;
		private Button btnQuill;
		private Button btnQuillDirection;
		private Button btnClose;

		public SpindleSet()
		{
			// If building or filling the form throws, the finally disposes it before the exception
			// leaves the constructor.
			bool succeeded = false;
			try
			{
				InitializeComponent();
				foreach (SpindleNumber spindle in MachineFile.Spindles)
				{
					// One empty string per column gives the item all six sub-items that UpdateItem
					// writes by index.
					ListViewItem item = new ListViewItem(new string[lstSpindle.Columns.Count]);
					item.Tag = spindle;
					lstSpindle.Items.Add(item);
					UpdateItem(item);
				}
				if (lstSpindle.Items.Count > 0)
				{
					// With no spindles nothing is selected, and every button returns at its null
					// check.
					lstSpindle.Items[0].Selected = true;
				}
				succeeded = true;
			}
			finally
			{
				if (!succeeded)
				{
					base.Dispose(true);
				}
			}
		}

		private void InitializeComponent()
		{
			this.lstSpindle = new ListView();
			this.btnWork = new Button();
			this.btnChuck = new Button();
			this.btnJoe = new Button();
			this.btnQuill = new Button();
			this.btnQuillDirection = new Button();
			this.btnClose = new Button();
			this.SuspendLayout();
			this.lstSpindle.Name = "lstSpindle";
			this.lstSpindle.Location = new Point(12, 12);
			this.lstSpindle.Size = new Size(600, 120);
			this.lstSpindle.View = View.Details;
			this.lstSpindle.FullRowSelect = true;
			this.lstSpindle.HideSelection = false;
			this.lstSpindle.MultiSelect = false;
			foreach (string column in new string[] { "主軸", "ワーク", "チャック", "爪", "クイル", "クイル方向" })
			{
				this.lstSpindle.Columns.Add(column, 96);
			}
			Button[] buttons = { this.btnWork, this.btnChuck, this.btnJoe, this.btnQuill, this.btnQuillDirection, this.btnClose };
			string[] names = { "btnWork", "btnChuck", "btnJoe", "btnQuill", "btnQuillDirection", "btnClose" };
			string[] texts = { "ワーク(F1)", "チャック(F2)", "爪(F3)", "クイル(F4)", "クイル方向(F5)", "閉じる(Esc)" };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Name = names[i];
				buttons[i].Text = texts[i];
				buttons[i].Location = new Point(12 + i * 100, 142);
				buttons[i].Size = new Size(96, 25);
				buttons[i].UseVisualStyleBackColor = true;
			}
			this.btnWork.Click += new EventHandler(this.btnWork_Click);
			this.btnChuck.Click += new EventHandler(this.btnChuck_Click);
			this.btnJoe.Click += new EventHandler(this.btnJoe_Click);
			this.btnQuill.Click += new EventHandler(this.btnQuill_Click);
			this.btnQuillDirection.Click += new EventHandler(this.btnQuillDirection_Click);
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.ClientSize = new Size(624, 179);
			this.Controls.Add(this.lstSpindle);
			this.Controls.AddRange(buttons);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.KeyPreview = true;
			this.Name = "SpindleSet";
			this.Text = "主軸設定";
			this.KeyDown += new KeyEventHandler(this.SpindleSet_KeyDown);
			this.ResumeLayout(false);
		}

		private void UpdateItem(ListViewItem item)
		{
			SpindleNumber spindle = (SpindleNumber)item.Tag;
			// No 1 reads as main spindle and every other number as sub spindle, the same split as
			// GetPattern.
			item.SubItems[0].Text = spindle.No == 1 ? "主軸" : "副軸";
			item.SubItems[1].Text = spindle.WorkpieceID;
			item.SubItems[2].Text = spindle.ChuckID;
			item.SubItems[3].Text = spindle.JoeID;
			item.SubItems[4].Text = spindle.QuillID;
			item.SubItems[5].Text = spindle.QuillDirectionNo.ToString();
		}

		private SpindleNumber GetSpindle()
		{
			return lstSpindle.SelectedItems.Count == 0 ? null : (SpindleNumber)lstSpindle.SelectedItems[0].Tag;
		}

		/// <summary>
		/// The editors' pattern: 1 for the main spindle, 2 for the sub spindle.
		/// </summary>
		private static int GetPattern(SpindleNumber spindle)
		{
			// The result is cast to each editor's own pattern enum; e.g. a spindle with No 2, or
			// any No other than 1, gives 2.
			return spindle.No == 1 ? 1 : 2;
		}

		/// <summary>
		/// The library entry with the id, copied for editing; a new item when there is none.
		/// </summary>
		private static T GetItem<T>(Library<T> library, string id) where T : Shape, new()
		{
			T item = library.Find(x => x.ID == id);
			// Editing a clone leaves the library entry as it was until EditorLibrary.Save runs
			// after OK; an ID with no entry yields a fresh item instead.
			return item == null ? new T() : DocCopy.Clone(item);
		}

		private void btnWork_Click(object sender, EventArgs e)
		{
			SpindleNumber spindle = GetSpindle();
			if (spindle == null)
			{
				return;
			}
			ModelSettingDoc.Workpiece data = GetItem(Libraries.Workpieces, spindle.WorkpieceID);
			using (Workpiece editor = new Workpiece(data.ID == "" ? Workpiece.OperateType.NEW : Workpiece.OperateType.EDIT, ContainerMode.SPINDLE, (Workpiece.WorkpieceEditPattern)GetPattern(spindle)))
			{
				editor.UpdateFormData(data);
				editor.ShowDialog(this);
				// Cancel returns here, so neither the library nor the spindle changes; the using
				// block disposes the editor on both paths.
				if (!editor.IsOK())
				{
					return;
				}
			}
			EditorLibrary.Save(Libraries.Workpieces, data);
			// The ID is read after Save, so the spindle refers to the entry as it was saved.
			spindle.WorkpieceID = data.ID;
			// The dialog was modal, so SelectedItems[0] is still this spindle's row.
			UpdateItem(lstSpindle.SelectedItems[0]);
		}

		private void btnChuck_Click(object sender, EventArgs e)
		{
			SpindleNumber spindle = GetSpindle();
			if (spindle == null)
			{
				return;
			}
			Chuck data = GetItem(Libraries.Chucks, spindle.ChuckID);
			using (ChuckSet editor = new ChuckSet(data.ID == "" ? ChuckSet.OperateType.NEW : ChuckSet.OperateType.EDIT, ContainerMode.SPINDLE, (ChuckSet.ChuckEditPattern)GetPattern(spindle)))
			{
				editor.UpdateFormData(data);
				editor.ShowDialog(this);
				if (!editor.IsOK())
				{
					return;
				}
			}
			EditorLibrary.Save(Libraries.Chucks, data);
			spindle.ChuckID = data.ID;
			UpdateItem(lstSpindle.SelectedItems[0]);
		}

		private void btnJoe_Click(object sender, EventArgs e)
		{
			SpindleNumber spindle = GetSpindle();
			if (spindle == null)
			{
				return;
			}
			Joe data = GetItem(Libraries.Joes, spindle.JoeID);
			using (JoeEditor editor = new JoeEditor(data.ID == "" ? JoeEditor.OperateType.NEW : JoeEditor.OperateType.EDIT, ContainerMode.SPINDLE, (JoeEditor.JoeEditPattern)GetPattern(spindle)))
			{
				editor.UpdateFormData(data);
				editor.ShowDialog(this);
				if (!editor.IsOK())
				{
					return;
				}
			}
			EditorLibrary.Save(Libraries.Joes, data);
			spindle.JoeID = data.ID;
			UpdateItem(lstSpindle.SelectedItems[0]);
		}

		private void btnQuill_Click(object sender, EventArgs e)
		{
			SpindleNumber spindle = GetSpindle();
			if (spindle == null)
			{
				return;
			}
			Quill data = GetItem(Libraries.Quills, spindle.QuillID);
			using (QuillEditor editor = new QuillEditor(data.ID == "" ? QuillEditor.OperateType.NEW : QuillEditor.OperateType.EDIT, ContainerMode.SPINDLE, (QuillEditor.QuillEditPattern)GetPattern(spindle)))
			{
				editor.UpdateFormData(data);
				editor.ShowDialog(this);
				if (!editor.IsOK())
				{
					return;
				}
			}
			EditorLibrary.Save(Libraries.Quills, data);
			spindle.QuillID = data.ID;
			UpdateItem(lstSpindle.SelectedItems[0]);
		}

		private void btnQuillDirection_Click(object sender, EventArgs e)
		{
			SpindleNumber spindle = GetSpindle();
			if (spindle == null)
			{
				return;
			}
			// The quill lies along the spindle axis (Z).
			using (SetDirectionQuill dlg = new SetDirectionQuill(Station.VIEW_PLANE.ZX, spindle.QuillDirectionNo))
			{
				dlg.ShowDialog(this);
				if (dlg.IsOK())
				{
					// Only OK changes the number; the row is rewritten either way.
					spindle.QuillDirectionNo = dlg.GetDirectionNo();
				}
			}
			UpdateItem(lstSpindle.SelectedItems[0]);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void SpindleSet_KeyDown(object sender, KeyEventArgs e)
		{
			string[] names = { "btnWork", "btnChuck", "btnJoe", "btnQuill", "btnQuillDirection" };
			if (e.KeyCode == Keys.Escape)
			{
				SetKeyAction("btnClose");
			}
			else if (e.KeyCode >= Keys.F1 && e.KeyCode < Keys.F1 + names.Length)
			{
				// F keys map by offset, e.g. F3 minus F1 is 2, giving btnJoe; F6 and above fall
				// outside the five names and do nothing.
				SetKeyAction(names[e.KeyCode - Keys.F1]);
			}
		}

		private void SetKeyAction(string strKeyCode)
		{
			// Looks the button up among the form's own controls by the Name InitializeComponent
			// gave it; a hidden button is not pressed.
			Button button = Controls[strKeyCode] as Button;
			if (button != null && button.Visible)
			{
				button.PerformClick();
			}
		}
	}
}
