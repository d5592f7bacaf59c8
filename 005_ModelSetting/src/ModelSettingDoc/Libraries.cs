/*
 * Keeps each library as a static list and moves them to and from XML files in the machine file's
 * folder. The machine file path is read from the ini file once and cached. Each library file is
 * that folder plus a fixed name. Load and Save take enLibType flags and touch only the files of
 * the kinds asked for, and the three tool kinds share one file. When Load fails partway, the
 * libraries it read before the failure stay replaced, and Error holds the exception message.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using ModelSetting;
using Stubs.Win32;

namespace ModelSettingDoc
{
	/// <summary>
	/// The libraries in memory and their XML files beside the machine file named by [GNV] filepath in Gnvi.ini.
	/// </summary>
	public static class Libraries
	{
		/// <summary>
		/// The tool library file holds the three tool kinds.
		/// </summary>
		public class ToolLibraryFile
		{
			/// <summary>
			/// XmlSerializer writes these three properties as child elements of one root, so all
			/// three tool lists live in one file.
			/// </summary>
			public Library<MillingTool> MillingTools { get; set; } = new Library<MillingTool>();
			public Library<TurningTool> TurningTools { get; set; } = new Library<TurningTool>();
			public Library<OtherTool> OtherTools { get; set; } = new Library<OtherTool>();
		}

		public const string ToolFileName = "ToolLibrary.xml";
		public const string HolderFileName = "HolderLibrary.xml";
		public const string WorkpieceFileName = "WorkpieceLibrary.xml";
		public const string ChuckFileName = "ChuckLibrary.xml";
		public const string JoeFileName = "JoeLibrary.xml";
		public const string QuillFileName = "QuillLibrary.xml";

		/// <summary>
		/// Any one of the three tool flags makes Load and Save handle the whole tool file, because
		/// the three kinds are not stored apart.
		/// </summary>
		const ModelSettingMain.enLibType ToolKinds = ModelSettingMain.enLibType.enMillingTool | ModelSettingMain.enLibType.enTurningTool | ModelSettingMain.enLibType.enOtherTool;

		private static string machineFilePath;

		public static Library<MillingTool> MillingTools { get; private set; } = new Library<MillingTool>();
		public static Library<TurningTool> TurningTools { get; private set; } = new Library<TurningTool>();
		public static Library<OtherTool> OtherTools { get; private set; } = new Library<OtherTool>();
		public static Library<Holder> Holders { get; private set; } = new Library<Holder>();
		public static Library<Workpiece> Workpieces { get; private set; } = new Library<Workpiece>();
		public static Library<Chuck> Chucks { get; private set; } = new Library<Chuck>();
		public static Library<Joe> Joes { get; private set; } = new Library<Joe>();
		public static Library<Quill> Quills { get; private set; } = new Library<Quill>();

		/// <summary>
		/// The message of the last failed Load.
		/// </summary>
		public static string Error { get; private set; } = "";

		/// <summary>
		/// Gnvi.ini beside the program.
		/// </summary>
		public static string IniFilePath
		{
			// Assembly.Location is the program's own file, so the ini file is looked up beside the
			// executable and not in the working directory.
			get { return Path.Combine(Path.GetDirectoryName(typeof(Libraries).Assembly.Location), "Gnvi.ini"); }
		}

		/// <summary>
		/// The machine file of [GNV] filepath (relative to Gnvi.ini's folder), read once from Gnvi.ini.
		/// </summary>
		public static string MachineFilePath
		{
			get
			{
				// The null check caches the result for the life of the process, including an empty
				// string when the entry is missing. Later edits to the ini file are not read.
				if (machineFilePath == null)
				{
					string path = PrivateProfile.GetPrivateProfileString("GNV", "filepath", "", IniFilePath);
					// A relative entry resolves against the ini file's folder. For example, an ini
					// file in C:\App with ..\M\a.xml gives C:\M\a.xml. An absolute entry replaces
					// the folder inside Path.Combine.
					machineFilePath = path == "" ? "" : Path.GetFullPath(Path.Combine(Path.GetDirectoryName(IniFilePath), path));
				}
				return machineFilePath;
			}
		}

		public static string GetFilePath(string fileName)
		{
			// Load checks for an empty MachineFilePath before it reaches this method.
			return Path.Combine(Path.GetDirectoryName(MachineFilePath), fileName);
		}

		/// <summary>
		/// Reads the libraries of the given kinds; false with Error set when a file is missing or unreadable.
		/// </summary>
		public static bool Load(ModelSettingMain.enLibType kinds)
		{
			Error = "";
			if (MachineFilePath == "")
			{
				Error = "Gnvi.ini [GNV] filepath: no machine file.";
				return false;
			}
			try
			{
				if ((kinds & ToolKinds) != 0)
				{
					ToolLibraryFile tools = Read<ToolLibraryFile>(ToolFileName);
					MillingTools = tools.MillingTools;
					TurningTools = tools.TurningTools;
					OtherTools = tools.OtherTools;
				}
				if ((kinds & ModelSettingMain.enLibType.enHolder) != 0)
					Holders = Read<Library<Holder>>(HolderFileName);
				if ((kinds & ModelSettingMain.enLibType.enWorkpiece) != 0)
					Workpieces = Read<Library<Workpiece>>(WorkpieceFileName);
				if ((kinds & ModelSettingMain.enLibType.enChuck) != 0)
					Chucks = Read<Library<Chuck>>(ChuckFileName);
				if ((kinds & ModelSettingMain.enLibType.Joe) != 0)
					Joes = Read<Library<Joe>>(JoeFileName);
				if ((kinds & ModelSettingMain.enLibType.enQuill) != 0)
					Quills = Read<Library<Quill>>(QuillFileName);
			}
			catch (System.Exception ex) when (ex is IOException || ex is System.InvalidOperationException || ex is System.UnauthorizedAccessException)
			{
				Error = ex.Message;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the libraries of the given kinds.
		/// </summary>
		public static void Save(ModelSettingMain.enLibType kinds)
		{
			if ((kinds & ToolKinds) != 0)
				Write(ToolFileName, new ToolLibraryFile { MillingTools = MillingTools, TurningTools = TurningTools, OtherTools = OtherTools });
			if ((kinds & ModelSettingMain.enLibType.enHolder) != 0)
				Write(HolderFileName, Holders);
			if ((kinds & ModelSettingMain.enLibType.enWorkpiece) != 0)
				Write(WorkpieceFileName, Workpieces);
			if ((kinds & ModelSettingMain.enLibType.enChuck) != 0)
				Write(ChuckFileName, Chucks);
			if ((kinds & ModelSettingMain.enLibType.Joe) != 0)
				Write(JoeFileName, Joes);
			if ((kinds & ModelSettingMain.enLibType.enQuill) != 0)
				Write(QuillFileName, Quills);
		}

		/// <summary>
		/// Empties every library.
		/// </summary>
		public static void Clear()
		{
			// New instances are assigned instead of calling List.Clear, so a list a caller still
			// holds keeps its contents.
			MillingTools = new Library<MillingTool>();
			TurningTools = new Library<TurningTool>();
			OtherTools = new Library<OtherTool>();
			Holders = new Library<Holder>();
			Workpieces = new Library<Workpiece>();
			Chucks = new Library<Chuck>();
			Joes = new Library<Joe>();
			Quills = new Library<Quill>();
		}

		static T Read<T>(string fileName)
		{
			string path = GetFilePath(fileName);
			if (!File.Exists(path))
				throw new FileNotFoundException("Library file not found: " + path, path);
			using (FileStream stream = File.OpenRead(path))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
			}
		}

		static void Write<T>(string fileName, T data)
		{
			// File.Create truncates an existing file before serializing into it.
			using (FileStream stream = File.Create(GetFilePath(fileName)))
			{
				new XmlSerializer(typeof(T)).Serialize(stream, data);
			}
		}
	}
}
