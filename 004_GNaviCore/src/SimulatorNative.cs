/*
 * Wraps a native simulator engine. The constructor creates it from the controller's native CNC
 * object, the machine file path and the machine type, then caches its api and timer pointers and a
 * View over its view. Properties and methods read native fields or forward to gnsim.Engine on each
 * call, so they are valid only while native is alive. ReleaseNative deletes it, nulls the cached
 * pointers and detaches the view; the finalizer calls Dispose(false).
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GNavi.Core
{
	public partial class Simulator
	{
		/// <summary>
		/// Builds the engine for the machine file of ini, driven by controller.
		/// </summary>
		public unsafe Simulator(IController controller, Ini ini, Journals.Debug.Log journal)
		{
			this.controller = controller;
			this.ini = ini;
			this.journal = journal;
			native = gnsim.Engine.NewSimulator((gnsim.Cnc*)controller.Native, ini.Gnv.FilePath, ini.Gnv.MachineType);
			// api and timer point into the native simulator and would dangle once it is deleted,
			// which is why ReleaseNative nulls them together with native.
			api = native->api;
			timer = native->timer;
			view = new View(native);
		}

		~Simulator()
		{
			Dispose(false);
		}

		private unsafe void ReleaseNative()
		{
			// The null check makes repeated calls do nothing.
			if (native != null)
			{
				// The view is detached before deletion so it keeps no pointer into the freed
				// simulator.
				view.Native = null;
				gnsim.Engine.DeleteSimulator(native);
				native = null;
				api = null;
				timer = null;
			}
		}

		/// <summary>
		/// Timer values are read through the cached timer pointer and the others through native;
		/// each call returns the current native value.
		/// </summary>
		public unsafe int PrecedeTime { get { return timer->precedeTime; } }
		public unsafe int SamplingTime { get { return timer->samplingTime; } }
		public unsafe InterferenceCheckState InterferenceCheckState { get { return native->interferenceCheckState; } }
		public unsafe OperationMode OperationMode { get { return native->operationMode; } }
		public unsafe bool IsCurrentLimit2Enabled { get { return native->limit2Enabled; } }
		/// <summary>
		/// Copies the native string's characters into a new managed string, decoded as ANSI.
		/// </summary>
		public unsafe string CurrentFeedAxisName { get { return Marshal.PtrToStringAnsi((IntPtr)native->feedAxisName.c_str()); } }
		public unsafe int CurrentFeedAxisFigure { get { return native->feedAxisFigure; } }
		public unsafe int CurrentFeedDirection { get { return native->feedDirection; } }
		public unsafe double CurrentFeedSafeDistance { get { return native->feedSafeDistance; } }
		public unsafe bool ContinuousSampling { get { return native->continuousSampling; } }
		public unsafe bool WRKValue { get { return native->wrk; } set { native->wrk = value; } }
		public unsafe uint STLValue { get { return native->stl; } }

		/// <summary>
		/// Model editing is allowed unless the CNC runs automatic operation.
		/// </summary>
		public bool MEEValue { get { return OperationMode != OperationMode.Auto; } }
		public unsafe bool MESValue { get { return native->mes; } set { native->mes = value; } }
		public unsafe bool SPEValue { get { return native->spe; } set { native->spe = value; } }

		/// <summary>
		/// Work can be saved while the machine holds a stock.
		/// </summary>
		public unsafe bool SWEValue { get { return 0 < gnsim.Engine.GetMachine(native).Stocks.Count; } }
		public unsafe bool ClashStop { get { return native->clashStop; } }
		public unsafe bool NoDirection { get { return native->noDirection; } }
		public unsafe bool CutMode { get { return native->cutMode; } set { native->cutMode = value; } }
		public unsafe bool Initialized { get { return native->initialized; } }
		/// <summary>
		/// These three all report the one native initialized flag.
		/// </summary>
		public bool ToolInitialized { get { return Initialized; } }
		public bool AttachmentInitialized { get { return Initialized; } }
		public bool AttachmentGearInitialized { get { return Initialized; } }
		public unsafe bool MultiFeedAxisSelected { get { return native->multiFeedAxisSelected; } }
		/// <summary>
		/// Kept in the [GNV] settings, which save it on close.
		/// </summary>
		public unsafe LatheViewType LatheViewType { get { return ini.Gnv.LatheViewType; } set { ini.Gnv.LatheViewType = value; native->redraw = true; } }
		public unsafe bool MachineLocked { get { return native->machineLocked; } }

		public unsafe bool CheckCncState()
		{
			return gnsim.Engine.CheckCncState(native);
		}

		public unsafe bool DoAnimation()
		{
			return gnsim.Engine.DoAnimation(native);
		}

		public unsafe int GetAlarm()
		{
			return native->alarm;
		}

		/// <summary>
		/// Reads the machine file again (after ModelSetting changed it).
		/// </summary>
		public unsafe void Reload()
		{
			// Loads the file again into the existing native simulator rather than building a new
			// one.
			gnsim.Engine.Load(native, ini.Gnv.FilePath);
		}

		public unsafe void Rewind()
		{
			gnsim.Engine.Rewind(native);
		}

		/// <summary>
		/// Stores the measured mean compute (PerformCut) and draw (Execute) times in ms.
		/// </summary>
		public unsafe void SetIniTime()
		{
			// A counter still at zero is skipped so it is never divided by. For example, 500 ms
			// over 20 animations stores 25.
			if (0 < timer->animations)
				ini.Time.PerformCut = timer->animationTime / timer->animations;
			if (0 < timer->executes)
				ini.Time.Execute = timer->executeTime / timer->executes;
		}

		public void CheckLicense()
		{
			if (!LicenseKey.Key.Check())
				throw new LicenseKeyNotFoundException();
		}

		public unsafe List<string> GetSpindleStocks(bool main)
		{
			return gnsim.Engine.GetSpindleStocks(native, main);
		}

		public unsafe void SaveStockToSTLFile(string stockName, string filePath)
		{
			gnsim.Engine.SaveStockToStl(native, stockName, filePath);
		}
	}
}
