using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GLViewerControl;
using ModelSettingDoc;

namespace ModelSetting
{
	/// <summary>
	/// The library window's actions on the entry selected on the current tab: new, edit, copy,
	/// delete, preview, and writing the libraries back.
	/// </summary>
	public partial class LibraryListViewer
	{
		// The libraries' entries when the window was shown; closing without OK puts them back.
		// New, edit, copy and delete replace entries rather than change them, so the entries themselves need no copy.
		private List<KeyValuePair<IList, ArrayList>> m_saved;
		private ProfileEditor.ProfileEditorControl m_profileEditor;

		private ILibraryListPanel GetActivePanel()
		{
			if (this.tabLibrary.SelectedIndex < 0)
			{
				return null;
			}
			return this.tabLibrary.TabPages[this.tabLibrary.SelectedIndex].Controls[0] as ILibraryListPanel;
		}

		/// <summary>
		/// The panel listing entries of the given type.
		/// </summary>
		private ILibraryListPanel GetPanel(Type itemType)
		{
			foreach (TabPage page in this.tabLibrary.TabPages)
			{
				ILibraryListPanel panel = page.Controls[0] as ILibraryListPanel;
				if (panel != null && typeof(List<>).MakeGenericType(itemType).IsInstanceOfType(panel.GetLibrary()))
				{
					return panel;
				}
			}
			return null;
		}

		private Shape GetSelectedItem()
		{
			ILibraryListPanel panel = this.GetActivePanel();
			return panel == null ? null : LibraryListData.GetSelectedItem(panel.GetListView());
		}

		/// <summary>
		/// Texts from the string table; a control whose text is INVISIBLE is hidden.
		/// </summary>
		private void InitializeGuiText()
		{
			Util.StringTable.Apply(this);
			foreach (Control ctrl in this.Controls)
			{
				if (ctrl.Text == "INVISIBLE")
				{
					ctrl.Visible = false;
				}
			}
		}

		/// <summary>
		/// Shows the turret buttons (in TOOLING mode only the turret being set up) and lists for the current turret.
		/// </summary>
		private void InitializeRadioButton()
		{
			ushort nTurret = (ushort)MachineFile.Turrets.Count;
			if (this.m_Mode == ContainerMode.TOOLING)
			{
				nTurret = (ushort)(this.mNumProgram + 1);
			}
			this.SetRadioButtonVisible(nTurret);
			RadioButton[] radios = { this.radioTurret1, this.radioTurret2, this.radioTurret3, this.radioTurret4 };
			if (this.mNumProgram < radios.Length)
			{
				radios[this.mNumProgram].Checked = true;
			}
			this.UpdateLibraryList(this.mNumProgram);
		}

		private void LibraryListViewer_Shown(object sender, EventArgs e)
		{
			this.m_saved = new List<KeyValuePair<IList, ArrayList>>();
			foreach (TabPage page in this.tabLibrary.TabPages)
			{
				ILibraryListPanel panel = page.Controls[0] as ILibraryListPanel;
				if (panel != null)
				{
					this.m_saved.Add(new KeyValuePair<IList, ArrayList>(panel.GetLibrary(), new ArrayList(panel.GetLibrary())));
				}
			}
			if (this.tabLibrary.TabPages.Count > 0)
			{
				this.SetActiveLibraryList();
			}
		}

