/*
 * Opens each single-item editor on a new document object, types into one field, clicks a button,
 * and then checks the object and the editor's IsOK. Open builds the object and returns a Case with
 * the form, the names of the field and its page, and delegates that read the value and IsOK. Enter
 * shows the form, pumps messages so its controls are ready, sets the text and clicks. The theories
 * run all eight editors for OK, Close and a non-numeric entry. The facts cover tab keeping,
 * library save and copy, fields shown again after a kind change, and profile drawing checked
 * through screen pixels.
 */
using System;
using System.Windows.Forms;
using ModelSetting;
using ModelSettingDoc;
using Xunit;

// The single-item editors, opened on a document object as the library window and the set-up windows open them.
public class EditorsTests
{
	// An editor opened on an object: the field typed into, the value read back, and IsOK.
	class Case
	{
		public Form Editor;
		public string Field;
		/// <summary>
		/// The tab page that holds the field, or null when the field is looked up over the whole
		/// form.
		/// </summary>
		public string Page;
		/// <summary>
		/// Delegates read the object when the assertion runs, so they see whatever the editor wrote
		/// into it.
		/// </summary>
		public Func<double> Value;
		public Func<bool> IsOK;
	}

	static Case Open(string editor)
	{
		// Each case starts its edited field at 40, which the Close and bad-entry tests expect to
		// find unchanged.
		switch (editor)
		{
			case "milling":
				var milling = new MillingTool { ID = "M1", ST = 5 };
				milling.Cutter.Type = Cutter.CutterType.Square;
				milling.Cutter.L = 40;
				var tools = new MillingTurningToolSettingMain(MillingTurningToolSettingMain.OperateType.EDIT, ContainerMode.TOOLING, 2);
				tools.UpdateFormData(milling);
				return new Case { Editor = tools, Field = "txtL", Value = () => milling.Cutter.L, IsOK = tools.IsOK };
			case "turning":
				var turning = new TurningTool { ID = "T1" };
				turning.Body.L1 = 40;
				var turnings = new MillingTurningToolSettingMain(MillingTurningToolSettingMain.OperateType.EDIT, ContainerMode.LIBRARY, 0);
				turnings.UpdateFormData(turning);
				return new Case { Editor = turnings, Page = "tabPageTurning", Field = "txtL1", Value = () => turning.Body.L1, IsOK = turnings.IsOK };
			case "other":
				var other = new ModelSettingDoc.OtherTool { ID = "O1", Type = ModelSettingDoc.OtherTool.OtherToolType.BarStopper, L = 40, D = 20 };
				var others = new MillingTurningToolSettingMain(MillingTurningToolSettingMain.OperateType.EDIT, ContainerMode.LIBRARY, 0);
				others.UpdateFormData(other);
				return new Case { Editor = others, Page = "tabPageOther", Field = "txtL", Value = () => other.L, IsOK = others.IsOK };
			case "holder":
				var holder = new Holder { ID = "H1", Kind = Holder.HolderShape.Box, W = 40, H = 30, T = 10, Thickness = 5 };
				var holders = new HolderEditor(HolderEditor.OperateType.EDIT, ContainerMode.LIBRARY, 0);
				holders.UpdateFormData(holder);
				return new Case { Editor = holders, Field = "txtHolderW", Value = () => holder.W, IsOK = holders.IsOK };
			case "workpiece":
				var work = new ModelSettingDoc.Workpiece { ID = "W1", Kind = ModelSettingDoc.Workpiece.WorkpieceShape.Cylinder, D = 40, L = 100 };
				var works = new ModelSetting.Workpiece(ModelSetting.Workpiece.OperateType.EDIT, ContainerMode.SPINDLE, ModelSetting.Workpiece.WorkpieceEditPattern.MAIN_SPINDLE);
				works.UpdateFormData(work);
				return new Case { Editor = works, Field = "txtD", Value = () => work.D, IsOK = works.IsOK };
			case "chuck":
				var chuck = new Chuck { ID = "C1", D = 40, L = 100 };
				var chucks = new ChuckSet(ChuckSet.OperateType.EDIT, ContainerMode.LIBRARY, ChuckSet.ChuckEditPattern.LIBRARY);
				chucks.UpdateFormData(chuck);
				return new Case { Editor = chucks, Field = "txtD", Value = () => chuck.D, IsOK = chucks.IsOK };
			case "jaw":
				var joe = new Joe { ID = "J1", Step = 0, D3 = 20, L3 = 30, W = 40 };
				var joes = new JoeEditor(JoeEditor.OperateType.EDIT, ContainerMode.LIBRARY, JoeEditor.JoeEditPattern.LIBRARY);
				joes.UpdateFormData(joe);
				return new Case { Editor = joes, Field = "txtW", Value = () => joe.W, IsOK = joes.IsOK };
			// Any name not matched above, including "quill", opens the quill editor.
			default:
				var quill = new Quill { ID = "Q1", D1 = 40, D2 = 30, L = 100 };
				var quills = new QuillEditor(QuillEditor.OperateType.EDIT, ContainerMode.SPINDLE, QuillEditor.QuillEditPattern.SUB_SPINDLE);
				quills.UpdateFormData(quill);
				return new Case { Editor = quills, Field = "txtD1", Value = () => quill.D1, IsOK = quills.IsOK };
		}
	}

