/*
 * Declares the native surface that the rest of Module1 calls: pinned static fields that native
 * code can address directly, and extern methods for the C runtime, the C++ runtime, user32,
 * kernel32 and a set of engine types such as KFrame, KMaterial, KDracula and KGeometry. Engine
 * objects are handled only through raw pointers, so every call receives the object it acts on as
 * its first argument and managed code never owns their memory. The C library imports carry
 * DllImport with an explicit calling convention, while the engine functions are unmanaged,
 * signature-preserving externs with no library name on them. The static fields are the only state
 * held here, and nothing in this part orders or locks access to them.
 */
using std;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// ── Static imported functions wrapped in a Module1 utility class ──

internal partial class Module1
{
    #region Global State

    /// <summary>
    /// Static ints start at 0 before any code assigns them. FixedAddressValueType keeps this
    /// value-type static at one address for the life of the application domain, so a native pointer
    /// taken to it stays valid across garbage collections; without the attribute such a pointer
    /// could go stale when statics are relocated.
    /// </summary>
    [FixedAddressValueType]
    internal static int ProgressStep;

    /// <summary>
    /// Holds an h.Progress.State by value at a fixed address, so native code may keep its address.
    /// ProgressStateA through ProgressStateD are four separate instances: writing one leaves the
    /// other three unchanged.
    /// </summary>
    [FixedAddressValueType]
    internal static h.Progress.State ProgressStateA;

    /// <summary>
    /// Starts false. It can be read and written through a raw pointer as well as by name, and both
    /// routes see the same storage because its address does not move.
    /// </summary>
    [FixedAddressValueType]
    internal static bool IsProgressActive;

    /// <summary>
    /// Second h.Progress.State instance, pinned in the same way; it starts as the default value of
    /// that struct, with every field zeroed.
    /// </summary>
    [FixedAddressValueType]
    internal static h.Progress.State ProgressStateB;

    /// <summary>
    /// Starts at 0, like ProgressStep, and is a separate 32-bit value with its own fixed address.
    /// </summary>
    [FixedAddressValueType]
    internal static int ProgressIndex;

    /// <summary>
    /// Third h.Progress.State instance; being a struct, assigning it to a local copies it, so
    /// changes must be written back to this field to be seen by others.
    /// </summary>
    [FixedAddressValueType]
    internal static h.Progress.State ProgressStateC;

    /// <summary>
    /// Fourth h.Progress.State instance with a fixed address, zero-initialised until assigned.
    /// </summary>
    [FixedAddressValueType]
    internal static h.Progress.State ProgressStateD;

    /// <summary>
    /// Starts null. A void* carries no type, so whoever reads it must cast back to the type that
    /// was stored; the fixed address keeps a native copy of &amp;FiberPointer valid.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* FiberPointer;

    /// <summary>
    /// Starts at 0 and, like the other statics here, is shared by every thread in the application
    /// domain.
    /// </summary>
    [FixedAddressValueType]
    internal static int FiberIndex;

    #endregion

    #region Global System Functions

    /// <summary>
    /// Unmanaged with no DllImport marks the body as native code, and PreserveSig hands its uint
    /// result back as is, with no HRESULT-to-exception translation. STAThread only takes effect on
    /// the method the runtime starts the process with, where it puts that thread in a
    /// single-threaded COM apartment.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [STAThread]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint _mainCRTStartup();

    /// <summary>
    /// ThisCall passes p0 in the register a C++ member function takes its this-pointer from, so p0
    /// must point at an existing ManagedBlock. SetLastError makes the marshaller capture the
    /// thread's last error right after the call, readable with Marshal.GetLastWin32Error before any
    /// other native call overwrites it.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ManagedBlock* cew(ManagedBlock* p0);

    /// <summary>
    /// Second cew overload; C# picks it when the argument is an sbyte*. A byte string made from a
    /// managed string must stay pinned or live in native memory for the whole call, and it needs a
    /// terminating zero byte if the callee reads it as a C string.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ManagedBlock* cew(ManagedBlock* p0, sbyte* p1);

    /// <summary>
    /// Third cew overload, told apart from the others only by parameter types. A bare null literal
    /// for p1 converts to both ManagedBlock* and sbyte*, so the call is ambiguous and needs a cast
    /// such as (ManagedBlock*)null.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ManagedBlock* cew(ManagedBlock* p0, ManagedBlock* p1);

    /// <summary>
    /// ThisCall with a single argument: p0 is the object itself and nothing is returned, so any
    /// failure inside can show up only through side effects or the captured last error.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cex(ManagedBlock* p0);

    /// <summary>
    /// Same ThisCall shape as the three-argument cew forms; p0 is the object acted on and the
    /// result is a ManagedBlock pointer.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ManagedBlock* cey(ManagedBlock* p0, ManagedBlock* p1);

    /// <summary>
    /// sbyte* overload of cey; the same null-literal ambiguity as with cew applies, so a null
    /// second argument must be cast to pick this form.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ManagedBlock* cey(ManagedBlock* p0, sbyte* p1);

