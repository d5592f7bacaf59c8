/*
 * Writes a small machine XML with one stock and a two-station turret, loads it into MachineFile,
 * and drives the tooling or spindle window. Each test checks MachineFile in memory and the file
 * after Save and reload. Some tests also check it through the GNavi.Core Ini settings or
 * gnsim.Machine. WhenShown timers answer the dialogs. An exception thrown in a tick is kept in the
 * static failure field and rethrown by Click once the click that opened the dialog returns.
 * Dispose clears the static library and machine lists, because later tests share them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GNavi.Core;
using ModelSetting;
using ModelSettingDoc;
using Xunit;

// Tooling and spindle set-up: what the windows set goes into the machine file where GNavi reads it.
public class SetupTests : IDisposable
{
	/// <summary>
	/// One WORK stock on the lathe assembly and a turret named TURRET with stations 1 and 2. TURRET
	/// becomes the key of the tool list read back below.
	/// </summary>
	const string MachineXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<machine>
  <machinetype>1</machinetype>
  <cameratype>1</cameratype>
  <assembly>
    <name>BASE</name>
    <assemblylist>
      <latheassembly>
        <assembly>
          <name>MAIN</name>
          <solidlist><stock><solid><name>WORK</name><size>10,10,10</size></solid></stock></solidlist>
        </assembly>
        <z_axis>0,0,1</z_axis>
        <origin>0,0,0</origin>
      </latheassembly>
      <spindleassembly>
        <rotaryassembly>
          <assembly>
            <name>TURRET</name>
            <stations><station no=""1"" angle=""0"" /><station no=""2"" angle=""90"" /></stations>
          </assembly>
          <axis>0,0,1</axis>
          <reference>0,0,0</reference>
        </rotaryassembly>
      </spindleassembly>
    </assemblylist>
  </assembly>
</machine>";

	readonly string folder = Sample.Fresh();
	readonly string machine;

	public SetupTests()
	{
		machine = Path.Combine(folder, "Machine.xml");
		// Replaces the sample Machine.xml in the fresh folder.
		File.WriteAllText(machine, MachineXml);
		Assert.True(MachineFile.Load(machine));
	}

	public void Dispose()
	{
		Libraries.MillingTools.Clear();
		Libraries.TurningTools.Clear();
		Libraries.Workpieces.Clear();
		Libraries.Chucks.Clear();
		MachineFile.Turrets.Clear();
		MachineFile.Spindles.Clear();
	}

	// GNavi's settings loaded from the sample Gnvi.ini pointed at the test machine file
	Ini LoadInGNavi()
	{
		string ini = Path.Combine(folder, "Gnvi.ini");
		// Points the filepath line of the copied sample Gnvi.ini at the absolute machine path
		// before the settings read it.
		File.WriteAllText(ini, File.ReadAllText(ini).Replace("filepath=Machine.xml", "filepath=" + machine));
		var settings = new Ini();
		settings.Gnv.LoadIniFile(ini);
		return settings;
	}

	/// <summary>
	/// Static because the timer lambdas are static; it carries a failure from the modal loop out to
	/// Click.
	/// </summary>
	static Exception failure;

	// Runs the action on the modal dialog T once it shows, then closes it if still open; a failure
	// is thrown after the click that opened the dialog (not through the modal loop).
	static void WhenShown<T>(Action<T> action) where T : Form
	{
		var timer = new System.Windows.Forms.Timer { Interval = 50 };
		timer.Tick += (s, e) =>
		{
			T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
			if (form == null)
				return;
			timer.Stop();
			// The exception is caught so it does not escape through the tick into the modal loop.
			// It is rethrown by the Click that opened the dialog.
			try { action(form); }
			catch (Exception e2) { failure = e2; }
			finally { if (!form.IsDisposed && form.Visible) form.Close(); timer.Dispose(); }
		};
		timer.Start();
	}

	static Control Find(Control form, string name) { return form.Controls.Find(name, true).First(c => c.Visible); }
	static void Click(Control form, string name)
	{
		((Button)Find(form, name)).PerformClick();
		// Cleared before rethrowing, so one failure is thrown once.
		Exception e = failure;
		failure = null;
		if (e != null)
			throw e;
	}

	static ToolingSettingMain OpenTooling(int row)
	{
		var form = new ToolingSettingMain();
		form.Show();
		((ListView)Find(form, "lstStation")).Items[row].Selected = true;
		return form;
	}

	[Fact]
	public void ToolMountedOnAStationIsSavedIntoTheSpindleToolListGNaviReads()
	{
		using (var form = OpenTooling(0))
		{
			WhenShown<MillingTurningToolSettingMain>(editor =>
			{
				Find(editor, "txtToolID").Text = "M1";
				Click(editor, "btnOK");
			});
			Click(form, "btnTool");
		}
		Assert.Equal("M1", MachineFile.Turrets[0].Stations[0].ToolID);
		// Mounting a new ID through the editor also adds that tool to the milling library.
		Assert.Contains(Libraries.MillingTools, t => t.ID == "M1");

		MachineFile.Save(machine);
		using (Ini settings = LoadInGNavi())
		{
			// SpindleTools is non-public, so it is read through reflection; its key is the turret
			// name.
			var tools = (Dictionary<string, GNavi.Core.Tool[]>)typeof(MachineSettings).GetProperty("SpindleTools", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(settings.Gnv);
			// One entry only: the empty station 2 adds no tool.
			Assert.Equal(new[] { "TURRET_T1" }, tools["TURRET"].Select(t => t.Name));
		}
		Assert.True(MachineFile.Load(machine));
		Assert.Equal("M1", MachineFile.Turrets[0].Stations[0].ToolID);
		// An empty station is saved and reloaded as "".
		Assert.Equal("", MachineFile.Turrets[0].Stations[1].ToolID);
	}

	[Fact]
	public void DirectionChosenInSetDirectionIsKept()
	{
		Libraries.TurningTools.Add(new TurningTool { ID = "T2" });
		MachineFile.Turrets[0].Stations[1].ToolID = "T2";
		using (var form = OpenTooling(1))
		{
			// btnDirection6 stores DirectionNo 5, as the asserts below show.
			WhenShown<SetDirection>(dlg => Click(dlg, "btnDirection6"));
			Click(form, "btnDirection");
			// Esc leaves the direction as it was.
			WhenShown<SetDirection>(dlg => dlg.Close());
			Click(form, "btnDirection");
		}
		Assert.Equal(5, MachineFile.Turrets[0].Stations[1].DirectionNo);
		MachineFile.Save(machine);
		Assert.True(MachineFile.Load(machine));
		Assert.Equal(5, MachineFile.Turrets[0].Stations[1].DirectionNo);
	}

	[Fact]
	public void BushWithAnEmptyDimensionIsRefused()
	{
		bool refused = false;
		using (var form = OpenTooling(0))
		{
			WhenShown<InputBushDimension>(dlg =>
			{
				Find(dlg, "txtL").Text = "20";
				Click(dlg, "btnOK");
				// Read right after OK with D still empty: the dialog stays visible and not OK.
				refused = dlg.Visible && !dlg.IsOK();
				Find(dlg, "txtD").Text = "12";
				Click(dlg, "btnOK");
			});
			Click(form, "btnBush");
		}
		Assert.True(refused);
		Bush bush = MachineFile.Turrets[0].Stations[0].Bush;
		Assert.Equal(12, bush.D);
		Assert.Equal(20, bush.L);
	}

	// Picks the entry from the library window that the editor's btnSelectLib opens, then clicks OK.
	static void PickInto(Form editor, string id)
	{
		// Armed from inside the editor's answer; the library window opens modally over the modal
		// editor.
		WhenShown<LibraryListViewer>(dlg =>
		{
			((ListView)Find(dlg, "list")).Items.Cast<ListViewItem>().First(r => r.Text == id).Selected = true;
			Click(dlg, "btnOK");
		});
		Click(editor, "btnSelectLib");
	}

	[Fact]
	public void SpindleWorkpieceAndChuckPickedFromTheLibrariesAreSavedAsTheStockGNaviLoads()
	{
		Libraries.Workpieces.Add(new ModelSettingDoc.Workpiece { ID = "W1", Kind = ModelSettingDoc.Workpiece.WorkpieceShape.Cylinder, D = 50, L = 120 });
		Libraries.Chucks.Add(new Chuck { ID = "C1", D = 200, L = 80 });
		using (var form = new SpindleSet())
		{
			form.Show();
			WhenShown<ModelSetting.Workpiece>(editor =>
			{
				PickInto(editor, "W1");
				// Changed after the pick, so the library entry is updated to D = 60.
				Find(editor, "txtD").Text = "60";
				Click(editor, "btnOK");
			});
			Click(form, "btnWork");
			WhenShown<ChuckSet>(editor => { PickInto(editor, "C1"); Click(editor, "btnOK"); });
			Click(form, "btnChuck");
			var row = ((ListView)Find(form, "lstSpindle")).Items[0].SubItems;
			Assert.Equal(new[] { "W1", "C1" }, new[] { row[1].Text, row[2].Text });
		}
		// the picked entries are updated in place; no entry without an ID is added
		Assert.Equal(60, Libraries.Workpieces.Single().D);
		Assert.Equal(200, Libraries.Chucks.Single().D);

		MachineFile.Save(machine);
		// The settings are loaded and disposed before gnsim.Machine reads the saved file.
		LoadInGNavi().Dispose();
		gnsim.Stock stock = new gnsim.Machine(machine).Stocks.Single();
		// The X extent is the diameter, 60, and the Z extent is the length, 120.
		Assert.Equal(60, stock.Max.X - stock.Min.X);
		Assert.Equal(120, stock.Max.Z - stock.Min.Z);
		Assert.True(MachineFile.Load(machine));
		Assert.Equal("W1", MachineFile.Spindles.Single().WorkpieceID);
		Assert.Equal("C1", MachineFile.Spindles.Single().ChuckID);
	}
}
