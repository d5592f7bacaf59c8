/*
 * Binds a managed wrapper to a native navigator structure through a raw pointer and fills that
 * structure from an INI settings file, plus an XML machine description file whose path the INI
 * names. LoadIniFile reads INI keys in a fixed order into native fields or into managed fields
 * (autoreboot, custom). When the "filepath" key is non-empty, it first validates the XML file and
 * may write ATC axis assemblies into it. It then reloads that file and passes the gathered
 * dictionaries to the Set* methods. Properties read and write native fields directly, so they show
 * loaded values only after LoadIniFile. SaveIniFile writes back only two keys, and Dispose(bool)
 * has an empty body.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text;

namespace GNavi.Core
{
	public unsafe partial class MachineSettings : IDisposable
	{
		/// <summary>
		/// INI section name under which every key in this class is read and written.
		/// </summary>
		public const string Section = "GNV";

		/// <summary>
		/// Supplied by the constructor and never allocated or freed here. Every native-backed
		/// property and loader step dereferences it, so the pointed-to structure must outlive this
		/// object.
		/// </summary>
		private unsafe gnsim.NativeNavigator* native;
		/// <summary>
		/// Kept only on the managed side: LoadIniFile sets it from the "autoreboot" key, and it
		/// never reaches the native structure.
		/// </summary>
		private bool autoreboot;
		/// <summary>
		/// Set to true by AddAtcAxes only after the rewritten XML file has been saved.
		/// RemoveAtcAxes always clears it.
		/// </summary>
		private bool atcAxesAdded;
		/// <summary>
		/// Path taken from the "custom" key. LoadIniFile reads it with null as the last argument,
		/// and when the result is non-null it requires an existing file.
		/// </summary>
		private string custom;

		#region Wrapper of NativeNavigator structure

		/// <summary>
		/// ネイティブオブジェクトへのポインタを注入してオブジェクトを初期化します
		/// </summary>
		/// <param name="iniNative">Iniオブジェクトへのポインタ</param>
		internal unsafe MachineSettings(gnsim.NativeNavigator* iniNative)
		{
			// Only the pointer and the managed flags are set here. Native fields keep whatever the
			// native side already holds until LoadIniFile overwrites them.
			this.native = iniNative;
			this.autoreboot = false;
			this.atcAxesAdded = false;
			custom = null;
		}
		#endregion

		public string FilePath
		{
			// Each read converts the native string's C buffer, as ANSI, into a new managed string.
			get { return Marshal.PtrToStringAnsi((IntPtr)native->filePath.c_str()); }
			set
			{
				// The value is copied into a temporary unmanaged ANSI buffer, the native assign
				// copies from it, and the buffer is then freed. Freeing must stay after assign,
				// because assign reads the buffer.
				IntPtr str = Marshal.StringToHGlobalAnsi(value);
				native->filePath.assign((sbyte*)(void*)str);
				Marshal.FreeHGlobal(str);
			}
		}

		public MachineType MachineType
		{
			get { return native->machineType; }
			set { native->machineType = value; }
		}

		public CameraType CameraType
		{
			get { return native->cameraType; }
			set { native->cameraType = value; }
		}

		public string BaseName
		{
			// Filled from the first "//machine/assembly/name" node when the XML file is loaded.
			get { return Marshal.PtrToStringAnsi((IntPtr)native->baseName.c_str()); }
			set
			{
				// Same copy, assign, free sequence as FilePath.
				IntPtr str = Marshal.StringToHGlobalAnsi(value);
				native->baseName.assign((sbyte*)(void*)str);
				Marshal.FreeHGlobal(str);
			}
		}

		public Double Length
		{
			get { return native->length; }
			set { native->length = value; }
		}

		public Double Angle
		{
			get { return native->angle; }
			set { native->angle = value; }
		}

		public uint NumTurnFacets
		{
			get { return native->numTurnFacets; }
			set { native->numTurnFacets = value; }
		}

		public Double RotateInterpAng
		{
			get { return native->rotateInterpAng; }
			set { native->rotateInterpAng = value; }
		}

		public FacetType FacetType
		{
			get { return native->facetType; }
			set { native->facetType = value; }
		}

		public bool UseOpenGLVBOs
		{
			get { return native->useOpenGLVBOs; }
			set { native->useOpenGLVBOs = value; }
		}

		/// <summary>
		/// Loaded through GetErrors. SaveIniFile writes this value only when the INI has no
		/// "errors" key yet.
		/// </summary>
		public uint Errors
		{
			get { return native->errors; }
			set { native->errors = value; }
		}

		/// <summary>
		/// Not backed by the native structure, unlike most neighbouring properties.
		/// </summary>
		public bool AutoReboot
		{
			get { return autoreboot; }
			set { autoreboot = value; }
		}

		public Double IgnoreAxisDistance
		{
			get { return native->ignoreAxisDistance; }
			set { native->ignoreAxisDistance = value; }
		}

		public int IgnoreSpindlePulse
		{
			get { return native->ignoreSpindlePulse; }
			set { native->ignoreSpindlePulse = value; }
		}

		public bool InitialiseWork
		{
			get { return native->initialiseWork; }
			set { native->initialiseWork = value; }
		}

		/// <summary>
		/// The setter accepts any string. The file-existence check happens only in LoadIniFile.
		/// </summary>
		public string Custom
		{
			get { return custom; }
			set { custom = value; }
		}

		/// <summary>
		/// LoadIniFile resets undefined numeric values to default(LatheViewType). This setter
		/// stores whatever it is given.
		/// </summary>
		public LatheViewType LatheViewType
		{
			get { return native->latheViewType; }
			set { native->latheViewType = value; }
		}

		public bool RddataThread
		{
			get { return native->rddataThread; }
			set { native->rddataThread = value; }
		}

		/// <summary>
		/// LoadIniFile assigns this through the property, which has the same effect as writing the
		/// native field.
		/// </summary>
		public Double RapidCutterOffset
		{
			get { return native->rapidCutterOffset; }
			set { native->rapidCutterOffset = value; }
		}

		//=============================
		//  メソッド
		//=============================

		public static uint GetErrors(string filePath)
		{
			// Opening and closing the file only tests that it can be read. FileNotFoundException
			// derives from IOException, so a missing file also becomes FileOpenFailedException.
			// UnauthorizedAccessException is not an IOException and passes through unchanged.
			try
			{
				File.OpenRead(filePath).Close();
			}
			catch (IOException)
			{
				throw new FileOpenFailedException("", filePath);
			}

			// "1" is passed as the last argument. The text must parse as an unsigned integer, so
			// "-1" raises OverflowException and "abc" raises FormatException.
			return uint.Parse(Ini.GetIniFileString(filePath, Section, "errors", false, "1"));
		}

		/// <summary>
		/// Keys are processed strictly in source order, and any parse failure throws immediately.
		/// Fields assigned before the failing key keep their new values, and later ones keep their
		/// old values. For flags read with "0" as the last argument, only the exact text "0" yields
		/// false: "false" or " 0" yields true.
		/// </summary>
		public void LoadIniFile(string filePath)
		{
			//----------
			//  ＧＰＭファイルのパス
			//----------
			IntPtr path = Marshal.StringToHGlobalAnsi(Ini.GetIniFileString(filePath, MachineSettings.Section, "filepath"));
			// The path must be stored natively before the XML steps, because CheckGmpFileData and
			// GetGmpFileData locate the file through FilePath.
			native->filePath.assign((sbyte*)(void*)path);
			Marshal.FreeHGlobal(path);
			// An empty "filepath" skips all XML work. Machine type, camera type, base name and
			// every Set* table then keep their previous contents.
			if (!String.IsNullOrEmpty(Marshal.PtrToStringAnsi((IntPtr)native->filePath.c_str())))
			{
				// Checking runs first because it may rewrite the file with ATC assemblies.
				// GetGmpFileData reloads from disk, so any added assemblies are included in the
				// gathered data.
				CheckGmpFileData();
				GetGmpFileData();
			}

			//----------
			//  ワークの直径と長さ
			//----------
			native->length = Double.Parse(Ini.GetIniFileString(filePath, Section, "length"));
			// length and angle (like numturnfacets and rotateinterpang) are read without a
			// fallback argument. Double.Parse uses the current culture, so the decimal separator
			// in the file must match it. facettype goes through Enum.Parse, which accepts either a
			// member name or numeric text.
			native->angle = Double.Parse(Ini.GetIniFileString(filePath, Section, "angle"));

			//----------
			//  回転体の分割数
			//----------
			native->numTurnFacets = uint.Parse(Ini.GetIniFileString(filePath, Section, "numturnfacets"));

			//----------
			//  インターポレーションを使用するときの最大角度を設定する
			//----------
			native->rotateInterpAng = Double.Parse(Ini.GetIniFileString(filePath, Section, "rotateinterpang"));

			//----------
			//  シミュレーション面操作種類
			//----------
			native->facetType = (FacetType)Enum.Parse(typeof(FacetType), Ini.GetIniFileString(filePath, MachineSettings.Section, "facettype"));

			//----------
			//  OpenGL VBO機能使用
			//----------
			if (Ini.GetIniFileString(filePath, MachineSettings.Section, "useopenglvbos", false, "0") != "0")
				native->useOpenGLVBOs = true;
			else
				native->useOpenGLVBOs = false;

			//----------
			//  処理誤差指定
			//----------
			native->errors = MachineSettings.GetErrors(filePath);

			//----------
			//  自動再表示
			//----------
			if (Ini.GetIniFileString(filePath, MachineSettings.Section, "autoreboot", false, "0") != "0")
				autoreboot = true;
			else
				autoreboot = false;

			//----------
			//  干渉チェックを行わない軸移動距離
			//----------
			native->ignoreAxisDistance = Double.Parse(Ini.GetIniFileString(filePath, Section, "ignoreaxisdistance", false, "0.0"));

			//----------
			//  干渉チェックを行わないスピンドルパルス
			//----------
			native->ignoreSpindlePulse = int.Parse(Ini.GetIniFileString(filePath, Section, "ignorespindlepulse", false, "0"));

			//----------
			//  ワーク位置補正行なう
			//----------
			if (Ini.GetIniFileString(filePath, Section, "initialisework", false, "0") != "0")
				native->initialiseWork = true;
			else
				native->initialiseWork = false;

			//----------
			//  カスタム設定ファイル
			//----------
			custom = Ini.GetIniFileString(filePath, Section, "custom", false, null);
			// A relative custom path is resolved by File.Exists against the process's current
			// directory.
			if (custom != null && !File.Exists(custom))
				throw new FileOpenFailedException("", custom);

			//----------
			//  旋盤２次元描画書式
			//----------
			native->latheViewType = (LatheViewType)Enum.Parse(typeof(LatheViewType), Ini.GetIniFileString(filePath, Section, "latheviewtype", false, "0"));
			// Enum.Parse also accepts numbers that name no member. For example, "7" gives
			// (LatheViewType)7 if 7 is undefined, and this check replaces it with
			// default(LatheViewType), the zero value.
			if (!Enum.IsDefined(typeof(LatheViewType), native->latheViewType))
			{
				native->latheViewType = default(LatheViewType);
			}

			//----------
			//  ソフトストローク設定
			//----------
			Dictionary<short, Dictionary<short, KeyValuePair<double, double>>> dic = new Dictionary<short, Dictionary<short, KeyValuePair<double, double>>>();
			for (short j = 0; 9 > j; ++j)
			{
				for (short i = 0; 32 > i; ++i)
				{
					// Only keys that exist are read. An axis gets its inner dictionary as soon as
					// one of its keys exists, even if every value for it is later skipped as
					// malformed.
					if (Ini.IniFileKeyExists(filePath, Section, string.Format("SSL{0}{1}", i + 1, j + 1)))
					{
						short axis = (short)(j + 1);
						if (!dic.ContainsKey(axis))
						{
							dic.Add(axis, new Dictionary<short, KeyValuePair<double, double>>());
						}
						// The value must split into exactly two comma-separated parts. For
						// example, "-10.5,20" becomes the pair (-10.5, 20), while "5" or "1,2,3"
						// is skipped without error.
						string[] pt = Ini.GetIniFileString(filePath, Section, string.Format("SSL{0}{1}", i + 1, j + 1)).Split(new char[] { ',' });
						if (pt.Length == 2)
						{
							KeyValuePair<double, double> point = new KeyValuePair<double, double>(Double.Parse(pt[0]), Double.Parse(pt[1]));

							// Each (entry, axis) pair is visited once, so Add cannot meet a
							// duplicate key.
							dic[axis].Add((short)(i + 1), point);
						}
					}
				}
			}
			// Always called, even with an empty dictionary when no SSL keys exist.
			SetSSLap(dic);
			Dictionary<short, bool> orders = new Dictionary<short, bool>();
			for (short axis = 0; 9 > axis; ++axis)
			{
				// "SSO" + axis for axes 1..9. Any text other than exactly "0" counts as true.
				if (Ini.IniFileKeyExists(filePath, Section, string.Format("SSO{0}", axis + 1)))
				{
					orders.Add((short)(axis + 1), !("0" == Ini.GetIniFileString(filePath, Section, string.Format("SSO{0}", axis + 1))));
				}
			}
			SetSSOp(orders);
			// "SSE" keys use the same entry-then-axis layout as "SSL". Each value is a flag that
			// is false only for "0".
			Dictionary<short, Dictionary<short, bool>> enabled = new Dictionary<short, Dictionary<short, bool>>();
			for (short j = 0; 9 > j; ++j)
			{
				for (short i = 0; 32 > i; ++i)
				{
					if (Ini.IniFileKeyExists(filePath, Section, string.Format("SSE{0}{1}", i + 1, j + 1)))
					{
						short axis = (short)(j + 1);
						if (!enabled.ContainsKey(axis))
						{
							enabled.Add(axis, new Dictionary<short, bool>());
						}
						enabled[axis].Add((short)(i + 1), !("0" == Ini.GetIniFileString(filePath, Section, string.Format("SSE{0}{1}", i + 1, j + 1))));
					}
				}
			}
			SetSSEap(enabled);

			//----------
			//  ＲＤファイル読み込みをスレッドで行なう
			//----------
			if (Ini.GetIniFileString(filePath, Section, "RddataThread", false, "0") != "0")
				native->rddataThread = true;
			else
				native->rddataThread = false;

			// "0.0" is passed as the last argument, and the parse is culture-dependent like the
			// other doubles.
			RapidCutterOffset = Double.Parse(Ini.GetIniFileString(filePath, Section, "RapidCutterOffset", false, "0.0"));
		}

		public void SaveIniFile(string filePath)
		{
			// An existing "errors" value is never overwritten, so a value edited in the file
			// survives a save.
			if (!Ini.IniFileKeyExists(filePath, Section, "errors"))
			{
				Ini.SetIniFileString(filePath, Section, "errors", Errors.ToString("D"));
			}

			// The "D" format writes the enum's numeric value. For example, value 2 is written as
			// "2", which Enum.Parse in LoadIniFile reads back. No other setting is saved.
			Ini.SetIniFileString(filePath, Section, "latheviewtype", native->latheViewType.ToString("D"));
		}

		private void CheckGmpFileData()
		{
			//----------
			//  ＧＰＭファイルのＸＭＬツリーをチェックする
			//----------
			XmlDocument document;
			StreamReader reader = null;

			document = new XmlDocument();
			// With no resolver, the XML loader does not fetch external resources such as
			// referenced DTDs.
			document.XmlResolver = null;
			try
			{
				// Reading and every write-back in this class use Encoding.Default for the XML
				// file.
				using (reader = new StreamReader(FilePath, System.Text.Encoding.Default))
				{
					document.Load(reader);
					reader.Close();
				}
			}
			catch (IOException)
			{
				// Only IOException is converted. Malformed XML surfaces as XmlException from Load.
				throw new FileOpenFailedException("", FilePath);
			}

			//----------
			//  同じ名前の部品が存在しないかチェックする
			//----------
			CheckGmpFileDuplicateName(document, "//assembly/name");
			// Each name group is checked only against itself, so an assembly and a solid sharing a
			// name are not reported.
			CheckGmpFileDuplicateName(document, "//solid/name");
			CheckGmpFileDuplicateName(document, "//tool/name");

			//----------
			//  ＡＴＣ表示軸を追加
			//----------
			AddAtcAxes(document);
		}

		/// <summary>
		/// Compares each node's text with every later node's text using ordinal, case-sensitive
		/// equality. It throws on the first name that has any later repeat, reporting the total
		/// number of occurrences. For names A, B, A, A: at i=0, cnt=2, so the exception carries "A"
		/// and 3.
		/// </summary>
		private void CheckGmpFileDuplicateName(XmlDocument doc, string xpath)
		{
			XmlNodeList nodes = doc.SelectNodes(xpath);
			for (int i = 0; i < nodes.Count; ++i)
			{
				int j, cnt;
				for (j = i + 1, cnt = 0; j < nodes.Count; ++j)
				{
					if (nodes[i].InnerText == nodes[j].InnerText)
						++cnt;
				}
				if (cnt > 0)
				{
					throw new SameNameExistsException("", Marshal.PtrToStringAnsi((IntPtr)native->filePath.c_str()), "", nodes[i].InnerText, cnt + 1);
				}
			}
		}

		private void AddAtcAxes(XmlDocument doc)
		{
			// Cleared first so that every early exit leaves it false.
			atcAxesAdded = false;

			// A read-only file is never modified. An existing top-level ATC_X linear assembly also
			// blocks insertion, so repeated loads do not add the chain twice.
			if ((new FileInfo(FilePath).Attributes & FileAttributes.ReadOnly) == 0
			  && doc.SelectSingleNode("//machine/assembly/assemblylist/linearassembly[assembly/name = \"ATC_X\"]") == null)
			{
				string[] row;
				bool factory = false;

				// When a lathe assembly list already contains a stock, the checks below are
				// skipped and the chain is always added.
				if (doc.SelectSingleNode("//machine//latheassembly//assemblylist//stock") == null)
				{
					foreach (XmlNode node in doc.SelectNodes("//machine//assembly/name"))
					{
						// Any assembly whose name passes Attachment.IsAttachmentAxis is enough to
						// proceed.
						if (Attachment.IsAttachmentAxis(node.InnerText))
						{
							factory = true;
							break;
						}
					}

					// With two or more lathe assemblies, the matrix test is skipped and the chain
					// is added even when no attachment axis was found.
					if (!factory && doc.SelectNodes("//machine//latheassembly").Count < 2)
					{
						foreach (XmlNode node in doc.SelectNodes("//stock/solid/matrix"))
						{
							row = node.InnerText.Split(new char[] { ',' });
							if (row.Length == 16)
							{
								// The test is an exact comparison with the 4x4 identity in
								// row-major order. Even 1e-12 in an off-diagonal slot counts as
								// non-identity. Parsing stops at the first differing element, and
								// non-numeric text throws FormatException. Matrices without 16
								// parts are ignored.
								if (Double.Parse(row[0]) != 1.0 || Double.Parse(row[1]) != 0.0 || Double.Parse(row[2]) != 0.0 || Double.Parse(row[3]) != 0.0
								  || Double.Parse(row[4]) != 0.0 || Double.Parse(row[5]) != 1.0 || Double.Parse(row[6]) != 0.0 || Double.Parse(row[7]) != 0.0
								  || Double.Parse(row[8]) != 0.0 || Double.Parse(row[9]) != 0.0 || Double.Parse(row[10]) != 1.0 || Double.Parse(row[11]) != 0.0
								  || Double.Parse(row[12]) != 0.0 || Double.Parse(row[13]) != 0.0 || Double.Parse(row[14]) != 0.0 || Double.Parse(row[15]) != 1.0
								)
								{
									factory = true;
									break;
								}
							}
						}

						// Without an attachment axis or a non-identity stock matrix, the method
						// returns here and the file is left untouched.
						if (!factory)
							return;
					}
				}

				// If this node is absent, nothing is inserted, but the document is still saved
				// below and atcAxesAdded still becomes true.
				XmlNode list = doc.SelectSingleNode("//machine/assembly/assemblylist");
				if (list != null)
				{
					// X
					XmlElement linear0 = doc.CreateElement("linearassembly");

					// The chain is nested outermost to innermost. Linear X (vector 1,0,0) holds
					// linear Y (0,1,0), which holds linear Z (0,0,1). Z holds rotary A (axis
					// 1,0,0), which holds rotary B (axis 0,1,0), which holds a spindleassembly
					// with rotary C (axis 0,0,1). Each level is an element containing an assembly
					// with a name and an assemblylist for the next level.
					XmlElement assembly0 = doc.CreateElement("assembly");
					XmlElement name0 = doc.CreateElement("name");
					name0.InnerText = "ATC_X";
					assembly0.AppendChild(name0);

					XmlElement list0 = doc.CreateElement("assemblylist");

					// Y
					XmlElement linear1 = doc.CreateElement("linearassembly");

					XmlElement assembly1 = doc.CreateElement("assembly");
					XmlElement name1 = doc.CreateElement("name");
					name1.InnerText = "ATC_Y";
					assembly1.AppendChild(name1);

					XmlElement list1 = doc.CreateElement("assemblylist");

					// Z
					XmlElement linear2 = doc.CreateElement("linearassembly");

					XmlElement assembly2 = doc.CreateElement("assembly");
					XmlElement name2 = doc.CreateElement("name");
					name2.InnerText = "ATC_Z";
					assembly2.AppendChild(name2);

					XmlElement list2 = doc.CreateElement("assemblylist");

					// A
					XmlElement rotary0 = doc.CreateElement("rotaryassembly");

					XmlElement assembly3 = doc.CreateElement("assembly");
					XmlElement name3 = doc.CreateElement("name");
					name3.InnerText = "ATC_A";
					assembly3.AppendChild(name3);

					XmlElement list3 = doc.CreateElement("assemblylist");

					// B
					XmlElement rotary1 = doc.CreateElement("rotaryassembly");

					XmlElement assembly4 = doc.CreateElement("assembly");
					XmlElement name4 = doc.CreateElement("name");
					name4.InnerText = "ATC_B";
					assembly4.AppendChild(name4);

					XmlElement list4 = doc.CreateElement("assemblylist");

					// C
					XmlElement spindle = doc.CreateElement("spindleassembly");

					// Because C sits directly under a spindleassembly, the reloaded data includes
					// it in spindle scans, and its "0,0,0" reference appears in
					// GetAssemblyOriginsFromXml.
					XmlElement rotary2 = doc.CreateElement("rotaryassembly");

					XmlElement assembly5 = doc.CreateElement("assembly");
					XmlElement name5 = doc.CreateElement("name");
					name5.InnerText = "ATC_C";
					assembly5.AppendChild(name5);
					rotary2.AppendChild(assembly5);

					XmlElement axis0 = doc.CreateElement("axis");
					axis0.InnerText = "0,0,1";
					rotary2.AppendChild(axis0);

					XmlElement reference0 = doc.CreateElement("reference");
					reference0.InnerText = "0,0,0";
					rotary2.AppendChild(reference0);

					// Appends run from the innermost element outward, so each list is complete
					// before it is attached to its parent.
					spindle.AppendChild(rotary2);
					list4.AppendChild(spindle);
					assembly4.AppendChild(list4);
					rotary1.AppendChild(assembly4);

					XmlElement axis1 = doc.CreateElement("axis");
					axis1.InnerText = "0,1,0";
					rotary1.AppendChild(axis1);

					XmlElement reference1 = doc.CreateElement("reference");
					reference1.InnerText = "0,0,0";
					rotary1.AppendChild(reference1);

					list3.AppendChild(rotary1);
					assembly3.AppendChild(list3);
					rotary0.AppendChild(assembly3);

					XmlElement axis2 = doc.CreateElement("axis");
					axis2.InnerText = "1,0,0";
					rotary0.AppendChild(axis2);

					XmlElement reference2 = doc.CreateElement("reference");
					reference2.InnerText = "0,0,0";
					rotary0.AppendChild(reference2);

					list2.AppendChild(rotary0);
					assembly2.AppendChild(list2);
					linear2.AppendChild(assembly2);

					XmlElement vector0 = doc.CreateElement("vector");
					vector0.InnerText = "0,0,1";
					linear2.AppendChild(vector0);

					list1.AppendChild(linear2);
					assembly1.AppendChild(list1);
					linear1.AppendChild(assembly1);

					XmlElement vector1 = doc.CreateElement("vector");
					vector1.InnerText = "0,1,0";
					linear1.AppendChild(vector1);

					list0.AppendChild(linear1);
					assembly0.AppendChild(list0);
					linear0.AppendChild(assembly0);

					XmlElement vector2 = doc.CreateElement("vector");
					vector2.InnerText = "1,0,0";
					linear0.AppendChild(vector2);
					// Only the X element is attached to the document, so removing that one node
					// removes the whole chain.
					list.AppendChild(linear0);
				}

				StreamWriter writer = null;

				try
				{
					using (writer = new StreamWriter(FilePath, false, System.Text.Encoding.Default))
					{
						doc.Save(writer);
						writer.Close();
						// Set only after Save finishes without throwing.
						atcAxesAdded = true;
					}
				}
				catch (IOException)
				{
					throw new FileOpenFailedException("", FilePath);
				}
			}
		}

		/// <summary>
		/// The write-back runs only when the native path is non-empty, names an existing file, and
		/// that file is not read-only. Otherwise the file is left alone, but the flag is still
		/// cleared at the end.
		/// </summary>
		private void RemoveAtcAxes()
		{
			StreamWriter writer = null;

			if (!String.IsNullOrEmpty(Marshal.PtrToStringAnsi((IntPtr)native->filePath.c_str()))
			  && File.Exists(Marshal.PtrToStringAnsi((IntPtr)native->filePath.c_str()))
			  && (new FileInfo(Marshal.PtrToStringAnsi((IntPtr)native->filePath.c_str())).Attributes & FileAttributes.ReadOnly) == 0)
			{
				XmlDocument document = new XmlDocument();
				document.XmlResolver = null;
				try
				{
					using (StreamReader reader = new StreamReader(FilePath, System.Text.Encoding.Default))
					{
						document.Load(reader);
						reader.Close();
					}
				}
				catch (IOException)
				{
					throw new FileOpenFailedException("", FilePath);
				}

				// Matches the exact position where AddAtcAxes inserts the chain: a linearassembly
				// named ATC_X directly under the top-level assembly list.
				XmlNode axis = document.SelectSingleNode("//machine/assembly/assemblylist/linearassembly[assembly/name = \"ATC_X\"]");
				if (axis != null)
				{
					XmlNode list = document.SelectSingleNode("//machine/assembly/assemblylist");
					if (list != null)
					{
						// Removing this one node also drops Y, Z, A, B and C, because they are
						// nested inside it.
						list.RemoveChild(axis);
					}
				}

				try
				{
					// The file is rewritten even when no ATC_X node was found.
					using (writer = new StreamWriter(FilePath, false, System.Text.Encoding.Default))
					{
						document.Save(writer);
						writer.Close();
					}
				}
				catch (IOException)
				{
					throw new FileOpenFailedException("", FilePath);
				}
			}
			atcAxesAdded = false;
		}

		/// <summary>
		/// ＧＰＭファイルからＸＭＬツリーにある情報を収集します
		/// </summary>
		private void GetGmpFileData()
		{
			//----------
			//  ＧＰＭファイルのＸＭＬツリーにある情報を収集する
			//----------
			XmlDocument document;
			// This second load reads the file as left on disk after CheckGmpFileData, including
			// any inserted ATC chain.
			StreamReader reader = null;
			StreamWriter writer = null;

			document = new XmlDocument();
			document.XmlResolver = null;
			try
			{
				using (reader = new StreamReader(FilePath, System.Text.Encoding.Default))
				{
					document.Load(reader);
					reader.Close();
				}
			}
			catch (IOException)
			{
				throw new FileOpenFailedException("", FilePath);
			}

			// Passed by reference to every Tool.LoadIniFile call. If any call sets it, the whole
			// document is written back at the end. MachineType and CameraType are cast from
			// Int32.Parse without range checks.
			bool modified = false;

			//----------
			//  装置の種類
			//----------
			native->machineType = (MachineType)Int32.Parse(this.GetXmlNodeText(document, "//machinetype"));

			//----------
			//  カメラの種類
			//----------
			native->cameraType = (CameraType)Int32.Parse(this.GetXmlNodeText(document, "//cameratype"));

			//----------
			//  基準アセンブリ名称
			//----------
			IntPtr baseName = Marshal.StringToHGlobalAnsi(this.GetXmlNodeText(document, "//machine/assembly/name"));
			// Copied into a temporary ANSI buffer that is freed right after the native assign.
			native->baseName.assign((sbyte*)(void*)baseName);
			Marshal.FreeHGlobal(baseName);

			//----------
			//  ソリッドのペア
			//----------
			this.SetSolidPairs(this.GetSolidPairsFromXml(document).ToArray());

			//----------
			//  スピンドル関連の工具保持データ
			//----------
			SetSpindleTools(this.GetSpindleToolsFromXml(document, ref modified));

			//----------
			//  スピンドル関連の加工機機構
			//----------
			this.SetSpindleAttachments(this.GetSpindleAttachmentsFromXml(document));

			//----------
			//  アセンブリベクトル
			//----------
			this.SetAssemblyVectors(this.GetAssemblyVectorsFromXml(document));

			//----------
			//  アセンブリ原点
			//----------
			this.SetAssemblyOrigins(this.GetAssemblyOriginsFromXml(document));

			//----------
			//  ソリッドの柔らかさ
			//----------
			this.SetSolidSofts(this.GetSolidSoftsFromXml(document));

			//----------
			//  ステーション角度
			//----------
			this.SetStations(this.GetStationsFromXml(document));

			//----------
			//  ポジション座標
			//----------
			this.SetPositions(this.GetPositionsFromXml(document));

			//----------
			//  ストローク
			//----------
			this.SetStrokes(this.GetStrokesFromXml(document));

			//----------
			//  固定物の特殊な種類
			//----------
			this.SetSolidSpecialTypes(this.GetSolidSpecialTypesFromXml(document));

			//----------
			//  素材に対する行列式
			//----------
			this.SetStockMatrices(this.GetStockMatricesFromXml(document));

			//----------
			//  チャックに対する行列式
			//----------
			this.SetChuckMatrices(this.GetChuckMatricesFromXml(document));

			//----------
			//  データの変更があれば保存する
			//----------
			if (modified)
			{
				// This write converts no exceptions, so an IOException here propagates as is,
				// unlike the FileOpenFailedException wrapping used by the other reads and writes.
				using (writer = new StreamWriter(Marshal.PtrToStringAnsi((IntPtr)native->filePath.c_str()), false, System.Text.Encoding.Default))
				{
					document.Save(writer);
					writer.Close();
				}
			}
		}

		/// <summary>
		/// 指定のタグに対応するＸＭＬノードのテキストを取得する
		/// </summary>
		/// <param name="document">ＸＭＬテキストが格納されたオブジェクト</param>
		/// <param name="tagName">ＸＭＬタグの文字列</param>
		/// <returns>
		/// 結果文字列
		/// </returns>
		private string GetXmlNodeText(XmlDocument document, string tagName)
		{
			// For "//" paths, SelectSingleNode returns the first match in document order anywhere
			// in the tree. For example, "//machinetype" takes the first such element even if more
			// exist.
			XmlNode node = document.SelectSingleNode(tagName);
			if (node == null)
			{
				// The error reports the native path together with the XPath that found nothing.
				string fileName = Marshal.PtrToStringAnsi((IntPtr)native->filePath.c_str());
				throw new FileDataNotFoundException(null, fileName, tagName);
			}
			return node.InnerText;
		}

		/// <summary>
		/// ペアとして指定されたソリッドの文字列配列を抽出し、リストで返します
		/// </summary>
		/// <param name="document">データを収集するＸＭＬツリー</param>
		/// <returns>
		/// ペア文字列配列のリスト
		/// </returns>
		private List<string[]> GetSolidPairsFromXml(XmlDocument document)
		{
			List<string[]> list = new List<string[]>();
			foreach (XmlNode node in document.SelectNodes("//solidpair"))
			{
				XmlNodeList solids = node.SelectNodes("solid");
				// A solidpair with any number of solid children other than two is skipped
				// silently. A qualifying pair must have a name attribute on both solids.
				if (solids.Count == 2)
				{
					string[] pair = new string[2];

					if (solids[0].Attributes["name"] == null)
						throw new FileDataNotFoundException(null, FilePath, "//solidpair/solid/@name");
					pair[0] = solids[0].Attributes["name"].Value;

					if (solids[1].Attributes["name"] == null)
						throw new FileDataNotFoundException(null, FilePath, "//solidpair/solid/@name");
					pair[1] = solids[1].Attributes["name"].Value;

					list.Add(pair);
				}
			}
			return list;
		}

		/// <summary>
		/// ＧＰＭファイルからスピンドルに取り付けられた工具の情報を取得する
		/// </summary>
		/// <param name="document">データを収集するＸＭＬツリー</param>
		/// <param name="modified">ファイルを書き換えたかどうか</param>
		/// <returns>
		/// スピンドル名と工具配列
		/// </returns>
		private Dictionary<string, Tool[]> GetSpindleToolsFromXml(XmlDocument document, ref bool modified)
		{
			// Only spindles that carry at least one tool are recorded. The key is the first
			// assembly/name found at any depth under the spindle, and a later spindle with the
			// same key replaces the earlier array.
			Dictionary<string, Tool[]> dictionary = new Dictionary<string, Tool[]>();
			foreach (XmlNode node in document.SelectNodes("//machine//spindleassembly"))
			{
				List<Tool> tools = new List<Tool>();
				foreach (XmlNode child in node.SelectNodes("toollist/tool"))
				{
					Tool tool = new Tool();
					// Each Tool reads from the document and from the XML node, and may set the
					// shared modified flag.
					tool.LoadIniFile(FilePath, document, child, ref modified);
					tools.Add(tool);
				}
				if (0 < tools.Count)
				{
					// A spindle's name is required only when it has tools. Spindles without tools
					// are ignored even if unnamed.
					XmlNode name = node.SelectSingleNode(".//assembly/name");
					if (name == null)
						throw new FileDataNotFoundException(null, FilePath, "//machine//assembly/name");
					dictionary[name.InnerText] = tools.ToArray();
				}
			}
			return dictionary;
		}

		/// <summary>
		/// ＧＰＭファイルからスピンドルに取り付けられた加工機機構の情報を取得する
		/// </summary>
		/// <param name="document">データを収集するＸＭＬツリー</param>
		/// <returns>
		/// スピンドル名と加工機機構配列
		/// </returns>
		private Dictionary<string, Attachment[]> GetSpindleAttachmentsFromXml(XmlDocument document)
		{
			Dictionary<string, Attachment[]> dictionary = new Dictionary<string, Attachment[]>();
			foreach (XmlNode node in document.SelectNodes("//machine//spindleassembly"))
			{
				// Unlike the tool scan, every spindle must have a name here, even one that ends up
				// producing no attachments.
				XmlNode name = node.SelectSingleNode(".//assembly/name");
				if (name == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//assembly/name");
				// Spindles whose own name passes IsAttachmentAxis are skipped entirely.
				if (Attachment.IsAttachmentAxis(name.InnerText))
					continue;

				List<Attachment> list = new List<Attachment>();
				// The path climbs four levels from the spindleassembly and then takes the assembly
				// of every child element at that level. In the nesting built by AddAtcAxes
				// (spindleassembly, assemblylist, assembly, rotaryassembly, assemblylist), this
				// lands on the list that holds the spindle's parent axis.
				foreach (XmlNode assembly in node.SelectNodes("../../../../*/assembly"))
				{
					if (assembly["name"] == null)
						throw new FileDataNotFoundException(null, FilePath, "//machine//assembly/name");
					// An assembly without a name element throws. Only names passing
					// IsAttachmentFirstAxis become Attachment objects.
					if (Attachment.IsAttachmentFirstAxis(assembly["name"].InnerText))
					{
						Attachment attachment = new Attachment();
						attachment.LoadIniFile(FilePath, assembly);
						list.Add(attachment);
					}
				}
				if (0 < list.Count)
				{
					dictionary[name.InnerText] = list.ToArray();
				}
			}
			return dictionary;
		}

		/// <summary>
		/// ＧＰＭファイルから回転体の軸の情報を取得する
		/// </summary>
		/// <param name="document">データを収集するＸＭＬツリー</param>
		/// <returns>
		/// アセンブリ名称とベクトルの辞書
		/// </returns>
		private Dictionary<string, Vector> GetAssemblyVectorsFromXml(XmlDocument document)
		{
			// Three passes fill one dictionary: rotary axes, lathe z_axis, then linear vectors.
			// For a name that appears in several, the later pass overwrites, so linear beats
			// lathe, which beats rotary.
			Dictionary<string, Vector> axis = new Dictionary<string, Vector>();
			foreach (XmlNode node in document.SelectNodes("//machine//rotaryassembly"))
			{
				XmlNode name = node.SelectSingleNode("./assembly/name");
				if (name == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//rotaryassembly/assembly/name");

				XmlNode vecNode = node.SelectSingleNode("axis");
				if (vecNode == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//rotaryassembly/axis");
				// A missing element throws, but text that does not split into three parts is
				// skipped. For example, "0,0,1" becomes Vector(0,0,1), while "0,1" is dropped.
				string[] value = vecNode.InnerText.Split(new char[] { ',' });
				if (value.Length == 3)
				{
					Vector xyz = new Vector(Double.Parse(value[0]), Double.Parse(value[1]), Double.Parse(value[2]));
					axis[name.InnerText] = xyz;
				}
			}

			// 中子軸（ターニング）
			foreach (XmlNode node in document.SelectNodes("//machine//latheassembly"))
			{
				XmlNode name = node.SelectSingleNode("./assembly/name");
				if (name == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//latheassembly/assembly/name");

				// Lathe assemblies contribute their z_axis element rather than an axis element.
				XmlNode vecNode = node.SelectSingleNode("z_axis");
				if (vecNode == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//latheassembly/z_axis");
				string[] value = vecNode.InnerText.Split(new char[] { ',' });
				if (value.Length == 3)
				{
					Vector xyz = new Vector(Double.Parse(value[0]), Double.Parse(value[1]), Double.Parse(value[2]));
					axis[name.InnerText] = xyz;
				}
			}

			foreach (XmlNode node in document.SelectNodes("//machine//linearassembly"))
			{
				XmlNode name = node.SelectSingleNode("./assembly/name");
				if (name == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//linearassembly/assembly/name");

				// Linear assemblies contribute their movement vector, such as "1,0,0" for the
				// inserted ATC_X.
				XmlNode vecNode = node.SelectSingleNode("vector");
				if (vecNode == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//linearassembly/vector");
				string[] value = vecNode.InnerText.Split(new char[] { ',' });
				if (value.Length == 3)
				{
					Vector xyz = new Vector(Double.Parse(value[0]), Double.Parse(value[1]), Double.Parse(value[2]));
					axis[name.InnerText] = xyz;
				}
			}
			return axis;
		}

		/// <summary>
		/// ＧＰＭファイルから回転体の軸の位置情報を取得する
		/// </summary>
		/// <param name="document">データを収集するＸＭＬツリー</param>
		/// <returns>
		/// アセンブリ名称と３次元点の辞書
		/// </returns>
		private Dictionary<string, Point3> GetAssemblyOriginsFromXml(XmlDocument document)
		{
			// Only rotaries that are direct children of a spindleassembly are read, plus lathe
			// origins. A lathe origin overwrites a rotary reference with the same assembly name.
			Dictionary<string, Point3> pt = new Dictionary<string, Point3>();
			foreach (XmlNode node in document.SelectNodes("//machine//spindleassembly/rotaryassembly"))
			{
				XmlNode name = node.SelectSingleNode("./assembly/name");
				if (name == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//spindleassembly/rotaryassembly/assembly/name");

				// A missing reference element throws, while a reference without three parts is
				// skipped.
				XmlNode refNode = node.SelectSingleNode("reference");
				if (refNode == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//spindleassembly/rotaryassembly/reference");
				string[] value = refNode.InnerText.Split(new char[] { ',' });
				if (value.Length == 3)
				{
					Point3 xyz = new Point3(Double.Parse(value[0]), Double.Parse(value[1]), Double.Parse(value[2]));
					pt[name.InnerText] = xyz;
				}
			}

			// 中子軸（ターニング）
			foreach (XmlNode node in document.SelectNodes("//machine//latheassembly"))
			{
				XmlNode name = node.SelectSingleNode("./assembly/name");
				if (name == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//latheassembly/assembly/name");

				// Lathe assemblies supply an origin element in the same "x,y,z" form.
				XmlNode refNode = node.SelectSingleNode("origin");
				if (refNode == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//latheassembly/origin");
				string[] value = refNode.InnerText.Split(new char[] { ',' });
				if (value.Length == 3)
				{
					Point3 xyz = new Point3(Double.Parse(value[0]), Double.Parse(value[1]), Double.Parse(value[2]));
					pt[name.InnerText] = xyz;
				}
			}
			return pt;
		}

		/// <summary>
		/// ＧＰＭファイルから柔らかさの情報を取得する
		/// </summary>
		/// <param name="document">データを収集するＸＭＬツリー</param>
		/// <returns>
		/// ソリッド名称と柔らかさの辞書
		/// </returns>
		private Dictionary<string, double> GetSolidSoftsFromXml(XmlDocument document)
		{
			Dictionary<string, double> softs = new Dictionary<string, double>();
			// Every solid under machine is scanned, but only those with a soft child are recorded,
			// and only those need a name child.
			foreach (XmlElement node in document.SelectNodes("//machine//solid"))
			{
				if (node["soft"] != null)
				{
					if (node["name"] == null)
						throw new FileDataNotFoundException(null, FilePath, "//machine//solid/name");
					// The name is used as the key, so a repeated solid name keeps the last soft
					// value.
					softs[node["name"].InnerText] = Double.Parse(node["soft"].InnerText);
				}
			}
			return softs;
		}

		/// <summary>
		/// ＧＰＭファイルからステーションの情報を取得する
		/// </summary>
		/// <param name="document">データを収集するＸＭＬツリー</param>
		/// <returns>
		/// アセンブリ名称が引き当てるステーションの辞書
		/// </returns>
		private Dictionary<string, Dictionary<int, double>> GetStationsFromXml(XmlDocument document)
		{
			// Each stations element is keyed by the name element beside it ("../name"). A repeated
			// station number keeps the last angle.
			Dictionary<string, Dictionary<int, double>> dictionary = new Dictionary<string, Dictionary<int, double>>();
			foreach (XmlElement node in document.SelectNodes("//machine//stations"))
			{
				Dictionary<int, double> dic = new Dictionary<int, double>();
				foreach (XmlElement child in node.SelectNodes("station"))
				{
					if (child.Attributes["no"] == null)
						throw new FileDataNotFoundException(null, FilePath, "//machine//stations/station/@no");
					if (child.Attributes["angle"] == null)
						throw new FileDataNotFoundException(null, FilePath, "//machine//stations/station/@angle");
					// For example, station no="2" angle="90" gives dic[2] = 90.0. Both attributes
					// are required.
					dic[Int32.Parse(child.Attributes["no"].Value)] = Double.Parse(child.Attributes["angle"].Value);
				}
				// The name is looked up after the station loop, so a missing name throws only
				// after all stations have been parsed.
				XmlNode name = node.SelectSingleNode("../name");
				if (name == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//assembly/name");
				dictionary[name.InnerText] = dic;
			}
			return dictionary;
		}

		/// <summary>
		/// ＧＰＭファイルからポジションの情報を取得する
		/// </summary>
		/// <param name="document">データを収集するＸＭＬツリー</param>
		/// <returns>
		/// アセンブリ名称が引き当てるポジションの辞書
		/// </returns>
		private Dictionary<string, Dictionary<int, double>> GetPositionsFromXml(XmlDocument document)
		{
			// Same layout as the station scan, but with position elements and a data attribute.
			Dictionary<string, Dictionary<int, double>> dictionary = new Dictionary<string, Dictionary<int, double>>();
			foreach (XmlElement node in document.SelectNodes("//machine//positions"))
			{
				Dictionary<int, double> dic = new Dictionary<int, double>();
				foreach (XmlElement child in node.SelectNodes("position"))
				{
					if (child.Attributes["no"] == null)
						throw new FileDataNotFoundException(null, FilePath, "//machine//positions/position/@no");
					if (child.Attributes["data"] == null)
						throw new FileDataNotFoundException(null, FilePath, "//machine//positions/position/@data");
					// For example, position no="1" data="12.5" gives dic[1] = 12.5.
					dic[Int32.Parse(child.Attributes["no"].Value)] = Double.Parse(child.Attributes["data"].Value);
				}
				XmlNode name = node.SelectSingleNode("../name");
				if (name == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//assembly/name");
				dictionary[name.InnerText] = dic;
			}
			return dictionary;
		}

		/// <summary>
		/// ＧＰＭファイルからストロークの情報を取得する
		/// </summary>
		/// <param name="document">データを収集するＸＭＬツリー</param>
		/// <returns>
		/// アセンブリ名称とストローク幅の辞書
		/// </returns>
		private Dictionary<string, KeyValuePair<double, double>> GetStrokesFromXml(XmlDocument document)
		{
			Dictionary<string, KeyValuePair<double, double>> pair = new Dictionary<string, KeyValuePair<double, double>>();
			foreach (XmlElement node in document.SelectNodes("//machine//linearassembly"))
			{
				// Only a stroke element that is a direct child of the linear assembly counts.
				// Assemblies without one are skipped.
				XmlElement strokes = node["stroke"];
				if (strokes != null)
				{
					XmlNode name = node.SelectSingleNode("assembly/name");
					if (name == null)
						throw new FileDataNotFoundException(null, FilePath, "//machine//assembly/name");
					if (strokes.Attributes["minus"] == null)
						throw new FileDataNotFoundException(null, FilePath, "//machine//stroke/@minus");
					if (strokes.Attributes["plus"] == null)
						throw new FileDataNotFoundException(null, FilePath, "//machine//stroke/@plus");
					// The pair holds (minus, plus). For example, minus="-100" plus="250" gives
					// (-100, 250). Both attributes are required.
					KeyValuePair<double, double> limit = new KeyValuePair<double, double>(Double.Parse(strokes.Attributes["minus"].Value), Double.Parse(strokes.Attributes["plus"].Value));
					pair[name.InnerText] = limit;
				}
			}
			return pair;
		}

		/// <summary>
		/// ＧＰＭファイルから固定物の特殊な種類を取得する
		/// </summary>
		/// <param name="document">データを収集するＸＭＬツリー</param>
		/// <returns>
		/// ソリッド名称と特殊タイプの辞書
		/// </returns>
		private Dictionary<string, int> GetSolidSpecialTypesFromXml(XmlDocument document)
		{
			Dictionary<string, int> dictionary = new Dictionary<string, int>();
			// The XPath keeps fixtures outside any tool whose type compares numerically greater
			// than zero. Non-numeric type text compares as NaN and is excluded.
			foreach (XmlElement node in document.SelectNodes("//machine//fixture[not(ancestor::tool) and type > 0]"))
			{
				XmlNode name = node.SelectSingleNode("solid/name");
				if (name == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//solid/name");
				// The XPath filter already requires a type child.
				XmlNode type = node["type"];
				if (type == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//fixture/type");
				// A type value that passes the numeric XPath test but is not an integer, such as
				// "2.5", makes Int32.Parse throw.
				dictionary[name.InnerText] = Int32.Parse(type.InnerText);
			}
			return dictionary;
		}

		/// <summary>
		/// ＧＰＭファイルから素材に対する行列式を取得する
		/// </summary>
		/// <param name="document">データを収集するＸＭＬツリー</param>
		/// <returns>
		/// アセンブリ名称と行列式の辞書
		/// </returns>
		private Dictionary<string, double[,]> GetStockMatricesFromXml(XmlDocument document)
		{
			// Only a matrix reached through the exact path assembly/solidlist/stock/solid/matrix
			// is used. Lathe assemblies without one are skipped.
			Dictionary<string, double[,]> dictionary = new Dictionary<string, double[,]>();
			foreach (XmlElement node in document.SelectNodes("//machine//latheassembly"))
			{
				XmlNode name = node.SelectSingleNode("assembly/name");
				if (name == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//latheassembly/assembly/name");
				XmlNode mtxNode = node.SelectSingleNode("assembly/solidlist/stock/solid/matrix");
				if (mtxNode == null)
					continue;
				string[] elem = mtxNode.InnerText.Split(new char[] { ',' });
				// Matrices that do not split into exactly 16 parts are ignored. For 16 parts, the
				// identity initializer is fully overwritten.
				if (elem.Length == 16)
				{
					double[,] matrix = new double[4, 4] {
												{ 1.0, 0.0, 0.0, 0.0 },
												{ 0.0, 1.0, 0.0, 0.0 },
												{ 0.0, 0.0, 1.0, 0.0 },
												{ 0.0, 0.0, 0.0, 1.0 }
											  };
					for (int y = 0; y < 4; ++y)
					{
						for (int x = 0; x < 4; ++x)
						{
							// Row-major fill: element index y*4+x. For example, the eighth value
							// (index 7) lands in row 1, column 3.
							matrix[y, x] = Double.Parse(elem[y * 4 + x]);
						}
					}
					dictionary[name.InnerText] = matrix;
				}
			}
			return dictionary;
		}

		/// <summary>
		/// ＧＰＭファイルからチャックに対する行列式を取得する
		/// </summary>
		/// <param name="document">データを収集するＸＭＬツリー</param>
		/// <returns>
		/// アセンブリ名称と行列式の辞書
		/// </returns>
		private Dictionary<string, double[,]> GetChuckMatricesFromXml(XmlDocument document)
		{
			// Same scheme as the stock matrices, but read from the fixture solid under the lathe's
			// solid list.
			Dictionary<string, double[,]> dictionary = new Dictionary<string, double[,]>();
			foreach (XmlElement node in document.SelectNodes("//machine//latheassembly"))
			{
				XmlNode name = node.SelectSingleNode("assembly/name");
				if (name == null)
					throw new FileDataNotFoundException(null, FilePath, "//machine//latheassembly/assembly/name");
				// Lathe assemblies without a fixture matrix are skipped.
				XmlNode mtxNode = node.SelectSingleNode("assembly/solidlist/fixture/solid/matrix");
				if (mtxNode == null)
					continue;
				string[] elem = mtxNode.InnerText.Split(new char[] { ',' });
				if (elem.Length == 16)
				{
					double[,] matrix = new double[4, 4] {
												{ 1.0, 0.0, 0.0, 0.0 },
												{ 0.0, 1.0, 0.0, 0.0 },
												{ 0.0, 0.0, 1.0, 0.0 },
												{ 0.0, 0.0, 0.0, 1.0 }
											  };
					for (int y = 0; y < 4; ++y)
					{
						for (int x = 0; x < 4; ++x)
						{
							// Row-major fill, identical to the stock matrix parse.
							matrix[y, x] = Double.Parse(elem[y * 4 + x]);
						}
					}
					dictionary[name.InnerText] = matrix;
				}
			}
			return dictionary;
		}

		//=============================
		//  Disposeパターンの実装
		//=============================
		#region Dispose

		/// <summary>
		/// Disposeパターンの実装
		/// </summary>
		/// <param name="explicitCall">Dispose()より呼び出されたか？</param>
		protected virtual void Dispose(bool explicitCall)
		{
		}

		// Implement IDisposable.
		// 明示的なオブジェクトの破棄の際に呼び出されます
		public void Dispose()
		{
			// Dispose(bool) has an empty body, so the native pointer is neither released nor
			// cleared here.
			Dispose(true);
			// Finalization is suppressed after the virtual Dispose(true), so an override in a
			// derived class is called once, through this path.
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