    /// <summary>
    /// Returns a raw sbyte* with no length attached. new string(sbyte*) copies bytes up to the
    /// first zero byte, so convert it only while the pointed-to memory is still valid.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* cez(ManagedBlock* p0);

    /// <summary>
    /// Returns a 32-bit unsigned value. Arithmetic on it wraps in unchecked code, for example 0u -
    /// 1 gives 4294967295, and mixing it with an int in a comparison promotes both sides to long.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint cfa(ManagedBlock* p0);

    /// <summary>
    /// ThisCall with a byte string and a uint; the uint is unsigned, so passing a negative int
    /// requires a cast and -1 arrives as 4294967295.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint cfb(ManagedBlock* p0, sbyte* p1, uint p2);

    /// <summary>
    /// ThisCall taking p0 as the object, a second ManagedBlock and two uint values, returning a
    /// ManagedBlock pointer.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ManagedBlock* cfc(ManagedBlock* p0, ManagedBlock* p1, uint p2, uint p3);

    /// <summary>
    /// ThisCall on a Ledger: p0 is the object, p1 another Ledger, and the result is a Ledger
    /// pointer.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Ledger* cfd(Ledger* p0, Ledger* p1);

    /// <summary>
    /// The @ prefix lets the C# keyword new serve as the method name; callers write
    /// Module1.@new(n). The size is a 32-bit uint, so a size computed as count * elementSize can
    /// wrap silently in unchecked code, e.g. 0x10000 * 0x10000 yields 0.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(uint p0);

    /// <summary>
    /// Standard C sine of an angle in radians: sin(Math.PI / 2) returns 1.0, and an infinite or NaN
    /// argument yields NaN.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sin(double p0);

    #endregion

    #region K2D Functions

    /// <summary>
    /// The engine imports from here on have no DllImport; Unmanaged marks each body as native code,
    /// and PreserveSig keeps every signature exactly as written, including void and pointer
    /// returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfe(KMaterial* p0, ManagedBlock* p1);

    /// <summary>
    /// Takes the KMaterial pointer and one float passed by value, so the native side receives a
    /// copy and cannot change the caller's variable.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cff(KMaterial* p0, float p1);

    /// <summary>
    /// MarshalAs U1 sends p1 as one byte, 0 for false and 1 for true, matching a one-byte C++ bool;
    /// the default marshalling of bool is a four-byte Win32 BOOL, which would not match this
    /// signature.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfg(KMaterial* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Takes a KMaterial pointer and a KDracula pointer and returns a KMaterial pointer; both
    /// inputs must be valid for the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KMaterial* cfh(KMaterial* p0, KDracula* p1);

    /// <summary>
    /// Takes only the KMaterial pointer and returns nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfi(KMaterial* p0);

    /// <summary>
    /// Three floats followed by a one-byte bool; the U1 marshalling keeps the bool the same width
    /// as the native parameter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfj(KMaterial* p0, float p1, float p2, float p3, [MarshalAs(UnmanagedType.U1)] bool p4);

    /// <summary>
    /// Three floats by value after the KMaterial pointer; cfl and cfm below have the same shape, so
    /// only the name picks which native function runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfk(KMaterial* p0, float p1, float p2, float p3);

    /// <summary>
    /// Same parameter shape as cfk; swapping the two names would still compile, so the name alone
    /// decides which function runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfl(KMaterial* p0, float p1, float p2, float p3);

    /// <summary>
    /// Same shape as cfk and cfl: a KMaterial pointer and three floats.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfm(KMaterial* p0, float p1, float p2, float p3);

    /// <summary>
    /// One-byte bool after the KMaterial pointer, marshalled as U1 like the bool in cfg.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfn(KMaterial* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Passes a raw KTexture pointer; the signature carries no ownership, so the texture must
    /// outlive this call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfo(KMaterial* p0, KTexture* p1);

    /// <summary>
    /// KMaterial pointer plus one 32-bit int passed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfp(KMaterial* p0, int p1);

    /// <summary>
    /// KMaterial pointer, a ManagedBlock pointer and a float; the ManagedBlock must stay at a fixed
    /// address during the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfq(KMaterial* p0, ManagedBlock* p1, float p2);

    /// <summary>
    /// Takes a CD3DFont pointer only and returns nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfr(CD3DFont* p0);

    #endregion

    #region System Library Functions

    /// <summary>
    /// Visual C++ runtime helper for native C++ exception handling; it takes no arguments and
    /// returns an int.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// Runtime exception helper taking one untyped pointer and returning an int, declared Cdecl.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    /// <summary>
    /// Absolute value of a double: fabs(-2.5) is 2.5, -0.0 becomes 0.0 and NaN stays NaN.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double fabs(double p0);

    /// <summary>
    /// Closes a C stream, returning 0 on success and EOF (-1) on failure; the _iobuf pointer must
    /// not be used again after the call either way, and closing it twice is undefined.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fclose(_iobuf* p0);

    #endregion

    #region K2D Functions (KFrame)

    /// <summary>
    /// First of the KFrame imports; every one takes the frame pointer as p0 and returns nothing
    /// unless shown otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfs(KFrame* p0);