	// Shows the editor, types into the field of its shown panel and clicks the button.
	static Case Enter(string editor, string text, string button)
	{
		Case c = Open(editor);
		c.Editor.Show();
		// Pumps messages so the shown form finishes loading before its fields are set.
		Application.DoEvents();
		// The same control name can sit on more than one page, as txtL does for milling and other
		// tools, so the lookup starts at the named page and takes its first match.
		Control page = c.Page == null ? c.Editor : c.Editor.Controls.Find(c.Page, true)[0];
		page.Controls.Find(c.Field, true)[0].Text = text;
		((Button)c.Editor.Controls.Find(button, true)[0]).PerformClick();
		Application.DoEvents();
		return c;
	}

	/// <summary>
	/// The names run through Open's switch; "quill" is handled by its default branch.
	/// </summary>
	public static readonly TheoryData<string> Editors = new TheoryData<string> { "milling", "turning", "other", "holder", "workpiece", "chuck", "jaw", "quill" };

	[Theory]
	[MemberData(nameof(Editors))]
	public void OkWritesTheFieldIntoTheObject(string editor)
	{
		Case c = Enter(editor, "55.5", "btnOK");
		Assert.True(c.IsOK());
		// OK with a valid number writes the value and closes the form, which disposes it.
		Assert.True(c.Editor.IsDisposed);
		Assert.Equal(55.5, c.Value());
	}

	[Theory]
	[MemberData(nameof(Editors))]
	public void CloseLeavesTheObjectUnchanged(string editor)
	{
		Case c = Enter(editor, "55.5", "btnClose");
		Assert.False(c.IsOK());
		// Close throws away the typed 55.5, so the field still reads 40.
		Assert.Equal(40, c.Value());
	}

	[Theory]
	[MemberData(nameof(Editors))]
	public void BadEntryKeepsTheEditorOpen(string editor)
	{
		Case c = Enter(editor, "x", "btnOK");
		Assert.False(c.IsOK());
		// A non-numeric entry leaves the form shown and unclosed, so the test disposes it itself.
		Assert.True(c.Editor.Visible);
		Assert.Equal(40, c.Value());
		c.Editor.Dispose();
	}

	[Fact]
	public void EditedToolKindKeepsItsPage()
	{
		var turning = new TurningTool { ID = "T1" };
		using (var editor = new MillingTurningToolSettingMain(MillingTurningToolSettingMain.OperateType.EDIT, ContainerMode.TOOLING, 2))
		{
			// A milling tool is loaded first and then a turning tool; the editor must move to the
			// turning page and refuse a switch back to page 0.
			editor.UpdateFormData(new MillingTool());
			editor.UpdateFormData(turning);
			editor.Show();
			var tabs = (TabControl)editor.Controls.Find("tabTool", true)[0];
			tabs.SelectedIndex = 0;
			Assert.Equal(1, tabs.SelectedIndex);
		}
	}