		/// <summary>
		/// Closing without OK drops the changes made in this window.
		/// </summary>
		private void LibraryListViewer_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.m_bOK || this.m_saved == null)
			{
				return;
			}
			foreach (KeyValuePair<IList, ArrayList> saved in this.m_saved)
			{
				saved.Key.Clear();
				foreach (object item in saved.Value)
				{
					saved.Key.Add(item);
				}
			}
		}

		private void LibraryListViewer_KeyDown(object sender, KeyEventArgs e)
		{
			string strKeyCode = null;
			switch (e.KeyCode)
			{
				case Keys.F1:
					strKeyCode = "btnNew";
					break;
				case Keys.F2:
					strKeyCode = "btnEdit";
					break;
				case Keys.F3:
					strKeyCode = "btnCopy";
					break;
				case Keys.F4:
					strKeyCode = "btnDelete";
					break;
				case Keys.F5:
					strKeyCode = "btnFind";
					break;
				case Keys.F12:
					strKeyCode = "btnOK";
					break;
				case Keys.Escape:
					strKeyCode = "btnCancel";
					break;
			}
			if (strKeyCode != null && this.tabLibrary.TabPages.Count > 0)
			{
				this.SetKeyAction(strKeyCode);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Writes the libraries listed in this window to their files.
		/// </summary>
		private void UpdateLibrary()
		{
			ModelSettingMain.enLibType kinds = 0;
			foreach (TabPage page in this.tabLibrary.TabPages)
			{
				Control list = page.Controls[0];
				if (list is LibraryListForm)
					kinds |= ModelSettingMain.enLibType.enMillingTool;
				else if (list is LibraryListFormTurningTool)
					kinds |= ModelSettingMain.enLibType.enTurningTool;
				else if (list is LibraryListFormOtherTool)
					kinds |= ModelSettingMain.enLibType.enOtherTool;
				else if (list is LibraryListFormHolder)
					kinds |= ModelSettingMain.enLibType.enHolder;
				else if (list is LibraryListPickerForm)
					kinds |= ModelSettingMain.enLibType.enWorkpiece;
				else if (list is LibraryListFormChuck)
					kinds |= ModelSettingMain.enLibType.enChuck;
				else if (list is LibraryListFormJoe)
					kinds |= ModelSettingMain.enLibType.Joe;
				else if (list is ChuckLibraryPanel)
					kinds |= ModelSettingMain.enLibType.enQuill;
			}
			Libraries.Save(kinds);
		}

		private static CopyLibrary.LibraryType GetLibraryType(Shape item)
		{
			if (item is ModelSettingDoc.MillingTool)
				return CopyLibrary.LibraryType.Milling;
			if (item is ModelSettingDoc.TurningTool)
				return CopyLibrary.LibraryType.Turning;
			if (item is ModelSettingDoc.OtherTool)
				return CopyLibrary.LibraryType.Other;
			if (item is ModelSettingDoc.Holder)
				return CopyLibrary.LibraryType.Holder;
			if (item is ModelSettingDoc.Workpiece)
				return CopyLibrary.LibraryType.Work;
			if (item is ModelSettingDoc.Chuck)
				return CopyLibrary.LibraryType.Chuck;
			if (item is ModelSettingDoc.Joe)
				return CopyLibrary.LibraryType.Joe;
			if (item is ModelSettingDoc.Quill)
				return CopyLibrary.LibraryType.Quill;
			return CopyLibrary.LibraryType.None;
		}

		/// <summary>
		/// Puts the entry into the library of its type in place of old (a new entry is added);
		/// refused when its ID is another entry's.
		/// </summary>
		private bool StoreItem(Shape item, Shape old)
		{
			ILibraryListPanel panel = this.GetPanel(item.GetType());
			if (panel == null)
			{
				return false;
			}
			IList library = panel.GetLibrary();
			foreach (Shape entry in library)
			{
				if (entry != old && entry.ID == item.ID)
				{
					MessageBox.Show(this, "ID " + item.ID + " は既に登録されています。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
			}
			int index = library.IndexOf(old);
			if (index < 0)
			{
				library.Add(item);
			}
			else
			{
				library[index] = item;
			}
			panel.UpdateFormData();
			LibraryListData.Select(panel.GetListView(), item.ID);
			this.DrawItemView();
			return true;
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			ILibraryListPanel panel = this.GetActivePanel();
			if (panel == null)
			{
				return;
			}
			// The editors show the ID read-only, so it is asked first.
			Shape item = (Shape)Activator.CreateInstance(panel.GetLibrary().GetType().GetGenericArguments()[0]);
			string strID = "";
			if (!this.ChangeShapeID(ref strID, GetLibraryType(item)))
			{
				return;
			}
			item.ID = strID;
			item = this.EditEntry(item, true);
			if (item != null)
			{
				item.ID = strID;
				this.StoreItem(item, null);
			}
		}

		/// <summary>
		/// Opens the selected entry in its editor; OK there puts the edited copy into the library.
		/// </summary>
		private void EditItem()
		{
			Shape old = this.GetSelectedItem();
			if (old == null)
			{
				return;
			}
			Shape item = this.EditEntry(LibraryListData.Clone(old), false);
			if (item != null)
			{
				this.StoreItem(item, old);
			}
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			Shape old = this.GetSelectedItem();
			if (old == null)
			{
				return;
			}
			string strID = old.ID;
			if (this.ChangeShapeID(ref strID, GetLibraryType(old)))
			{
				Shape item = LibraryListData.Clone(old);
				item.ID = strID;
				this.StoreItem(item, null);
			}
		}

		/// <summary>
		/// Removes the selected entry; a tool mounted on a station is refused.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			ILibraryListPanel panel = this.GetActivePanel();
			Shape item = this.GetSelectedItem();
			if (item == null)
			{
				return;
			}
			ModelSettingMain main = ModelSettingMain.Instance();
			if ((item is ModelSettingDoc.MillingTool && main.IsUseMillingTool(item.ID))
				|| (item is ModelSettingDoc.TurningTool && main.IsUseTurningTool(item.ID))
				|| (item is ModelSettingDoc.OtherTool && main.IsUseOtherTool(item.ID)))
			{
				MessageBox.Show(this, "ID " + item.ID + " は使用中のため削除できません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			panel.GetLibrary().Remove(item);
			panel.UpdateFormData();
			this.DrawItemView();
		}

		/// <summary>
		/// Shows the entry selected on the current tab: its STL file, its profile, or an outline of its main dimensions.
		/// </summary>
		private void DrawItemView()
		{
			this.viewerLib.RemoveAllPolyline();
			this.viewerLib.RemoveAllPolygon();
			Shape item = this.GetSelectedItem();
			if (item == null)
			{
				return;
			}
			bool spindle = item is ModelSettingDoc.Workpiece || item is ModelSettingDoc.Chuck || item is ModelSettingDoc.Joe || item is ModelSettingDoc.Quill;
			this.viewerLib.SetViewDirection(spindle ? this.GetPreviewDirectionSpindle(true) : this.viewerLib.DefaultViewDirectin);
			if (item.Definition == Shape.ShapeDefinition.STL)
			{
				StlReader.Draw(this.viewerLib, item.StlFile);
			}
			else if (item.Definition != Shape.ShapeDefinition.PARAMETER && item.Profile != null)
			{
				if (this.m_profileEditor == null)
				{
					this.m_profileEditor = new ProfileEditor.ProfileEditorControl();
					this.Disposed += delegate { this.m_profileEditor.Dispose(); };
				}
				// the profile lies on the hidden editor's default X-Z work plane: seen from the front, face-on
				this.viewerLib.SetViewDirection(ViewDirection.FrontView);
				ProfileDataConvertor convertor = new ProfileDataConvertor(item.Profile.Type);
				convertor.ProfileToEditor(item.Profile, ref this.m_profileEditor);
				convertor.EditorToViewer(ref this.m_profileEditor, ref this.viewerLib);
			}
			else
			{
				this.DrawOutline(item);
			}
			// Fit the new entry once; zoom and pan stay with the mouse afterwards.
			this.viewerLib.AutoFit = true;
			this.viewerLib.Refresh();
			this.viewerLib.AutoFit = false;
		}

		/// <summary>
		/// Round things as cylinders (diameter, length along Z), square ones as boxes.
		/// </summary>
		private void DrawOutline(Shape item)
		{
			if (item is ModelSettingDoc.MillingTool)
			{
				ModelSettingDoc.MillingTool tool = (ModelSettingDoc.MillingTool)item;
				this.AddCylinder(0, tool.Cutter.LargeD, tool.Cutter.L);
			}
			else if (item is ModelSettingDoc.TurningTool)
			{
				TurningToolWithoutTip body = ((ModelSettingDoc.TurningTool)item).Body;
				this.AddBox(body.b, body.h, body.L1);
			}
			else if (item is ModelSettingDoc.OtherTool)
			{
				ModelSettingDoc.OtherTool tool = (ModelSettingDoc.OtherTool)item;
				this.AddCylinder(0, tool.D, tool.L);
			}
			else if (item is ModelSettingDoc.Holder)
			{
				ModelSettingDoc.Holder holder = (ModelSettingDoc.Holder)item;
				if (holder.Kind == ModelSettingDoc.Holder.HolderShape.Box)
				{
					this.AddBox(holder.W, holder.H, holder.T);
				}
				double z = 0;
				foreach (ShankHolder step in holder.ShankHolders)
				{
					this.AddCylinder(z, step.D, step.L);
					z += step.L;
				}
			}
			else if (item is ModelSettingDoc.Workpiece)
			{
				ModelSettingDoc.Workpiece work = (ModelSettingDoc.Workpiece)item;
				if (work.Kind == ModelSettingDoc.Workpiece.WorkpieceShape.Cylinder || work.Kind == ModelSettingDoc.Workpiece.WorkpieceShape.CylinderPipe)
				{
					this.AddCylinder(0, work.D, work.L);
				}
				else
				{
					this.AddBox(work.W, work.H, work.L);
				}
			}
			else if (item is ModelSettingDoc.Chuck)
			{
				this.AddCylinder(0, ((ModelSettingDoc.Chuck)item).D, ((ModelSettingDoc.Chuck)item).L);
			}
			else if (item is ModelSettingDoc.Joe)
			{
				ModelSettingDoc.Joe joe = (ModelSettingDoc.Joe)item;
				this.AddBox(joe.W, joe.D1, joe.L1);
			}
			else if (item is ModelSettingDoc.Quill)
			{
				this.AddCylinder(0, ((ModelSettingDoc.Quill)item).D1, ((ModelSettingDoc.Quill)item).L);
			}
		}

		private static Coordinate Point(double x, double y, double z)
		{
			Coordinate c = new Coordinate();
			c.x = x;
			c.y = y;
			c.z = z;
			return c;
		}

		/// <summary>
		/// End circles at z and z + l and four lines along the side.
		/// </summary>
		private void AddCylinder(double z, double d, double l)
		{
			double r = d / 2;
			foreach (double zc in new double[] { z, z + l })
			{
				List<Coordinate> circle = new List<Coordinate>();
				for (int i = 0; i <= 36; i++)
				{
					circle.Add(Point(r * Math.Cos(i * Math.PI / 18), r * Math.Sin(i * Math.PI / 18), zc));
				}
				this.viewerLib.AddPolylineDummy(ProfileDataConvertor.ToLinePairs(circle), Color.White);
			}
			foreach (double[] p in new double[][] { new double[] { r, 0 }, new double[] { 0, r }, new double[] { -r, 0 }, new double[] { 0, -r } })
			{
				this.viewerLib.AddPolylineDummy(new List<Coordinate> { Point(p[0], p[1], z), Point(p[0], p[1], z + l) }, Color.White);
			}
		}

		/// <summary>
		/// A box w (X) by h (Y) by l (Z), centred on the Z axis.
		/// </summary>
		private void AddBox(double w, double h, double l)
		{
			double x = w / 2;
			double y = h / 2;
			foreach (double z in new double[] { 0, l })
			{
				this.viewerLib.AddPolylineDummy(ProfileDataConvertor.ToLinePairs(new List<Coordinate> { Point(-x, -y, z), Point(x, -y, z), Point(x, y, z), Point(-x, y, z), Point(-x, -y, z) }), Color.White);
			}
			foreach (double[] p in new double[][] { new double[] { -x, -y }, new double[] { x, -y }, new double[] { x, y }, new double[] { -x, y } })
			{
				this.viewerLib.AddPolylineDummy(new List<Coordinate> { Point(p[0], p[1], 0), Point(p[0], p[1], l) }, Color.White);
			}
		}

		/// <summary>
		/// Opens the entry's editor on it; the entry with the editor's values after OK, null after Close.
		/// </summary>
		private Shape EditEntry(Shape item, bool isNew)
		{
			bool ok = false;
			if (item is ModelSettingDoc.Tool)
			{
				return this.EditTool((ModelSettingDoc.Tool)item, isNew);
			}
			if (item is ModelSettingDoc.Holder)
			{
				using (HolderEditor editor = new HolderEditor(isNew ? HolderEditor.OperateType.NEW : HolderEditor.OperateType.EDIT, ContainerMode.LIBRARY, this.mNumProgram))
				{
					editor.UpdateFormData((ModelSettingDoc.Holder)item);
					editor.ShowDialog(this);
					ok = editor.IsOK();
				}
			}
			else if (item is ModelSettingDoc.Workpiece)
			{
				using (Workpiece editor = new Workpiece(isNew ? Workpiece.OperateType.NEW : Workpiece.OperateType.EDIT, ContainerMode.LIBRARY, Workpiece.WorkpieceEditPattern.LIBRARY))
				{
					editor.UpdateFormData((ModelSettingDoc.Workpiece)item);
					editor.ShowDialog(this);
					ok = editor.IsOK();
				}
			}
			else if (item is ModelSettingDoc.Chuck)
			{
				using (ChuckSet editor = new ChuckSet(isNew ? ChuckSet.OperateType.NEW : ChuckSet.OperateType.EDIT, ContainerMode.LIBRARY, ChuckSet.ChuckEditPattern.LIBRARY))
				{
					editor.UpdateFormData((ModelSettingDoc.Chuck)item);
					editor.ShowDialog(this);
					ok = editor.IsOK();
				}
			}
			else if (item is ModelSettingDoc.Joe)
			{
				using (JoeEditor editor = new JoeEditor(isNew ? JoeEditor.OperateType.NEW : JoeEditor.OperateType.EDIT, ContainerMode.LIBRARY, JoeEditor.JoeEditPattern.LIBRARY))
				{
					editor.UpdateFormData((ModelSettingDoc.Joe)item);
					editor.ShowDialog(this);
					ok = editor.IsOK();
				}
			}
			else if (item is ModelSettingDoc.Quill)
			{
				using (QuillEditor editor = new QuillEditor(isNew ? QuillEditor.OperateType.NEW : QuillEditor.OperateType.EDIT, ContainerMode.LIBRARY, QuillEditor.QuillEditPattern.LIBRARY))
				{
					editor.UpdateFormData((ModelSettingDoc.Quill)item);
					editor.ShowDialog(this);
					ok = editor.IsOK();
				}
			}
			return ok ? item : null;
		}

		/// <summary>
		/// The tool editor: a new tool may be of any of the three kinds (its tab on OK), starting on the current tab's kind.
		/// </summary>
		private Shape EditTool(ModelSettingDoc.Tool item, bool isNew)
		{
			ModelSettingDoc.MillingTool milling = item as ModelSettingDoc.MillingTool ?? new ModelSettingDoc.MillingTool();
			ModelSettingDoc.TurningTool turning = item as ModelSettingDoc.TurningTool ?? new ModelSettingDoc.TurningTool();
			ModelSettingDoc.OtherTool other = item as ModelSettingDoc.OtherTool ?? new ModelSettingDoc.OtherTool();
			// the ID asked for a new tool shows on each kind's page
			milling.ID = turning.ID = other.ID = item.ID;
			using (MillingTurningToolSettingMain editor = new MillingTurningToolSettingMain(isNew ? MillingTurningToolSettingMain.OperateType.NEW : MillingTurningToolSettingMain.OperateType.EDIT, ContainerMode.LIBRARY, this.mNumProgram))
			{
				// An edited tool's kind is fixed, so only its own data is shown; the shown kind last selects its tab.
				if (isNew && item != milling)
					editor.UpdateFormData(milling);
				if (isNew && item != turning)
					editor.UpdateFormData(turning);
				if (isNew && item != other)
					editor.UpdateFormData(other);
				if (item == milling)
					editor.UpdateFormData(milling);
				else if (item == turning)
					editor.UpdateFormData(turning);
				else
					editor.UpdateFormData(other);
				editor.ShowDialog(this);
				switch (editor.GetDataType())
				{
					case MillingTurningToolSettingMain.MillingTurningType.MILLING:
						return milling;
					case MillingTurningToolSettingMain.MillingTurningType.TURNING:
						return turning;
					case MillingTurningToolSettingMain.MillingTurningType.OTHER:
						return other;
				}
			}
			return null;
		}
	}
}
