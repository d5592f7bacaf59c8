/*
 * Bridges managed code and a native object model. P/Invoke declarations expose native functions,
 * and static helpers read and write native objects directly by byte offset, storing every pointer
 * field as a 4-byte Int32, so these layouts hold only in a 32-bit process. Most helpers are small
 * container, iterator, string-buffer and formatting routines built on fixed element strides, such
 * as 100-byte format items and 8-byte holders. Initialize counts the module in dgy and keeps a
 * failure message in a GCHandle owned by the LanguageSupport storage; Cleanup and DomainUnload
 * decrement that count and run etj when it reaches zero. AcquireLock adds a LockDepth level that
 * ReleaseLock removes, with etx running when the depth returns to zero, and the exit-list blocks
 * are allocated only while AcquireLock reports a lock.
 */
using System;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Runtime.Versioning;

#pragma warning disable CA1810 // Initialize reference type static fields inline
#pragma warning disable CS0626 // Missing Implementation
internal unsafe partial class Module1 {
    #region Fields
    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one address for the life of the domain,
    /// so native code can hold a pointer to it; every field in this region carries the same
    /// attribute.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static g.bc CachedBcFirst;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static g.bc CachedBcSecond;

    /// <summary>
    /// DomainUnload swaps this to 1 with Interlocked.Exchange and continues only if the old value
    /// was 0, so its exit work runs once until ResetExitGuard puts the field back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Int32 ExitGuard;

    /// <summary>
    /// ResetLoadState clears this to its default; ShutdownState, ConstructionState and ExitState
    /// below each have a matching Reset method that does the same.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static h.Progress.State LoadState;

    /// <summary>
    /// Set back to false by ResetIsStartupDone.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Boolean IsStartupDone;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static h.Progress.State ShutdownState;

    /// <summary>
    /// DomainUnload does nothing while this is 0, so an unload event raised before it is set skips
    /// the exit callbacks entirely; ResetUnloadEventsRegistered returns it to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Int32 UnloadEventsRegistered;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static h.Progress.State ConstructionState;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static h.Progress.State ExitState;

    /// <summary>
    /// Entry capacity of the domain exit list; _initatexit_app_domain sets it to 32, matching the
    /// 128-byte block it allocates at 4 bytes per entry.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static UInt32 __exit_list_size_app_domain;

    /// <summary>
    /// Holds the encoded address of the exit-list block as returned by _encode_pointer, not the raw
    /// address; __onexitend_app_domain starts equal to it, which marks the list as empty.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// GetLockHandle turns a non-null value back into a GCHandle; EnterLockScope sets it to null
    /// whenever it installs a fresh lock object.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static void* AppDomainHandle;

    /// <summary>
    /// Nesting count shared by AcquireLock and ReleaseLock: EnterLockScope resets it to 0 when it
    /// installs a new lock object and then adds 1, and ReleaseLock calls etx when it falls back to
    /// 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Int32 LockDepth;
    #endregion

    #region P/Invoke stubs
    /// <summary>
    /// Cdecl imports from the C runtime DLL. _initatexit_m and _initatexit_app_domain run each
    /// newly allocated exit-list block through _encode_pointer before storing it, so the stored
    /// fields hold encoded values that must go through _decode_pointer before use as addresses.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention=CallingConvention.Cdecl), ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), SuppressUnmanagedCodeSecurity()]
    public static extern void* _encode_pointer(void* p0);