    /// <summary>
    /// Takes two KFrame pointers; p0 is the frame acted on and p1 a second frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cft(KFrame* p0, KFrame* p1);

    /// <summary>
    /// Takes only the KFrame pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfu(KFrame* p0);

    /// <summary>
    /// Two KFrame pointers, the same shape as cft; only the name selects the native function.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfv(KFrame* p0, KFrame* p1);

    /// <summary>
    /// Passes a KGeometry pointer alongside the frame; the geometry must remain valid for the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfw(KFrame* p0, KGeometry* p1);

    /// <summary>
    /// Float form of cfx; C# chooses it over the KVector* overload below when three float arguments
    /// are given.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfx(KFrame* p0, float p1, float p2, float p3);

    /// <summary>
    /// KVector* form of cfx; the vector must sit at a fixed address, such as a stack local or a
    /// field pinned with fixed, while the call runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfx(KFrame* p0, KVector* p1);

    /// <summary>
    /// Takes only the KFrame pointer and returns nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfy(KFrame* p0);

    /// <summary>
    /// Float form of cfz, resolved the same way as the two cfx overloads.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfz(KFrame* p0, float p1, float p2, float p3);

    /// <summary>
    /// KVector* form of cfz; a null pointer literal here is unambiguous because the other cfz
    /// overload takes floats.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cfz(KFrame* p0, KVector* p1);

    /// <summary>
    /// Two KVector pointers after the frame; both must stay at fixed addresses for the duration of
    /// the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cga(KFrame* p0, KVector* p1, KVector* p2);

    /// <summary>
    /// Takes and returns a KVector pointer; the returned pointer is only as valid as the memory it
    /// refers to.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KVector* cgb(KFrame* p0, KVector* p1);

    /// <summary>
    /// Same signature as cgb: frame, one KVector pointer in, one KVector pointer out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KVector* cgc(KFrame* p0, KVector* p1);

    /// <summary>
    /// Same signature as cgb and cgc.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KVector* cgd(KFrame* p0, KVector* p1);

    /// <summary>
    /// KFrame pointer plus one float by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cge(KFrame* p0, float p1);

    /// <summary>
    /// Same shape as cge: frame and one float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgf(KFrame* p0, float p1);

    /// <summary>
    /// Two KFrame pointers, like cft and cfv.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgg(KFrame* p0, KFrame* p1);

    /// <summary>
    /// Frame plus a KGeometry pointer, like cfw.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgh(KFrame* p0, KGeometry* p1);

    /// <summary>
    /// Takes only the KFrame pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgi(KFrame* p0);

    /// <summary>
    /// Two KVector pointers and a float* after the frame, returning a KGeometry pointer; p3 must
    /// point at caller storage, such as a local float or a pinned field, because the GC can move
    /// unpinned objects.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KGeometry* cgj(KFrame* p0, KVector* p1, KVector* p2, float* p3);

    #endregion

    #region System Library Functions

