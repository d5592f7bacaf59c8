using System.IO;
using ModelSettingDoc;

// The tests' copy of ModelSetting.exe reads the Gnvi.ini written beside it, which names the machine
// file in Data/; each test gets there a fresh copy of the sample files (Sample/, from 003_GNavi/data).
static class Sample
{
	public static string Fresh()
	{
		string bin = Path.GetDirectoryName(Libraries.IniFilePath), dir = Path.Combine(bin, "Data");
		if (Directory.Exists(dir))
			Directory.Delete(dir, true);
		Directory.CreateDirectory(dir);
		foreach (string file in Directory.GetFiles(Path.Combine(bin, "Sample")))
			File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
		File.WriteAllText(Libraries.IniFilePath, "[GNV]\nfilepath=Data/Machine.xml\n");
		return dir;
	}
}
