// Stand-in: declarations of the C++ runtime, STL and boost functions and CRT start-up fields that
// Module1.cs calls but the decompiled module did not declare (their code was native). Declared like
// Module1's other externs; none of them is reached by the forms (they use only DisposeControls).
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized,
}

internal unsafe partial class Module1 {
    internal static Boolean dgv;
    internal static Boolean dgx;
    internal static Boolean dhb;
    internal static Int32 dgy;
    internal static UInt32 __native_dllmain_reason = UInt32.MaxValue;
    internal static UInt32 __native_vcclrit_reason = UInt32.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static delegate*<void>* dhg;
    internal static delegate*<void>* dhh;
    internal static UInt32 dhf;

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dow(std.gg* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dpa(std.gh* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dok(std.gh* p0, UInt32 p1, UInt16 p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dry(boost.io.detail.gr* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.gd* drp(boost.gd* p0, UInt32* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.gd* drq(boost.gd* p0, Int32* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.gd* drr(boost.gd* p0, UInt16* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern UInt16* dsq(std.gz* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dsx(std.hd* p0, Int32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dvc(boost.io.eu* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dvr(boost.optional_detail.gk* p0, boost.ge* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dve(boost.hh* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dsa(boost.io.detail.gr* p0, boost.io.detail.gr* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Double* dny(std.fr* p0, UInt32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ebx(std.jy* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ecd(std.jz* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ecj(std.ka* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ecp(std.kb* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ecv(std.kc* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dmh(boost.ProgramData* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dmk(boost.SelectedDataSink* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dmn(boost.HolderData* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dkc(boost.cy* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void dke(boost.cz* p0);

    /// <summary>
    /// In the C++/CLI runtime _atexit_m is a managed function that adds p0 to the managed exit list
    /// and returns 0 on success; here it is declared instead as a cdecl import from the
    /// ModelSettingNative library.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 _atexit_m(delegate*<void> p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void elv();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void elx();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void elz();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void emb();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void emd();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void emf();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void emh();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void emj();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Boolean esp();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Boolean esq();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ess();

    /// <summary>
    /// In the C++/CLI runtime this and _exit_callback below are managed functions that run
    /// registered managed exit handlers; here both are cdecl imports from ModelSettingNative
    /// instead.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void _app_exit_callback();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void _exit_callback();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void etj();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void etg(h.LanguageSupport* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern System.Object etw();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void etv(System.Object p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void etx();
}
