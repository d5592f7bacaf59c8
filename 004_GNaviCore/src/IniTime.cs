/*
 * Holds the time-step settings of a native struct reached through a pointer, and loads and saves
 * them to the "Time" section of an ini file. Both property setters write straight into native
 * memory and raise a dirty flag only when the value really changes. LoadIniFile reads both keys
 * and then clears that flag, so values it just loaded count as unmodified. SaveIniFile writes only
 * while the flag is set, writes only positive values, and clears the flag afterwards.
 */
namespace GNavi.Core
{
    /// <summary>
    /// GNaviの時間情報を操作するクラスです.
    /// </summary>
	public unsafe class IniTime
	{
		public const string Section = "Time";

		private bool modified;
        /// <summary>
        /// Every read and write goes through this pointer with no local copy, so the pointed-to
        /// struct must stay alive as long as this instance.
        /// </summary>
        private gnsim.IniTime* native;

		internal IniTime(gnsim.IniTime* iniNative)
		{
			this.modified = false;
			this.native = iniNative;
		}

        /// <summary>
        /// 算出刻み時間
        /// </summary>
		public double PerformCut
		{
			get { return this.native->PerformCut; }
			set
			{
				if (this.native->PerformCut != value) 
				{
					this.native->PerformCut = value;
					this.modified = true;
				}
			}
		}

        /// <summary>
        /// 繰り返し時間
        /// </summary>
		public double Execute
		{
			get { return this.native->Execute; }
			set
			{
				if (this.native->Execute != value) 
				{
					this.native->Execute = value;
					this.modified = true;
				}
			}
		}

        /// <summary>
        /// Iniファイルを読み込みます.
        /// </summary>
		public void LoadIniFile(string filePath)
		{
			// A missing key falls back to "-1", and double.Parse throws on text it cannot read as
			// a number.
			double performCut = double.Parse(Ini.GetIniFileString(filePath, Section, "PerformCut", false, "-1"));
			if (this.native->PerformCut != performCut) 
			{
				this.native->PerformCut = performCut;
				this.modified = true;
			}

			double execute = double.Parse(Ini.GetIniFileString(filePath, Section, "Execute", false, "-1"));
			if (this.native->Execute != execute) 
			{
				this.native->Execute = execute;
				this.modified = true;
			}

			// Clearing the flag here means a load followed straight away by a save writes nothing.
			this.modified = false;
		}
		
        /// <summary>
		/// Iniファイルに保存します.
		/// </summary>
		public void SaveIniFile(string filePath)
		{
			if (this.modified)
			{
				// Zero and negative values, such as the -1 default, are skipped, so the file keeps
				// whatever entry it already had; 0.05 is written as "0.050".
				if (0 < this.native->PerformCut)
				{
                    string value = this.native->PerformCut.ToString("F3");
					Ini.SetIniFileString(filePath, Section, "PerformCut", value);
				}

				if (0 < this.native->Execute)
				{
                    string value = this.native->Execute.ToString("F3");
					Ini.SetIniFileString(filePath, Section, "Execute", value);
				}

				this.modified = false;
			}
		}
	}
}
