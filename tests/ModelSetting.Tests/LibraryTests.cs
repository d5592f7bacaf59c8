/*
 * Fills the holder library with two entries, saves and reloads it, then opens a LibraryListViewer
 * with one holder panel and drives its buttons by control name. A click that opens a modal dialog
 * does not return until that dialog closes, so OnDialog must be armed before the click; its
 * WinForms timer ticks inside the dialog's modal loop. Libraries and MachineFile keep their lists
 * in static members shared by every test. For that reason each test starts from a fresh Data
 * folder, the constructor resets Holders, and tests that change other lists restore them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ModelSetting;
using ModelSettingDoc;
using Xunit;

// The library window and its list panels on library files in a temporary folder; its dialogs are
// answered by a timer while they are shown modally.
public class LibraryTests : IDisposable
{
	/// <summary>
	/// Field initializers run before the constructor body, and xUnit builds one instance per test,
	/// so every test gets the sample folder copied anew before Holders is rebuilt.
	/// </summary>
	readonly string dir = Sample.Fresh();
	LibraryListViewer viewer;

	public LibraryTests()
	{
		// Clearing first leaves exactly H1 and H2, whatever the sample file or an earlier test put
		// there. Save followed by Load leaves Holders as read back from disk.
		Libraries.Holders.Clear();
		Libraries.Holders.Add(new Holder { ID = "H1", Name = "Box A", Kind = Holder.HolderShape.Box, W = 10, H = 20, T = 30 });
		Libraries.Holders.Add(new Holder { ID = "H2", Name = "Mill B", Kind = Holder.HolderShape.Mill });
		Libraries.Save(ModelSettingMain.enLibType.enHolder);
		Assert.True(Libraries.Load(ModelSettingMain.enLibType.enHolder));
	}

	public void Dispose()
	{
		// viewer is null when a test fails before opening one.
		viewer?.Dispose();
	}

	/// <summary>
	/// Only PROGRAM mode is shown here. A TOOLING viewer stays hidden so the caller can run it with
	/// ShowDialog.
	/// </summary>
	LibraryListViewer OpenHolders(ContainerMode mode)
	{
		viewer = new LibraryListViewer(mode);
		viewer.AddFixturePanel(new LibraryListFormHolder(Libraries.Holders, "H1"), "Holder");
		if (mode == ContainerMode.PROGRAM)
		{
			viewer.Show();
			// Lets the shown window handle pending messages, such as filling the list, before its
			// controls are searched.
			Application.DoEvents();
		}
		return viewer;
	}

	static T Find<T>(Control parent, string name) where T : Control
	{
		// Searches recursively and keeps only visible matches, because every tab panel has its own
		// "list" and buttons of the same names and only the selected tab's are visible. First
		// throws if nothing visible matches.
		return parent.Controls.Find(name, true).OfType<T>().First(c => c.Visible);
	}

	static void Click(Control parent, string button) { Find<Button>(parent, button).PerformClick(); }

	static string[] Rows(Control parent) { return Find<ListView>(parent, "list").Items.Cast<ListViewItem>().Select(r => r.Text).ToArray(); }

	static void Select(Control parent, string id) { Find<ListView>(parent, "list").Items.Cast<ListViewItem>().First(r => r.Text == id).Selected = true; }

	/// <summary>
	/// Sorted, so comparisons ignore the order of entries in the library.
	/// </summary>
	static string[] Ids() { return Libraries.Holders.Select(h => h.ID).OrderBy(x => x).ToArray(); }

	// Answers the next shown form that matches (a modal dialog opened by the click that follows);
	// a dialog the answer left open is closed, so that a failure cannot hang the run.
	static void OnDialog(Func<Form, bool> match, Action<Form> answer)
	{
		Timer timer = new Timer { Interval = 50 };
		timer.Tick += delegate
		{
			// Every visible open form is tested. The picker test matches the viewer itself this
			// way.
			Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
			if (form != null)
			{
				// Disposed before answering, so one call answers exactly one dialog. An OnDialog
				// called inside an answer arms a new timer.
				timer.Dispose();
				try
				{
					answer(form);
				}
				finally
				{
					// Runs even when the answer throws or its clicks leave the dialog open, so the
					// modal loop still ends.
					if (!form.IsDisposed && form.Visible)
						form.Close();
				}
			}
		};
		timer.Start();
	}

	static bool IsMessageBox(Form f) { return f.GetType().Name == "MessageBoxForm"; }

	[Fact]
	public void ListsTheLibraryFileAndSearchNarrowsIt()
	{
		OpenHolders(ContainerMode.PROGRAM);
		Assert.Equal(new[] { "H1", "H2" }, Rows(viewer));

		// Filtering by kind with only Mill ticked keeps H2, the one Mill entry.
		Find<CheckBox>(viewer, "checkBoxKind").Checked = true;
		Find<CheckBox>(viewer, "checkBoxMill").Checked = true;
		Click(viewer, "btnFind");
		Assert.Equal(new[] { "H2" }, Rows(viewer));
	}

	[Fact]
	public void NewEditCopyDeleteChangeTheLibraryAndOkWritesTheFile()
	{
		OpenHolders(ContainerMode.PROGRAM);
		// new: the ID first, then the editor
		OnDialog(f => f is CopyLibrary, f => { ((CopyLibrary)f).SetIDText("H3"); Click(f, "btnOK"); });
		OnDialog(f => f is HolderEditor, f =>
		{
			Find<RadioButton>(f, "radioBox").Checked = true;
			Find<TextBox>(f, "txtHolderName").Text = "New";
			Find<TextBox>(f, "txtHolderW").Text = "1";
			Find<TextBox>(f, "txtHolderH").Text = "2";
			Find<TextBox>(f, "txtT").Text = "3";
			Click(f, "btnOK");
		});
		Click(viewer, "btnNew");
		// H = 2 comes from txtHolderH, so the editor's values reached the library entry.
		Assert.Equal(2, Libraries.Holders.Single(h => h.ID == "H3").H);

		Select(viewer, "H1");
		bool enabled = false;
		// The flag is read inside the answer, because the editor is closed by the time the click
		// returns.
		OnDialog(f => f is HolderEditor, f => { enabled = Find<TextBox>(f, "txtHolderW").Enabled; Find<TextBox>(f, "txtHolderName").Text = "Renamed"; Click(f, "btnOK"); });
		Click(viewer, "btnEdit");
		Assert.Equal("Renamed", Libraries.Holders.Single(h => h.ID == "H1").Name);
		// the shape panel inside the modal editor takes input
		Assert.True(enabled);

		// H1 is still selected, so the copy made under H9 carries the new name "Renamed".
		OnDialog(f => f is CopyLibrary, f => { ((CopyLibrary)f).SetIDText("H9"); Click(f, "btnOK"); });
		Click(viewer, "btnCopy");
		Assert.Equal("Renamed", Libraries.Holders.Single(h => h.ID == "H9").Name);

		Select(viewer, "H2");
		Click(viewer, "btnDelete");
		// Delete asks nothing for a holder that no station uses.
		Assert.Equal(new[] { "H1", "H3", "H9" }, Rows(viewer));

		// OK writes the file; reloading it proves the write.
		Click(viewer, "btnOK");
		Assert.True(Libraries.Load(ModelSettingMain.enLibType.enHolder));
		Assert.Equal(new[] { "H1", "H3", "H9" }, Ids());

		// closing without OK drops what was changed
		OpenHolders(ContainerMode.PROGRAM);
		Select(viewer, "H3");
		Click(viewer, "btnDelete");
		// Ids reads the static library, so H3 still being listed shows the deletion stayed in the
		// viewer until OK.
		viewer.Close();
		Assert.Equal(new[] { "H1", "H3", "H9" }, Ids());
	}

	[Fact]
	public void CopyToAnExistingIdAndDeletingAToolInUseAreRefused()
	{
		OpenHolders(ContainerMode.PROGRAM);
		bool warned = false;
		// The message-box answer is armed inside the copy dialog's answer, before its OK. The
		// duplicate ID H2 is refused with a warning and the dialog stays open, so Cancel closes
		// it.
		OnDialog(f => f is CopyLibrary, f =>
		{
			((CopyLibrary)f).SetIDText("H2");
			OnDialog(IsMessageBox, m => { warned = true; m.Close(); });
			Click(f, "btnOK");
			Click(f, "btnCancel");
		});
		Click(viewer, "btnCopy");
		Assert.True(warned);
		Assert.Equal(new[] { "H1", "H2" }, Ids());

		// T1 mounted on a station of the sample machine
		Assert.True(MachineFile.Load(Libraries.MachineFilePath));
		MachineFile.Turrets[0].Stations[0].ToolID = "T1";
		MachineFile.Save(Libraries.MachineFilePath);
		Libraries.MillingTools.Add(new MillingTool { ID = "T1" });
		try
		{
			// The new panel becomes the second tab. Selecting it makes its btnDelete the visible
			// one that Find returns.
			viewer.AddProgramPanel(new LibraryListForm(Libraries.MillingTools, "T1"), "Milling");
			viewer.Controls.OfType<TabControl>().Single().SelectedIndex = 1;
			warned = false;
			OnDialog(IsMessageBox, m => { warned = true; m.Close(); });
			Click(viewer, "btnDelete");
			Assert.True(warned);
			Assert.Contains(Libraries.MillingTools, t => t.ID == "T1");
		}
		finally
		{
			// Restores the shared static state; the saved machine file is replaced by the next
			// Sample.Fresh.
			Libraries.MillingTools.RemoveAll(t => t.ID == "T1");
			MachineFile.Turrets[0].Stations[0].ToolID = "";
		}
	}

	[Fact]
	public void PickerReturnsTheChosenEntry()
	{
		OpenHolders(ContainerMode.TOOLING);
		// The answer selects H2 in the viewer itself and confirms with OK, which ends the
		// ShowDialog below.
		OnDialog(f => f == viewer, f => { Select(f, "H2"); Click(f, "btnOK"); });
		viewer.ShowDialog();
		Holder holder = new Holder();
		Assert.True(viewer.IsOK());
		Assert.True(viewer.GetSelectedFixtureData(holder));
		Assert.Equal("Mill B", holder.Name);
	}

	[Fact]
	public void ProfileEntryIsPreviewedFaceOn()
	{
		// Corners 0,1,2,3,0 give (1,1), (11,1), (11,11), (1,11) and back to (1,1): a closed 10 by
		// 10 square.
		var work = new ModelSettingDoc.Workpiece { ID = "P1", Definition = Shape.ShapeDefinition.ROTATE_PROFILE, Profile = new Profile() };
		foreach (int corner in new[] { 0, 1, 2, 3, 0 })
			work.Profile.Items.Add(new ProfileItem { U = corner == 1 || corner == 2 ? 11 : 1, V = corner > 1 ? 11 : 1 });
		viewer = new LibraryListViewer(ContainerMode.PROGRAM);
		viewer.AddSpindlePanel(new LibraryListPickerForm(new Library<ModelSettingDoc.Workpiece> { work }, ""), "Work");
		viewer.Show();
		Select(viewer, "P1");
		// CopyFromScreen reads the screen, so the preview must be shown and uncovered.
		Control preview = Find<Control>(viewer, "viewerLib");
		Size size = preview.ClientSize;
		using (var bmp = new Bitmap(size.Width, size.Height))
		{
			using (var g = Graphics.FromImage(bmp))
				g.CopyFromScreen(preview.PointToScreen(Point.Empty), Point.Empty, size);
			// fitted, the square's side is 10 / sqrt(200) of the shorter side: each edge crosses a middle line there
			int half = (int)(Math.Min(size.Width, size.Height) * 5 / Math.Sqrt(200));
			foreach (Point p in new[] { new Point(-half, 0), new Point(half, 0), new Point(0, -half), new Point(0, half) })
			{
				bool lit = false;
				// i % 3 - 1 and i / 3 - 1 step through offsets -1..1, giving a 3×3 block. One
				// white pixel in it passes, which allows for rounding by a pixel.
				for (int i = 0; i < 9; i++)
					lit |= bmp.GetPixel(size.Width / 2 + p.X + i % 3 - 1, size.Height / 2 + p.Y + i / 3 - 1).ToArgb() == Color.White.ToArgb();
				// The point is the message, so a failure names the edge that was not drawn.
				Assert.True(lit, p.ToString());
			}
		}
	}
}