	[Fact]
	public void SaveAndCopyToLibrary()
	{
		// Holders is a shared static library, so the test IDs are removed before and after to keep
		// runs independent.
		Libraries.Holders.RemoveAll(h => h.ID == "H7" || h.ID == "H8");
		var holder = new Holder { ID = "H7", Kind = Holder.HolderShape.Box, W = 40, H = 30, T = 10, Thickness = 5 };
		using (var editor = new HolderEditor(HolderEditor.OperateType.EDIT, ContainerMode.TOOLING, 2))
		{
			editor.UpdateFormData(holder);
			editor.Show();
			editor.Controls.Find("txtHolderW", true)[0].Text = "44";
			((Button)editor.Controls.Find("btnSaveLib", true)[0]).PerformClick();
			// Saving to the library stores the edited width of 44 there, while the holder object
			// being edited keeps 40.
			Assert.Equal(44, Libraries.Holders.Find(h => h.ID == "H7").W);
			Assert.Equal(40, holder.W);

			// the copy dialog is answered with the new ID
			var timer = new Timer { Interval = 50 };
			// The copy button does not return while CopyLibrary is open, so this timer fills in
			// the new ID and presses OK from within the dialog's loop.
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f is CopyLibrary && f.Visible)
					{
						timer.Stop();
						f.Controls.Find("txtID", true)[0].Text = "H8";
						((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
						return;
					}
				}
			};
			timer.Start();
			((Button)editor.Controls.Find("btnCopyLib", true)[0]).PerformClick();
			timer.Dispose();
			Assert.True(editor.IsCopy());
			Assert.Equal(44, Libraries.Holders.Find(h => h.ID == "H8").W);
			// The copy enters the library under H8, and the edited object keeps its own ID.
			Assert.Equal("H7", holder.ID);
		}
		Libraries.Holders.RemoveAll(h => h.ID == "H7" || h.ID == "H8");
	}

	[Fact]
	public void OtherToolKindsShowTheirFieldsAgainAfterSwitchingBack()
	{
		Case c = Open("other");
		c.Editor.Show();
		Control page = c.Editor.Controls.Find("tabPageOther", true)[0], field = null;
		// Switching kinds back and forth twice checks that the fields return every time, not only
		// on the first switch.
		foreach (string kind in new[] { "Quill", "BarStopper", "Quill", "BarStopper" })
		{
			((RadioButton)page.Controls.Find("rad" + kind, true)[0]).Checked = true;
			Application.DoEvents();
			// Several txtL controls sit on the page; the visible one is the one the chosen kind
			// uses.
			foreach (Control f in page.Controls.Find("txtL", true))
				if (f.Visible)
					field = f;
			// the field lies on top: its white face is on the screen
			using (var bmp = new System.Drawing.Bitmap(1, 1))
			{
				using (var g = System.Drawing.Graphics.FromImage(bmp))
					g.CopyFromScreen(field.PointToScreen(new System.Drawing.Point(field.Width - 5, 5)), System.Drawing.Point.Empty, bmp.Size);
				Assert.Equal(System.Drawing.Color.White.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
			}
		}
		field.Text = "55.5";
		((Button)c.Editor.Controls.Find("btnOK", true)[0]).PerformClick();
		Assert.Equal(55.5, c.Value());
	}

	[Fact]
	public void WorkpieceProfileIsDrawnWhole()
	{
		// closed: a line, a half circle of radius 8 about (5, 9), two lines
		var work = new ModelSettingDoc.Workpiece { Definition = Shape.ShapeDefinition.ROTATE_PROFILE, Profile = new Profile() };
		// Each group of three numbers is U, V and an angle; a zero angle makes a line item, any
		// other angle an arc.
		double[] rows = { 1, 1, 0, 5, 1, 0, 5, 9, 180, 1, 17, 0, 1, 1, 0 };
		for (int i = 0; i < rows.Length; i += 3)
			work.Profile.Items.Add(new ProfileItem { Type = rows[i + 2] == 0 ? ProfileItem.ItemType.LINE : ProfileItem.ItemType.ARC, U = rows[i], V = rows[i + 1], Angle = rows[i + 2] });
		using (var editor = (ModelSetting.Workpiece)Open("workpiece").Editor)
		{
			editor.UpdateFormData(work);
			editor.Show();
			Control viewer = editor.Controls.Find("viewer3D", true)[0];
			viewer.Refresh();
			var size = viewer.ClientSize;
			using (var bmp = new System.Drawing.Bitmap(size.Width, size.Height))
			{
				using (var g = System.Drawing.Graphics.FromImage(bmp))
					g.CopyFromScreen(viewer.PointToScreen(System.Drawing.Point.Empty), System.Drawing.Point.Empty, size);
				// 10 pixels a unit, from the middle, X to the right and Y up
				bool Lit(double u, double v)
				{
					// Checks the 3×3 block around the point, with offsets i % 3 − 1 and i / 3 − 1
					// from −1 to 1, so a one-pixel rounding error does not fail; for example, (3,
					// 1) maps to width/2 + 30, height/2 − 10.
					for (int i = 0; i < 9; i++)
						if (bmp.GetPixel(size.Width / 2 + (int)Math.Round(10 * u) + i % 3 - 1, size.Height / 2 - (int)Math.Round(10 * v) + i / 3 - 1) == System.Drawing.Color.FromArgb(255, 255, 255))
							return true;
					return false;
				}
				// One point on each straight edge: (3, 1) on the bottom, (1, 9) on the left and
				// (3, 17) on the top.
				Assert.True(Lit(3, 1) && Lit(1, 9) && Lit(3, 17));
				// Samples the right half of the circle every 5° from −87.5° to 87.5°, which stops
				// short of the ±90° ends where the arc meets the lines; for example, a = 0 gives
				// (13, 9).
				for (double a = -87.5; a < 90; a += 5)
					Assert.True(Lit(5 + 8 * Math.Cos(a * Math.PI / 180), 9 + 8 * Math.Sin(a * Math.PI / 180)), "arc at " + a);
			}
		}
	}
}
