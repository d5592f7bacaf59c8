/*
 * Tests that the settings file is parsed into its sections, that saved values read back the same,
 * and that bad input is refused. SampleFolder copies the sample ini and machine file into a new
 * temp folder and makes that folder the working directory, so relative paths in the ini resolve
 * there. Dispose restores the working directory and deletes the folder. xUnit creates a fresh
 * instance for each test, so each test gets its own folder. A test that edits the file with
 * Replace must do so before Load, because Load parses the file as it stands.
 */
using System;
using System.Drawing;
using System.IO;
using GNavi.Core;
using Xunit;

namespace GNavi.Core.Tests
{
	/// <summary>
	/// Loads a copy of the shipped Gnvi.ini and machine file (003_GNavi/data) in a scratch
	/// folder made the working directory, which the relative paths in the sample refer to.
	/// </summary>
	public abstract class SampleFolder : IDisposable
	{
		/// <summary>
		/// The "N" Guid makes the folder name unique for each test instance, so repeated or
		/// parallel runs never share a folder.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "gnavi-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Captured at construction so Dispose can put back the working directory the runner had.
		/// </summary>
		private readonly string previous = Environment.CurrentDirectory;
		protected readonly string IniPath;

		protected SampleFolder()
		{
			// CodeBase is a URI, so Uri.LocalPath turns it into a file path before the folder name
			// is taken.
			string bin = Path.GetDirectoryName(new Uri(typeof(SampleFolder).Assembly.CodeBase).LocalPath);
			string data = Path.Combine(bin, "..", "003_GNavi", "data");
			Directory.CreateDirectory(folder);
			File.Copy(Path.Combine(data, "Gnvi.ini"), Path.Combine(folder, "Gnvi.ini"));
			File.Copy(Path.Combine(data, "Machine.xml"), Path.Combine(folder, "Machine.xml"));
			// Set only after both copies exist, so the relative machine-file path in the ini finds
			// the copied Machine.xml.
			Environment.CurrentDirectory = folder;
			IniPath = Path.Combine(folder, "Gnvi.ini");
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = previous;
			// The working directory is moved away first, so the folder being deleted is no longer
			// current; the recursive delete also removes anything a save wrote.
			Directory.Delete(folder, true);
		}

		protected void Replace(string line, string by)
		{
			string text = File.ReadAllText(IniPath);
			// Fails the test if the sample no longer holds the line, so a test that depends on an
			// edit can never run on an unedited file.
			Assert.Contains(line, text);
			File.WriteAllText(IniPath, text.Replace(line, by));
		}

		protected Ini Load()
		{
			var ini = new Ini();
			ini.FilePath = IniPath;
			// Each section parses the same file on its own, so a section that throws stops Load
			// before the later ones run.
			ini.Gnv.LoadIniFile(IniPath);
			ini.Relay.LoadIniFile(IniPath);
			ini.Directory.LoadIniFile(IniPath);
			ini.Gui.LoadIniFile(IniPath);
			ini.View.LoadIniFile(IniPath);
			ini.Time.LoadIniFile(IniPath);
			return ini;
		}
	}

	public class IniTests : SampleFolder
	{
		[Fact]
		public void LoadingTheSampleGivesItsValues()
		{
			using (Ini ini = Load())
			{
				Assert.Equal("Machine.xml", ini.Gnv.FilePath);
				Assert.Equal(100.0, ini.Gnv.Length);
				Assert.Equal(FacetType.Outside, ini.Gnv.FacetType);
				Assert.Equal(MachineType.VerticalMachining, ini.Gnv.MachineType);
				Assert.Equal("BASE", ini.Gnv.BaseName);
				Assert.Equal("ja-JP", ini.Gui.Language);
				Assert.Equal(2.0, ini.Time.PerformCut);

				RelayItem prt = ini.Relay.PrtItem;
				Assert.Equal("PRT", prt.Name);
				Assert.Equal(RelayItemDataType.Word, prt.DataType);
				Assert.Equal(RelayItemAddressType.D, prt.AddressType);
				Assert.Equal(100, prt.Address);
				RelayItem mee = ini.Relay.MEE;
				Assert.Equal(RelayItemAddressType.F, mee.AddressType);
				Assert.Equal(102, mee.Address);
				// The sample gives ECM no entry, so its relay item stays null.
				Assert.Null(ini.Relay.ECM);
			}
		}

		[Fact]
		public void RelayAddressWithBitIsRead()
		{
			// The value after the dot is read as the bit, so "D100.3" gives address 100 and bit 3.
			Replace("PRT=WORD D100", "PRT=WORD D100.3");
			using (Ini ini = Load())
			{
				Assert.Equal(100, ini.Relay.PrtItem.Address);
				Assert.Equal(3, ini.Relay.PrtItem.Bit);
			}
		}

		[Fact]
		public void SavingWritesGuiViewAndTimeBack()
		{
			using (Ini ini = Load())
			{
				ini.Gui.MainWindow_Size = new Size(640, 480);
				// After the reload, From and Up must come back exactly as set here, which shows
				// the view is written to and read from the file.
				ini.View.SetPinhole(new Pinhole(new SinglePoint(0, 0, 10), new SinglePoint(0, 0, 0), new SingleVector(0, 1, 0), 10));
				ini.Time.Execute = 5.5;
				ini.SaveIniFile();
			}
			using (Ini ini = Load())
			{
				Assert.Equal(new Size(640, 480), ini.Gui.MainWindow_Size);
				Assert.Equal(new SinglePoint(0, 0, 10), ini.View.From);
				Assert.Equal(new SingleVector(0, 1, 0), ini.View.Up);
				Assert.Equal(5.5, ini.Time.Execute);
				// PerformCut was not touched, so it must still read the sample's 2.0: a save keeps
				// values that were not changed.
				Assert.Equal(2.0, ini.Time.PerformCut);
			}
		}

		[Fact]
		public void ViewWithTheEyeOnTheTargetIsSavedAsGiven()
		{
			// With the eye on the target the view direction has zero length; the assertions check
			// that saving keeps From at the origin rather than altering it.
			Replace("From=300, -300, 300", "From=0, 0, 0");
			using (Ini ini = Load())
			{
				ini.View.SetPinhole(ini.View.GetPinhole());
				ini.SaveIniFile();
			}
			using (Ini ini = Load())
			{
				Assert.Equal(new SinglePoint(0, 0, 0), ini.View.From);
			}
		}

		[Fact]
		public void MissingRequiredKeyThrows()
		{
			Replace("facettype=Outside", "");
			// The throw is expected inside Load; Dispose only runs if Load unexpectedly returns.
			// DataName carries the key that was missing.
			var e = Assert.Throws<FileDataNotFoundException>(() => Load().Dispose());
			Assert.Equal("facettype", e.DataName);
		}

		[Fact]
		public void AddressUsedTwiceThrows()
		{
			// In the sample, ZRF already uses G100.0, so moving FRS there makes a clash, and the
			// exception names both signals.
			Replace("FRS=BYTE G100.1", "FRS=BYTE G100.0");
			var e = Assert.Throws<SameAddressExistsException>(() => Load().Dispose());
			Assert.Equal("FRS", e.SignalName);
			Assert.Equal("ZRF", e.DataName);
		}

		[Fact]
		public void MalformedAddressIsRefused()
		{
			// The letter O in place of a zero makes the address number unreadable, so parsing
			// fails with a FormatException.
			Replace("FRS=BYTE G100.1", "FRS=BYTE G1O0.1");
			Assert.Throws<FormatException>(() => Load().Dispose());
		}
	}
}
