using System.Runtime.InteropServices;
using GNavi.Core;

// Native settings objects of GNavi.Core (the gnsim namespace of the C++ half).
namespace gnsim
{
	public unsafe struct Ini
	{
		public NativeFilePath filePath;
		public NativeNavigator* gnv;
		public Relay* relay;
		public MCode* mcode;
		public IniDirectory* directory;
		public IniTime* time;
		public GnSetup* gnSetup;
	}

	public struct NativeNavigator
	{
		public NativeFilePath filePath;
		public NativeFilePath baseName;
		public MachineType machineType;
		public CameraType cameraType;
		public double length;
		public double angle;
		public uint numTurnFacets;
		public double rotateInterpAng;
		public FacetType facetType;
		public bool useOpenGLVBOs;
		public uint errors;
		public double ignoreAxisDistance;
		public int ignoreSpindlePulse;
		public bool initialiseWork;
		public LatheViewType latheViewType;
		public bool rddataThread;
		public double rapidCutterOffset;
	}

	public unsafe struct Relay
	{
		public RelayItem* ZRF, TFA, TFD, FRS, FRF, MSS, MSF, MCS, MCF, CLS, AFC, ACC, ECC, ECS, ECF,
			RRW, RWD, GRS, GRF, SOM, TRN, TNE, TCS, TCF, MDM, MDA, MDS, MDF, PRT, SMP, MST, MMS, AST,
			SCT, RF1, RFC, RF2, ARN, ANE, ACS, ACF, WRK, POU, POE, STL, MEE, MES, UES, UEF, AGS, AGF,
			ECM, SPE, PCC, PWC, POM, RCM, MAS, MAF, SWE;
		public std.RelayItemVector SOn;
		public std.RelayItemVector pPn;
		/// <summary>Items of the indexed tables (FA, DS, MS, ...), owned here.</summary>
		public std.RelayItemVector tables;
	}

	/// <summary>
	/// name at 0, address kind at 28, data type at 32, address at 36, bit at 38.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 44)]
	public struct RelayItem
	{
		[FieldOffset(0)] public NativeFilePath name;
		[FieldOffset(28)] public int addressType;
		[FieldOffset(32)] public int dataType;
		[FieldOffset(36)] public ushort address;
		[FieldOffset(38)] public ushort bit;
	}

	[StructLayout(LayoutKind.Explicit, Size = 32)]
	public struct MCode
	{
		[FieldOffset(4)] public NativeFilePath filePath;
	}

	[StructLayout(LayoutKind.Explicit, Size = 88)]
	public struct IniDirectory
	{
		[FieldOffset(4)] public NativeFilePath executingAssembly;
		[FieldOffset(32)] public NativeFilePath log;
		[FieldOffset(60)] public NativeFilePath saveWork;
	}

	public struct IniTime
	{
		public double PerformCut;
		public double Execute;
	}

	public struct GnSetup
	{
		public int reserved;
	}

	[StructLayout(LayoutKind.Explicit, Size = 136)]
	public struct Attachment
	{
		[FieldOffset(0)] public NativeFilePath name;
		[FieldOffset(28)] public int number;
	}

	/// <summary>
	/// CNC error: std::exception, then status at 40, function name at 44, detail at 72.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 80)]
	public struct cnc_error
	{
		[FieldOffset(0)] public std.exception exception;
		[FieldOffset(40)] public short status;
		[FieldOffset(44)] public NativeFilePath function;
		[FieldOffset(72)] public int detailError;
	}

	/// <summary>
	/// PMC error: std::exception, then status at 40, function name at 44.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 72)]
	public struct pmc_error
	{
		[FieldOffset(0)] public std.exception exception;
		[FieldOffset(40)] public short status;
		[FieldOffset(44)] public NativeFilePath function;
	}

	namespace journals.debug
	{
		/// <summary>
		/// logFile is a handle of the open writer (null = closed).
		/// </summary>
		public unsafe struct Log
		{
			public void* logFile;
			public bool timeEnabled;
		}
	}

	namespace journals.animation
	{
		/// <summary>
		/// state is a handle of the log's writer, clock and items.
		/// </summary>
		public unsafe struct Log
		{
			public void* state;
			public bool enabled;
		}
	}
}