    /// <summary>
    /// Fills the RECT with the window's bounds in screen coordinates and returns nonzero on
    /// success; width is right minus left, e.g. left 100 and right 740 give 640. On zero,
    /// SetLastError lets Marshal.GetLastWin32Error report the cause.
    /// </summary>
    [DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetWindowRect(HWND__* p0, tagRECT* p1);

    /// <summary>
    /// Parses a leading floating-point number: "12.5abc" gives 12.5, while "abc" gives 0.0, which
    /// cannot be told apart from a real "0". The decimal separator follows the C locale in effect.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double atof(sbyte* p0);

    #endregion

    #region K2D Functions (KLight)

    /// <summary>
    /// KLight pointer plus one KVector pointer that must stay at a fixed address during the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgk(KLight* p0, KVector* p1);

    /// <summary>
    /// KLight pointer and three floats passed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgl(KLight* p0, float p1, float p2, float p3);

    /// <summary>
    /// Same shape as cgl: light and three floats.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgm(KLight* p0, float p1, float p2, float p3);

    /// <summary>
    /// Takes and returns a KVector pointer alongside the light.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KVector* cgn(KLight* p0, KVector* p1);

    #endregion

    #region System Library Functions

    /// <summary>
    /// Converts a wide string to multibyte, writing at most p2 bytes; it returns the bytes written
    /// without the terminator, or (size_t)-1 on an unconvertible character, which as a uint is
    /// 4294967295. If exactly p2 bytes are written, no terminating zero is added.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint wcstombs(sbyte* p0, char* p1, uint p2);

    #endregion

    #region K2D Functions (KCamera)

    /// <summary>
    /// Raises a native C++ exception whose object is at p0 and whose type data is at p1; StdCall
    /// matches how this runtime function is declared, and the call does not return normally.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Camera pointer, a light, two vectors, two floats and an int; the two KVector pointers must
    /// stay fixed during the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgo(KCamera* p0, KLight* p1, KVector* p2, KVector* p3, float p4, float p5, int p6);

    /// <summary>
    /// Camera pointer, one float and a KVector pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgp(KCamera* p0, float p1, KVector* p2);

    /// <summary>
    /// Camera pointer and three floats by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgq(KCamera* p0, float p1, float p2, float p3);

    /// <summary>
    /// Takes only the camera pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgr(KCamera* p0);

    /// <summary>
    /// Camera pointer and one float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgs(KCamera* p0, float p1);

    /// <summary>
    /// Same shape as cgs: camera and one float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgt(KCamera* p0, float p1);

    /// <summary>
    /// Passes a KFrame pointer with the camera; the frame must remain valid for the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgu(KCamera* p0, KFrame* p1);

    #endregion

    #region Runtime Functions

    /// <summary>
    /// Runtime exception helper taking an untyped pointer and an int, declared Cdecl.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    /// <summary>
    /// Takes an untyped pointer and returns nothing; the pointer is passed through unchanged.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);

    /// <summary>
    /// Sends a message and blocks until the target window procedure returns; the meaning of the int
    /// result depends on the message. wParam and lParam are declared as 32-bit uint and int here.
    /// </summary>
    [DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);

    #endregion

    #region K2D Functions (KFileKOF)

    /// <summary>
    /// Takes a float by value and returns an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int drSng(float p0);

    /// <summary>
    /// The return is read as one byte under U1, so any nonzero byte becomes true and only zero
    /// becomes false.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool cgv(KFileKOF* p0, ManagedBlock* p1, KFrame* p2);

    /// <summary>
    /// KFileKOF pointer, a ManagedBlock and a KFrame, returning nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgw(KFileKOF* p0, ManagedBlock* p1, KFrame* p2);

    /// <summary>
    /// KFileKOF pointer and a ManagedBlock pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgx(KFileKOF* p0, ManagedBlock* p1);

    /// <summary>
    /// Returns a KFrame pointer; the trailing bool is marshalled as one byte, matching the U1 bools
    /// elsewhere.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KFrame* cgy(KFileKOF* p0, ManagedBlock* p1, KFrame* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    /// <summary>
    /// Same parameter list as cgw: file object, ManagedBlock and KFrame.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cgz(KFileKOF* p0, ManagedBlock* p1, KFrame* p2);

    /// <summary>
    /// Takes a KFileKOF pointer and a KDracula pointer and returns a KFileKOF pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KFileKOF* cha(KFileKOF* p0, KDracula* p1);

    /// <summary>
    /// Takes only the KFileKOF pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chb(KFileKOF* p0);

    #endregion

    #region Runtime Functions

    /// <summary>
    /// Compares two null-terminated byte strings and returns a negative, zero or positive int;
    /// "abc" against "abd" is negative, and only the sign is meaningful, not the exact value.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strcmp(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Runtime exception filter helper taking three pointers and an int and returning an int.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    #endregion

    #region K2D Functions (KDirectoryList, KTexture, KBlitter)

    /// <summary>
    /// KDirectoryList pointer and a ManagedBlock pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chc(KDirectoryList* p0, ManagedBlock* p1);

    /// <summary>
    /// Takes only the KDirectoryList pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chd(KDirectoryList* p0);

    /// <summary>
    /// msvcrt import taking one untyped pointer and returning nothing.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void che(void* p0);

    /// <summary>
    /// Takes only the KTexture pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chf(KTexture* p0);

    /// <summary>
    /// Two floats and a byte string; the string must end in a zero byte, for example from
    /// Marshal.StringToHGlobalAnsi, freed afterwards with Marshal.FreeHGlobal.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chg(KStringBlitter* p0, float p1, float p2, sbyte* p3);

    /// <summary>
    /// KStringBlitter pointer followed by four floats by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chh(KStringBlitter* p0, float p1, float p2, float p3, float p4);

    /// <summary>
    /// Writes p2 bytes of value (unsigned char)p1 and returns p0; only the low byte counts, so p1 =
    /// 511 (0x1FF) fills with 255.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memset(void* p0, int p1, uint p2);

    #endregion

    #region Runtime Functions

    /// <summary>
    /// Opens a C stream, returning null on failure; both path and mode are null-terminated byte
    /// strings, mode "rb" reads binary, and a non-null result must eventually go to fclose.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Calls the C runtime's invalid-parameter handler; with the default handler the process is
    /// terminated.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _invalid_parameter_noinfo();

    /// <summary>
    /// Reads the key's state now: the high bit set, making the short negative (0x8000 is -32768),
    /// means the key is down, so a &lt; 0 test checks it.
    /// </summary>
    [DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern short GetAsyncKeyState(int p0);

    /// <summary>
    /// Shows a modal message box and blocks until it closes; p3 holds the style flags, the result
    /// is the pressed button's ID, and 0 means it failed. A null owner window is allowed.
    /// </summary>
    [DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);

    #endregion

    #region K2D Functions (KINIReader)

    /// <summary>
    /// KINIReader pointer and two ManagedBlock pointers, returning an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int chi(KINIReader* p0, ManagedBlock* p1, ManagedBlock* p2);

    /// <summary>
    /// Same arguments as chi but returning a float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float chj(KINIReader* p0, ManagedBlock* p1, ManagedBlock* p2);

    /// <summary>
    /// Three ManagedBlock pointers in, a ManagedBlock pointer out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ManagedBlock* chk(KINIReader* p0, ManagedBlock* p1, ManagedBlock* p2, ManagedBlock* p3);

    /// <summary>
    /// KINIReader pointer and one ManagedBlock pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chl(KINIReader* p0, ManagedBlock* p1);

    /// <summary>
    /// Takes and returns a KINIReader pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KINIReader* chm(KINIReader* p0);

    /// <summary>
    /// Takes only the KINIReader pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chn(KINIReader* p0);

    #endregion

    #region Runtime Functions

    /// <summary>
    /// Checks the thread's message queue without waiting and returns nonzero if a message was
    /// retrieved; a null window means any window of the thread, 0 and 0 for the filter means every
    /// message, and p4 decides whether the message is removed.
    /// </summary>
    [DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PeekMessageA(tagMSG* p0, HWND__* p1, uint p2, uint p3, uint p4);

    #endregion

    #region K2D Functions (KDracula)

    /// <summary>
    /// KDracula pointer and two floats by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cho(KDracula* p0, float p1, float p2);

    /// <summary>
    /// Takes only the KDracula pointer; chq through cht share this shape, so only the name picks
    /// the native function.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chp(KDracula* p0);

    /// <summary>
    /// Same single-pointer shape as chp.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chq(KDracula* p0);

    /// <summary>
    /// Same single-pointer shape as chp.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chr(KDracula* p0);

    /// <summary>
    /// Same single-pointer shape as chp.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chs(KDracula* p0);

    /// <summary>
    /// Same single-pointer shape as chp.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cht(KDracula* p0);

    /// <summary>
    /// KDracula pointer and four 32-bit ints by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chu(KDracula* p0, int p1, int p2, int p3, int p4);

    /// <summary>
    /// Takes only the KDracula pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chv(KDracula* p0);

    /// <summary>
    /// One-byte bool after the KDracula pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chw(KDracula* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Takes only the KDracula pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chx(KDracula* p0);

    /// <summary>
    /// Returns a one-byte bool; any nonzero byte from native code reads as true.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool chy(KDracula* p0);

    /// <summary>
    /// Takes only the KDracula pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void chz(KDracula* p0);

    /// <summary>
    /// Returns a KCamera pointer for the given KDracula.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KCamera* cia(KDracula* p0);

    /// <summary>
    /// Takes only the KDracula pointer; cic and cid share this shape.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cib(KDracula* p0);

    /// <summary>
    /// Same single-pointer shape as cib.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cic(KDracula* p0);

    /// <summary>
    /// Same single-pointer shape as cib.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cid(KDracula* p0);

    /// <summary>
    /// KDracula pointer and four floats, the same shape as ckm further on.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cie(KDracula* p0, float p1, float p2, float p3, float p4);

    /// <summary>
    /// Returns a KMaterial pointer for the given KDracula.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KMaterial* cif(KDracula* p0);

    /// <summary>
    /// Returns a KFrame pointer for the given KDracula.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KFrame* cig(KDracula* p0);

    /// <summary>
    /// KDracula pointer and three floats.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cih(KDracula* p0, float p1, float p2, float p3);

    /// <summary>
    /// Takes a ManagedBlock pointer and returns a KTexture pointer, which may be checked against
    /// null before use like any raw pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KTexture* cii(KDracula* p0, ManagedBlock* p1);

    /// <summary>
    /// Takes and returns a KDracula pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KDracula* cij(KDracula* p0);

    /// <summary>
    /// Takes only the KDracula pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cik(KDracula* p0);

    /// <summary>
    /// Passes a KCamera pointer with the KDracula.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cil(KDracula* p0, KCamera* p1);

    /// <summary>
    /// One-byte bool after the KDracula pointer, like chw.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cim(KDracula* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// KLight pointer and an int after the KDracula.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cin(KDracula* p0, KLight* p1, int p2);

    /// <summary>
    /// KVector pointer and two floats; the vector must stay at a fixed address.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cio(KDracula* p0, KVector* p1, float p2, float p3);

    /// <summary>
    /// Takes only the KDracula pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cip(KDracula* p0);

    /// <summary>
    /// Upper-cases the string in place and returns p0, so the buffer must be writable: "abc1"
    /// becomes "ABC1", and non-letters stay as they were.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* _strupr(sbyte* p0);

    /// <summary>
    /// Parses a leading integer after optional whitespace and sign: "42px" gives 42 and "px" gives
    /// 0, so 0 also means nothing was parsed.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int atoi(sbyte* p0);

    #endregion

    #region K2D Functions (KFrustrum)

    /// <summary>
    /// Takes and returns a KFrustrum pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KFrustrum* ciq(KFrustrum* p0);

    /// <summary>
    /// Takes only the KFrustrum pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cir(KFrustrum* p0);

    /// <summary>
    /// KFrustrum pointer, a KCamera pointer and a float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cis(KFrustrum* p0, KCamera* p1, float p2);

    /// <summary>
    /// Takes only the KFrustrum pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cit(KFrustrum* p0);

    #endregion

    #region Runtime Functions

    /// <summary>
    /// Fills the POINT with the cursor position in screen coordinates; zero means it failed.
    /// </summary>
    [DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetCursorPos(tagPOINT* p0);

    /// <summary>
    /// Runtime exception helper taking two untyped pointers and returning an int.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// Copies p1 including its terminator into p0 and returns p0; p0 needs strlen(p1) + 1 bytes, so
    /// "abc" needs 4, and overlapping buffers are undefined.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strcpy(sbyte* p0, sbyte* p1);

    #endregion

    #region K2D Functions (NBINIReader)

    /// <summary>
    /// NBINIReader pointer and two ManagedBlock pointers, returning an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ciu(NBINIReader* p0, ManagedBlock* p1, ManagedBlock* p2);

    /// <summary>
    /// Same arguments as ciu but returning a float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float civ(NBINIReader* p0, ManagedBlock* p1, ManagedBlock* p2);

    /// <summary>
    /// Three ManagedBlock pointers in, one out, like chk on KINIReader.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ManagedBlock* ciw(NBINIReader* p0, ManagedBlock* p1, ManagedBlock* p2, ManagedBlock* p3);

    /// <summary>
    /// Passes an NkfsHandle pointer along with a ManagedBlock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cix(NBINIReader* p0, ManagedBlock* p1, NkfsHandle* p2);

    /// <summary>
    /// Takes and returns an NBINIReader pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NBINIReader* ciy(NBINIReader* p0);

    /// <summary>
    /// Takes only the NBINIReader pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ciz(NBINIReader* p0);

    /// <summary>
    /// Three float* arguments after two ManagedBlock pointers; each must point at caller storage
    /// that stays put, such as locals taken with &amp;.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cja(NBINIReader* p0, ManagedBlock* p1, ManagedBlock* p2, float* p3, float* p4, float* p5);

    #endregion

    #region K2D Functions (KGeometry)

    /// <summary>
    /// Takes a KGeometry pointer and an int and returns a KGeometry pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KGeometry* cjb(KGeometry* p0, int p1);

    /// <summary>
    /// Takes only the KGeometry pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjc(KGeometry* p0);

    /// <summary>
    /// KGeometry pointer, a ManagedBlock and a float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjd(KGeometry* p0, ManagedBlock* p1, float p2);

    /// <summary>
    /// Takes only the KGeometry pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cje(KGeometry* p0);

    /// <summary>
    /// Returns a one-byte bool and takes a float* that must point at fixed caller storage.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool cjf(KGeometry* p0, ManagedBlock* p1, float* p2);

    /// <summary>
    /// KGeometry pointer and three floats.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjg(KGeometry* p0, float p1, float p2, float p3);

    /// <summary>
    /// Takes only the KGeometry pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjh(KGeometry* p0);

    /// <summary>
    /// Same single-pointer shape as cjh.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cji(KGeometry* p0);

    #endregion

    #region Runtime Functions

    /// <summary>
    /// msvcrt import taking two byte-string pointers and returning one.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* cmg(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Returns the active window of the calling thread, or null when that thread has none.
    /// </summary>
    [DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HWND__* GetActiveWindow();

    #endregion

    #region K2D Functions (KRenderState, KSystem)

    /// <summary>
    /// KRenderState pointer and a 32-bit unsigned value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjj(KRenderState* p0, uint p1);

    /// <summary>
    /// Same shape as cjj.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjk(KRenderState* p0, uint p1);

    /// <summary>
    /// Takes a KSystem pointer and returns an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cjl(KSystem* p0);

    #endregion

    #region Runtime Functions

    /// <summary>
    /// Counts bytes before the first zero byte: "abc" gives 3; a missing terminator makes it read
    /// past the buffer.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint strlen(sbyte* p0);

    /// <summary>
    /// EntryPoint binds this name to malloc; the result is null when the allocation fails, and
    /// malloc(0) is left implementation-defined by the C standard.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* cjm(uint p0);

    /// <summary>
    /// Square root of a double; sqrt(9.0) is 3.0 and a negative argument gives NaN.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sqrt(double p0);

    #endregion

    #region K2D Functions (KVector)

    /// <summary>
    /// KVector pointer and one float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjn(KVector* p0, float p1);

    /// <summary>
    /// Takes two KVector pointers and returns a float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float cjo(KVector* p0, KVector* p1);

    /// <summary>
    /// Two KVector pointers and a float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjp(KVector* p0, KVector* p1, float p2);

    #endregion

    #region Runtime Functions

    /// <summary>
    /// Cdecl, not ThisCall, so p0 is an ordinary first argument; this form is chosen when the third
    /// argument is an sbyte*.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ManagedBlock* cjq(ManagedBlock* p0, ManagedBlock* p1, sbyte* p2);

    /// <summary>
    /// ManagedBlock* form of cjq; a null third argument needs a cast to pick between the two
    /// overloads.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ManagedBlock* cjq(ManagedBlock* p0, ManagedBlock* p1, ManagedBlock* p2);

    /// <summary>
    /// ThisCall on an exception object, taking a second exception pointer.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe exception* cjr(exception* p0, exception* p1);

    /// <summary>
    /// p1 is a pointer to an sbyte* variable, so the caller passes the address of a local such as
    /// &amp;ptr, not the string pointer itself.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe exception* cjr(exception* p0, sbyte** p1);

    /// <summary>
    /// Single-argument ThisCall form of cjr, returning an exception pointer.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe exception* cjr(exception* p0);

    /// <summary>
    /// ThisCall on an exception object, returning nothing.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjs(exception* p0);

    /// <summary>
    /// Cdecl with a one-byte bool result; chosen when the second argument is an sbyte*.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool cjt(ManagedBlock* p0, sbyte* p1);

    /// <summary>
    /// ManagedBlock* form of cjt; a null second argument needs a cast.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool cjt(ManagedBlock* p0, ManagedBlock* p1);

    /// <summary>
    /// Cdecl comparison-shaped signature with a one-byte bool result.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool cju(ManagedBlock* p0, ManagedBlock* p1);

    #endregion

    #region K2D Functions (KGLRenderer)

    /// <summary>
    /// KGLRenderer pointer and four floats.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjv(KGLRenderer* p0, float p1, float p2, float p3, float p4);

    /// <summary>
    /// KGLRenderer pointer and two floats.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjw(KGLRenderer* p0, float p1, float p2);

    /// <summary>
    /// Takes a float* that must point at fixed caller storage for the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjx(KGLRenderer* p0, float* p1);

    /// <summary>
    /// KGLRenderer pointer and three floats.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjy(KGLRenderer* p0, float p1, float p2, float p3);

    /// <summary>
    /// Same shape as cjw.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cjz(KGLRenderer* p0, float p1, float p2);

    /// <summary>
    /// Takes only the KGLRenderer pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cka(KGLRenderer* p0);

    /// <summary>
    /// KGLRenderer pointer and an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckb(KGLRenderer* p0, int p1);

    /// <summary>
    /// Takes a KDracula pointer and returns a KGLRenderer pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KGLRenderer* ckc(KGLRenderer* p0, KDracula* p1);

    /// <summary>
    /// Takes only the KGLRenderer pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckd(KGLRenderer* p0);

    /// <summary>
    /// KObjectBuilder pointer and a ManagedBlock pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cke(KObjectBuilder* p0, ManagedBlock* p1);

    /// <summary>
    /// Two bools at positions three and six are each marshalled as one byte; a four-byte BOOL in
    /// either place would misalign the arguments after it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KFrame* ckf(KObjectBuilder* p0, ManagedBlock* p1, [MarshalAs(UnmanagedType.U1)] bool p2, float p3, KFrame* p4, [MarshalAs(UnmanagedType.U1)] bool p5);

    /// <summary>
    /// Returns a one-byte bool and takes a trailing one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ckg(KObjectBuilder* p0, ManagedBlock* p1, KFrame* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    /// <summary>
    /// Takes only the KObjectBuilder pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckh(KObjectBuilder* p0);

    #endregion

    #region Runtime Functions and KDebugLog

    /// <summary>
    /// Copies p3 bytes into p0, whose size is given as p1, and allows overlap; it returns 0 on
    /// success and an error code when p3 exceeds p1, so copying 8 bytes into a 4-byte buffer fails.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int memmove_s(void* p0, uint p1, void* p2, uint p3);

    /// <summary>
    /// KDebugLog pointer and a byte string that should end in a zero byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cki(KDebugLog* p0, sbyte* p1);

    /// <summary>
    /// Takes and returns a KDebugLog pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KDebugLog* ckj(KDebugLog* p0);

    /// <summary>
    /// Takes only the KDebugLog pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckk(KDebugLog* p0);

    #endregion

    #region Runtime Functions

    /// <summary>
    /// Copies p2 bytes and returns p0; overlapping regions are undefined here, which is what
    /// memmove_s above allows.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memcpy(void* p0, void* p1, uint p2);

    /// <summary>
    /// Absolute value of an int: abs(-7) is 7; abs(int.MinValue) is undefined in C because
    /// +2147483648 does not fit in an int.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int abs(int p0);

    /// <summary>
    /// e raised to p0: exp(1.0) is about 2.718, and arguments above about 709.78 overflow to
    /// infinity.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double exp(double p0);

    /// <summary>
    /// Grows the rectangle by p1 on left and right and p2 on top and bottom; {0,0,10,10} with 2 and
    /// 3 becomes {-2,-3,12,13}, and negative values shrink it.
    /// </summary>
    [DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int InflateRect(tagRECT* p0, int p1, int p2);

    #endregion

    #region K2D Functions (KTexture, KDracula)

    /// <summary>
    /// KTexture pointer, two ints, two one-byte bools and a trailing int.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckl(KTexture* p0, int p1, int p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4, int p5);

    /// <summary>
    /// KDracula pointer and four floats, the same shape as cie.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckm(KDracula* p0, float p1, float p2, float p3, float p4);

    #endregion

    #region K2D Functions (Helpers, KFrame, KGLRenderer)

    /// <summary>
    /// Takes three floats and returns a float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern float drClamp(float p0, float p1, float p2);

    /// <summary>
    /// Takes and returns a KFrame pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KFrame* ckn(KFrame* p0);

    /// <summary>
    /// Takes only the KFrame pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cko(KFrame* p0);

    /// <summary>
    /// Takes no arguments and returns a float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern float drRand();

    /// <summary>
    /// KGLRenderer pointer and three floats.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckp(KGLRenderer* p0, float p1, float p2, float p3);

    #endregion

    #region Runtime Functions

    /// <summary>
    /// ThisCall on one ManagedBlock with a second ManagedBlock argument, returning nothing.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckq(ManagedBlock* p0, ManagedBlock* p1);

    #endregion

    #region K2D Functions (SCExplorer)

    /// <summary>
    /// SCExplorer pointer and a ManagedBlock pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckr(SCExplorer* p0, ManagedBlock* p1);

    /// <summary>
    /// Takes and returns an SCExplorer pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe SCExplorer* cks(SCExplorer* p0);

    /// <summary>
    /// Takes only the SCExplorer pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckt(SCExplorer* p0);

    #endregion

    #region K2D Functions (KGeometry, KMaterial, KFrame, CEditInterface)

    /// <summary>
    /// Takes a KDracula pointer and returns a KGeometry pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe KGeometry* cku(KDracula* p0);

    /// <summary>
    /// KGeometry pointer and a KMaterial pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckv(KGeometry* p0, KMaterial* p1);

    /// <summary>
    /// KGeometry pointer, a uint, two floats and another uint.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckw(KGeometry* p0, uint p1, float p2, float p3, uint p4);

    /// <summary>
    /// KGeometry pointer and three uint values.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckx(KGeometry* p0, uint p1, uint p2, uint p3);

    /// <summary>
    /// KGeometry pointer and a KVector pointer that must stay fixed.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cky(KGeometry* p0, KVector* p1);

    /// <summary>
    /// Takes only the KGeometry pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckz(KGeometry* p0);

    /// <summary>
    /// KMaterial pointer and a float, the same shape as cff.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cla(KMaterial* p0, float p1);

    /// <summary>
    /// KFrame pointer and a float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void clb(KFrame* p0, float p1);

    /// <summary>
    /// KFrame pointer and a KVector pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void clc(KFrame* p0, KVector* p1);

    /// <summary>
    /// Same shape as clc.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cld(KFrame* p0, KVector* p1);

    /// <summary>
    /// Takes only a CEditInterface pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cle(CEditInterface* p0);

    /// <summary>
    /// Takes only the KGeometry pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void clf(KGeometry* p0);

    #endregion

    #region Runtime Functions

    /// <summary>
    /// Takes no arguments and returns an untyped pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Prints the C runtime error message for code p0 and exits the process, so it does not return.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int p0);

    /// <summary>
    /// Sets up the C runtime's stack-buffer-overrun cookie; it must run before any function that
    /// checks the cookie.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    /// <summary>
    /// Suspends the thread for p0 milliseconds; Sleep(0) gives up the rest of the time slice, and
    /// 0xFFFFFFFF waits forever.
    /// </summary>
    [DllImport("kernel32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// Managed string and Exception arguments; the string is marshalled as a temporary native copy
    /// valid only during the call.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clg(string p0, Exception p1);

    /// <summary>
    /// Single managed string argument, marshalled to a temporary native copy for the call.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clg(string p0);

    /// <summary>
    /// Takes and returns nothing.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clh();

    /// <summary>
    /// Takes two managed Exception references and returns nothing.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void cli(Exception p0, Exception p1);

    /// <summary>
    /// The delegate is marshalled as a native function pointer; the caller must keep the
    /// EventHandler referenced for as long as native code may call it, or the GC can collect it.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clj(EventHandler p0);

    /// <summary>
    /// Runs the C runtime's exit-time cleanup, such as atexit handlers, without ending the process.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    /// <summary>
    /// Runtime filter helper for frame unwinding, given the exception pointers structure.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Calls the current terminate handler, which by default calls abort.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    /// <summary>
    /// ThisCall on a locale facet, returning a facet pointer.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe locale.facet* cll(locale.facet* p0);

    /// <summary>
    /// Takes an int and returns nothing.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clm(int p0);

    /// <summary>
    /// Same shape as clm.
    /// </summary>
    [DllImport("msvcp80", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void cln(int p0);

    /// <summary>
    /// Ends the process abnormally without running atexit handlers.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void abort();

    /// <summary>
    /// Encodes p0 with a per-process secret; _decode_pointer of the result gives p0 back.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encode_pointer(void* p0);

    /// <summary>
    /// Reverses _encode_pointer; decoding a value that was never encoded yields a meaningless
    /// pointer.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _decode_pointer(void* p0);

    /// <summary>
    /// Returns the encoded form of null, the value to compare against when an encoded slot is meant
    /// to be empty.
    /// </summary>
    [DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();

    #endregion
}
