/*
 * Copies the sample files, opens the window returned by ModelSettingMain.Instance, clicks its
 * buttons, and checks what it shows and what it writes back to the machine and library files.
 * Message boxes and the start-up run block the UI thread, so timers that tick inside those message
 * loops read the window and close it. Dispose disposes every open form and resets the string table
 * path, because both outlive a single test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ModelSetting;
using ModelSetting.Util;
using ModelSettingDoc;
using Xunit;
using Timer = System.Windows.Forms.Timer;

// The start, the main window and the files it loads and saves, on a copy of the sample files.
public class MainTests : IDisposable
{
	readonly string dir = Sample.Fresh();
	ModelSettingMain main;

	public void Dispose()
	{
		foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
			form.Dispose();
		main?.Dispose();
		// StringTableSetsTextsAndHidesInvisibleControls points the table at a temporary file; this
		// restores the default name.
		StringTablePath.Instance().SetPath("StringTable.resx");
	}

	/// <summary>
	/// Takes the first match without checking visibility, and throws if the name is absent.
	/// </summary>
	static T Find<T>(Control form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

	ModelSettingMain Open()
	{
		main = ModelSettingMain.Instance();
		main.Show();
		Application.DoEvents();
		return main;
	}

	// Closes the first modal dialog that appears (a message box) and gives its caption.
	static Timer CloseDialog(Action<string> caption)
	{
		Timer timer = new Timer { Interval = 100 };
		timer.Tick += (s, e) =>
		{
			// Any modal form counts, so this only suits a test whose first modal form is the
			// expected message box.
			Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
			if (box == null)
				return;
			// Stopped before the callback so the caption is reported once. The caller's using
			// disposes the timer.
			timer.Stop();
			caption(box.Text);
			box.Close();
		};
		timer.Start();
		return timer;
	}

	[Fact]
	public void StartShowsTheSampleMachineInTheCultureGiven()
	{
		CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
		string machine = null, folder = null, cultureName = null;
		// Program.Main runs its own message loop and only returns when the main window closes.
		// This timer fires inside that loop to read the fields and close the window.
		Timer timer = new Timer { Interval = 100 };
		timer.Tick += (s, e) =>
		{
			timer.Stop();
			main = ModelSettingMain.Instance();
			machine = Find<TextBox>(main, "txtMachine").Text;
			folder = Find<TextBox>(main, "txtDataName").Text;
			cultureName = CultureInfo.CurrentUICulture.Name;
			main.Close();
		};
		timer.Start();
		try
		{
			Program.Main(new[] { "en-US" });
		}
		finally
		{
			timer.Dispose();
			// Main changes the thread's cultures; they are restored so later tests run in the
			// original ones.
			Thread.CurrentThread.CurrentCulture = culture;
			Thread.CurrentThread.CurrentUICulture = uiCulture;
		}
		Assert.Equal("Machine.xml", machine);
		// The data folder comes from the Gnvi.ini that Sample.Fresh writes beside the program.
		Assert.Equal(dir, folder);
		Assert.Equal("en-US", cultureName);
	}

	[Fact]
	public void MissingLibraryFileIsReportedAndItsWindowStaysClosed()
	{
		// Without the jaw library file Load fails and names the file in Error.
		File.Delete(Path.Combine(dir, Libraries.JoeFileName));
		Assert.False(Libraries.Load(ModelSettingMain.enLibType.Joe));
		Assert.Contains(Libraries.JoeFileName, Libraries.Error);

		Open();
		string reported = null;
		using (CloseDialog(text => reported = text))
			Find<Button>(main, "btnLibJoe").PerformClick();

		// The report is a message box whose caption is the main window's title.
		Assert.Equal(main.Text, reported);
		Assert.False(main.IsJoeLibFormVisible());
	}

	[Fact]
	public void LibraryButtonOpensThatLibrary()
	{
		Open();
		Find<Button>(main, "btnLibHolder").PerformClick();

		Assert.True(main.IsHolderLibFormVisible());
		LibraryListViewer viewer = Application.OpenForms.OfType<LibraryListViewer>().Single();
		Assert.Equal(new[] { "ホルダ" }, Find<TabControl>(viewer, "tabLibrary").TabPages.Cast<TabPage>().Select(p => p.Text));
		// The sample holders, in file order.
		Assert.Equal(new[] { "H001", "H002" }, Libraries.Holders.Select(h => h.ID));
	}

	[Fact]
	public void SaveAndExitWritesTheMountedToolIntoTheMachineFile()
	{
		Open();
		// IsUseMillingTool reads the stations in MachineFile, so mounting the tool in memory is
		// enough.
		Assert.False(main.IsUseMillingTool("M001"));
		MachineFile.Turrets[0].Stations[0].ToolID = "M001";
		Assert.True(main.IsUseMillingTool("M001"));

		Find<Button>(main, "btnSaveExit").PerformClick();

		Assert.True(main.IsDisposed);
		Assert.True(MachineFile.Load(Path.Combine(dir, "Machine.xml")));
		Assert.Equal("M001", MachineFile.Turrets[0].Stations[0].ToolID);
	}

	[Fact]
	public void StringTableSetsTextsAndHidesInvisibleControls()
	{
		string table = Path.Combine(dir, "StringTable.resx");
		// ResXResourceWriter writes the file when it is disposed, so the using block ends before
		// SetPath. Keys are form name and control name; the text INVISIBLE hides the control.
		using (ResXResourceWriter writer = new ResXResourceWriter(table))
		{
			writer.AddResource("ModelSettingMain.btnLibTool", "Tools");
			writer.AddResource("ModelSettingMain.btnLibQuill", "INVISIBLE");
		}
		StringTablePath.Instance().SetPath(table);

		Open();

		Assert.Equal("Tools", Find<Button>(main, "btnLibTool").Text);
		Assert.False(Find<Button>(main, "btnLibQuill").Visible);
		// A control not named in the table keeps its default visibility.
		Assert.True(Find<Button>(main, "btnLibJoe").Visible);
	}

	// Job 5: a function key clicks its button; the licence timer asks the stand-in, which refuses,
	// so after a few ticks the main window says so and closes.
	[Fact]
	public void FunctionKeyOpensItsWindowAndRefusedLicenceCloses()
	{
		Open();
		// OnKeyDown is protected, so it is called through reflection to deliver F4 without a real
		// key press.
		typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { new KeyEventArgs(Keys.F4) });
		Assert.True(main.IsHolderLibFormVisible());

		string caption = main.Text, reported = null;
		// LicenseChecker is a private timer; shortening its interval to 10 ms brings the refusal
		// within the wait below.
		var checker = (Timer)typeof(ModelSettingMain).GetField("LicenseChecker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
		using (CloseDialog(text => reported = text))
		{
			checker.Interval = 10;
			// Waits up to 300 rounds of 10 ms plus event handling, and stops as soon as the main
			// window is disposed.
			for (int i = 0; i < 300 && !main.IsDisposed; i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}
		Assert.Equal(caption, reported);
		Assert.True(main.IsDisposed);
		// Closing the main window also closed the holder library window it had opened.
		Assert.False(Application.OpenForms.OfType<LibraryListViewer>().Any());
	}
}
