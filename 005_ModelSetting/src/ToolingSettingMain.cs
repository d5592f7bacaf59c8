/*
 * Shows the stations of one turret from MachineFile.Turrets as list rows and as boxes in a 3-D
 * viewer, and edits the tool, holder, bush, direction and plane of the selected station. Each
 * row's Tag is the Station itself, so edits go straight into the machine file's objects. Every
 * editing button ends in StationChanged, which rewrites the row, redraws all boxes and re-applies
 * the highlight. DrawStations rebuilds m_DLID in list order, so a selected row index finds the
 * polygon ids to highlight. F1 to F6 and Esc press the buttons by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GLViewerControl;
using ModelSettingDoc;

namespace ModelSetting
{
	/// <summary>
	/// Tooling set-up (Workshop: Tool): the stations of one turret of the machine file with the tool,
	/// holder, bush and direction mounted on each. Changes go into MachineFile.Turrets; the main
	/// window's Save writes them.
	/// </summary>
	public class ToolingSettingMain : ToolingAssemblyBase
	{
		private Label lblTurret;
		private ListView lstStation;
		private GLViewer viewer3D;
		private ComboBox cmbPlane;
		private Button btnTurret;
		private Button btnTool;
		private Button btnHolder;
		private Button btnBush;
		private Button btnDirection;
		private Button btnRemove;
		private Button btnClose;

		/// <summary>
		/// Index of the shown turret in MachineFile.Turrets (the library lists' turret number).
		/// </summary>
		private int m_nTurret;

		/// <summary>
		/// Polygon ids of the parts drawn for each station, in list order.
		/// </summary>
		private List<StDLID> m_DLID = new List<StDLID>();

		public ToolingSettingMain()
		{
			bool succeeded = false;
			try
			{
				InitializeComponent();
				// Turret 0 comes first; with no turrets GetTurret gives null, and the list and
				// view stay empty.
				ShowTurret(0);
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
			this.lblTurret = new Label();
			this.lstStation = new ListView();
			this.viewer3D = new GLViewer();
			this.cmbPlane = new ComboBox();
			this.btnTurret = new Button();
			this.btnTool = new Button();
			this.btnHolder = new Button();
			this.btnBush = new Button();
			this.btnDirection = new Button();
			this.btnRemove = new Button();
			this.btnClose = new Button();
			this.SuspendLayout();
			this.lblTurret.Name = "lblTurret";
			this.lblTurret.Location = new Point(12, 12);
			this.lblTurret.Size = new Size(400, 20);
			this.lstStation.Name = "lstStation";
			this.lstStation.Location = new Point(12, 36);
			this.lstStation.Size = new Size(440, 380);
			this.lstStation.View = View.Details;
			this.lstStation.FullRowSelect = true;
			this.lstStation.HideSelection = false;
			this.lstStation.MultiSelect = false;
			foreach (string column in new string[] { "ST", "角度", "工具", "ホルダ", "ブッシュ", "平面", "方向" })
			{
				this.lstStation.Columns.Add(column, 60);
			}
			this.lstStation.SelectedIndexChanged += new EventHandler(this.lstStation_SelectedIndexChanged);
			this.viewer3D.Name = "viewer3D";
			this.viewer3D.Location = new Point(460, 36);
			this.viewer3D.Size = new Size(320, 380);
			this.cmbPlane.Name = "cmbPlane";
			this.cmbPlane.Location = new Point(12, 428);
			this.cmbPlane.Size = new Size(60, 20);
			this.cmbPlane.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbPlane.Items.AddRange(Enum.GetNames(typeof(Station.VIEW_PLANE)));
			this.cmbPlane.SelectedIndexChanged += new EventHandler(this.cmbPlane_SelectedIndexChanged);
			Button[] buttons = { this.btnTurret, this.btnTool, this.btnHolder, this.btnBush, this.btnDirection, this.btnRemove, this.btnClose };
			string[] names = { "btnTurret", "btnTool", "btnHolder", "btnBush", "btnDirection", "btnRemove", "btnClose" };
			string[] texts = { "タレット(F1)", "工具(F2)", "ホルダ(F3)", "ブッシュ(F4)", "方向(F5)", "取外し(F6)", "閉じる(Esc)" };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Name = names[i];
				buttons[i].Text = texts[i];
				buttons[i].Location = new Point(80 + i * 100, 426);
				buttons[i].Size = new Size(96, 25);
				buttons[i].UseVisualStyleBackColor = true;
			}
			this.btnTurret.Click += new EventHandler(this.btnTurret_Click);
			this.btnTool.Click += new EventHandler(this.btnTool_Click);
			this.btnHolder.Click += new EventHandler(this.btnHolder_Click);
			this.btnBush.Click += new EventHandler(this.btnBush_Click);
			this.btnDirection.Click += new EventHandler(this.btnDirection_Click);
			this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.ClientSize = new Size(792, 463);
			this.Controls.Add(this.lblTurret);
			this.Controls.Add(this.lstStation);
			this.Controls.Add(this.viewer3D);
			this.Controls.Add(this.cmbPlane);
			this.Controls.AddRange(buttons);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.KeyPreview = true;
			this.Name = "ToolingSettingMain";
			this.Text = "ツーリング設定";
			this.KeyDown += new KeyEventHandler(this.ToolingSettingMain_KeyDown);
			this.Shown += new EventHandler(this.ToolingSettingMain_Shown);
			this.ResumeLayout(false);
		}

		private Turret GetTurret()
		{
			return m_nTurret < MachineFile.Turrets.Count ? MachineFile.Turrets[m_nTurret] : null;
		}

		private Station GetStation()
		{
			return lstStation.SelectedItems.Count == 0 ? null : (Station)lstStation.SelectedItems[0].Tag;
		}

		private void ShowTurret(int index)
		{
			m_nTurret = index;
			Turret turret = GetTurret();
			lblTurret.Text = turret == null ? "" : string.Format("タレット{0}：{1}", turret.No, turret.Name);
			// Clearing drops the previous turret's rows; each new item gets one string per column
			// so UpdateItem's seven sub-items exist.
			lstStation.Items.Clear();
			if (turret != null)
			{
				foreach (Station station in turret.Stations)
				{
					ListViewItem item = new ListViewItem(new string[lstStation.Columns.Count]);
					item.Tag = station;
					lstStation.Items.Add(item);
					UpdateItem(item);
				}
			}
			// Drawing comes before selecting row 0, because the selection fires
			// lstStation_SelectedIndexChanged, which indexes m_DLID; that list must already hold
			// this turret's ids.
			DrawStations();
			if (lstStation.Items.Count > 0)
			{
				lstStation.Items[0].Selected = true;
			}
		}

		private void UpdateItem(ListViewItem item)
		{
			Station station = (Station)item.Tag;
			item.SubItems[0].Text = station.No.ToString();
			item.SubItems[1].Text = station.Angle.ToString();
			item.SubItems[2].Text = station.ToolID;
			item.SubItems[3].Text = station.HolderID;
			item.SubItems[4].Text = station.Bush == null ? "" : station.Bush.D + "x" + station.Bush.L;
			item.SubItems[5].Text = station.Plane.ToString();
			item.SubItems[6].Text = station.DirectionNo.ToString();
		}

		/// <summary>
		/// Draws each station's parts as boxes around the turret axis (Z) at the station's angle:
		/// bush, holder, then tool outwards.
		/// </summary>
		private void DrawStations()
		{
			viewer3D.RemoveAllPolygon();
			m_DLID.Clear();
			for (int i = 0; i < lstStation.Items.Count; i++)
			{
				Station station = (Station)lstStation.Items[i].Tag;
				StDLID ids = new StDLID((uint)i);
				// Degrees to radians; e.g. 90 degrees gives cos 0 and sin 1, so that station's
				// boxes point along +Y.
				double angle = station.Angle * Math.PI / 180.0;
				if (station.Bush != null)
				{
					// The radial ranges 90 to 100, 100 to 130 and 130 to 170 stack bush, holder
					// and tool outwards; a part not mounted gets no box and no id set.
					ids.m_BushID = AddBox(angle, 90.0, 100.0, 10.0, Color.Gray);
				}
				if (station.HolderID != "")
				{
					ids.m_HolderID = AddBox(angle, 100.0, 130.0, 30.0, Color.SteelBlue);
				}
				if (station.ToolID != "")
				{
					ids.m_ToolID = AddBox(angle, 130.0, 170.0, 10.0, Color.Goldenrod);
				}
				m_DLID.Add(ids);
			}
			viewer3D.SetViewDirection(ViewDirection.X_Y_PLANE);
			FitView();
		}

		/// <summary>
		/// Fits the view to the drawn parts once (the user's zoom and pan stay after that).
		/// </summary>
		private void FitView()
		{
			viewer3D.AutoFit = true;
			viewer3D.Refresh();
			viewer3D.AutoFit = false;
		}

		/// <summary>
		/// A box from radius r0 to r1 along the direction at angle, width across and along Z.
		/// </summary>
		private unsafe uint AddBox(double angle, double r0, double r1, double width, Color color)
		{
			double c = Math.Cos(angle), s = Math.Sin(angle), h = width / 2.0;
			Coordinate[] corner = new Coordinate[8];
			for (int i = 0; i < 8; i++)
			{
				// Bits of i pick the corner: bit 0 the radius r0 or r1, bit 1 the side across, bit
				// 2 the Z side; e.g. i = 5 is r1, -h across, +h in Z.
				double r = (i & 1) == 0 ? r0 : r1, t = (i & 2) == 0 ? -h : h;
				// Rotates the local point (r along the radius, t across) by angle, the across axis
				// being (-s, c).
				corner[i].x = r * c - t * s;
				corner[i].y = r * s + t * c;
				corner[i].z = (i & 4) == 0 ? -h : h;
			}
			// Six faces of four corners each: 0,4,6,2 all have bit 0 clear and form the inner r0
			// face, 1,3,7,5 the outer one, then the two sides and the two Z ends.
			int[] faces = { 0, 4, 6, 2, 1, 3, 7, 5, 0, 1, 5, 4, 2, 6, 7, 3, 0, 2, 3, 1, 4, 5, 7, 6 };
			// Copying in face order makes each face four consecutive points, which q = p + f * 4
			// relies on.
			Coordinate[] points = new Coordinate[faces.Length];
			for (int i = 0; i < faces.Length; i++)
			{
				points[i] = corner[faces[i]];
			}
			List<Base.Polygon.Facet> facets = new List<Base.Polygon.Facet>();
			// The facets hold pointers into the pinned array, valid only inside this block, so
			// AddPolygonDummy is called here.
			fixed (Coordinate* p = points)
			{
				for (int f = 0; f < 6; f++)
				{
					Coordinate* q = p + f * 4;
					Base.Polygon.Facet facet = new Base.Polygon.Facet();
					// Counter-clockwise from outside, so the normal is (q1 - q0) x (q2 - q0).
					double ax = q[1].x - q[0].x, ay = q[1].y - q[0].y, az = q[1].z - q[0].z;
					double bx = q[2].x - q[0].x, by = q[2].y - q[0].y, bz = q[2].z - q[0].z;
					// E.g. the inner face at angle 0: q0 (r0,-h,-h), q1 (r0,-h,h) and q2 (r0,h,h)
					// give (-4h², 0, 0), i.e. (-1, 0, 0) after scaling, pointing away from the
					// box.
					double nx = ay * bz - az * by, ny = az * bx - ax * bz, nz = ax * by - ay * bx;
					// The sizes DrawStations passes (widths 10 or 30, radii 10 to 40 apart) keep
					// length above zero.
					double length = Math.Sqrt(nx * nx + ny * ny + nz * nz);
					facet.m_Normal.x = nx / length;
					facet.m_Normal.y = ny / length;
					facet.m_Normal.z = nz / length;
					facet.m_iCount = 4;
					facet.m_pPoints = q;
					facets.Add(facet);
				}
				return viewer3D.AddPolygonDummy(facets, color);
			}
		}

		private void lstStation_SelectedIndexChanged(object sender, EventArgs e)
		{
			Station station = GetStation();
			List<uint> ids = new List<uint>();
			if (station != null)
			{
				// The row index fits m_DLID because both follow list order; with no selection the
				// empty list clears the highlight.
				m_DLID[lstStation.SelectedIndices[0]].GetValidID(ids);
				// This fires cmbPlane_SelectedIndexChanged, whose equality check then makes no
				// change.
				cmbPlane.SelectedIndex = (int)station.Plane;
			}
			viewer3D.SetHighlightPolygons(ids);
		}

		/// <summary>
		/// The list row and the 3-D view follow a changed station; the selection stays.
		/// </summary>
		private void StationChanged()
		{
			// Callers have found a station first, so a row is selected; the handler is called
			// directly because the selection did not change and no event fires after the redraw.
			int index = lstStation.SelectedIndices[0];
			UpdateItem(lstStation.Items[index]);
			DrawStations();
			lstStation_SelectedIndexChanged(this, EventArgs.Empty);
		}

		private void cmbPlane_SelectedIndexChanged(object sender, EventArgs e)
		{
			Station station = GetStation();
			// Ignores an empty combo (-1) and a value equal to the station's plane, such as the
			// one set when the selection moves.
			if (station != null && cmbPlane.SelectedIndex >= 0 && (int)station.Plane != cmbPlane.SelectedIndex)
			{
				station.Plane = (Station.VIEW_PLANE)cmbPlane.SelectedIndex;
				// Only the row is rewritten; DrawStations does not use the plane, so the view
				// needs no redraw.
				UpdateItem(lstStation.SelectedItems[0]);
			}
		}

		private void btnTurret_Click(object sender, EventArgs e)
		{
			using (MgiSpindleMessageWrite dlg = new MgiSpindleMessageWrite())
			{
				// At most four turret choices are offered, e.g. 6 turrets give 4; the 1-based
				// number picked is checked against the count before it becomes an index.
				dlg.SetRadioButtonVisible((ushort)Math.Min(MachineFile.Turrets.Count, 4));
				dlg.ShowDialog(this);
				int number = dlg.GetNumber();
				if (number > 0 && number <= MachineFile.Turrets.Count)
				{
					ShowTurret(number - 1);
				}
			}
		}

		private static Tool FindTool(string id)
		{
			if (id == "")
			{
				return null;
			}
			// Milling, then turning, then other: the first library holding the ID wins, and an
			// empty ID returns null without searching.
			return (Tool)Libraries.MillingTools.Find(x => x.ID == id) ?? (Tool)Libraries.TurningTools.Find(x => x.ID == id) ?? Libraries.OtherTools.Find(x => x.ID == id);
		}

		/// <summary>
		/// Opens the tool editor on the station's tool (a new one when none is mounted); on OK the
		/// tool shown is mounted and saved under its ID in its library.
		/// </summary>
		private void btnTool_Click(object sender, EventArgs e)
		{
			Station station = GetStation();
			if (station == null)
			{
				return;
			}
			Tool tool = FindTool(station.ToolID);
			// A copy of each kind is prepared because the kind saved is the one GetDataType
			// reports after the dialog, which need not match the mounted tool's kind.
			MillingTool milling = tool is MillingTool ? DocCopy.Clone((MillingTool)tool) : new MillingTool();
			TurningTool turning = tool is TurningTool ? DocCopy.Clone((TurningTool)tool) : new TurningTool();
			ModelSettingDoc.OtherTool other = tool is ModelSettingDoc.OtherTool ? DocCopy.Clone((ModelSettingDoc.OtherTool)tool) : new ModelSettingDoc.OtherTool();
			using (MillingTurningToolSettingMain editor = new MillingTurningToolSettingMain(tool == null ? MillingTurningToolSettingMain.OperateType.NEW : MillingTurningToolSettingMain.OperateType.EDIT, ContainerMode.TOOLING, (ushort)m_nTurret))
			{
				editor.m_pStation = station;
				// A new tool opens on the milling tab (the kind shown last); an edited one on its kind.
				if (tool == null)
				{
					editor.UpdateFormData(turning);
					editor.UpdateFormData(other);
					editor.UpdateFormData(milling);
				}
				else if (tool is MillingTool)
				{
					editor.UpdateFormData(milling);
				}
				else if (tool is TurningTool)
				{
					editor.UpdateFormData(turning);
				}
				else
				{
					editor.UpdateFormData(other);
				}
				editor.ShowDialog(this);
				// Cancel leaves the station and libraries as they were and skips StationChanged.
				if (!editor.IsOK())
				{
					return;
				}
				// Only the library of the reported kind is saved; an entry of the earlier kind
				// stays in its own library.
				switch (editor.GetDataType())
				{
					case MillingTurningToolSettingMain.MillingTurningType.MILLING:
						EditorLibrary.Save(Libraries.MillingTools, milling);
						station.ToolID = milling.ID;
						break;
					case MillingTurningToolSettingMain.MillingTurningType.TURNING:
						EditorLibrary.Save(Libraries.TurningTools, turning);
						station.ToolID = turning.ID;
						break;
					case MillingTurningToolSettingMain.MillingTurningType.OTHER:
						EditorLibrary.Save(Libraries.OtherTools, other);
						station.ToolID = other.ID;
						break;
				}
			}
			StationChanged();
		}

		/// <summary>
		/// Picks the station's holder from the holder library.
		/// </summary>
		private void btnHolder_Click(object sender, EventArgs e)
		{
			Station station = GetStation();
			if (station == null)
			{
				return;
			}
			using (LibraryListViewer viewer = new LibraryListViewer(ContainerMode.TOOLING))
			{
				viewer.SetNumProgram((ushort)m_nTurret);
				viewer.AddFixturePanel(new LibraryListFormHolder(Libraries.Holders, station.HolderID), btnHolder.Text);
				viewer.ShowDialog(this);
				Holder holder = new Holder();
				// Cancel, or a false result from GetSelectedFixtureData, keeps the current holder.
				if (!viewer.IsOK() || !viewer.GetSelectedFixtureData(holder))
				{
					return;
				}
				station.HolderID = holder.ID;
			}
			StationChanged();
		}

		private void btnBush_Click(object sender, EventArgs e)
		{
			Station station = GetStation();
			if (station == null)
			{
				return;
			}
			using (InputBushDimension dlg = new InputBushDimension(station.Bush))
			{
				dlg.ShowDialog(this);
				if (!dlg.IsOK())
				{
					return;
				}
				// An existing bush is changed in place; X, Y, Z and Direction are written only
				// when DirPos is set, otherwise they keep their previous or default values.
				Bush bush = station.Bush ?? new Bush();
				bush.D = dlg.GetD();
				bush.L = dlg.GetL();
				bush.DirPos = dlg.IsDirPos();
				if (bush.DirPos)
				{
					bush.X = dlg.GetX();
					bush.Y = dlg.GetY();
					bush.Z = dlg.GetZ();
					bush.Direction = dlg.GetDirection();
				}
				station.Bush = bush;
			}
			StationChanged();
		}

		/// <summary>
		/// The direction picker by the mounted tool's kind: milling, other (bar stopper) or turning.
		/// </summary>
		private void btnDirection_Click(object sender, EventArgs e)
		{
			Station station = GetStation();
			if (station == null)
			{
				return;
			}
			Tool tool = FindTool(station.ToolID);
			// A null tool (nothing mounted or ID not found) falls to the last branch together with
			// turning tools.
			if (tool is MillingTool)
			{
				using (SetDirectionMilling dlg = new SetDirectionMilling(station.Plane, station.DirectionNo))
				{
					dlg.ShowDialog(this);
					if (dlg.IsOK())
					{
						station.DirectionNo = dlg.GetDirectionNo();
					}
				}
			}
			else if (tool is ModelSettingDoc.OtherTool)
			{
				using (SetDirectionBarStopper dlg = new SetDirectionBarStopper(station.Plane, station.DirectionNo))
				{
					dlg.ShowDialog(this);
					if (dlg.IsOK())
					{
						station.DirectionNo = dlg.GetDirectionNo();
					}
				}
			}
			else
			{
				using (SetDirection dlg = new SetDirection(station.Plane, station.DirectionNo))
				{
					dlg.ShowDialog(this);
					if (dlg.IsOK())
					{
						station.DirectionNo = dlg.GetDirectionNo();
					}
				}
			}
			StationChanged();
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			Station station = GetStation();
			if (station == null)
			{
				return;
			}
			station.ToolID = "";
			station.HolderID = "";
			station.Bush = null;
			StationChanged();
		}

		private void ToolingSettingMain_Shown(object sender, EventArgs e)
		{
			// Fits again once the form is on screen; the first fit ran inside the constructor,
			// before the form was shown.
			FitView();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ToolingSettingMain_KeyDown(object sender, KeyEventArgs e)
		{
			string[] names = { "btnTurret", "btnTool", "btnHolder", "btnBush", "btnDirection", "btnRemove" };
			if (e.KeyCode == Keys.Escape)
			{
				SetKeyAction("btnClose");
			}
			else if (e.KeyCode >= Keys.F1 && e.KeyCode < Keys.F1 + names.Length)
			{
				// E.g. F6 minus F1 is 5, giving btnRemove; keys past F6 do nothing.
				SetKeyAction(names[e.KeyCode - Keys.F1]);
			}
		}

		private void SetKeyAction(string strKeyCode)
		{
			Button button = Controls[strKeyCode] as Button;
			if (button != null && button.Visible)
			{
				button.PerformClick();
			}
		}
	}
}
