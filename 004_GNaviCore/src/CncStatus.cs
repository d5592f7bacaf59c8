namespace GNavi.Core
{
	/// <summary>
	/// CNC の状態を表します。
	/// </summary>
	public enum CncStatus
	{
		/// <summary>
		/// 処理が成功したことを表します。
		/// </summary>
		Ok = 0,
		/// <summary>
		/// BUSY を表します。
		/// </summary>
		Busy = -1,
		/// <summary>
		/// RESET を表します。
		/// </summary>
		Reset = -2,
		/// <summary>
		/// MMC-SYSTEM ERROR を表します。
		/// </summary>
		MmcSys = -3,
		/// <summary>
		/// PARITY-ERROR を表します。
		/// </summary>
		Parity = -4,
		/// <summary>
		/// SYSTEM-ERROR を表します。
		/// </summary>
		System = -5,
		/// <summary>
		/// UNEXP-ERROR を表します。
		/// </summary>
		Unexp = -6,
		/// <summary>
		/// HSSB-ERROR を表します。
		/// </summary>
		Hssb = -9,
		/// <summary>
		/// SYSTEM2-ERROR を表します。
		/// </summary>
		System2 = -10,
		/// <summary>
		/// BUS-ERROR を表します。
		/// </summary>
		Bus = -11,
		/// <summary>
		/// INITIAL-ERROR (TIMEOUT Hi) を表します。
		/// </summary>
		ITHight = -12,
		/// <summary>
		/// INITIAL-ERROR (TIMEOUT Lo) を表します。
		/// </summary>
		ITLow = -13,
		/// <summary>
		/// INI-ERROR を表します。
		/// </summary>
		IniErr = -14,
		/// <summary>
		/// NO-DLL を表します。
		/// </summary>
		NoDll = -15,
		/// <summary>
		/// SOCKET-ERROR を表します。
		/// </summary>
		Socket = -16,
		/// <summary>
		/// PROTOCOL-ERROR を表します。
		/// </summary>
		Protocol = -17,
		/// <summary>
		/// PASSWORD ERROR を表します。
		/// </summary>
		Passwd = 17,
		/// <summary>
		/// ALARM を表します。
		/// </summary>
		Alarm = 15,
		/// <summary>
		/// DATA SERVER-ERROR を表します。
		/// </summary>
		DtSrvr = 14,
		/// <summary>
		/// REJECT-CMD ERROR を表します。
		/// </summary>
		Reject = 13,
		/// <summary>
		/// STOP UNEXEC を表します。
		/// </summary>
		Stop = 16,
		/// <summary>
		/// MODE-ERROR を表します。
		/// </summary>
		Mode = 12,
		/// <summary>
		/// PARAM-ERROR を表します。
		/// </summary>
		Param = 9,
		/// <summary>
		/// NUMBER-ERROR を表します。
		/// </summary>
		Number = 3,
		/// <summary>
		/// PROT-ERROR を表します。
		/// </summary>
		Prot = 7,
		/// <summary>
		/// LENGTH-ERROR を表します。
		/// </summary>
		Length = 2,
		/// <summary>
		/// NOOPT-ERROR を表します。
		/// </summary>
		NoOpt = 6,
		/// <summary>
		/// DATA-ERROR を表します。
		/// </summary>
		Data = 5,
		/// <summary>
		/// ATTRIB-ERROR を表します。
		/// </summary>
		Attrib = 4,
		/// <summary>
		/// OVERFLOW を表します。
		/// </summary>
		Overflow = 8,
		/// <summary>
		/// FUNC-ERROR を表します。
		/// </summary>
		Func = 1,
		/// <summary>
		/// BUFFER-ERROR を表します。
		/// </summary>
		Buffer = 10,
		/// <summary>
		/// PATH ERROR を表します。
		/// </summary>
		Path = 11,
		/// <summary>
		/// VERSION ERROR を表します。
		/// </summary>
		Version = -7,
		/// <summary>
		/// HANDLE エラーを表します。
		/// </summary>
		Handle = -8,
		/// <summary>
		/// 正常終了 (no error status) を表します。
		/// </summary>
		NormalTermination = Ok,
		PositionOverflow = Overflow,
		MemoryProtected = Prot,
		PrgNotSelect = 18,
		ExceptionOccurs = 19,
	}
}
