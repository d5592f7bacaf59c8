// Stand-in for the simulation and OpenGL rendering engine behind Simulator, View, Api and Timer.
// It keeps the machine's stocks (read from the machine file), the simulator's flags, the
// camera of the view (plain vector maths for Track/Orbit/Zoom/Fit) and the timing of the
// sampling, and the CNC state the simulator reports; it neither cuts material nor renders the machine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using GNavi.Core;

namespace gnsim
{
	/// <summary>
	/// Window handle (int32) at 16, registered at 20, width 24, height 28, machine type 32,
	/// then the camera: from, to, up and fov (the eye-to-target distance).
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 128)]
	public struct View
	{
		[FieldOffset(16)] public int hwnd;
		[FieldOffset(20)] public byte registered;
		[FieldOffset(24)] public int width;
		[FieldOffset(28)] public int height;
		[FieldOffset(32)] public int machineType;
		[FieldOffset(40)] public Vec3 from;
		[FieldOffset(64)] public Vec3 to;
		[FieldOffset(88)] public Vec3 up;
		[FieldOffset(112)] public double fov;
	}

	public struct Vec3
	{
		public double X, Y, Z;

		public Vec3(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public static Vec3 operator +(Vec3 a, Vec3 b) { return new Vec3(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
		public static Vec3 operator -(Vec3 a, Vec3 b) { return new Vec3(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
		public static Vec3 operator *(Vec3 a, double s) { return new Vec3(a.X * s, a.Y * s, a.Z * s); }
		public double Length { get { return Math.Sqrt(X * X + Y * Y + Z * Z); } }
		public Vec3 Unit { get { return this * (1.0 / Length); } }
		public static double Dot(Vec3 a, Vec3 b) { return a.X * b.X + a.Y * b.Y + a.Z * b.Z; }
		public static Vec3 Cross(Vec3 a, Vec3 b) { return new Vec3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X); }

		/// <summary>Rotates v about the unit axis by angle radians (Rodrigues).</summary>
		public static Vec3 Rotate(Vec3 v, Vec3 axis, double angle)
		{
			double c = Math.Cos(angle), s = Math.Sin(angle);
			return v * c + Cross(axis, v) * s + axis * (Dot(axis, v) * (1 - c));
		}
	}

	/// <summary>
	/// Engine interface object: holds the machine model (a handle of Machine).
	/// </summary>
	public struct Api
	{
		public IntPtr machine;
	}

	/// <summary>
	/// Sampling clock and the measured compute/draw times.
	/// </summary>
	public struct Timer
	{
		public int samplingTime;
		public int precedeTime;
		public double animationTime;
		public int animations;
		public double executeTime;
		public int executes;
	}

	public unsafe struct Simulator
	{
		public View* view;
		public Api* api;
		public Timer* timer;
		public Cnc* cnc;
		public bool initialized;
		public bool wrk;
		public bool mes;
		public bool spe;
		public bool cutMode;
		public bool redraw;
		public OperationMode operationMode;
		public InterferenceCheckState interferenceCheckState;
		// The feed axis and interference state; as a machine with no CNC connected reports them
		// (no feed axis, no direction) until set.
		public std.NativeFilePath feedAxisName;
		public int feedAxisFigure;
		public int feedDirection;
		public double feedSafeDistance;
		public bool limit2Enabled;
		public bool noDirection;
		public bool clashStop;
		public bool continuousSampling;
		public uint stl;
		public bool multiFeedAxisSelected;
		public bool machineLocked;
		public int alarm;
	}

	/// <summary>
	/// A stock (work) of the machine file: an axis-aligned box.
	/// </summary>
	public class Stock
	{
		public string Name;
		public bool Main;
		public Vec3 Min, Max;
	}

	/// <summary>
	/// The machine model: the stocks of the machine file, each solid with name, size "x,y,z" and
	/// an optional 16-value matrix (row-major; translation in elements 3, 7 and 11). Stocks of
	/// the second lathe assembly belong to the sub spindle.
	/// </summary>
	public class Machine
	{
		public readonly List<Stock> Stocks = new List<Stock>();

		public Machine(string filePath)
		{
			var document = new XmlDocument();
			document.XmlResolver = null;
			using (var reader = new StreamReader(filePath, Encoding.Default))
				document.Load(reader);
			XmlNodeList lathes = document.SelectNodes("//machine//latheassembly");
			foreach (XmlNode solid in document.SelectNodes("//machine//stock/solid"))
			{
				if (solid["name"] == null)
					throw new FileDataNotFoundException(null, filePath, "//machine//stock/solid/name");
				if (solid["size"] == null)
					throw new FileDataNotFoundException(null, filePath, "//machine//stock/solid/size");
				double[] size = Parse(solid["size"].InnerText);
				var offset = new Vec3();
				if (solid["matrix"] != null)
				{
					double[] m = Parse(solid["matrix"].InnerText);
					offset = new Vec3(m[3], m[7], m[11]);
				}
				bool sub = 2 <= lathes.Count && solid.SelectSingleNode("ancestor::latheassembly") == lathes[1];
				Stocks.Add(new Stock
				{
					Name = solid["name"].InnerText,
					Main = !sub,
					Min = offset,
					Max = offset + new Vec3(size[0], size[1], size[2]),
				});
			}
		}

		private static double[] Parse(string text)
		{
			return Array.ConvertAll(text.Split(','), s => double.Parse(s, CultureInfo.InvariantCulture));
		}
	}

	public static unsafe class Engine
	{
		public const int SamplingPeriod = 16;

		public static Simulator* NewSimulator(Cnc* cnc, string machineFile, MachineType machineType)
		{
			var simulator = (Simulator*)GNavi.Core.NativeMethods.@new((uint)sizeof(Simulator));
			simulator->cnc = cnc;
			simulator->view = (View*)GNavi.Core.NativeMethods.@new((uint)sizeof(View));
			simulator->api = (Api*)GNavi.Core.NativeMethods.@new((uint)sizeof(Api));
			simulator->timer = (Timer*)GNavi.Core.NativeMethods.@new((uint)sizeof(Timer));
			simulator->view->machineType = (int)machineType;
			simulator->view->from = new Vec3(1, -1, 1);
			simulator->view->up = new Vec3(0, 0, 1);
			simulator->view->fov = 1;
			simulator->timer->samplingTime = SamplingPeriod;
			simulator->timer->precedeTime = SamplingPeriod * GNavi.Core.Simulator.HistoryPeriod;
			simulator->noDirection = true;
			Load(simulator, machineFile);
			return simulator;
		}

		public static void DeleteSimulator(Simulator* simulator)
		{
			GCHandle.FromIntPtr(simulator->api->machine).Free();
			simulator->feedAxisName.destroy();
			GNavi.Core.NativeMethods.delete(simulator->view);
			GNavi.Core.NativeMethods.delete(simulator->api);
			GNavi.Core.NativeMethods.delete(simulator->timer);
			GNavi.Core.NativeMethods.delete(simulator);
		}

		public static Machine GetMachine(Simulator* simulator)
		{
			return (Machine)GCHandle.FromIntPtr(simulator->api->machine).Target;
		}

		/// <summary>
		/// (Re)reads the machine, restores the stocks and fits the camera to them.
		/// </summary>
		public static void Load(Simulator* simulator, string machineFile)
		{
			var machine = new Machine(machineFile);
			if (simulator->api->machine != IntPtr.Zero)
				GCHandle.FromIntPtr(simulator->api->machine).Free();
			simulator->api->machine = GCHandle.ToIntPtr(GCHandle.Alloc(machine));
			Rewind(simulator);
			Fit(simulator, null);
			simulator->initialized = true;
		}

		public static void Rewind(Simulator* simulator)
		{
			simulator->cutMode = false;
			simulator->redraw = true;
			CheckCncState(simulator);
		}

		/// <summary>
		/// Reads the CNC state; true when it changed.
		/// </summary>
		public static bool CheckCncState(Simulator* simulator)
		{
			OperationMode mode = simulator->cnc->connected ? OperationMode.Manual : OperationMode.None;
			InterferenceCheckState state = simulator->cnc->connected ? InterferenceCheckState.Enabled : InterferenceCheckState.Disabled;
			bool changed = mode != simulator->operationMode || state != simulator->interferenceCheckState;
			simulator->operationMode = mode;
			simulator->interferenceCheckState = state;
			return changed;
		}

		/// <summary>
		/// One sampling step; true when the view has to be redrawn.
		/// </summary>
		public static bool DoAnimation(Simulator* simulator)
		{
			long start = System.Diagnostics.Stopwatch.GetTimestamp();
			bool redraw = simulator->redraw;
			simulator->redraw = false;
			simulator->timer->animationTime += (System.Diagnostics.Stopwatch.GetTimestamp() - start) * 1000.0 / System.Diagnostics.Stopwatch.Frequency;
			simulator->timer->animations++;
			return redraw;
		}

		public static List<string> GetSpindleStocks(Simulator* simulator, bool main)
		{
			return GetMachine(simulator).Stocks.FindAll(s => s.Main == main).ConvertAll(s => s.Name);
		}

		/// <summary>
		/// Writes the stock as an ASCII STL solid (12 triangles of its box).
		/// </summary>
		public static void SaveStockToStl(Simulator* simulator, string stockName, string filePath)
		{
			Stock stock = GetMachine(simulator).Stocks.Find(s => s.Name == stockName);
			if (stock == null)
				throw new ArgumentException(stockName, "stockName");
			Vec3 a = stock.Min, b = stock.Max;
			Vec3[] c = {
				new Vec3(a.X, a.Y, a.Z), new Vec3(b.X, a.Y, a.Z), new Vec3(b.X, b.Y, a.Z), new Vec3(a.X, b.Y, a.Z),
				new Vec3(a.X, a.Y, b.Z), new Vec3(b.X, a.Y, b.Z), new Vec3(b.X, b.Y, b.Z), new Vec3(a.X, b.Y, b.Z) };
			int[] faces = { 0, 3, 2, 1, 4, 5, 6, 7, 0, 1, 5, 4, 1, 2, 6, 5, 2, 3, 7, 6, 3, 0, 4, 7 };
			var text = new StringBuilder();
			text.AppendLine("solid " + stockName);
			for (int f = 0; f < faces.Length; f += 4)
			{
				Vec3 n = Vec3.Cross(c[faces[f + 1]] - c[faces[f]], c[faces[f + 2]] - c[faces[f]]).Unit;
				Facet(text, n, c[faces[f]], c[faces[f + 1]], c[faces[f + 2]]);
				Facet(text, n, c[faces[f]], c[faces[f + 2]], c[faces[f + 3]]);
			}
			text.AppendLine("endsolid " + stockName);
			File.WriteAllText(filePath, text.ToString());
		}

		private static void Facet(StringBuilder text, Vec3 n, params Vec3[] vertices)
		{
			text.AppendLine(string.Format(CultureInfo.InvariantCulture, "  facet normal {0} {1} {2}", n.X, n.Y, n.Z));
			text.AppendLine("    outer loop");
			foreach (Vec3 v in vertices)
				text.AppendLine(string.Format(CultureInfo.InvariantCulture, "      vertex {0} {1} {2}", v.X, v.Y, v.Z));
			text.AppendLine("    endloop");
			text.AppendLine("  endfacet");
		}

		// View

		public static void Execute(Simulator* simulator)
		{
			View* view = simulator->view;
			if (view->registered == 0 || view->width <= 0 || view->height <= 0)
				return;
			long start = System.Diagnostics.Stopwatch.GetTimestamp();
			simulator->timer->executeTime += (System.Diagnostics.Stopwatch.GetTimestamp() - start) * 1000.0 / System.Diagnostics.Stopwatch.Frequency;
			simulator->timer->executes++;
		}

		/// <summary>
		/// Moves eye and target by right/up pixels (fov world units per view height).
		/// </summary>
		public static void Track(View* view, double right, double up)
		{
			Vec3 direction = (view->to - view->from).Unit;
			Vec3 r = Vec3.Cross(direction, view->up).Unit;
			Vec3 u = Vec3.Cross(r, direction);
			double scale = view->fov / Math.Max(view->height, 1);
			Vec3 move = r * (right * scale) + u * (up * scale);
			view->from = view->from + move;
			view->to = view->to + move;
		}

		/// <summary>
		/// Scales the view by factor (greater than 1 comes closer).
		/// </summary>
		public static void Zoom(View* view, double scaleFactor)
		{
			Vec3 direction = (view->to - view->from).Unit;
			view->fov /= scaleFactor;
			view->from = view->to - direction * view->fov;
		}

		/// <summary>
		/// Turns the eye about the target: longitude (degrees) about the up vector, latitude
		/// about the right vector.
		/// </summary>
		public static void Orbit(View* view, double longitudinalAngle, double latitudinalAngle)
		{
			Vec3 eye = view->from - view->to;
			Vec3 up = view->up.Unit;
			Vec3 r = Vec3.Cross(eye * -1, up).Unit;
			double lon = longitudinalAngle * Math.PI / 180, lat = latitudinalAngle * Math.PI / 180;
			eye = Vec3.Rotate(Vec3.Rotate(eye, up, lon), Vec3.Rotate(r, up, lon), lat);
			up = Vec3.Rotate(Vec3.Rotate(up, up, lon), Vec3.Rotate(r, up, lon), lat);
			view->from = view->to + eye;
			view->up = up;
		}

		/// <summary>
		/// Aims at the centre of the named stock (all stocks when null) from the current
		/// direction, at a distance of the box's diagonal.
		/// </summary>
		public static void Fit(Simulator* simulator, string solidName)
		{
			List<Stock> stocks = GetMachine(simulator).Stocks.FindAll(s => solidName == null || s.Name == solidName);
			if (stocks.Count == 0)
				return;
			Vec3 min = stocks[0].Min, max = stocks[0].Max;
			foreach (Stock s in stocks)
			{
				min = new Vec3(Math.Min(min.X, s.Min.X), Math.Min(min.Y, s.Min.Y), Math.Min(min.Z, s.Min.Z));
				max = new Vec3(Math.Max(max.X, s.Max.X), Math.Max(max.Y, s.Max.Y), Math.Max(max.Z, s.Max.Z));
			}
			View* view = simulator->view;
			Vec3 direction = (view->to - view->from).Unit;
			view->to = (min + max) * 0.5;
			view->fov = (max - min).Length;
			view->from = view->to - direction * view->fov;
		}
	}
}