    [DllImport("MSVCR80.dll", CallingConvention=CallingConvention.Cdecl), ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), SuppressUnmanagedCodeSecurity()]
    public static extern void* _decode_pointer(void* p0);

    [DllImport("MSVCR80.dll", CallingConvention=CallingConvention.Cdecl), ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), SuppressUnmanagedCodeSecurity()]
    public static extern void* _encoded_null();

    /// <summary>
    /// ThisCall stubs pass p0 as the native this pointer, so p0 must be the object the member runs
    /// on; the helpers below cast their typed pointers, for example to Base.Object* or
    /// std.exception*, before passing them here.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Base.Object* eug(Base.Object* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void euh(Base.Object* p0);

    /// <summary>
    /// The eui overloads differ only after p0; C# overload resolution on the argument types picks
    /// the native entry point, so casting an argument to another pointer type can select a
    /// different overload without any error.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* eui(std.NativeValue* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* eui(std.NativeValue* p0, SByte* p1, UInt32 p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* eui(std.NativeValue* p0, SByte* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* eui(std.NativeValue* p0, std.NativeValue* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void euj(std.NativeValue* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* euk(std.NativeValue* p0, SByte* p1);

    /// <summary>
    /// LogicErrorWhat returns eul's result unchanged, while ToManagedString takes eum's pointer and
    /// eun's count as the byte range it decodes.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte* eul(std.NativeValue* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte* eum(std.NativeValue* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern UInt32 eun(std.NativeValue* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeRecord* euo(std.NativeRecord* p0, std.NativeRecord* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 _purecall();

    /// <summary>
    /// Parameters follow the Win32 order: section name, key name, default text, output buffer,
    /// buffer size in characters, and file name; the return value is the number of characters
    /// copied into the buffer.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.StdCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern UInt32 GetPrivateProfileStringA(SByte* p0, SByte* p1, SByte* p2, SByte* p3, UInt32 p4, SByte* p5);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern ModelSettingDoc.ConfigFile.Config* eup();

    /// <summary>
    /// The @ escapes the C# keyword so the native entry point keeps the name new; delete below
    /// needs no escape because it is not a C# keyword.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void* @new(UInt32 p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.exception* euq(std.exception* p0, std.exception* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void eur(void* p0);

    /// <summary>
    /// Frees native blocks for the Free, Tidy and Deallocate helpers below; the two-argument
    /// managed delete further down is a separate overload with an empty body.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void delete(void* p0);

    /// <summary>
    /// The Destroy helpers for the boost.io error types cast their objects to std.exception* and
    /// call eus on them.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void eus(std.exception* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.locale* eut(std.locale* p0, SByte* p1, Int32 p2);

    /// <summary>
    /// ResetOptionalLocale and DestroyStreamFormat call euu on the locale stored 4 bytes after an
    /// optional flag byte, and only while that flag is set.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void euu(std.locale* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern UInt32 euv();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern ModelSettingDoc.GnToolLibrary.ToolLibraryFactory* euw();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.locale* eux(std.locale* p0, std.locale* p1);

    /// <summary>
    /// MarshalAs U1 reads the native return as a single byte, nonzero meaning true; the default
    /// Boolean marshaling would read a 4-byte value instead, including bytes the native side never
    /// set.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern Boolean euy(SByte* p0, SByte* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern UInt32 euz(SByte* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte* eva(SByte* p0, SByte* p1, UInt32 p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte evb(Int32* p0);

    /// <summary>
    /// StringBufUnderflow turns the character at a pointer into its Int32 result through evc.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 evc(SByte* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern Boolean evd(Int32* p0, Int32* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 eve(Int32* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern UInt32 evf(std.locale.id* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void evg(std.locale.facet* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void evh(std.locale.facet* p0);

    /// <summary>
    /// CopyStreamFormat calls the two-pointer eut form with the target locale slot first and the
    /// source locale second.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.locale* eut(std.locale* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.locale* eut(std.locale* p0, std.locale* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.locale* evi(std.locale* p0, std.locale* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.locale.facet* evj(std.locale* p0, UInt32 p1);

    /// <summary>
    /// IsSpace calls evk with mask 4, and NarrowChar forwards its character and default straight to
    /// evm.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern Boolean evk(std.aj* p0, Int16 p1, SByte p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte evl(std.aj* p0, SByte p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte evm(std.aj* p0, SByte p1, SByte p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern UInt32 evn(std.locale.facet** p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern Boolean evo(std.ios_base* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void evp(std.ios_base* p0, Int32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 evq(std.ios_base* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 evq(std.ios_base* p0, Int32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 evr(std.ios_base* p0, Int32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 evs(std.ios_base* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 evs(std.ios_base* p0, Int32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* evu(ModelSettingDoc.Shape* p0, std.NativeValue* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* evv(ModelSettingDoc.Shape* p0, std.NativeValue* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern ModelSettingDoc.Shape.ShapeDefinition evw(ModelSettingDoc.Shape* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 evx(ModelSettingDoc.Shape* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void evy(std.OutStream* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* euk(std.NativeValue* p0, std.NativeValue* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern UInt32 evz(std.NativeValue* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 ewa(std.NativeValue* p0, std.NativeValue* p1);

    /// <summary>
    /// The std.ak stubs from ews through exb are the readers and setters that StringBufSeekOff,
    /// StringBufUnderflow and StringBufTidy combine; their roles here are fixed only by how those
    /// helpers call them.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ewb(std.ak* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ewc(std.al* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ewd(std.al* p0, Int32 p1, [MarshalAs(UnmanagedType.U1)] Boolean p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.ak* ewe(std.al* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ewf(std.StreamBase* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.StreamBase* ewg(std.StreamBase* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.OutStream* ewh(std.OutStream* p0, Int32 p1, Int32 p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* ewi(std.OutStream* p0, std.NativeValue* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeRecord* euo(std.NativeRecord* p0);

    /// <summary>
    /// StringBufTidy hands ewj a start pointer and a byte length to store into the record 72 bytes
    /// into the buffer.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ewj(std.NativeRecord* p0, SByte* p1, UInt32 p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* ewk(std.NativeValue* p0, std.NativeValue* p1);

    /// <summary>
    /// ewl has three overloads: a repeat count with a character, a pointer with a length, and a
    /// pair of std.ek values. PadString relies on the first two, so its arguments must keep these
    /// exact types to reach the right one.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* ewl(std.NativeValue* p0, UInt32 p1, SByte p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* ewm(std.NativeValue* p0, SByte* p1, UInt32 p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte* ewn(std.NativeValue* p0, UInt32 p1);

    /// <summary>
    /// ResetFormatItem and PadString call ewo with 0 on a string before filling it; ewp receives
    /// PadString's computed total length.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ewo(std.NativeValue* p0, UInt32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ewp(std.NativeValue* p0, UInt32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 ewq(std.ak* p0, SByte p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ewr(std.ak* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte* ews(std.ak* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte* ewt(std.ak* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte* ewu(std.ak* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte* ewv(std.ak* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte* eww(std.ak* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ewx(std.ak* p0, Int32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ewy(std.ak* p0, SByte* p1, SByte* p2, SByte* p3);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte* ewz(std.ak* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void exa(std.ak* p0, Int32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void exb(std.ak* p0, SByte* p1, SByte* p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void exc(std.al* p0, Int32 p1, [MarshalAs(UnmanagedType.U1)] Boolean p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.al* exd(std.al* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.StreamBase* exe(std.StreamBase* p0, std.ak* p1, [MarshalAs(UnmanagedType.U1)] Boolean p2, Int32 p3);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* ewl(std.NativeValue* p0, SByte* p1, UInt32 p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte* exf(std.NativeValue* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.ak* exg(std.ak* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void exh(std.ak* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.StreamBase* exi(std.al* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void exj(std.StreamBase* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* ewk(std.NativeValue* p0, SByte* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte exk(std.al* p0, SByte p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte* exl(std.NativeRecord* p0, UInt32 p1, void* p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.StreamBase* exm(std.StreamBase* p0, Int16 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.StreamBase* exm(std.StreamBase* p0, UInt16 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.StreamBase* exm(std.StreamBase* p0, Int32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.StreamBase* exm(std.StreamBase* p0, UInt32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.StreamBase* exm(std.StreamBase* p0, double p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte exn(std.al* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.ek* exo(std.NativeValue* p0, std.ek* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.ek* exp(std.NativeValue* p0, std.ek* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte* fkf(std.NativeValue* p0, UInt32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern UInt32 exq(std.NativeValue* p0, SByte p1, UInt32 p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 exr(std.ak* p0, SByte* p1, Int32 p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* ewl(std.NativeValue* p0, std.ek p1, std.ek p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.locale* exs(std.al* p0, std.locale* p1, std.locale* p2);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern SByte exn(std.al* p0, SByte p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.StreamBase* ext(std.StreamBase* p0, std.NativeValue* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.bad_cast* exu(std.bad_cast* p0, SByte* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern Boolean exv(type_info* p0, type_info* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern Boolean exw();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void* __RTDynamicCast(void* p0, Int32 p1, void* p2, void* p3, Int32 p4);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern ModelSettingDoc.Spindle* exx();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern ModelSettingDoc.Tooling* exy();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern ModelSettingDoc.GnToolLibrary.ToolLibrary* exz();

    /// <summary>
    /// Called by the iterator and container helpers below whenever a check fails, such as
    /// mismatched owners or an index past the end; none of those helpers return early after the
    /// call.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void _invalid_parameter_noinfo();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void __CxxUnregisterExceptionObject(void* p0, Int32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 __CxxQueryExceptionSize();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 __CxxDetectRethrow(void* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 __CxxExceptionFilter(void* p0, void* p1, Int32 p2, void* p3);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void eya(Int32 p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void eyb(Int32 p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.StdCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.exception* euq(std.exception* p0);

    /// <summary>
    /// Copy with overlap handling as the C runtime defines it: destination, destination size,
    /// source, byte count; the helpers here pass the same byte count for both sizes.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 memmove_s(void* p0, UInt32 p1, void* p2, UInt32 p3);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.exception* euq(std.exception* p0, SByte** p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern Boolean eyc(std.NativeValue* p0, std.NativeValue* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.JoeLibEntry* eyd(boost.JoeLibEntry* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void eye(ModelSettingDoc.Shape* p0, std.NativeValue* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void eyf(ModelSettingDoc.Shape* p0, std.NativeValue* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void eyg(ModelSettingDoc.Shape* p0, ModelSettingDoc.Shape.ShapeDefinition* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.NativeBuffer* eyh(ModelSettingDoc.Shape* p0, boost.NativeBuffer* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void eyi(ModelSettingDoc.Shape* p0, boost.NativeBuffer* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.NativeBuffer* eyj(boost.NativeBuffer* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern std.NativeValue* eyk(ModelSettingDoc.Shape* p0, std.NativeValue* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void eyl(ModelSettingDoc.Shape* p0, std.NativeValue* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void eym(ModelSettingDoc.Shape* p0, Int32 p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.bu* eyn(boost.bu* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Base.Polygon.Converter* eyo();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.NativeObject* eyp(boost.NativeObject* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.ChuckLibEntry* eyq(boost.ChuckLibEntry* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.FixtureData* eyr(boost.FixtureData* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.NativeBlock* eys(boost.NativeBlock* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.SelectedItemRecord* eyt(boost.SelectedItemRecord* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.ChuckData* eyu(boost.ChuckData* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.HolderData* eyv(boost.HolderData* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.SelectedDataSink* eyw(boost.SelectedDataSink* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.ProgramData* eyx(boost.ProgramData* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Base.Interface* eyy(Base.Interface* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void eyz(Base.Interface* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.da* eza(boost.da* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern Boolean ezb(std.NativeValue* p0, std.NativeValue* p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern Boolean ezc(ModelSettingDoc.Shape* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.md* ezd(boost.md* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.mc* eze(boost.mc* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.cy* ezf(boost.cy* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.iv* ezg(boost.iv* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.ga* ezh(boost.ga* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.gb* ezi(boost.gb* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern boost.gc* ezj(boost.gc* p0);

    /// <summary>
    /// Declared without DllImport, so the binding comes from MethodImplOptions.Unmanaged rather
    /// than a named library; __security_init_cookie below is declared the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity()]
    public static extern void* _getFiberPtrId();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void _amsg_exit(Int32 p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity()]
    public static extern void __security_init_cookie();

    /// <summary>
    /// Win32 Sleep takes its delay in milliseconds in p0.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.StdCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void Sleep(UInt32 p0);

    /// <summary>
    /// Initialize reports failures here with the message the LanguageSupport handle currently holds
    /// plus the caught exception, or null when the thrown object was not an Exception.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ezk(System.String p0, System.Exception p1);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ezk(System.String p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ezl();

    /// <summary>
    /// Cleanup passes the original failure together with any exception raised while cleaning up, or
    /// null for a non-Exception object.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ezm(System.Exception p0, System.Exception p1);

    /// <summary>
    /// RegisterUnloadEvents hands its DomainUnload handler to ezn.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void ezn(System.EventHandler p0);

    /// <summary>
    /// NativeExitCallback calls this only while dhb is set, and clears dhb afterwards so a second
    /// run skips it.
    /// </summary>
    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void _cexit();

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern Int32 __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("ModelSettingNative", CallingConvention=CallingConvention.Cdecl, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()]
    public static extern void terminate();
    #endregion

    #region Helper methods
    /// <summary>
    /// Reads the std.NativeValue held 12 bytes into the logic_error and returns eul's pointer for
    /// it; the pointer refers into the error object, so it is usable only while that object is
    /// alive.
    /// </summary>
    internal static unsafe SByte* LogicErrorWhat(std.logic_error* error)
    {
        return Module1.eul((std.NativeValue*)((IntPtr)error + 12));
    }

    /// <summary>
    /// Builds a managed string by decoding eun(s) bytes starting at eum(s) as Shift_JIS; for a
    /// value of length 4 exactly 4 bytes are decoded, so no terminating zero is needed and embedded
    /// zero bytes become characters in the result.
    /// </summary>
    internal static unsafe String ToManagedString(std.NativeValue* s)
    {
        Encoding shiftJIS = Encoding.GetEncoding("shift_jis");
        return new String(Module1.eum(s), 0, (Int32)Module1.eun(s), shiftJIS);
    }

    /// <summary>
    /// Both Destroy wrappers for the control-text types treat the object as a Base.Object and run
    /// euh on it; the pointer cast applies no adjustment, so that base must sit at offset 0.
    /// </summary>
    internal static unsafe void DestroyGetControlText(ModelSetting.GetControlText* self)
    {
        Module1.euh((Base.Object*)self);
    }

    internal static unsafe void DestroyGetControlTextImple(GetControlTextImple* self)
    {
        Module1.euh((Base.Object*)self);
    }

    /// <summary>
    /// Reads the first 4-byte word of the holder as a raw pointer and returns it retyped; the
    /// holder is not changed and a zero word comes back as null. The other Get helpers in this
    /// region follow the same pattern for their own types.
    /// </summary>
    internal static unsafe Base.Util.bx* GetUtilBx(boost.bv* pointer)
    {
        return (Base.Util.bx*)*(Int32*)pointer;
    }

    /// <summary>
    /// A two-argument delete with an empty body; ConstructFormatItem calls it when construction at
    /// a caller-supplied address fails, so that memory stays with the caller.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place)
    {
        return;
    }

    /// <summary>
    /// Multiplies by 180 and divides by pi: an input of 3.141592653589793 gives 180.0 and half of
    /// it gives 90.0; DegreesToRadians is the inverse.
    /// </summary>
    internal static unsafe double RadiansToDegrees(double* rad)
    {
        return *rad * 180.0 / 3.141592653589793;
    }

    /// <summary>
    /// Walks a control tree depth-first and disposes each Form stored in the Tag of a RadioButton
    /// anywhere in the tree; the controls themselves are not disposed, and a Tag holding any other
    /// type is left alone.
    /// </summary>
    internal static void DisposeControls(System.Windows.Forms.Control.ControlCollection controls)
    {
        System.Windows.Forms.Form form;
        System.Windows.Forms.RadioButton radioButton;
        System.Collections.IEnumerator enumerator = controls.GetEnumerator();
        IDisposable disposable;
        try
        {
            while (enumerator.MoveNext())
            {
                System.Windows.Forms.Control control = (System.Windows.Forms.Control)enumerator.Current;
                radioButton = control as System.Windows.Forms.RadioButton;
                if (radioButton != null && radioButton.Tag != null)
                {
                    form = radioButton.Tag as System.Windows.Forms.Form;
                    if (form != null)
                        form.Dispose();
                }
                // The recursion runs for every control, radio buttons included, so forms tagged on
                // deeply nested radio buttons are reached too.
                Module1.DisposeControls(control.Controls);
            }
        }
        finally
        {
            // The enumerator is disposed in finally even when a Dispose call above throws, which
            // is what a foreach loop would also guarantee.
            disposable = enumerator as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
    }

    /// <summary>
    /// The four boost.io error destructors share one body: each casts to std.exception* and runs
    /// eus, which assumes the exception base lies at offset 0 of the error object.
    /// </summary>
    internal static unsafe void DestroyFormatError(boost.io.format_error* self)
    {
        Module1.eus((std.exception*)self);
    }

    internal static unsafe void DestroyBadFormatString(boost.io.bad_format_string* self)
    {
        Module1.eus((std.exception*)self);
    }

    internal static unsafe void DestroyTooFewArgs(boost.io.too_few_args* self)
    {
        Module1.eus((std.exception*)self);
    }

    internal static unsafe void DestroyTooManyArgs(boost.io.too_many_args* self)
    {
        Module1.eus((std.exception*)self);
    }

    /// <summary>
    /// Layout: element count at offset 4, data pointer at offset 8. The block is freed only when
    /// the count is nonzero; both fields are left unchanged, so the vector must not be used after
    /// this call.
    /// </summary>
    internal static unsafe void FreeMathVector(Base.Math.df* self)
    {
        if (*(Int32*)((IntPtr)self + 4) != 0)
            Module1.delete((void*)*(Int32*)((IntPtr)self + 8));
    }

    /// <summary>
    /// Same count-at-4, data-at-8 layout and the same rule as FreeMathVector.
    /// </summary>
    internal static unsafe void FreeUblasStorage(boost.numeric.ublas.fi* self)
    {
        if (*(Int32*)((IntPtr)self + 4) != 0)
            Module1.delete((void*)*(Int32*)((IntPtr)self + 8));
    }

    internal static unsafe Base.Util.LibraryItemList* GetLibraryItemList(boost.ev* pointer)
    {
        return (Base.Util.LibraryItemList*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.LibraryItemCollection* GetLibraryItemCollection(boost.ew* pointer)
    {
        return (Base.Util.LibraryItemCollection*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.LibraryItemStore* GetLibraryItemStore(boost.ex* pointer)
    {
        return (Base.Util.LibraryItemStore*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.ToolLibraryList* GetToolLibraryList(boost.ey* pointer)
    {
        return (Base.Util.ToolLibraryList*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.ToolLibraryCatalog* GetToolLibraryCatalog(boost.ez* pointer)
    {
        return (Base.Util.ToolLibraryCatalog*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.ToolLibrary2* GetToolLibrary2(boost.fa* pointer)
    {
        return (Base.Util.ToolLibrary2*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.ToolLibraryAlt* GetToolLibraryAlt(boost.fb* pointer)
    {
        return (Base.Util.ToolLibraryAlt*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.dw* GetUtilDw(boost.fc* pointer)
    {
        return (Base.Util.dw*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.fl* GetUtilFl(boost.fd* pointer)
    {
        return (Base.Util.fl*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.fm* GetUtilFm(boost.fe* pointer)
    {
        return (Base.Util.fm*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.fn* GetUtilFn(boost.fh* pointer)
    {
        return (Base.Util.fn*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.Turret* GetTurret(boost.ff* pointer)
    {
        return (ModelSettingDoc.Turret*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.fo* GetUtilFo(boost.fg* pointer)
    {
        return (Base.Util.fo*)*(Int32*)pointer;
    }

    /// <summary>
    /// GetStation and GetStationAlt both read boost.cy holders; after InitCy has zeroed a holder,
    /// these return null for it.
    /// </summary>
    internal static unsafe ModelSettingDoc.Station* GetStation(boost.cy* pointer)
    {
        return (ModelSettingDoc.Station*)*(Int32*)pointer;
    }

    /// <summary>
    /// GetHolder and GetHolderAlt have identical bodies, so callers may use either.
    /// </summary>
    internal static unsafe ModelSettingDoc.Holder* GetHolder(boost.FixtureData* pointer)
    {
        return (ModelSettingDoc.Holder*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.SpindleNumber* GetSpindleNumber(boost.cz* pointer)
    {
        return (ModelSettingDoc.SpindleNumber*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.Chuck* GetChuck(boost.ChuckLibEntry* pointer)
    {
        return (ModelSettingDoc.Chuck*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.Workpiece* GetWorkpiece(boost.SelectedItemRecord* pointer)
    {
        return (ModelSettingDoc.Workpiece*)*(Int32*)pointer;
    }

    /// <summary>
    /// GetJoe and GetJoeAlt return the same pointer; JoeLibEntryEquals compares exactly these first
    /// words.
    /// </summary>
    internal static unsafe ModelSettingDoc.Joe* GetJoe(boost.JoeLibEntry* pointer)
    {
        return (ModelSettingDoc.Joe*)*(Int32*)pointer;
    }

    /// <summary>
    /// GetQuill reads a boost.ChuckData holder; ChuckDataEquals compares the same first word.
    /// </summary>
    internal static unsafe ModelSettingDoc.Quill* GetQuill(boost.ChuckData* pointer)
    {
        return (ModelSettingDoc.Quill*)*(Int32*)pointer;
    }

    /// <summary>
    /// GetTool and GetToolAlt have identical bodies.
    /// </summary>
    internal static unsafe ModelSettingDoc.Tool* GetTool(boost.da* pointer)
    {
        return (ModelSettingDoc.Tool*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.Tool* GetToolAlt(boost.da* pointer)
    {
        return (ModelSettingDoc.Tool*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.MillingTool* GetMillingTool(boost.ProgramData* pointer)
    {
        return (ModelSettingDoc.MillingTool*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.OtherTool* GetOtherTool(boost.HolderData* pointer)
    {
        return (ModelSettingDoc.OtherTool*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.TurningTool* GetTurningTool(boost.SelectedDataSink* pointer)
    {
        return (ModelSettingDoc.TurningTool*)*(Int32*)pointer;
    }

    /// <summary>
    /// Copy-constructs into self rather than assigning: CopyConstructUblasVector overwrites self's
    /// count and data pointer without freeing what self held, so self must not yet own a block.
    /// AssignMathVectorFrom is the form for a vector that already owns storage.
    /// </summary>
    [SpecialName]
    internal static unsafe Base.Math.df* AssignMathVector(Base.Math.df* self, Base.Math.df* v)
    {
        Module1.CopyConstructUblasVector((boost.numeric.ublas.fp*)self, (boost.numeric.ublas.fp*)v);
        return self;
    }

    internal static unsafe Base.Util.fq* GetUtilFq(boost.fj* pointer)
    {
        return (Base.Util.fq*)*(Int32*)pointer;
    }

    internal static unsafe Base.Error* GetError(boost.fk* pointer)
    {
        return (Base.Error*)*(Int32*)pointer;
    }

    /// <summary>
    /// These iterators keep an owner word at offset 0 and a position at offset 4. An owner of
    /// 0xFFFFFFFE skips the check; any other owner must be nonzero and equal to the right
    /// iterator's owner, or _invalid_parameter_noinfo is called. Only the positions decide the
    /// result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IteratorNotEqual(std.ek* self, std.ek* _Right)
    {
        UInt32 owner = *(UInt32*)self;
        if (owner != 0xFFFFFFFE)
        {
            if (owner == 0 || (Int32)owner != *(Int32*)_Right)
                Module1._invalid_parameter_noinfo();
        }
        return *(Int32*)((IntPtr)self + 4) != *(Int32*)((IntPtr)_Right + 4);
    }

    /// <summary>
    /// Copies the count at offset 4 and the data at offset 8 from other into self. A nonzero count
    /// gets a fresh block from dny and a byte copy of count times 8; with count 3 that is 24 bytes.
    /// A zero count allocates nothing and sets the data pointer to 0.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.numeric.ublas.fp* CopyConstructUblasVector(boost.numeric.ublas.fp* self, boost.numeric.ublas.fp* other)
    {
        UInt32 size = *(UInt32*)((IntPtr)other + 4);
        *(Int32*)((IntPtr)self + 4) = (Int32)size;
        if (size != 0)
        {
            Double* data = Module1.dny((std.fr*)self, size);
            *(Int32*)((IntPtr)self + 8) = (Int32)data;
            Int32 sourceAddress = *(Int32*)((IntPtr)other + 8);
            Double* source = (Double*)sourceAddress;
            // The subtraction cancels because source and sourceAddress hold the same address: with
            // count 3 this is ((3 << 3) - a + a) >> 3 = 3.
            UInt32 count = (UInt32)(((*(Int32*)((IntPtr)other + 4) << 3) - (Int32)source + sourceAddress) >> 3);
            if (count > 0)
            {
                UInt32 bytes = count * 8;
                Module1.memmove_s(data, bytes, source, bytes);
            }
        }
        else
        {
            *(Int32*)((IntPtr)self + 8) = 0;
        }
        return self;
    }

    internal static unsafe Base.Util.fs* GetUtilFs(boost.di* pointer)
    {
        return (Base.Util.fs*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.ft* GetUtilFt(boost.dk* pointer)
    {
        return (Base.Util.ft*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.fu* GetUtilFu(boost.dm* pointer)
    {
        return (Base.Util.fu*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.fv* GetUtilFv(boost.dp* pointer)
    {
        return (Base.Util.fv*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.fw* GetUtilFw(boost.dr* pointer)
    {
        return (Base.Util.fw*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.fx* GetUtilFx(boost.dt* pointer)
    {
        return (Base.Util.fx*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.fy* GetUtilFy(boost.dv* pointer)
    {
        return (Base.Util.fy*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.fz* GetUtilFz(boost.dx* pointer)
    {
        return (Base.Util.fz*)*(Int32*)pointer;
    }

    /// <summary>
    /// Optional layout: a flag byte at offset 0 and the locale at offset 4. The locale is destroyed
    /// with euu and the flag cleared only when the flag is set, so a second call does nothing.
    /// </summary>
    internal static unsafe void ResetOptionalLocale(boost.ge* self)
    {
        if (*(Byte*)self != 0)
        {
            Module1.euu((std.locale*)((IntPtr)self + 4));
            *(SByte*)self = 0;
        }
    }

    internal static unsafe ModelSettingDoc.Holder* GetHolderAlt(boost.FixtureData* pointer)
    {
        return (ModelSettingDoc.Holder*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.Chuck* GetChuckAlt(boost.ChuckLibEntry* pointer)
    {
        return (ModelSettingDoc.Chuck*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.Workpiece* GetWorkpieceAlt(boost.SelectedItemRecord* pointer)
    {
        return (ModelSettingDoc.Workpiece*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.Joe* GetJoeAlt(boost.JoeLibEntry* pointer)
    {
        return (ModelSettingDoc.Joe*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.Quill* GetQuillAlt(boost.ChuckData* pointer)
    {
        return (ModelSettingDoc.Quill*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.MillingTool* GetMillingToolAlt(boost.ProgramData* pointer)
    {
        return (ModelSettingDoc.MillingTool*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.OtherTool* GetOtherToolAlt(boost.HolderData* pointer)
    {
        return (ModelSettingDoc.OtherTool*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.TurningTool* GetTurningToolAlt(boost.SelectedDataSink* pointer)
    {
        return (ModelSettingDoc.TurningTool*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.Cutter* GetCutter(boost.ga* pointer)
    {
        return (ModelSettingDoc.Cutter*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.TurningToolWithoutTip* GetTurningToolWithoutTip(boost.gb* pointer)
    {
        return (ModelSettingDoc.TurningToolWithoutTip*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.TurningTip* GetTurningTip(boost.gc* pointer)
    {
        return (ModelSettingDoc.TurningTip*)*(Int32*)pointer;
    }

    /// <summary>
    /// Both deque types keep their element count at offset 16 and the index of the first element at
    /// offset 12, the two fields that the Begin, End and Pop helpers below read and write.
    /// </summary>
    internal static unsafe void DestroyDequeGg(std.gg* self)
    {
        Module1.dow(self);
    }

    internal static unsafe UInt32 DequeGgSize(std.gg* self)
    {
        return (UInt32)(*(Int32*)((IntPtr)self + 16));
    }

    internal static unsafe void DestroyDequeGh(std.gh* self)
    {
        Module1.dpa(self);
    }

    internal static unsafe void ResizeDequeGh(std.gh* self, UInt32 _Newsize)
    {
        Module1.dok(self, _Newsize, (ushort)0);
    }

    internal static unsafe UInt32 DequeGhSize(std.gh* self)
    {
        return (UInt32)(*(Int32*)((IntPtr)self + 16));
    }

    /// <summary>
    /// Tests the count at offset 16 directly; DequeGhSize reads the same field.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean DequeGhEmpty(std.gh* self)
    {
        return *(Int32*)((IntPtr)self + 16) == 0;
    }

    internal static unsafe void DestroyItemVector(std.gi* self)
    {
        Module1.TidyItemVector(self);
    }

    /// <summary>
    /// Vector layout: first pointer at offset 4, last at 8, end of storage at 12. The block is
    /// freed only if first is nonzero, and all three fields are then zeroed, so a second call finds
    /// first zero and frees nothing.
    /// </summary>
    internal static unsafe void TidyUIntVector(std.gl* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        if (first != 0)
            Module1.delete((void*)first);
        *(Int32*)((IntPtr)self + 4) = 0;
        *(Int32*)((IntPtr)self + 8) = 0;
        *(Int32*)((IntPtr)self + 12) = 0;
        return;
    }

    internal static unsafe void NoOpGa(boost.ga*** pointer)
    {
        return;
    }

    /// <summary>
    /// Builds the begin iterator in caller-supplied storage: word 0 cleared, container pointer at
    /// 4, position at 8 equal to the start index at offset 12. The check compares that index with
    /// index plus count and can fail only if the sum wraps past 2^32.
    /// </summary>
    internal static unsafe std.gm* DequeGgBegin(std.gg* self, std.gm* result)
    {
        UInt32 offset = *(UInt32*)((IntPtr)self + 12);
        UInt32 position = offset;
        *(Int32*)result = 0;
        if (position > (UInt32)(*(Int32*)((IntPtr)self + 16) + (Int32)offset))
            Module1._invalid_parameter_noinfo();
        *(Int32*)((IntPtr)result + 4) = (Int32)self;
        *(Int32*)((IntPtr)result + 8) = (Int32)position;
        return result;
    }

    /// <summary>
    /// Same as DequeGgBegin for the other deque type.
    /// </summary>
    internal static unsafe std.gn* DequeGhBegin(std.gh* self, std.gn* result)
    {
        UInt32 offset = *(UInt32*)((IntPtr)self + 12);
        UInt32 position = offset;
        *(Int32*)result = 0;
        if (position > (UInt32)(*(Int32*)((IntPtr)self + 16) + (Int32)offset))
            Module1._invalid_parameter_noinfo();
        *(Int32*)((IntPtr)result + 4) = (Int32)self;
        *(Int32*)((IntPtr)result + 8) = (Int32)position;
        return result;
    }

    /// <summary>
    /// Elements are 100 bytes wide: dry runs on each from first up to last before the block is
    /// freed; a vector with first zero frees nothing. All three pointers are zeroed afterwards
    /// either way.
    /// </summary>
    internal static unsafe void TidyItemVector(std.gi* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        boost.io.detail.gr* current;
        boost.io.detail.gr* last;
        if (first != 0)
        {
            last = (boost.io.detail.gr*)*(Int32*)((IntPtr)self + 8);
            current = (boost.io.detail.gr*)first;
            if (current != last)
            {
                do
                {
                    Module1.dry(current);
                    // The stride must match the 100-byte size used by ItemVectorSize and
                    // ItemVectorAt; any other step would step past last, and the != test would
                    // then never end the loop.
                    current = (boost.io.detail.gr*)((IntPtr)current + 100);
                }
                while (current != last);
            }
            Module1.delete((void*)*(Int32*)((IntPtr)self + 4));
        }
        *(Int32*)((IntPtr)self + 4) = 0;
        *(Int32*)((IntPtr)self + 8) = 0;
        *(Int32*)((IntPtr)self + 12) = 0;
    }

    /// <summary>
    /// Copies the container at offset 4 and the position at offset 8, but writes 0 into word 0
    /// instead of copying it; CopyIteratorGn and CopyIteratorGo do the same.
    /// </summary>
    [SpecialName]
    internal static unsafe std.gm* CopyIteratorGm(std.gm* self, std.gm* other)
    {
        *(Int32*)self = 0;
        *(Int32*)((IntPtr)self + 4) = *(Int32*)((IntPtr)other + 4);
        *(Int32*)((IntPtr)self + 8) = *(Int32*)((IntPtr)other + 8);
        return self;
    }

    [SpecialName]
    internal static unsafe std.gn* CopyIteratorGn(std.gn* self, std.gn* other)
    {
        *(Int32*)self = 0;
        *(Int32*)((IntPtr)self + 4) = *(Int32*)((IntPtr)other + 4);
        *(Int32*)((IntPtr)self + 8) = *(Int32*)((IntPtr)other + 8);
        return self;
    }

    /// <summary>
    /// The end position is start index plus count: index 3 with 5 elements gives position 8. The
    /// check fails only when that addition wraps.
    /// </summary>
    internal static unsafe std.gm* DequeGgEnd(std.gg* self, std.gm* result)
    {
        UInt32 offset = *(UInt32*)((IntPtr)self + 12);
        UInt32 position = (UInt32)(*(Int32*)((IntPtr)self + 16)) + offset;
        *(Int32*)result = 0;
        if (offset > position)
            Module1._invalid_parameter_noinfo();
        *(Int32*)((IntPtr)result + 4) = (Int32)self;
        *(Int32*)((IntPtr)result + 8) = (Int32)position;
        return result;
    }

    /// <summary>
    /// Const-iterator version of DequeGhBegin, with the same layout and check.
    /// </summary>
    internal static unsafe std.go* DequeGhConstBegin(std.gh* self, std.go* result)
    {
        UInt32 offset = *(UInt32*)((IntPtr)self + 12);
        UInt32 position = offset;
        *(Int32*)result = 0;
        if (position > (UInt32)(*(Int32*)((IntPtr)self + 16) + (Int32)offset))
            Module1._invalid_parameter_noinfo();
        *(Int32*)((IntPtr)result + 4) = (Int32)self;
        *(Int32*)((IntPtr)result + 8) = (Int32)position;
        return result;
    }

    internal static unsafe std.gn* DequeGhEnd(std.gh* self, std.gn* result)
    {
        UInt32 offset = *(UInt32*)((IntPtr)self + 12);
        UInt32 position = (UInt32)(*(Int32*)((IntPtr)self + 16)) + offset;
        *(Int32*)result = 0;
        if (offset > position)
            Module1._invalid_parameter_noinfo();
        *(Int32*)((IntPtr)result + 4) = (Int32)self;
        *(Int32*)((IntPtr)result + 8) = (Int32)position;
        return result;
    }

    internal static unsafe std.go* DequeGhConstEnd(std.gh* self, std.go* result)
    {
        UInt32 offset = *(UInt32*)((IntPtr)self + 12);
        UInt32 position = (UInt32)(*(Int32*)((IntPtr)self + 16)) + offset;
        *(Int32*)result = 0;
        if (offset > position)
            Module1._invalid_parameter_noinfo();
        *(Int32*)((IntPtr)result + 4) = (Int32)self;
        *(Int32*)((IntPtr)result + 8) = (Int32)position;
        return result;
    }

    /// <summary>
    /// Removes the last element by lowering the count; the start index is reset to 0 when the deque
    /// becomes empty, and an empty deque is left untouched.
    /// </summary>
    internal static unsafe void DequeGhPopBack(std.gh* self)
    {
        UInt32 size, newSize;
        size = *(UInt32*)((IntPtr)self + 16);
        if (size != 0)
        {
            newSize = size - 1;
            *(Int32*)((IntPtr)self + 16) = (Int32)newSize;
            if (newSize == 0)
            {
                *(Int32*)((IntPtr)self + 12) = 0;
            }
        }
    }

    /// <summary>
    /// Runs dry on each 100-byte item in [_First, _Last) without freeing storage; an empty range
    /// does nothing.
    /// </summary>
    internal static unsafe void DestroyItemRange(std.gi* self, boost.io.detail.gr* _First, boost.io.detail.gr* _Last)
    {
        boost.io.detail.gr* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                Module1.dry(current);
                current = (boost.io.detail.gr*)((IntPtr)current + 100);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// count is ignored; the whole block goes to delete.
    /// </summary>
    internal static unsafe void DeallocateItems(std.gs* self, boost.io.detail.gr* _Ptr, UInt32 count)
    {
        Module1.delete(_Ptr);
    }

    [SpecialName]
    internal static unsafe std.go* CopyIteratorGo(std.go* self, std.go* _Right)
    {
        *(Int32*)self = 0;
        *(Int32*)((IntPtr)self + 4) = *(Int32*)((IntPtr)_Right + 4);
        *(Int32*)((IntPtr)self + 8) = *(Int32*)((IntPtr)_Right + 8);
        return self;
    }

    internal static unsafe void DeallocateUInts(std.gv* self, UInt32* _Ptr, UInt32 count)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// Removes the front element by advancing the start index, which wraps to 0 once it reaches the
    /// word at offset 8 times 8: with 4 there the limit is 32, so index 31 becomes 32 and then 0.
    /// When the count reaches zero the index is also reset to 0; an empty deque is left untouched.
    /// </summary>
    internal static unsafe void DequeGhPopFront(std.gh* self)
    {
        UInt32 size, offset, newSize;
        size = *(UInt32*)((IntPtr)self + 16);
        if (size != 0)
        {
            *(Int32*)((IntPtr)self + 12) = *(Int32*)((IntPtr)self + 12) + 1;
            offset = *(UInt32*)((IntPtr)self + 12);
            if ((UInt32)(*(Int32*)((IntPtr)self + 8) << 3) <= offset)
                *(Int32*)((IntPtr)self + 12) = 0;
            newSize = size - 1;
            *(Int32*)((IntPtr)self + 16) = (Int32)newSize;
            if (newSize == 0)
                *(Int32*)((IntPtr)self + 12) = 0;
        }
    }

    /// <summary>
    /// Checks that both iterators share a nonzero container, then returns self's position minus
    /// right's. Both branches compute the same unsigned difference, and the cast to Int32 turns it
    /// negative when needed: positions 7 and 3 give 4, positions 3 and 7 give 0xFFFFFFFC, which is
    /// -4.
    /// </summary>
    internal static unsafe Int32 IteratorDistanceGm(std.gm* self, std.gu* _Right)
    {
        UInt32 container, rightPosition, position;
        container = *(UInt32*)((IntPtr)self + 4);
        if (container == 0 || (Int32)container != *(Int32*)((IntPtr)_Right + 4))
            Module1._invalid_parameter_noinfo();
        rightPosition = *(UInt32*)((IntPtr)_Right + 8);
        position = *(UInt32*)((IntPtr)self + 8);
        UInt32 distance;
        if (rightPosition <= position)
        {
            distance = position - rightPosition;
        }
        else
            distance = position - rightPosition;
        return (Int32)distance;
    }

    /// <summary>
    /// Same as IteratorDistanceGm for the other iterator types.
    /// </summary>
    internal static unsafe Int32 IteratorDistanceGn(std.gn* self, std.go* _Right)
    {
        UInt32 container, rightPosition, position;
        container = *(UInt32*)((IntPtr)self + 4);
        if (container == 0 || (Int32)container != *(Int32*)((IntPtr)_Right + 4))
            Module1._invalid_parameter_noinfo();
        rightPosition = *(UInt32*)((IntPtr)_Right + 8);
        position = *(UInt32*)((IntPtr)self + 8);
        UInt32 distance;
        if (rightPosition <= position)
        {
            distance = position - rightPosition;
        }
        else
            distance = position - rightPosition;
        return (Int32)distance;
    }

    /// <summary>
    /// Computes a new position for the buffer. Bit 1 of which selects the ewt side and bit 2 the
    /// ewv side; way 0 counts from the lower pointer of the side, way 2 from the high-water mark at
    /// offset 60. The result is a 24-byte record: the offset at 0, an Int64 zero at 8 and an Int32
    /// zero at 16, with -1 at 0 marking failure.
    /// </summary>
    internal static unsafe std.ao* StringBufSeekOff(boost.io.gj* self, std.ao* result, Int32 off, Int32 way, Int32 which)
    {
        std.ak* buffer = (std.ak*)self;
        // Raises the high-water mark at offset 60 to ewv when ewv is non-null and above it, so a
        // seek can reach everything placed in the buffer so far.
        if (Module1.ewv(buffer) != null && !(*(UInt32*)((IntPtr)self + 60) >= (UInt32)Module1.ewv(buffer)))
            *(Int32*)((IntPtr)self + 60) = (Int32)Module1.ewv(buffer);
        // When bit 1 is set and ewt is non-null the seek happens on the ewt side; if bit 2 is also
        // set and ewv is non-null, the ewv side is moved to the same place afterwards.
        if ((which & 1) != 0 && Module1.ewt(buffer) != null)
        {
            if (way == 2)
            {
                // Way 2 turns off into a distance from ewt by measuring from the high-water mark:
                // with the mark at B+10, ewt at B+2 and off -3, off becomes 5 and the target is
                // B+7.
                off = (Int32)(*(Int32*)((IntPtr)self + 60) - (Int32)Module1.ewt(buffer) + off);
            }
            else if (way == 0)
            {
                // Way 0 rebases off from ews to ewt: with ews at B, ewt at B+2 and off 4, off
                // becomes 2 and the target is B+4.
                Int32 relative = off - (Int32)Module1.ewt(buffer);
                off = (Int32)Module1.ews(buffer) + relative;
            }
            else if (way != 1 || (which & 2) != 0)
            {
                *(Int32*)result = -1;
                *(Int64*)((IntPtr)result + 8) = 0L;
                *(Int32*)((IntPtr)result + 16) = 0;
                // Way 1 combined with bit 2, or any way other than 0, 1 and 2, fails here with -1
                // before any bounds check or pointer change.
                return result;
            }
            SByte* target = Module1.ewt(buffer) + off;
            // The target must lie between ews and the high-water mark, both ends included;
            // otherwise nothing moves and -1 is returned.
            if (Module1.ews(buffer) <= target && !((UInt32)(Module1.ewt(buffer) + off) > *(UInt32*)((IntPtr)self + 60)))
            {
                Module1.ewx(buffer, off);
                if ((which & 2) != 0 && Module1.ewv(buffer) != null)
                    Module1.exa(buffer, (Int32)(Module1.ewt(buffer) - Module1.ewv(buffer)));
            }
            else
                off = -1;
        }
        else if ((which & 2) != 0 && Module1.ewv(buffer) != null)
        {
            // Only bit 2 set: the ewv side moves alone, measured from ewu for way 0 and from the
            // high-water mark for way 2; way 1 fails on this side.
            if (way == 2)
            {
                off = (Int32)(*(Int32*)((IntPtr)self + 60) - (Int32)Module1.ewv(buffer) + off);
            }
            else if (way == 0)
            {
                Int32 relative = off - (Int32)Module1.ewv(buffer);
                off = (Int32)Module1.ewu(buffer) + relative;
            }
            else
            {
                *(Int32*)result = -1;
                *(Int64*)((IntPtr)result + 8) = 0L;
                *(Int32*)((IntPtr)result + 16) = 0;
                return result;
            }
            SByte* target = Module1.ewv(buffer) + off;
            // Same inclusive bounds rule as above, with ewu as the lower limit.
            if (Module1.ewu(buffer) <= target && !((UInt32)(Module1.ewv(buffer) + off) > *(UInt32*)((IntPtr)self + 60)))
                Module1.exa(buffer, off);
            else
                off = -1;
        }
        else
            off = -1;
        *(Int32*)result = off;
        *(Int64*)((IntPtr)result + 8) = 0L;
        *(Int32*)((IntPtr)result + 16) = 0;
        return result;
    }

    /// <summary>
    /// Returns the character at ewt through evc when ewt is below eww. Otherwise, when bit 1 of the
    /// mode word at offset 68 is set and ewv is non-null, it widens the readable range with ewy up
    /// to the high-water mark and returns that character; every other case, including a null ewt,
    /// returns -1.
    /// </summary>
    internal static unsafe Int32 StringBufUnderflow(boost.io.gj* self)
    {
        std.ak* buffer = (std.ak*)self;
        if (Module1.ewt(buffer) == null)
            return -1;
        if (Module1.ewt(buffer) < Module1.eww(buffer))
            return Module1.evc(Module1.ewt(buffer));
        if ((*(Int32*)((IntPtr)self + 68) & 1) != 0 && Module1.ewv(buffer) != null)
        {
            // Widens the range only when ewt is below ewv or below the high-water mark; when it is
            // at or past both, -1 is returned.
            if (Module1.ewt(buffer) < Module1.ewv(buffer) || !((UInt32)Module1.ewt(buffer) >= *(UInt32*)((IntPtr)self + 60)))
            {
                // The mark is raised first so the range handed to ewy reaches ewv.
                if (!(*(UInt32*)((IntPtr)self + 60) >= (UInt32)Module1.ewv(buffer)))
                    *(Int32*)((IntPtr)self + 60) = (Int32)Module1.ewv(buffer);
                Module1.ewy(buffer, Module1.ews(buffer), Module1.ewt(buffer), (SByte*)*(Int32*)((IntPtr)self + 60));
                return Module1.evc(Module1.ewt(buffer));
            }
        }
        return -1;
    }

    /// <summary>
    /// When the flag byte at offset 64 is set, copies the bytes from ews up to an end pointer into
    /// the record at offset 72 through ewj; the end is ewz when ewv is non-null, else eww. Only
    /// after that copy, which reads these pointers, are the flag, all buffer pointers and the
    /// high-water mark cleared.
    /// </summary>
    internal static unsafe void StringBufTidy(boost.io.gj* self)
    {
        SByte* end;
        if (*(Byte*)((IntPtr)self + 64) != 0)
        {
            if (Module1.ewv((std.ak*)self) != null)
                end = Module1.ewz((std.ak*)self);
            else
                end = Module1.eww((std.ak*)self);
            Module1.ewj((std.NativeRecord*)((IntPtr)self + 72), Module1.ews((std.ak*)self), (UInt32)(Int32)(end - Module1.ews((std.ak*)self)));
        }
        *(SByte*)((IntPtr)self + 64) = 0;
        Module1.ewy((std.ak*)self, null, null, null);
        Module1.exb((std.ak*)self, null, null);
        *(Int32*)((IntPtr)self + 60) = 0;
        return;
    }

    /// <summary>
    /// PutUInt, PutInt and PutUShort pass the value's address unchanged to drp, drq and drr and
    /// return their results.
    /// </summary>
    internal static unsafe boost.gd* PutUInt(boost.gd* self, UInt32* x)
    {
        return Module1.drp(self, x);
    }

    internal static unsafe boost.gd* PutInt(boost.gd* self, Int32* x)
    {
        return Module1.drq(self, x);
    }

    internal static unsafe boost.gd* PutUShort(boost.gd* self, UInt16* x)
    {
        return Module1.drr(self, x);
    }

    /// <summary>
    /// The format block's optional locale sits at offset 24: a flag byte, with the locale 4 bytes
    /// after it. The locale is destroyed and the flag cleared only while set, the same steps as
    /// ResetOptionalLocale.
    /// </summary>
    internal static unsafe void DestroyStreamFormat(boost.io.detail.ha* self)
    {
        boost.ge* locale = (boost.ge*)((IntPtr)self + 24);
        if (*(Byte*)locale != 0)
        {
            Module1.euu((std.locale*)((IntPtr)locale + 4));
            *(SByte*)locale = 0;
        }
    }

    /// <summary>
    /// Copies the plain fields at offsets 0, 4, 8 (one byte), 12, 16 and 20, then the optional
    /// locale at 24: the target flag is cleared first, and only if the source flag is set is the
    /// locale copied with eut and the flag set to 1. The target's previous locale is overwritten
    /// without euu, so the target must not hold a live one.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.io.detail.ha* CopyStreamFormat(boost.io.detail.ha* self, boost.io.detail.ha* other)
    {
        *(Int32*)self = *(Int32*)other;
        *(Int32*)((IntPtr)self + 4) = *(Int32*)((IntPtr)other + 4);
        *(SByte*)((IntPtr)self + 8) = *(SByte*)((IntPtr)other + 8);
        *(Int32*)((IntPtr)self + 12) = *(Int32*)((IntPtr)other + 12);
        *(Int32*)((IntPtr)self + 16) = *(Int32*)((IntPtr)other + 16);
        *(Int32*)((IntPtr)self + 20) = *(Int32*)((IntPtr)other + 20);
        boost.ge* source = (boost.ge*)((IntPtr)other + 24);
        boost.ge* target = (boost.ge*)((IntPtr)self + 24);
        *(SByte*)target = 0;
        if (*(Byte*)source != 0)
        {
            std.locale* locale = (std.locale*)((IntPtr)target + 4);
            if (locale != null)
                Module1.eut(locale, (std.locale*)((IntPtr)source + 4));
            *(SByte*)target = 1;
        }
        return self;
    }

    /// <summary>
    /// Same owner check as IteratorNotEqual; returns the raw difference of the position words, not
    /// divided by any element size, so positions 0x1010 and 0x1000 give 16.
    /// </summary>
    internal static unsafe Int32 IteratorDifference(std.ek* self, std.ek* _Right)
    {
        UInt32 owner = *(UInt32*)self;
        if (owner != 0xFFFFFFFE)
        {
            if (owner == 0 || (Int32)owner != *(Int32*)_Right)
                Module1._invalid_parameter_noinfo();
        }
        return *(Int32*)((IntPtr)self + 4) - *(Int32*)((IntPtr)_Right + 4);
    }

    /// <summary>
    /// Item count is the byte span from first to last divided by the 100-byte item size: 300 bytes
    /// gives 3; a zero first pointer gives 0.
    /// </summary>
    internal static unsafe UInt32 ItemVectorSize(std.gi* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        Int32 size;
        if (first == 0)
            size = 0;
        else
            size = (*(Int32*)((IntPtr)self + 8) - (Int32)first) / 100;
        return (UInt32)size;
    }

    /// <summary>
    /// Returns the item at first plus _Pos times 100, so index 2 is 200 bytes past first. An index
    /// at or past the count, or a zero first pointer, triggers _invalid_parameter_noinfo before the
    /// address is formed.
    /// </summary>
    internal static unsafe boost.io.detail.gr* ItemVectorAt(std.gi* self, UInt32 _Pos)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        if (first == 0 || _Pos >= (UInt32)((*(Int32*)((IntPtr)self + 8) - (Int32)first) / 100))
            Module1._invalid_parameter_noinfo();
        return (boost.io.detail.gr*)((Int32)(_Pos * 100) + *(Int32*)((IntPtr)self + 4));
    }

    /// <summary>
    /// The container at offset 4 must be nonzero and shared by both iterators; only the positions
    /// at offset 8 decide the result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IteratorNotEqualGo(std.go* self, std.go* _Right)
    {
        UInt32 container = *(UInt32*)((IntPtr)self + 4);
        if (container == 0 || (Int32)container != *(Int32*)((IntPtr)_Right + 4))
            Module1._invalid_parameter_noinfo();
        return *(Int32*)((IntPtr)self + 8) != *(Int32*)((IntPtr)_Right + 8);
    }

    /// <summary>
    /// The bit vector keeps a bit count at offset 0 and a UInt32 word vector at offset 4, whose
    /// first and last pointers sit at self+8 and self+12. The result holds container self at 0, the
    /// first word at 4 and bit index 0 at 8.
    /// </summary>
    internal static unsafe std.hc* BitVectorBegin(std.gf* self, std.hc* result)
    {
        UInt32* first = (UInt32*)*(Int32*)((IntPtr)self + 4 + 4);
        if (!((UInt32)first <= *(UInt32*)((IntPtr)self + 4 + 8)))
            Module1._invalid_parameter_noinfo();
        *(Int32*)result = 0;
        *(Int32*)((IntPtr)result + 4) = (Int32)first;
        *(Int32*)((IntPtr)result + 8) = 0;
        if (self == null)
            Module1._invalid_parameter_noinfo();
        *(Int32*)result = (Int32)self;
        return result;
    }

    /// <summary>
    /// The optional's first byte is its set flag.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean OptionalIsInitialized(boost.optional_detail.gk* self)
    {
        return *(Byte*)self != 0;
    }

    /// <summary>
    /// Turns a bit iterator into a bit index: the container's word vector lies 4 bytes into the
    /// container, and the index is whole words from its first word times 32 plus the bit field. A
    /// word pointer 8 bytes past first with bit 5 gives 2 * 32 + 5 = 69.
    /// </summary>
    internal static unsafe UInt32 BitIteratorOffset(std.he* self)
    {
        UInt32* first;
        std.gl* words;
        UInt32 bit = *(UInt32*)((IntPtr)self + 8);
        words = (std.gl*)(*(Int32*)self + 4);
        first = (UInt32*)*(Int32*)((IntPtr)words + 4);
        if (!((UInt32)first <= *(UInt32*)((IntPtr)words + 8)))
            Module1._invalid_parameter_noinfo();
        return (UInt32)(((*(Int32*)((IntPtr)self + 4) - (Int32)first) >> 2) * 32 + (Int32)bit);
    }

    /// <summary>
    /// Adjusts an item's flags at offset 96 against its stream flags at offset 72 and fill at
    /// offset 68. With flag bit 1 set: stream flag 64 set clears bit 1; otherwise bit 2 is cleared,
    /// fill becomes the character '0', and the stream flags lose 64 and 128 and gain 256. Example:
    /// flags 3 and stream flags 0x1000 become flags 1, fill '0' and stream flags 0x1100.
    /// </summary>
    internal static unsafe void ComputeFormatState(boost.io.detail.gr* self)
    {
        UInt32 flags = *(UInt32*)((IntPtr)self + 96);
        if ((flags & 1) != 0)
        {
            Int32 streamFlags = *(Int32*)((IntPtr)self + 72);
            if ((streamFlags & 64) != 0)
            {
                *(Int32*)((IntPtr)self + 96) = (Int32)flags & -2;
            }
            else
            {
                *(Int32*)((IntPtr)self + 96) = (Int32)flags & -3;
                *(SByte*)((IntPtr)self + 68) = 48;
                *(Int32*)((IntPtr)self + 72) = streamFlags & -193 | 256;
            }
        }
        // Read again after the first step; bit 2 is dropped whenever stream flag 32 is set,
        // whichever branch ran above.
        UInt32 updated = *(UInt32*)((IntPtr)self + 96);
        if ((updated & 2) != 0 && (*(Int32*)((IntPtr)self + 72) & 32) != 0)
        {
            *(Int32*)((IntPtr)self + 96) = (Int32)updated & -3;
        }
    }

    /// <summary>
    /// Copies ushort elements from [_First, _Last) into the range ending at _Dest, moving backwards
    /// through dsq on each iterator's position at offset 8. _Last and _Dest are moved in place, and
    /// the result takes _Dest's final container and position with word 0 set to 0. Copying from the
    /// back keeps an overlapping source intact when _Dest lies after it.
    /// </summary>
    internal static unsafe std.gy* CopyBackwardGy(std.gy* result, std.gy* _First, std.gy* _Last, std.gy* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        ushort* source;
        std.gy* firstPosition = (std.gy*)((IntPtr)_First + 8);
        while (*(Int32*)firstPosition != *(Int32*)((IntPtr)_Last + 8))
        {
            *(Int32*)((IntPtr)_Last + 8) = *(Int32*)((IntPtr)_Last + 8) - 1;
            // The position is lowered before dsq reads it, so the element at the original _Last
            // position is never copied.
            source = Module1.dsq((std.gz*)_Last);
            *(Int32*)((IntPtr)_Dest + 8) = *(Int32*)((IntPtr)_Dest + 8) + -1;
            *Module1.dsq((std.gz*)_Dest) = *source;
        }
        *(Int32*)result = 0;
        *(Int32*)((IntPtr)result + 4) = *(Int32*)((IntPtr)_Dest + 4);
        *(Int32*)((IntPtr)result + 8) = *(Int32*)((IntPtr)_Dest + 8);
        return result;
    }

    /// <summary>
    /// Forward counterpart of CopyBackwardGy: advances _First and _Dest in place one element at a
    /// time until _First's position equals _Last's, then returns _Dest's final position.
    /// </summary>
    internal static unsafe std.gy* CopyGy(std.gy* result, std.gy* _First, std.gy* _Last, std.gy* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        ushort* source;
        std.gy* lastPosition = (std.gy*)((IntPtr)_Last + 8);
        while (*(Int32*)((IntPtr)_First + 8) != *(Int32*)lastPosition)
        {
            // Both positions advance only after the element has been stored.
            source = Module1.dsq((std.gz*)_First);
            *Module1.dsq((std.gz*)_Dest) = *source;
            *(Int32*)((IntPtr)_Dest + 8) = *(Int32*)((IntPtr)_Dest + 8) + 1;
            *(Int32*)((IntPtr)_First + 8) = *(Int32*)((IntPtr)_First + 8) + 1;
        }
        *(Int32*)result = 0;
        *(Int32*)((IntPtr)result + 4) = *(Int32*)((IntPtr)_Dest + 4);
        *(Int32*)((IntPtr)result + 8) = *(Int32*)((IntPtr)_Dest + 8);
        return result;
    }

    /// <summary>
    /// Copies items [_First, _Last) to _Dest with AssignFormatItem and returns the end of the
    /// copied range; three items span 300 bytes, so the result is _Dest + 300. AssignFormatItem
    /// assigns rather than constructs, so the destination items must already be set up.
    /// </summary>
    internal static unsafe boost.io.detail.gr* UninitializedCopyItems(boost.io.detail.gr* _First, boost.io.detail.gr* _Last, boost.io.detail.gr* _Dest)
    {
        boost.io.detail.gr* current;
        Int32 offset;
        // The byte span is rounded down to whole 100-byte items before it is added.
        boost.io.detail.gr* end = (boost.io.detail.gr*)((Byte*)_Dest + ((Byte*)_Last - (Byte*)_First) / 100 * 100);
        current = _First;
        if (_First != _Last)
        {
            offset = (Int32)((Byte*)_Dest - (Byte*)_First);
            do
            {
                // Each destination is found from the fixed byte distance between _Dest and _First.
                Module1.AssignFormatItem((boost.io.detail.gr*)((Byte*)current + offset), current);
                current = (boost.io.detail.gr*)((IntPtr)current + 100);
            }
            while (current != _Last);
        }
        return end;
    }

    /// <summary>
    /// Copies [_First, _Last) so the last item lands just before _Dest and returns the new first
    /// position: three items give _Dest - 300. Working from the back keeps the source intact when
    /// the destination overlaps it further along.
    /// </summary>
    internal static unsafe boost.io.detail.gr* CopyItemsBackward(boost.io.detail.gr* _First, boost.io.detail.gr* _Last, boost.io.detail.gr* _Dest)
    {
        boost.io.detail.gr* current;
        Int32 offset;
        boost.io.detail.gr* begin = (boost.io.detail.gr*)((Byte*)_Dest - ((Byte*)_Last - (Byte*)_First) / 100 * 100);
        current = _Last;
        if (_First != _Last)
        {
            offset = (Int32)((Byte*)_Dest - (Byte*)_Last);
            do
            {
                // The step back happens before the copy, so the item at _Last itself is excluded.
                current = (boost.io.detail.gr*)((IntPtr)current - 100);
                Module1.AssignFormatItem((boost.io.detail.gr*)((Byte*)current + offset), current);
            }
            while (current != _First);
        }
        return begin;
    }

    /// <summary>
    /// Same owner check as IteratorNotEqual; the positions at offset 4 are compared as unsigned
    /// values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IteratorGreaterEqual(std.ek* self, std.ek* _Right)
    {
        UInt32 owner = *(UInt32*)self;
        if (owner != 0xFFFFFFFE)
        {
            if (owner == 0 || (Int32)owner != *(Int32*)_Right)
                Module1._invalid_parameter_noinfo();
        }
        return !(*(UInt32*)((IntPtr)self + 4) < *(UInt32*)((IntPtr)_Right + 4));
    }

    /// <summary>
    /// Starts exactly like BitVectorBegin, then advances the iterator by the bit count at offset 0
    /// through dsx; a count of 40 moves it 40 bits on, and a count of 0 leaves it at the beginning.
    /// </summary>
    internal static unsafe std.hc* BitVectorEnd(std.gf* self, std.hc* result)
    {
        UInt32* first = (UInt32*)*(Int32*)((IntPtr)self + 4 + 4);
        if (!((UInt32)first <= *(UInt32*)((IntPtr)self + 4 + 8)))
            Module1._invalid_parameter_noinfo();
        *(Int32*)result = 0;
        *(Int32*)((IntPtr)result + 4) = (Int32)first;
        *(Int32*)((IntPtr)result + 8) = 0;
        if (self == null)
            Module1._invalid_parameter_noinfo();
        *(Int32*)result = (Int32)self;
        UInt32 bitCount = *(UInt32*)self;
        if (0 < bitCount)
            Module1.dsx((std.hd*)result, (Int32)bitCount);
        return result;
    }

    /// <summary>
    /// Element count is the byte span from first to last divided by 4: 12 bytes gives 3.
    /// </summary>
    internal static unsafe UInt32 UIntVectorSize(std.gl* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        Int32 size;
        if (first == 0)
            size = 0;
        else
            size = *(Int32*)((IntPtr)self + 8) - (Int32)first >> 2;
        return (UInt32)size;
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive UInt32 slots from _Ptr and returns the slot after the
    /// last one; a count of 0 writes nothing and returns _Ptr.
    /// </summary>
    internal static unsafe UInt32* FillUInts(std.gl* self, UInt32* _Ptr, UInt32 _Count, UInt32* _Val)
    {
        UInt32* current;
        UInt32 remaining = _Count;
        current = _Ptr;
        if (_Count > 0)
        {
            do
            {
                *(Int32*)current = *(Int32*)_Val;
                remaining = remaining - 1;
                current = (UInt32*)((IntPtr)current + 4);
            }
            while (remaining > 0);
        }
        return (UInt32*)((Byte*)_Ptr + (Int32)(_Count * 4));
    }

    /// <summary>
    /// Puts a 100-byte format item into its reset state: word 0 becomes -1, offset 92
    /// Int32.MaxValue, the flags at 96 zero, both strings at 4 and 32 get ewo with 0, and the
    /// format block at 60 receives 0, 6, the fill character, 513 and two zeros. The optional locale
    /// at offset 84 is not touched.
    /// </summary>
    internal static unsafe void ResetFormatItem(boost.io.detail.gr* self, SByte fill)
    {
        *(Int32*)self = -1;
        *(Int32*)((IntPtr)self + 92) = Int32.MaxValue;
        *(Int32*)((IntPtr)self + 96) = 0;
        Module1.ewo((std.NativeValue*)((IntPtr)self + 4), 0);
        Module1.ewo((std.NativeValue*)((IntPtr)self + 32), 0);
        *(Int32*)((IntPtr)self + 60) = 0;
        *(Int32*)((IntPtr)self + 60 + 4) = 6;
        *(SByte*)((IntPtr)self + 60 + 8) = fill;
        *(Int32*)((IntPtr)self + 60 + 12) = 513;
        *(Int32*)((IntPtr)self + 60 + 20) = 0;
        *(Int32*)((IntPtr)self + 60 + 16) = 0;
    }

    /// <summary>
    /// Asks the facet through evk whether c matches mask 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IsSpace(std.aj* fac, SByte c)
    {
        return Module1.evk(fac, (Int16)4, c);
    }

    internal static unsafe SByte NarrowChar(std.aj* fac, SByte c, SByte deflt)
    {
        return Module1.evm(fac, c, deflt);
    }

    /// <summary>
    /// Copies [_First, _Last) of UInt32 values to _Ptr with memmove_s and returns _Ptr plus the
    /// byte count: 3 values move 12 bytes and return _Ptr + 12. An empty range copies nothing.
    /// </summary>
    internal static unsafe UInt32* CopyUInts(std.gl* self, UInt32* _First, UInt32* _Last, UInt32* _Ptr)
    {
        Int32 bytes;
        UInt32 count;
        count = (UInt32)(Int32)(((Byte*)_Last - (Byte*)_First) >> 2);
        bytes = (Int32)count * 4;
        UInt32* end;
        end = (UInt32*)((Byte*)_Ptr + bytes);
        if (count > 0)
            Module1.memmove_s(_Ptr, (UInt32)bytes, _First, (UInt32)bytes);
        return end;
    }

    /// <summary>
    /// Places [_First, _Last) so it ends at _Dest and returns its new start: 3 values return _Dest
    /// - 12. memmove_s handles overlap, so the copy direction makes no difference here.
    /// </summary>
    internal static unsafe UInt32* CopyUIntsBackward(UInt32* _First, UInt32* _Last, UInt32* _Dest)
    {
        Int32 bytes;
        Int32 count;
        UInt32* begin;
        count = (Int32)(((Byte*)_Last - (Byte*)_First) >> 2);
        bytes = count * 4;
        begin = (UInt32*)((Byte*)_Dest - bytes);
        if (count > 0)
            Module1.memmove_s(begin, (UInt32)bytes, _First, (UInt32)bytes);
        return begin;
    }

    /// <summary>
    /// The stream part starts 12 bytes in; dvc runs on it first, then ewc on the same address
    /// viewed as std.al.
    /// </summary>
    internal static unsafe void DestroyStreamHolder(boost.io.eu* self)
    {
        boost.io.eu* stream = (boost.io.eu*)((IntPtr)self + 12);
        Module1.dvc(stream);
        Module1.ewc((std.al*)stream);
    }

    /// <summary>
    /// Assigns every field of a 100-byte item: the word at 0, both strings through euk, the format
    /// block field by field, its optional locale through dvr, and the words at 92 and 96. Unlike
    /// CopyStreamFormat, dvr receives both optionals and handles the locale itself.
    /// </summary>
    internal static unsafe boost.io.detail.gr* AssignFormatItem(boost.io.detail.gr* self, boost.io.detail.gr* other)
    {
        *(Int32*)self = *(Int32*)other;
        Module1.euk((std.NativeValue*)((IntPtr)self + 4), (std.NativeValue*)((IntPtr)other + 4));
        Module1.euk((std.NativeValue*)((IntPtr)self + 32), (std.NativeValue*)((IntPtr)other + 32));
        boost.io.detail.ha* source = (boost.io.detail.ha*)((IntPtr)other + 60);
        boost.io.detail.ha* target = (boost.io.detail.ha*)((IntPtr)self + 60);
        *(Int32*)target = *(Int32*)source;
        *(Int32*)((IntPtr)target + 4) = *(Int32*)((IntPtr)source + 4);
        *(SByte*)((IntPtr)target + 8) = *(SByte*)((IntPtr)source + 8);
        *(Int32*)((IntPtr)target + 12) = *(Int32*)((IntPtr)source + 12);
        *(Int32*)((IntPtr)target + 16) = *(Int32*)((IntPtr)source + 16);
        *(Int32*)((IntPtr)target + 20) = *(Int32*)((IntPtr)source + 20);
        Module1.dvr((boost.optional_detail.gk*)((IntPtr)target + 24), (boost.ge*)((IntPtr)source + 24));
        *(Int32*)((IntPtr)self + 92) = *(Int32*)((IntPtr)other + 92);
        *(Int32*)((IntPtr)self + 96) = *(Int32*)((IntPtr)other + 96);
        return self;
    }

    internal static unsafe void DestroyHg(boost.hg* self)
    {
        Module1.dve((boost.hh*)self);
    }

    /// <summary>
    /// Constructs a copy of _Val at _Ptr with dsa; a null _Ptr skips construction. If dsa throws,
    /// finally calls the empty two-argument delete so the caller's memory is not released, and the
    /// exception keeps propagating.
    /// </summary>
    internal static unsafe void ConstructFormatItem(std.gs* self, boost.io.detail.gr* _Ptr, boost.io.detail.gr* _Val)
    {
        boost.io.detail.gr* item;
        void* memory = (void*)_Ptr;
        item = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                Module1.dsa(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Module1.delete(item, memory);
        }
    }

    /// <summary>
    /// Number of bytes from ewu up to ewv.
    /// </summary>
    internal static unsafe UInt32 StringBufPutCount(boost.io.gj* self)
    {
        return (UInt32)(Int32)(Module1.ewv((std.ak*)self) - Module1.ewu((std.ak*)self));
    }

    /// <summary>
    /// Returns the pointer to the smaller value; on a tie it returns _Left.
    /// </summary>
    internal static unsafe UInt32* MinUInt(UInt32* _Left, UInt32* _Right)
    {
        UInt32* smaller;
        if (*(UInt32*)_Right < *(UInt32*)_Left)
            smaller = _Right;
        else
            smaller = _Left;
        return smaller;
    }

    /// <summary>
    /// Builds res from beg[0..size) padded to width w with fill_char, optionally preceded by one
    /// prefix_space character that counts toward the width. Example: w 8, size 3, no prefix, no
    /// flag 64 and center false gives 5 fill characters before the text; with center they split 3
    /// before and 2 after; with flag 64 in f all 5 go after.
    /// </summary>
    internal static unsafe void PadString(std.NativeValue* res, SByte* beg, UInt32 size, Int32 w, SByte fill_char, Int32 f, SByte prefix_space, [MarshalAs(UnmanagedType.U1)] Boolean center)
    {
        Module1.ewo(res, 0);
        // Padding applies only when w is positive and larger than size; otherwise the text is
        // written with its prefix and no fill at all.
        if (w > 0 && (UInt32)w > size)
        {
            Int32 prefixLength;
            if (prefix_space == 0)
                prefixLength = 0;
            else
                prefixLength = 1;
            // A prefix takes one column from the padding: w 8 and size 3 with a prefix leave 4
            // fill characters.
            Int32 padding = w - prefixLength - (Int32)size;
            Int32 after = 0;
            Int32 before = 0;
            Module1.ewp(res, (UInt32)w);
            if (center)
            {
                after = padding / 2;
                // The odd extra character goes before the text: padding 5 gives 2 after and 3
                // before.
                before = padding - after;
            }
            else if ((f & 64) != 0)
                after = padding;
            else
                before = padding;
            if (before != 0)
                Module1.ewl(res, (UInt32)before, fill_char);
            if (prefix_space != 0)
                Module1.ewl(res, 1, prefix_space);
            if (size != 0)
                Module1.ewl(res, beg, size);
            if (after != 0)
                Module1.ewl(res, (UInt32)after, fill_char);
        }
        else
        {
            Int32 prefixLength;
            if (prefix_space == 0)
                prefixLength = 0;
            else
                prefixLength = 1;
            Module1.ewp(res, (UInt32)prefixLength + size);
            if (prefix_space != 0)
                Module1.ewl(res, 1, prefix_space);
            if (size != 0)
                Module1.ewl(res, beg, size);
        }
    }

    /// <summary>
    /// Like CopyGy but reading from std.gz iterators; _First and _Dest are advanced in place.
    /// </summary>
    internal static unsafe std.gy* CopyGzToGy(std.gy* result, std.gz* _First, std.gz* _Last, std.gy* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        ushort* target, source;
        std.gz* lastPosition = (std.gz*)((IntPtr)_Last + 8);
        while (*(Int32*)((IntPtr)_First + 8) != *(Int32*)lastPosition)
        {
            target = Module1.dsq((std.gz*)_Dest);
            source = Module1.dsq(_First);
            *target = *source;
            *(Int32*)((IntPtr)_Dest + 8) = *(Int32*)((IntPtr)_Dest + 8) + 1;
            *(Int32*)((IntPtr)_First + 8) = *(Int32*)((IntPtr)_First + 8) + 1;
        }
        *(Int32*)result = 0;
        *(Int32*)((IntPtr)result + 4) = *(Int32*)((IntPtr)_Dest + 4);
        *(Int32*)((IntPtr)result + 8) = *(Int32*)((IntPtr)_Dest + 8);
        return result;
    }

    /// <summary>
    /// Equal only when both the word pointer at offset 4 and the bit index at offset 8 match; the
    /// container word is not compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean BitIteratorNotEqual(std.hd* self, std.hd* _Right)
    {
        return !(*(Int32*)((IntPtr)self + 4) == *(Int32*)((IntPtr)_Right + 4) && *(Int32*)((IntPtr)self + 8) == *(Int32*)((IntPtr)_Right + 8));
    }

    /// <summary>
    /// Steps back one bit: a nonzero bit index just drops by one; at bit 0 the word pointer moves
    /// back 4 bytes and the bit becomes 31.
    /// </summary>
    internal static unsafe void BitIteratorDecrement(std.hd* self)
    {
        UInt32 bit = *(UInt32*)((IntPtr)self + 8);
        UInt32* first;
        std.gl* words;
        if (bit != 0)
            *(Int32*)((IntPtr)self + 8) = (Int32)bit - 1;
        else
        {
            // Before stepping to the previous word, the iterator must have a container and a word,
            // the container's first must not pass last, and the current word must lie after first.
            if (*(Int32*)self == 0 || *(Int32*)((IntPtr)self + 4) == 0)
                Module1._invalid_parameter_noinfo();
            words = (std.gl*)(*(Int32*)self + 4);
            first = (UInt32*)*(Int32*)((IntPtr)words + 4);
            if (!((UInt32)first <= *(UInt32*)((IntPtr)words + 8)))
                Module1._invalid_parameter_noinfo();
            if (!(*(UInt32*)((IntPtr)self + 4) > (UInt32)first))
                Module1._invalid_parameter_noinfo();
            *(Int32*)((IntPtr)self + 4) = *(Int32*)((IntPtr)self + 4) + -4;
            *(Int32*)((IntPtr)self + 8) = 31;
        }
    }

    /// <summary>
    /// The NoOp helpers ignore their argument and return with no effect.
    /// </summary>
    internal static unsafe void NoOpHi(boost.detail.hi* pointer)
    {
        return;
    }

    internal static unsafe void NoOpJoeLibEntry(boost.JoeLibEntry*** pointer)
    {
        return;
    }

    /// <summary>
    /// Rejects text containing a double quote: focuses the box, selects the first quote and returns
    /// false. For the text ab"c the quote at index 2 is selected.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean ValidateNoQuote(System.Windows.Forms.TextBox textBox)
    {
        var index = textBox.Text.IndexOf('\"');
        if (index != -1)
        {
            textBox.Focus();
            textBox.SelectionStart = index;
            textBox.SelectionLength = 1;
            return false;
        }
        return true;
    }

    internal static unsafe ModelSettingDoc.Profile* GetProfile(boost.NativeBuffer* pointer)
    {
        return (ModelSettingDoc.Profile*)*(Int32*)pointer;
    }

    /// <summary>
    /// GetTris and GetTrisAlt have identical bodies.
    /// </summary>
    internal static unsafe Base.Polygon.Tris* GetTris(boost.bu* pointer)
    {
        return (Base.Polygon.Tris*)*(Int32*)pointer;
    }

    /// <summary>
    /// Multiplies by pi and divides by 180: 180 gives pi and 90 gives pi/2; RadiansToDegrees is its
    /// inverse.
    /// </summary>
    internal static unsafe double DegreesToRadians(double* deg)
    {
        return *deg * 3.141592653589793 / 180.0;
    }

    internal static unsafe void NoOpChuckLibEntry(boost.ChuckLibEntry*** pointer)
    {
        return;
    }

    internal static unsafe Base.Util.ir* GetUtilIr(boost.ip* pointer)
    {
        return (Base.Util.ir*)*(Int32*)pointer;
    }

    internal static unsafe Base.Util.iu* GetUtilIu(boost.im* pointer)
    {
        return (Base.Util.iu*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.ProfileItem* GetProfileItem(boost.NativeObject* pointer)
    {
        return (ModelSettingDoc.ProfileItem*)*(Int32*)pointer;
    }

    internal static unsafe Base.Polygon.Vertex* GetVertex(boost.iw* pointer)
    {
        return (Base.Polygon.Vertex*)*(Int32*)pointer;
    }

    /// <summary>
    /// Full assignment that copes with storage self already owns, through AssignUblasVector, unlike
    /// AssignMathVector, which copy-constructs.
    /// </summary>
    internal static unsafe Base.Math.df* AssignMathVectorFrom(Base.Math.df* self, Base.Math.df* other)
    {
        Module1.AssignUblasVector((boost.numeric.ublas.fp*)self, (boost.numeric.ublas.fp*)other);
        return self;
    }

    internal static unsafe void NoOpFixtureData(boost.FixtureData*** pointer)
    {
        return;
    }

    /// <summary>
    /// Assigning a vector to itself does nothing. Otherwise the target is resized to the source
    /// count and count times 8 bytes are copied; the count expression cancels to the source count,
    /// as in CopyConstructUblasVector.
    /// </summary>
    internal static unsafe boost.numeric.ublas.fp* AssignUblasVector(boost.numeric.ublas.fp* target, boost.numeric.ublas.fp* source)
    {
        if (target != source)
        {
            Module1.ResizeUblasVector(target, (UInt32)(*(Int32*)((IntPtr)source + 4)));
            UInt32 bytes;
            Int32 count;
            Double* sourceData;
            Int32 sourceAddress = *(Int32*)((IntPtr)source + 8);
            sourceData = (Double*)sourceAddress;
            count = (Int32)(((*(Int32*)((IntPtr)source + 4) << 3) - (Int32)sourceData + sourceAddress) >> 3);
            if (count > 0)
            {
                bytes = (UInt32)(count * 8);
                Module1.memmove_s((void*)*(Int32*)((IntPtr)target + 8), bytes, sourceData, bytes);
            }
        }
        return target;
    }

    /// <summary>
    /// Changes the element count and discards the contents: the new block comes from dny before the
    /// old one is freed, and the old one is freed only when the old count was nonzero. Resizing to
    /// 0 leaves a null data pointer; resizing to the current count does nothing and keeps the data.
    /// </summary>
    internal static unsafe void ResizeUblasVector(boost.numeric.ublas.fp* self, UInt32 size)
    {
        if ((Int32)size != *(Int32*)((IntPtr)self + 4))
        {
            Double* oldData = (Double*)*(Int32*)((IntPtr)self + 8);
            if (size != 0)
                *(Int32*)((IntPtr)self + 8) = (Int32)Module1.dny((std.fr*)self, size);
            if (*(Int32*)((IntPtr)self + 4) != 0)
                Module1.delete(oldData);
            if (size == 0)
            {
                *(Int32*)((IntPtr)self + 8) = 0;
            }
            *(Int32*)((IntPtr)self + 4) = (Int32)size;
        }
    }

    internal static unsafe ModelSettingDoc.ShankHolder* GetShankHolder(boost.NativeBlock* pointer)
    {
        return (ModelSettingDoc.ShankHolder*)*(Int32*)pointer;
    }

    internal static unsafe void NoOpSelectedItemRecord(boost.SelectedItemRecord*** pointer)
    {
        return;
    }

    /// <summary>
    /// These Base.Util containers hold a vector of 8-byte elements 4 bytes in, with first at self+8
    /// and last at self+12; empty means no storage or no elements. IsEmpty, Count and Clear repeat
    /// with the same layout for each container type below.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean JrIsEmpty(Base.Util.jr* self)
    {
        Int32 isEmpty;
        UInt32 first = *(UInt32*)((IntPtr)self + 4 + 4);
        if (first == 0 || *(Int32*)((IntPtr)self + 4 + 8) - (Int32)first >> 3 == 0)
            isEmpty = 1;
        else
            isEmpty = 0;
        return (Byte)isEmpty != 0;
    }

    /// <summary>
    /// Count is the byte span from first to last divided by 8: 24 bytes gives 3.
    /// </summary>
    internal static unsafe UInt32 JrCount(Base.Util.jr* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4 + 4);
        Int32 count;
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)self + 4 + 8) - (Int32)first >> 3;
        return (UInt32)count;
    }

    /// <summary>
    /// Clears the inner vector with ebx; the other Clear helpers do the same with their own
    /// routine.
    /// </summary>
    internal static unsafe void JrClear(Base.Util.jr* self)
    {
        Module1.ebx((std.jy*)((IntPtr)self + 4));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean JsIsEmpty(Base.Util.js* self)
    {
        Int32 isEmpty;
        UInt32 first = *(UInt32*)((IntPtr)self + 4 + 4);
        if (first == 0 || *(Int32*)((IntPtr)self + 4 + 8) - (Int32)first >> 3 == 0)
            isEmpty = 1;
        else
            isEmpty = 0;
        return (Byte)isEmpty != 0;
    }

    internal static unsafe UInt32 JsCount(Base.Util.js* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4 + 4);
        Int32 count;
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)self + 4 + 8) - (Int32)first >> 3;
        return (UInt32)count;
    }

    internal static unsafe void JsClear(Base.Util.js* self)
    {
        Module1.ecd((std.jz*)((IntPtr)self + 4));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean JtIsEmpty(Base.Util.jt* self)
    {
        Int32 isEmpty;
        UInt32 first = *(UInt32*)((IntPtr)self + 4 + 4);
        if (first == 0 || *(Int32*)((IntPtr)self + 4 + 8) - (Int32)first >> 3 == 0)
            isEmpty = 1;
        else
            isEmpty = 0;
        return (Byte)isEmpty != 0;
    }

    internal static unsafe UInt32 JtCount(Base.Util.jt* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4 + 4);
        Int32 count;
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)self + 4 + 8) - (Int32)first >> 3;
        return (UInt32)count;
    }

    internal static unsafe void JtClear(Base.Util.jt* self)
    {
        Module1.ecj((std.ka*)((IntPtr)self + 4));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean JuIsEmpty(Base.Util.ju* self)
    {
        Int32 isEmpty;
        UInt32 first = *(UInt32*)((IntPtr)self + 4 + 4);
        if (first == 0 || *(Int32*)((IntPtr)self + 4 + 8) - (Int32)first >> 3 == 0)
            isEmpty = 1;
        else
            isEmpty = 0;
        return (Byte)isEmpty != 0;
    }

    internal static unsafe UInt32 JuCount(Base.Util.ju* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4 + 4);
        Int32 count;
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)self + 4 + 8) - (Int32)first >> 3;
        return (UInt32)count;
    }

    internal static unsafe void JuClear(Base.Util.ju* self)
    {
        Module1.ecp((std.kb*)((IntPtr)self + 4));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean JwIsEmpty(Base.Util.jw* self)
    {
        Int32 isEmpty;
        UInt32 first = *(UInt32*)((IntPtr)self + 4 + 4);
        if (first == 0 || *(Int32*)((IntPtr)self + 4 + 8) - (Int32)first >> 3 == 0)
            isEmpty = 1;
        else
            isEmpty = 0;
        return (Byte)isEmpty != 0;
    }

    internal static unsafe UInt32 JwCount(Base.Util.jw* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4 + 4);
        Int32 count;
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)self + 4 + 8) - (Int32)first >> 3;
        return (UInt32)count;
    }

    internal static unsafe void JwClear(Base.Util.jw* self)
    {
        Module1.ecv((std.kc*)((IntPtr)self + 4));
    }

    internal static unsafe void DestroyLibraryItemList(Base.Util.LibraryItemList* self)
    {
        Module1.eyz((Base.Interface*)self);
    }

    internal static unsafe void DestroyLibraryItemCollection(Base.Util.LibraryItemCollection* self)
    {
        Module1.eyz((Base.Interface*)self);
    }

    internal static unsafe void DestroyLibraryItemStore(Base.Util.LibraryItemStore* self)
    {
        Module1.eyz((Base.Interface*)self);
    }

    internal static unsafe void DestroyUtilFo(Base.Util.fo* self)
    {
        Module1.eyz((Base.Interface*)self);
    }

    internal static unsafe void DestroyUtilJv(Base.Util.jv* self)
    {
        Module1.eyz((Base.Interface*)self);
    }

    /// <summary>
    /// Plain vectors of 8-byte elements: first at offset 4, last at 8, size their byte difference
    /// divided by 8, or 0 without storage.
    /// </summary>
    internal static unsafe UInt32 JyVectorSize(std.jy* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        Int32 size;
        if (first == 0)
            size = 0;
        else
            size = *(Int32*)((IntPtr)self + 8) - (Int32)first >> 3;
        return (UInt32)size;
    }

    internal static unsafe UInt32 JzVectorSize(std.jz* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        Int32 size;
        if (first == 0)
            size = 0;
        else
            size = *(Int32*)((IntPtr)self + 8) - (Int32)first >> 3;
        return (UInt32)size;
    }

    internal static unsafe UInt32 KaVectorSize(std.ka* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        Int32 size;
        if (first == 0)
            size = 0;
        else
            size = *(Int32*)((IntPtr)self + 8) - (Int32)first >> 3;
        return (UInt32)size;
    }

    internal static unsafe UInt32 KbVectorSize(std.kb* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        Int32 size;
        if (first == 0)
            size = 0;
        else
            size = *(Int32*)((IntPtr)self + 8) - (Int32)first >> 3;
        return (UInt32)size;
    }

    internal static unsafe UInt32 KcVectorSize(std.kc* self)
    {
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        Int32 size;
        if (first == 0)
            size = 0;
        else
            size = *(Int32*)((IntPtr)self + 8) - (Int32)first >> 3;
        return (UInt32)size;
    }

    /// <summary>
    /// Iterator layout: vector pointer at offset 4, index at offset 8; First resets the index to 0.
    /// </summary>
    internal static unsafe void JrIteratorFirst(Base.Util.jr.IteratorImple* self)
    {
        *(Int32*)((IntPtr)self + 8) = 0;
    }

    /// <summary>
    /// Advances the index by one but never past the vector's count, so calls at the end leave it
    /// equal to the count.
    /// </summary>
    internal static unsafe void JrIteratorNext(Base.Util.jr.IteratorImple* self)
    {
        UInt32 index;
        Int32 count;
        UInt32 first;
        std.jy* vector;
        vector = (std.jy*)*(Int32*)((IntPtr)self + 4);
        first = *(UInt32*)((IntPtr)vector + 4);
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)vector + 8) - (Int32)first >> 3;
        index = *(UInt32*)((IntPtr)self + 8);
        // The index is compared unsigned, so an index already at the count stays there.
        if (index < (UInt32)count)
            *(Int32*)((IntPtr)self + 8) = (Int32)index + 1;
    }

    /// <summary>
    /// Done when the index equals the count, which Next never exceeds; an empty vector is done
    /// right after First.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean JrIteratorIsDone(Base.Util.jr.IteratorImple* self)
    {
        Int32 count;
        UInt32 first;
        std.jy* vector;
        vector = (std.jy*)*(Int32*)((IntPtr)self + 4);
        first = *(UInt32*)((IntPtr)vector + 4);
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)vector + 8) - (Int32)first >> 3;
        return *(Int32*)((IntPtr)self + 8) == count;
    }

    internal static unsafe void JsIteratorFirst(Base.Util.js.IteratorImple* self)
    {
        *(Int32*)((IntPtr)self + 8) = 0;
    }

    internal static unsafe void JsIteratorNext(Base.Util.js.IteratorImple* self)
    {
        UInt32 index;
        Int32 count;
        UInt32 first;
        std.jz* vector;
        vector = (std.jz*)*(Int32*)((IntPtr)self + 4);
        first = *(UInt32*)((IntPtr)vector + 4);
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)vector + 8) - (Int32)first >> 3;
        index = *(UInt32*)((IntPtr)self + 8);
        if (index < (UInt32)count)
            *(Int32*)((IntPtr)self + 8) = (Int32)index + 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean JsIteratorIsDone(Base.Util.js.IteratorImple* self)
    {
        Int32 count;
        UInt32 first;
        std.jz* vector;
        vector = (std.jz*)*(Int32*)((IntPtr)self + 4);
        first = *(UInt32*)((IntPtr)vector + 4);
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)vector + 8) - (Int32)first >> 3;
        return *(Int32*)((IntPtr)self + 8) == count;
    }

    internal static unsafe void JtIteratorFirst(Base.Util.jt.IteratorImple* self)
    {
        *(Int32*)((IntPtr)self + 8) = 0;
    }

    internal static unsafe void JtIteratorNext(Base.Util.jt.IteratorImple* self)
    {
        UInt32 index;
        Int32 count;
        UInt32 first;
        std.ka* vector;
        vector = (std.ka*)*(Int32*)((IntPtr)self + 4);
        first = *(UInt32*)((IntPtr)vector + 4);
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)vector + 8) - (Int32)first >> 3;
        index = *(UInt32*)((IntPtr)self + 8);
        if (index < (UInt32)count)
            *(Int32*)((IntPtr)self + 8) = (Int32)index + 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean JtIteratorIsDone(Base.Util.jt.IteratorImple* self)
    {
        Int32 count;
        UInt32 first;
        std.ka* vector;
        vector = (std.ka*)*(Int32*)((IntPtr)self + 4);
        first = *(UInt32*)((IntPtr)vector + 4);
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)vector + 8) - (Int32)first >> 3;
        return *(Int32*)((IntPtr)self + 8) == count;
    }

    internal static unsafe void JuIteratorFirst(Base.Util.ju.IteratorImple* self)
    {
        *(Int32*)((IntPtr)self + 8) = 0;
    }

    internal static unsafe void JuIteratorNext(Base.Util.ju.IteratorImple* self)
    {
        UInt32 index;
        Int32 count;
        UInt32 first;
        std.kb* vector;
        vector = (std.kb*)*(Int32*)((IntPtr)self + 4);
        first = *(UInt32*)((IntPtr)vector + 4);
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)vector + 8) - (Int32)first >> 3;
        index = *(UInt32*)((IntPtr)self + 8);
        if (index < (UInt32)count)
            *(Int32*)((IntPtr)self + 8) = (Int32)index + 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean JuIteratorIsDone(Base.Util.ju.IteratorImple* self)
    {
        Int32 count;
        UInt32 first;
        std.kb* vector;
        vector = (std.kb*)*(Int32*)((IntPtr)self + 4);
        first = *(UInt32*)((IntPtr)vector + 4);
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)vector + 8) - (Int32)first >> 3;
        return *(Int32*)((IntPtr)self + 8) == count;
    }

    internal static unsafe void JwIteratorFirst(Base.Util.jw.IteratorImple* self)
    {
        *(Int32*)((IntPtr)self + 8) = 0;
    }

    internal static unsafe void JwIteratorNext(Base.Util.jw.IteratorImple* self)
    {
        UInt32 index;
        Int32 count;
        UInt32 first;
        std.kc* vector;
        vector = (std.kc*)*(Int32*)((IntPtr)self + 4);
        first = *(UInt32*)((IntPtr)vector + 4);
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)vector + 8) - (Int32)first >> 3;
        index = *(UInt32*)((IntPtr)self + 8);
        if (index < (UInt32)count)
            *(Int32*)((IntPtr)self + 8) = (Int32)index + 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean JwIteratorIsDone(Base.Util.jw.IteratorImple* self)
    {
        Int32 count;
        UInt32 first;
        std.kc* vector;
        vector = (std.kc*)*(Int32*)((IntPtr)self + 4);
        first = *(UInt32*)((IntPtr)vector + 4);
        if (first == 0)
            count = 0;
        else
            count = *(Int32*)((IntPtr)vector + 8) - (Int32)first >> 3;
        return *(Int32*)((IntPtr)self + 8) == count;
    }

    /// <summary>
    /// Each Destroy helper here casts to Base.Interface and runs eyz; the cast applies no
    /// adjustment, so that base must sit at offset 0.
    /// </summary>
    internal static unsafe void DestroyUtilFs(Base.Util.fs* self)
    {
        Module1.eyz((Base.Interface*)self);
    }

    internal static unsafe void DestroyUtilFt(Base.Util.ft* self)
    {
        Module1.eyz((Base.Interface*)self);
    }

    internal static unsafe void DestroyUtilFu(Base.Util.fu* self)
    {
        Module1.eyz((Base.Interface*)self);
    }

    internal static unsafe void DestroyUtilFn(Base.Util.fn* self)
    {
        Module1.eyz((Base.Interface*)self);
    }

    internal static unsafe void DestroyUtilJx(Base.Util.jx* self)
    {
        Module1.eyz((Base.Interface*)self);
    }

    /// <summary>
    /// Runs dmh on each 8-byte element in [_First, _Last) without freeing storage.
    /// </summary>
    internal static unsafe void DestroyProgramDataRange(std.jy* self, boost.ProgramData* _First, boost.ProgramData* _Last)
    {
        boost.ProgramData* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                Module1.dmh(current);
                current = (boost.ProgramData*)((IntPtr)current + 8);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// Destroys each 8-byte element with dmh, frees the block and zeroes first, last and end, so a
    /// second call only zeroes again. The other Tidy helpers below follow the same steps with their
    /// own element routine.
    /// </summary>
    internal static unsafe void TidyProgramDataVector(std.jy* self)
    {
        boost.ProgramData* current;
        boost.ProgramData* last;
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        if (first != 0)
        {
            last = (boost.ProgramData*)*(Int32*)((IntPtr)self + 8);
            current = (boost.ProgramData*)first;
            if (current != last)
            {
                do
                {
                    Module1.dmh(current);
                    current = (boost.ProgramData*)((IntPtr)current + 8);
                }
                while (current != last);
            }
            Module1.delete((void*)*(Int32*)((IntPtr)self + 4));
        }
        *(Int32*)((IntPtr)self + 4) = 0;
        *(Int32*)((IntPtr)self + 8) = 0;
        *(Int32*)((IntPtr)self + 12) = 0;
    }

    internal static unsafe void DestroySelectedDataSinkRange(std.jz* self, boost.SelectedDataSink* _First, boost.SelectedDataSink* _Last)
    {
        boost.SelectedDataSink* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                Module1.dmk(current);
                current = (boost.SelectedDataSink*)((IntPtr)current + 8);
            }
            while (current != _Last);
        }
    }

    internal static unsafe void TidySelectedDataSinkVector(std.jz* self)
    {
        boost.SelectedDataSink* current;
        boost.SelectedDataSink* last;
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        if (first != 0)
        {
            last = (boost.SelectedDataSink*)*(Int32*)((IntPtr)self + 8);
            current = (boost.SelectedDataSink*)first;
            if (current != last)
            {
                do
                {
                    Module1.dmk(current);
                    current = (boost.SelectedDataSink*)((IntPtr)current + 8);
                }
                while (current != last);
            }
            Module1.delete((void*)*(Int32*)((IntPtr)self + 4));
        }
        *(Int32*)((IntPtr)self + 4) = 0;
        *(Int32*)((IntPtr)self + 8) = 0;
        *(Int32*)((IntPtr)self + 12) = 0;
    }

    internal static unsafe void DestroyHolderDataRange(std.ka* self, boost.HolderData* _First, boost.HolderData* _Last)
    {
        boost.HolderData* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                Module1.dmn(current);
                current = (boost.HolderData*)((IntPtr)current + 8);
            }
            while (current != _Last);
        }
    }

    internal static unsafe void TidyHolderDataVector(std.ka* self)
    {
        boost.HolderData* current;
        boost.HolderData* last;
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        if (first != 0)
        {
            last = (boost.HolderData*)*(Int32*)((IntPtr)self + 8);
            current = (boost.HolderData*)first;
            if (current != last)
            {
                do
                {
                    Module1.dmn(current);
                    current = (boost.HolderData*)((IntPtr)current + 8);
                }
                while (current != last);
            }
            Module1.delete((void*)*(Int32*)((IntPtr)self + 4));
        }
        *(Int32*)((IntPtr)self + 4) = 0;
        *(Int32*)((IntPtr)self + 8) = 0;
        *(Int32*)((IntPtr)self + 12) = 0;
    }

    internal static unsafe void DestroyCyRange(std.kb* self, boost.cy* _First, boost.cy* _Last)
    {
        boost.cy* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                Module1.dkc(current);
                current = (boost.cy*)((IntPtr)current + 8);
            }
            while (current != _Last);
        }
    }

    internal static unsafe void TidyCyVector(std.kb* self)
    {
        boost.cy* current;
        boost.cy* last;
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        if (first != 0)
        {
            last = (boost.cy*)*(Int32*)((IntPtr)self + 8);
            current = (boost.cy*)first;
            if (current != last)
            {
                do
                {
                    Module1.dkc(current);
                    current = (boost.cy*)((IntPtr)current + 8);
                }
                while (current != last);
            }
            Module1.delete((void*)*(Int32*)((IntPtr)self + 4));
        }
        *(Int32*)((IntPtr)self + 4) = 0;
        *(Int32*)((IntPtr)self + 8) = 0;
        *(Int32*)((IntPtr)self + 12) = 0;
    }

    internal static unsafe void DestroyCzRange(std.kc* self, boost.cz* _First, boost.cz* _Last)
    {
        boost.cz* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                Module1.dke(current);
                current = (boost.cz*)((IntPtr)current + 8);
            }
            while (current != _Last);
        }
    }

    internal static unsafe void TidyCzVector(std.kc* self)
    {
        boost.cz* current;
        boost.cz* last;
        UInt32 first = *(UInt32*)((IntPtr)self + 4);
        if (first != 0)
        {
            last = (boost.cz*)*(Int32*)((IntPtr)self + 8);
            current = (boost.cz*)first;
            if (current != last)
            {
                do
                {
                    Module1.dke(current);
                    current = (boost.cz*)((IntPtr)current + 8);
                }
                while (current != last);
            }
            Module1.delete((void*)*(Int32*)((IntPtr)self + 4));
        }
        *(Int32*)((IntPtr)self + 4) = 0;
        *(Int32*)((IntPtr)self + 8) = 0;
        *(Int32*)((IntPtr)self + 12) = 0;
    }

    /// <summary>
    /// count is ignored; each Deallocate helper passes only the pointer to delete.
    /// </summary>
    internal static unsafe void DeallocateProgramData(std.kd* self, boost.ProgramData* _Ptr, UInt32 count)
    {
        Module1.delete(_Ptr);
    }

    internal static unsafe void DeallocateSelectedDataSink(std.kf* self, boost.SelectedDataSink* _Ptr, UInt32 count)
    {
        Module1.delete(_Ptr);
    }

    internal static unsafe void DeallocateHolderData(std.kh* self, boost.HolderData* _Ptr, UInt32 count)
    {
        Module1.delete(_Ptr);
    }

    internal static unsafe void DeallocateCy(std.kj* self, boost.cy* _Ptr, UInt32 count)
    {
        Module1.delete(_Ptr);
    }

    internal static unsafe void DeallocateCz(std.kl* self, boost.cz* _Ptr, UInt32 count)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// Two holders are equal when their first words, the stored pointers, are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean JoeLibEntryEquals(boost.JoeLibEntry* left, boost.JoeLibEntry* right)
    {
        return *(Int32*)left == *(Int32*)right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean ChuckDataEquals(boost.ChuckData* left, boost.ChuckData* right)
    {
        return *(Int32*)left == *(Int32*)right;
    }

    /// <summary>
    /// Returns null whatever type is asked for; the other GetDeleter helpers behave the same.
    /// </summary>
    internal static unsafe void* GetDeleterKs(boost.detail.ks* self, type_info* type)
    {
        return null;
    }

    internal static unsafe void* GetDeleterKt(boost.detail.kt* self, type_info* type)
    {
        return null;
    }

    internal static unsafe void* GetDeleterKu(boost.detail.ku* self, type_info* type)
    {
        return null;
    }

    internal static unsafe void* GetDeleterKv(boost.detail.kv* self, type_info* type)
    {
        return null;
    }

    internal static unsafe void* GetDeleterKw(boost.detail.kw* self, type_info* type)
    {
        return null;
    }

    internal static unsafe void* GetDeleterKx(boost.detail.kx* self, type_info* type)
    {
        return null;
    }

    internal static unsafe void* GetDeleterKy(boost.detail.ky* self, type_info* type)
    {
        return null;
    }

    internal static unsafe void* GetDeleterKz(boost.detail.kz* self, type_info* type)
    {
        return null;
    }

    internal static unsafe void* GetDeleterLa(boost.detail.la* self, type_info* type)
    {
        return null;
    }

    internal static unsafe void* GetDeleterLb(boost.detail.lb* self, type_info* type)
    {
        return null;
    }

    internal static unsafe void NoOpChuckData(boost.ChuckData*** pointer)
    {
        return;
    }

    /// <summary>
    /// Each RegisterAtExit helper hands one fixed function to _atexit_m: elv, elx, elz, emb, emd,
    /// emf, emh and emj in turn.
    /// </summary>
    internal static unsafe void RegisterAtExit1()
    {
        Module1._atexit_m((delegate*<void>)&Module1.elv);
    }

    internal static unsafe void RegisterAtExit2()
    {
        Module1._atexit_m((delegate*<void>)&Module1.elx);
    }

    internal static unsafe void RegisterAtExit3()
    {
        Module1._atexit_m((delegate*<void>)&Module1.elz);
    }

    internal static unsafe void RegisterAtExit4()
    {
        Module1._atexit_m((delegate*<void>)&Module1.emb);
    }

    internal static unsafe void RegisterAtExit5()
    {
        Module1._atexit_m((delegate*<void>)&Module1.emd);
    }

    internal static unsafe void RegisterAtExit6()
    {
        Module1._atexit_m((delegate*<void>)&Module1.emf);
    }

    internal static unsafe void RegisterAtExit7()
    {
        Module1._atexit_m((delegate*<void>)&Module1.emh);
    }

    internal static unsafe void RegisterAtExit8()
    {
        Module1._atexit_m((delegate*<void>)&Module1.emj);
    }

    /// <summary>
    /// Zeroes both words, leaving an empty holder; InitCy does the same for boost.cy.
    /// </summary>
    internal static unsafe boost.iv* InitIv(boost.iv* self)
    {
        *(Int32*)self = 0;
        *(Int32*)((IntPtr)self + 4) = 0;
        return self;
    }

    internal static unsafe void NoOpCz(boost.cz*** pointer)
    {
        return;
    }

    internal static unsafe Base.Polygon.Tris* GetTrisAlt(boost.bu* pointer)
    {
        return (Base.Polygon.Tris*)*(Int32*)pointer;
    }

    internal static unsafe boost.cy* InitCy(boost.cy* self)
    {
        *(Int32*)self = 0;
        *(Int32*)((IntPtr)self + 4) = 0;
        return self;
    }

    internal static unsafe ModelSettingDoc.Station* GetStationAlt(boost.cy* pointer)
    {
        return (ModelSettingDoc.Station*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.Extension* GetExtension(boost.mc* pointer)
    {
        return (ModelSettingDoc.Extension*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.Bush* GetBush(boost.md* pointer)
    {
        return (ModelSettingDoc.Bush*)*(Int32*)pointer;
    }

    internal static unsafe ModelSettingDoc.BarStopper* GetBarStopper(boost.me* pointer)
    {
        return (ModelSettingDoc.BarStopper*)*(Int32*)pointer;
    }

    internal static unsafe Base.Polygon.Facet* GetFacet(boost.mf* pointer)
    {
        return (Base.Polygon.Facet*)*(Int32*)pointer;
    }

    internal static unsafe void NoOpCy(boost.cy*** pointer)
    {
        return;
    }

    internal static unsafe void NoOpHolderData(boost.HolderData*** pointer)
    {
        return;
    }

    internal static unsafe void NoOpDa(boost.da*** pointer)
    {
        return;
    }

    internal static unsafe void NoOpMc(boost.mc*** pointer)
    {
        return;
    }

    internal static unsafe void NoOpMd(boost.md*** pointer)
    {
        return;
    }

    internal static unsafe void NoOpProgramData(boost.ProgramData*** pointer)
    {
        return;
    }

    internal static unsafe void NoOpSelectedDataSink(boost.SelectedDataSink*** pointer)
    {
        return;
    }

    internal static unsafe void NoOpBu(boost.bu*** pointer)
    {
        return;
    }

    internal static unsafe void NoOpFf(boost.ff*** pointer)
    {
        return;
    }

    internal static unsafe void NoOpIv(boost.iv*** pointer)
    {
        return;
    }

    internal static unsafe void NoOpNativeBuffer(boost.NativeBuffer*** pointer)
    {
        return;
    }

    internal static unsafe void NoOpGc(boost.gc*** pointer)
    {
        return;
    }

    internal static unsafe void NoOpGb(boost.gb*** pointer)
    {
        return;
    }

    /// <summary>
    /// Returns true when __native_dllmain_reason is still UInt32.MaxValue, or when
    /// __native_vcclrit_reason has been set; otherwise it is true only for a DllMain reason other
    /// than 0 and 1. Example: reason 1 with the other reason unset gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean IsDllMainContextValid()
    {
        Int32 dllMainReasonSet, vcclritReasonSet;
        if (Module1.__native_dllmain_reason == UInt32.MaxValue)
            dllMainReasonSet = 0;
        else
            dllMainReasonSet = 1;
        if ((byte)dllMainReasonSet == 0)
        {
            return true;
        }
        if (Module1.__native_vcclrit_reason == UInt32.MaxValue)
            vcclritReasonSet = 0;
        else
            vcclritReasonSet = 1;
        if ((Byte)vcclritReasonSet != 0)
            return true;
        return Module1.__native_dllmain_reason != 1 && Module1.__native_dllmain_reason != 0;
    }

    /// <summary>
    /// Keeps a boxed Int32.MaxValue reachable for the call and returns 0; the cookie is ignored.
    /// </summary>
    internal static unsafe Int32 KeepAliveCallback(void* cookie)
    {
        GC.KeepAlive(Int32.MaxValue);
        return 0;
    }

    /// <summary>
    /// Pending when esp() holds and dgv is false, or when esq() holds, dgx is false and
    /// __native_startup_state is 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean IsStartupPending()
    {
        Int32 pending;
        if (Module1.esp() && !Module1.dgv || Module1.esq() && !Module1.dgx && (Int32)Module1.__native_startup_state == 0)
        {
            pending = 1;
        }
        else
            pending = 0;
        return (Byte)pending != 0;
    }

    /// <summary>
    /// Each Reset helper puts one field back to 0, false or its default and touches nothing else.
    /// </summary>
    internal static void ResetUnloadEventsRegistered()
    {
        Module1.UnloadEventsRegistered = 0;
        return;
    }

    internal static void ResetExitGuard()
    {
        Module1.ExitGuard = 0;
        return;
    }

    internal static void ResetIsStartupDone()
    {
        Module1.IsStartupDone = false;
        return;
    }

    internal static void ResetConstructionState()
    {
        Module1.ConstructionState = default(h.Progress.State);
        return;
    }

    internal static void ResetShutdownState()
    {
        Module1.ShutdownState = default(h.Progress.State);
        return;
    }

    internal static void ResetExitState()
    {
        Module1.ExitState = default(h.Progress.State);
        return;
    }

    internal static void ResetLoadState()
    {
        Module1.LoadState = default(h.Progress.State);
        return;
    }

    /// <summary>
    /// The message goes into the handle before ess runs, so a failure reported from that handle
    /// afterwards carries this text.
    /// </summary>
    internal static unsafe void InitializeDefaultDomain(h.LanguageSupport* languageSupport)
    {
        Module1.SetHandleTarget((GcHandleStorage*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        Module1.ess();
        return;
    }

    /// <summary>
    /// Sets the message first, then registers DomainUnload through ezn.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(h.LanguageSupport* languageSupport)
    {
        Module1.SetHandleTarget((GcHandleStorage*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        EventHandler target = new EventHandler(Module1.DomainUnload);
        Module1.ezn(target);
        return;
    }

    internal static void InvokeAppExitCallback()
    {
        Module1._app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback, then clears dgv; when dhb is set it also runs _cexit, resets
    /// __native_startup_state and clears dhb; dgx is cleared last and the result is 0.
    /// </summary>
    internal static unsafe Int32 NativeExitCallback(void* cookie)
    {
        Module1._exit_callback();
        Module1.dgv = false;
        if (Module1.dhb)
        {
            Module1._cexit();
            Module1.__native_startup_state = default(__enative_startup_state);
            Module1.dhb = false;
        }
        Module1.dgx = false;
        return 0;
    }

    /// <summary>
    /// Runs only when UnloadEventsRegistered is nonzero and at most once until ExitGuard is reset.
    /// dgy is decremented before _app_exit_callback runs, and only the call that brings it to zero
    /// goes on to etj.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), PrePrepareMethod]
    internal static void DomainUnload(Object source, EventArgs arguments)
    {
        if (Module1.UnloadEventsRegistered != 0 && Interlocked.Exchange(ref Module1.ExitGuard, 1) == 0)
        {
            Boolean isLast = Interlocked.Decrement(ref Module1.dgy) == 0;
            // The exit callback runs whether or not this was the last decrement.
            Module1._app_exit_callback();
            if (isLast)
                Module1.etj();
        }
    }

    /// <summary>
    /// Undoes Initialize's increment of dgy, runs the exit callback and, when dgy reaches zero,
    /// etj. Exceptions raised here go with innerException to ezm instead of escaping; a
    /// non-Exception object is reported as null.
    /// </summary>
    [DebuggerStepThrough, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void Cleanup(h.LanguageSupport* languageSupport, Exception innerException)
    {
        try
        {
            Boolean isLast;
            isLast = Interlocked.Decrement(ref Module1.dgy) == 0;
            Module1.InvokeAppExitCallback();
            if (isLast)
                Module1.etj();
            return;
        }
        catch (Exception exception)
        {
            Module1.ezm(innerException, exception);
            return;
        }
        catch
        {
            Module1.ezm(innerException, null);
            return;
        }
    }

    /// <summary>
    /// Sets the failure message, increments dgy and then runs etg. On failure, Cleanup runs only if
    /// the increment happened, and ezk receives the message the handle holds at that point plus the
    /// exception.
    /// </summary>
    [DebuggerStepThrough, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void Initialize(h.LanguageSupport* languageSupport)
    {
        Boolean registered = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            Module1.SetHandleTarget((GcHandleStorage*)languageSupport, "The C++ module failed to load.\n");
            // The increment and the registered flag sit in the finally of an empty try inside a
            // constrained region, so they run together and a thread abort cannot split them;
            // registered then tells the catch blocks exactly whether dgy must be decremented.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref Module1.dgy);
                registered = true;
            }
            Module1.etg(languageSupport);
        }
        catch (Exception exception)
        {
            if (registered)
                Module1.Cleanup(languageSupport, exception);
            Module1.ezk(Module1.GetHandleTarget((GcHandleStorage*)languageSupport), exception);
        }
        catch
        {
            if (registered)
                Module1.Cleanup(languageSupport, null);
            Module1.ezk(Module1.GetHandleTarget((GcHandleStorage*)languageSupport), (Exception)null);
        }
    }

    /// <summary>
    /// Allocates the GC handle whose slot is the first word of the storage; DestroyLanguageSupport
    /// frees it.
    /// </summary>
    internal static unsafe h.LanguageSupport* ConstructLanguageSupport(h.LanguageSupport* languageSupport)
    {
        Module1.AllocHandle((GcHandleStorage*)languageSupport);
        return languageSupport;
    }

    internal static unsafe void DestroyLanguageSupport(h.LanguageSupport* languageSupport)
    {
        Module1.FreeHandle((GcHandleStorage*)languageSupport);
        return;
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its value in the first 4-byte
    /// word, the slot FreeHandle, SetHandleTarget and GetHandleTarget read back.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe GcHandleStorage* AllocHandle(GcHandleStorage* storage)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(default(String));
        *(Int32*)storage = (Int32)handle.ToPointer();
        return storage;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, so the storage no longer holds a handle for the other
    /// helpers to use.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(GcHandleStorage* storage)
    {
        IntPtr handlePointer = new IntPtr(*(Int32*)storage);
        GCHandle handle = (GCHandle)handlePointer;
        handle.Free();
        *(Int32*)storage = 0;
        return;
    }

    /// <summary>
    /// Replaces the handle's target with t and returns the same storage; Initialize,
    /// InitializeDefaultDomain and RegisterUnloadEvents use it to set the message reported on
    /// failure.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe GcHandleStorage* SetHandleTarget(GcHandleStorage* storage, String t)
    {
        IntPtr handlePointer = new IntPtr(*(Int32*)storage);
        GCHandle handle = (GCHandle)handlePointer;
        handle.Target = t;
        return storage;
    }

    /// <summary>
    /// Returns the current target as a string; the cast throws if the target is some other non-null
    /// object.
    /// </summary>
    internal static unsafe String GetHandleTarget(GcHandleStorage* storage)
    {
        IntPtr handlePointer = new IntPtr(*(Int32*)storage);
        GCHandle handle = (GCHandle)handlePointer;
        return (String)handle.Target;
    }

    /// <summary>
    /// Wraps a non-null AppDomainHandle in a boxed GCHandle and returns null when the field is
    /// null.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ValueType GetLockHandle()
    {
        if (Module1.AppDomainHandle != null)
        {
            IntPtr handlePointer = new IntPtr(Module1.AppDomainHandle);
            return (ValueType)GCHandle.FromIntPtr(handlePointer);
        }
        return null;
    }

    /// <summary>
    /// A lock exists when etw returns non-null; LockEnter and LockExit use this to decide whether
    /// to touch Monitor.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean HasLock()
    {
        Int32 hasLock;
        if (Module1.etw() == null)
            hasLock = 0;
        else
            hasLock = 1;
        return (Byte)hasLock != 0;
    }

    /// <summary>
    /// Installs a new lock object through etv when none exists, clearing AppDomainHandle and
    /// resetting LockDepth to 0, then adds one level. Two calls in a row leave LockDepth at 2, so
    /// two ReleaseLock calls are needed before etx runs.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void EnterLockScope()
    {
        if (!Module1.HasLock())
        {
            Object lockObject = new Object();
            Module1.AppDomainHandle = null;
            Module1.etv(lockObject);
            Module1.LockDepth = 0;
        }
        Module1.LockDepth = Module1.LockDepth + 1;
    }

    /// <summary>
    /// Enters the monitor of the etw object only when one exists and reports whether it did, so the
    /// caller knows whether a matching LockExit is owed.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean LockEnter()
    {
        Boolean entered = false;
        if (Module1.HasLock())
        {
            Monitor.Enter((Object)Module1.etw());
            entered = true;
        }
        return entered;
    }

    /// <summary>
    /// Exits that monitor when the object exists; Monitor.Exit throws if the current thread does
    /// not hold it.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean LockExit()
    {
        Boolean exited = false;
        if (Module1.HasLock())
        {
            Monitor.Exit((Object)Module1.etw());
            exited = true;
        }
        return exited;
    }

    /// <summary>
    /// Adds a lock level and reports whether a lock object exists afterwards; LockDepth rises
    /// either way, so a ReleaseLock is owed in both cases.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean AcquireLock()
    {
        Module1.EnterLockScope();
        return Module1.HasLock();
    }

    /// <summary>
    /// Drops one level and calls etx when LockDepth reaches 0.
    /// </summary>
    [DebuggerStepThrough]
    internal static void ReleaseLock()
    {
        Module1.LockDepth = Module1.LockDepth - 1;
        if (Module1.LockDepth == 0)
            Module1.etx();
        return;
    }

    /// <summary>
    /// Allocates the exit list and stores its encoded address in both dhg and dhh, so begin equals
    /// end and the list starts empty; dhf records the capacity. Returns 1 only when AcquireLock
    /// reports a lock, otherwise 0 with nothing allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe Int32 _initatexit_m()
    {
        Int32 result = 0;
        if (Module1.AcquireLock())
        {
            // 128 bytes hold 32 entries of 4 bytes each, which is why the capacity is set to 32.
            IntPtr block = Marshal.AllocHGlobal(128);
            Module1.dhg = (delegate*<void>*)Module1._encode_pointer(block.ToPointer());
            Module1.dhh = Module1.dhg;
            Module1.dhf = 32u;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same allocation for the domain exit-list fields, but returns 1 even when AcquireLock reports
    /// no lock and nothing was allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe Int32 _initatexit_app_domain()
    {
        if (Module1.AcquireLock())
        {
            IntPtr block = Marshal.AllocHGlobal(128);
            Module1.__onexitbegin_app_domain = (delegate*<void>*)Module1._encode_pointer(block.ToPointer());
            Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
            Module1.__exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    /// <summary>
    /// Module handle of the module that defines h.ThisModule; ResolveMethod resolves its tokens
    /// against it.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetModuleHandle()
    {
        return typeof(h.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the incoming pointer value as a metadata method token, resolves it in this module and
    /// returns the method's native entry point as an unmanaged function pointer. For example, token
    /// 0x06000010 names row 16 of the MethodDef table.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
    {
        ModuleHandle module = Module1.GetModuleHandle();
        RuntimeMethodHandle method = module.ResolveMethodHandle((Int32)(void*)methodToken);
        IntPtr functionPointer = method.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
    #endregion
}
#pragma warning restore CA1810 // Initialize reference type static fields inline
#pragma warning restore CS0626 // Missing Implementation
