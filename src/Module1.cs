using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using ObreVel;

internal partial class Module1
{
	// The C++ runtime's own start-up, locks and imports: nothing calls them and C# cannot compile them.
#if NATIVE_RUNTIME_PLUMBING
	[FixedAddressValueType]
	internal static int CurrentDomainUninitialized;

	[FixedAddressValueType]
	internal static c.Progress.State InitializedPerAppDomain;

	[FixedAddressValueType]
	internal static bool IsDefaultDomain;

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetVersionEx", SetLastError = true)]
	public unsafe static extern int GetVersionEx([In][Out] OSVERSIONINFO* povi);

	[FixedAddressValueType]
	internal static c.Progress.State InitializedNative;

	[FixedAddressValueType]
	internal static int CurrentDomainInitialized;

	[FixedAddressValueType]
	internal static c.Progress.State InitializedVtables;

	[FixedAddressValueType]
	internal static c.Progress.State InitializedPerProcess;

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _getFiberPtrId();

	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __security_init_cookie();

	[DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void Sleep(uint p0);

	[FixedAddressValueType]
	internal static unsafe void* LockHandle;

	[FixedAddressValueType]
	internal static int LockRefCount;

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void qb(string p0, Exception p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void qb(string p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void qc();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void qd(Exception p0, Exception p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void qe(EventHandler p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _cexit();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void terminate();

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.locale.facet* qg(std.locale.facet* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.aj* qh(std.aj* p0, std.aj* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void qi(std.aj* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* qj(std.aj* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(uint p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void qk(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ql(int p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void qm(int p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* qn(std.exception* p0, std.exception* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void qo(std.exception* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void abort();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _decode_pointer(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.dw* qp(std.dw* p0, std.dw* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* qq(std.exception* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxQueryExceptionSize();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int toupper(int p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* strcat(sbyte* p0, sbyte* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* strcpy(sbyte* p0, sbyte* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* fcvt(double p0, int p1, int* p2, int* p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* qr(uint p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint strlen(sbyte* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memcpy(void* p0, void* p1, uint p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern double pow(double p0, double p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern double modf(double p0, double* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern double log10(double p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern double fmod(double p0, double p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern double floor(double p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern double fabs(double p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* to(sbyte* p0, sbyte* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.Exception* qs(WM.Exception* p0, WM.Exception* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.ey* qt(WM.ey* p0, WM.ey* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.T1Package* qu(WM.fb* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.T1Well* qv(WM.fc* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.fc* qw(WM.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.fc* qx(WM.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint qy(WM.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void qz(WM.fd* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.fd* ra(WM.fd* p0, WM.fd* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.@string* rb(WM.@string* p0, WM.@string* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.T1DataRun* rc(WM.fe* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.fe* rd(WM.ff* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.fe* re(WM.ff* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.ey* rf(WM.fg* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.ey* rg(WM.fg* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void rh(WM.fg* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.fg* ri(WM.fg* p0, WM.fg* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void rj(WM.fe* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.T1DataRun* rk(WM.fe* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.T1FormationTestSummary.LoggedDataRun* rl(WM.ey* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void rm(WM.Exception* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.@string* rn(WM.Exception* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.Exception* qs(WM.Exception* p0, WM.@string* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ro(WM.Any* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern short rp(WM.Any* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte rq(WM.Any* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte rr(WM.Any* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern double rs(WM.Any* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern float ru(WM.Any* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.DataType rv(WM.Any* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.Any* rw(WM.Value* p0, uint p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint rx(WM.Value* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ry(WM.Value* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.T1Indexer* rz(WM.ex* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.Value* sa(WM.Value* p0, WM.Value* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.T1Indexer* sc(WM.ex* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void sd(WM.ex* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.ex* se(WM.ex* p0, WM.ex* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int tolower(int p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcat_s(sbyte* p0, uint p1, sbyte* p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcmp(sbyte* p0, sbyte* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.T1CurveData* sg(WM.fk* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void sh(WM.fk* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.fk* si(WM.fk* p0, WM.fk* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* sj(WM.@string* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.T1Curve* sk(WM.fl* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.@string* sl(WM.@string* p0, WM.@string* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.fl* sm(WM.fl* p0, WM.fl* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void sn(WM.ey* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.ey* qt(WM.ey* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void so(WM.fl* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.fl* sp(WM.fl* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.@string* sq(WM.@string* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void sr(WM.fb* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ss(WM.@string* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.@string* sq(WM.@string* p0, sbyte* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.fb* st(WM.fb* p0, WM.fb* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void su(WM.fb* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.fb* sv(WM.fb* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WM.T1WMInterface* CreateWMInterface();

	[DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memset(void* p0, int p1, uint p2);

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInDllMain()
	{
		return __native_dllmain_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessAttach()
	{
		return __native_dllmain_reason == 1u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessDetach()
	{
		return __native_dllmain_reason == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInVcclrit()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Managed code may run outside DllMain (reason is MaxValue), or inside it when a vcclrit
	/// reason is set. Otherwise it may run only for reasons other than process attach (1) and
	/// detach (0).
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	internal unsafe static int DoNothing(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return (mt() && !gk) || (mu() && !gm && (int)__native_startup_state == 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsUninitialization()
	{
		return gl;
	}

	internal static void ResetCurrentDomainInitialized()
	{
		CurrentDomainInitialized = 0;
	}

	internal static void ResetCurrentDomainUninitialized()
	{
		CurrentDomainUninitialized = 0;
	}

	internal static void ResetIsDefaultDomain()
	{
		IsDefaultDomain = false;
	}

	internal static void ResetInitializedVtables()
	{
		InitializedVtables = c.Progress.State.NotStarted;
	}

	internal static void ResetInitializedNative()
	{
		InitializedNative = c.Progress.State.NotStarted;
	}

	internal static void ResetInitializedPerProcess()
	{
		InitializedPerProcess = c.Progress.State.NotStarted;
	}

	internal static void ResetInitializedPerAppDomain()
	{
		InitializedPerAppDomain = c.Progress.State.NotStarted;
	}

	internal unsafe static void InitializeDefaultAppDomain(c.LanguageSupport* languageSupport)
	{
		SetRootTarget((g*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		mx();
	}

	[DebuggerStepThrough]
	internal unsafe static void RegisterModuleUninitializer(c.LanguageSupport* languageSupport)
	{
		SetRootTarget((g*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		qe(new EventHandler(DomainUnload));
	}

	internal static void CallAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Order matters. The exit callback runs first, then the C runtime is shut down only if it was
	/// started here, and the startup state is reset so that a later load can initialize again.
	/// </summary>
	internal unsafe static int UninitializeDefaultDomain(void* cookie)
	{
		_exit_callback();
		gk = false;
		if (gv)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			gv = false;
		}
		gm = false;
		return 0;
	}

	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		// The exchange makes the unload work run at most once per domain, and only after the
		// domain was initialized. Only the domain that drops the shared count to zero calls no().
		if (CurrentDomainInitialized != 0 && Interlocked.Exchange(ref CurrentDomainUninitialized, 1) == 0)
		{
			bool lastReference = Interlocked.Decrement(ref gn) == 0;
			_app_exit_callback();
			if (lastReference)
			{
				no();
			}
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void Cleanup(c.LanguageSupport* languageSupport, Exception innerException)
	{
		try
		{
			bool lastReference = Interlocked.Decrement(ref gn) == 0;
			CallAppExitCallback();
			if (lastReference)
			{
				no();
			}
		}
		catch (Exception ex)
		{
			qd(innerException, ex);
		}
		catch
		{
			qd(innerException, null);
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void Initialize(c.LanguageSupport* languageSupport)
	{
		// The increment sits in the finally of an empty try inside a constrained region, so an
		// asynchronous abort cannot land between bumping the shared count and setting flag.
		// Cleanup then undoes only a count that was really taken.
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The root's message string is what qb receives if anything below throws, so it must
			// be set before the work starts.
			SetRootTarget((g*)languageSupport, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref gn);
				flag = true;
			}
			nl(languageSupport);
		}
		catch (Exception innerException)
		{
			if (flag)
			{
				Cleanup(languageSupport, innerException);
			}
			qb(GetRootTarget((g*)languageSupport), innerException);
		}
		catch
		{
			if (flag)
			{
				Cleanup(languageSupport, null);
			}
			qb(GetRootTarget((g*)languageSupport), (Exception)null);
		}
	}

	internal unsafe static c.LanguageSupport* CreateLanguageSupport(c.LanguageSupport* languageSupport)
	{
		AllocateRoot((g*)languageSupport);
		return languageSupport;
	}

	internal unsafe static void DestroyLanguageSupport(c.LanguageSupport* languageSupport)
	{
		FreeRoot((g*)languageSupport);
	}

	/// <summary>
	/// The root slot holds a GCHandle stored as a 32-bit int in its first 4 bytes. Set, Get and
	/// Free all read it back the same way. FreeRoot zeroes the slot after freeing.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static g* AllocateRoot(g* root)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)root = handle.ToInt32();
		return root;
	}

	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(g* root)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		handle.Free();
		*(int*)root = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static g* SetRootTarget(g* root, string value)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		handle.Target = value;
		return root;
	}

	internal unsafe static string GetRootTarget(g* root)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		return (string)handle.Target;
	}

	[SpecialName]
	internal unsafe static std._Container_base_aux* AssignContainerBaseAux(std._Container_base_aux* self, std._Container_base_aux* other)
	{
		return self;
	}

	/// <summary>
	/// The message object sits 12 bytes into the error object; qj reads the text from there.
	/// </summary>
	internal unsafe static sbyte* LogicErrorWhat(std.logic_error* error)
	{
		sbyte* result = qj((std.aj*)((nint)error + 12));
		return result;
	}

	internal unsafe static sbyte* RuntimeErrorWhat(std.runtime_error* error)
	{
		sbyte* result = qj((std.aj*)((nint)error + 12));
		return result;
	}

	/// <summary>
	/// A failure to register the exit function aborts the process.
	/// </summary>
	internal unsafe static void _AtModuleExit_m(delegate*<void> pf)
	{
		if (_atexit_m_appdomain(pf) != 0)
		{
			abort();
		}
	}

	internal unsafe static std._Fac_node* CreateFacNode(std._Fac_node* node, std._Fac_node* _Nextarg, std.locale.facet* _Facptrarg)
	{
		*(std._Fac_node**)node = _Nextarg;
		*(std.locale.facet**)((byte*)node + 4) = _Facptrarg;
		return node;
	}

	/// <summary>
	/// Each node is unlinked from the head before it is deleted, so the list never points at freed
	/// memory. The lock calls are placed in a constrained finally so that qm runs only if ql
	/// completed.
	/// </summary>
	internal unsafe static void _Fac_tidy_m()
	{
		std._Fac_node* ptr;
		int num = 0;
		bool locked = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				ql(num);
				locked = true;
			}
			while (iw != null)
			{
				ptr = iw;
				iw = *(std._Fac_node**)iw;
				DeleteFacNode(ptr, 1u);
			}
		}
		finally
		{
			if (locked)
			{
				qm(num);
			}
		}
	}

	/// <summary>
	/// Bit 1 of flags also frees the node's memory; without it, only the node is torn down.
	/// </summary>
	internal unsafe static void* DeleteFacNode(std._Fac_node* node, uint flags)
	{
		ot(node);
		if ((flags & 1u) != 0u)
		{
			delete(node);
		}
		return node;
	}

	/// <summary>
	/// The first registration also schedules _Fac_tidy_m at module exit. Each node is 8 bytes: the
	/// next pointer at offset 0 and the facet at offset 4. New nodes are pushed at the head.
	/// </summary>
	internal unsafe static void RegisterFacet(std.locale.facet* _Ptr)
	{
		if (iw == null)
		{
			_AtModuleExit_m((delegate*<void>)(&_Fac_tidy_m));
		}
		std._Fac_node* ptr = (std._Fac_node*)@new(8u);
		bool flag = false;
		std._Fac_node* result;
		try
		{
			if (ptr != null)
			{
				*(std._Fac_node**)ptr = iw;
				*(std.locale.facet**)((byte*)ptr + 4) = _Ptr;
				result = ptr;
			}
			else
			{
				result = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr);
			}
		}
		iw = result;
	}

	[SpecialName]
	internal unsafe static std.be* AssignEmptyBase(std.be* self, std.be* other)
	{
		return self;
	}

	[DebuggerStepThrough]
	internal unsafe static ValueType GetLockHandle()
	{
		if (LockHandle != null)
		{
			IntPtr value = new IntPtr(LockHandle);
			return (ValueType)GCHandle.FromIntPtr(value);
		}
		return null;
	}

	[DebuggerStepThrough]
	internal unsafe static void SetLockObject(object value)
	{
		LockHandle = null;
		pa(value);
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return pb() != null;
	}

	/// <summary>
	/// The first reference creates the lock object and resets the count to 0 before it is
	/// incremented. Every AddLockRef must be paired with one release, because reaching zero calls
	/// pc().
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void AddLockRef()
	{
		if (!IsLockInitialized())
		{
			object value = new object();
			LockHandle = null;
			pa(value);
			LockRefCount = 0;
		}
		LockRefCount++;
	}

	[DebuggerStepThrough]
	internal static void ReleaseLockRef()
	{
		LockRefCount--;
		if (LockRefCount == 0)
		{
			pc();
		}
	}

	/// <summary>
	/// Enter and Exit assume the lock is initialized. Use the Try variants when that is not
	/// certain.
	/// </summary>
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(pb());
	}

	[DebuggerStepThrough]
	internal static void ExitLock()
	{
		Monitor.Exit(pb());
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			Monitor.Enter(pb());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			Monitor.Exit(pb());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockRef();
		return IsLockInitialized();
	}

	[DebuggerStepThrough]
	internal static void UninitializeLock()
	{
		LockRefCount--;
		if (LockRefCount == 0)
		{
			pc();
		}
	}

	/// <summary>
	/// 128 bytes hold 32 function-pointer slots of 4 bytes each, matching the size of 32. Begin and
	/// end start equal, so the list starts empty. The pointer is stored encoded and must be decoded
	/// before use.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int num = 0;
		if (InitializeLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			kj = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			kk = kj;
			ki = 32u;
			num = 1;
		}
		return num;
	}

	/// <summary>
	/// Returns 1 even when the lock could not be initialized, in which case the list is left
	/// unallocated.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (InitializeLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(c.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The token's value is resolved as a method token of this module.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	internal unsafe static sbyte* strstr(sbyte* _Str, sbyte* _SubStr)
	{
		return to(_Str, _SubStr);
	}
#endif

	/// <summary>
	/// Picks a rounded-down axis start for a range dMin..dMax. The result always has the same sign
	/// as dMin. Zero, and any dMin that is an exact multiple of 10, are returned unchanged.
	/// Example: dMin = 123, dMax = 1000 gives exponent 2, step 50, rounded 100, and 100 survives
	/// the later passes, so the result is 100.
	/// </summary>
	internal static double RoundAxisMinimum(double dMin, double dMax)
	{
		int sign;
		double result;
		if (dMin == 0.0)
		{
			result = dMin;
		}
		else
		{
			double remainder = fmod(dMin, 10.0);
			if (remainder == 0.0)
			{
				result = dMin;
			}
			else
			{
				double magnitude = dMin;
				if (magnitude < 0.0)
				{
					sign = -1;
					magnitude = 0.0 - magnitude;
				}
				else
				{
					sign = 1;
				}
				if (magnitude > 0.0)
				{
					double exponent = floor(log10(magnitude));
					double maxExponent;
					if (dMax == 0.0)
					{
						maxExponent = -1.0;
					}
					else
					{
						maxExponent = floor(log10(dMax));
					}
					// For magnitudes of 1000 and above, the exponent drops by one so the step
					// stays one decade finer. For 1234 the step is 50 instead of 500.
					if (exponent >= 3.0)
					{
						exponent -= 1.0;
					}
					// The step is half a decade below the magnitude. Magnitude 123 (exponent 2)
					// gives 5 * 10^1 = 50; magnitude 0.37 (exponent -1) gives 0.05.
					double step = 5.0 * pow(10.0, exponent - 1.0);
					// The cast truncates toward zero, so rounded is never larger than the
					// magnitude here.
					double count = (int)(magnitude / step);
					double rounded = count * step;
					remainder = dMin * sign - rounded;
					if (remainder > 1E-12)
					{
						if (remainder > step)
						{
							// Snaps back only when the exponents of dMax and dMin differ by at
							// most one. For wider spans the coarser rounding further down handles
							// it.
							if ((int)(fabs(maxExponent) - fabs(exponent)) <= 1)
							{
								// For a negative dMin, growing the magnitude moves the result
								// further below dMin, so the axis still starts at or under the
								// data.
								if (sign < 1)
								{
									rounded += step;
								}
								else
								{
									rounded -= step;
								}
							}
						}
						else if (sign < 1)
						{
							rounded += step;
						}
					}
					// Runs a second, coarser pass only when dMin and dMax differ in exponent and
					// dMax is below 1000.
					if (maxExponent != exponent && maxExponent < 3.0)
					{
						double coarse;
						if (exponent < 0.0)
						{
							step = 5.0 * pow(10.0, exponent);
							count = (int)(rounded / step);
							coarse = count * step;
						}
						else
						{
							count = (int)(rounded / (step * 2.0));
							coarse = count * (step * 2.0);
						}
						remainder = rounded - coarse;
						// A leftover of exactly one step is resolved by direction. Negative values
						// grow by a step and positive ones fall to the coarse multiple.
						if (remainder == step)
						{
							if (sign < 1)
							{
								rounded += step;
							}
							else
							{
								rounded = coarse;
							}
						}
						else if (remainder > 0.0)
						{
							rounded = coarse;
						}
					}
					double range = dMax - dMin;
					// A positive span narrower than 1 keeps only the integer part of dMin. For
					// dMin = 3.7, dMax = 4.2 the result is 3.
					if (range < 1.0 && dMin > 0.0)
					{
						result = (int)dMin;
					}
					else
					{
						// log10 of the span. A span of 10 to 99 (exponent 1) or smaller re-adds
						// whole tens of the excess that the step rounding removed.
						exponent = floor(log10(range));
						double excess = dMin * sign - rounded;
						if (exponent <= 1.0)
						{
							double tens = (int)(excess / 10.0);
							if (sign < 1)
							{
								rounded -= tens * 10.0;
							}
							else
							{
								rounded += tens * 10.0;
							}
						}
						exponent = floor(log10(magnitude));
						// Negative minimums are pushed out to 4, 5, 7 or 10 times the decade scale
						// when their leading digits fall in the bands below. Note that the bounds
						// are not symmetric, so digits 30 and 60 are left as they are.
						if (sign < 1)
						{
							double factor = pow(10.0, 1.0 - exponent);
							double scale = pow(10.0, exponent);
							double digits = (int)(factor * rounded);
							if (digits > 30.0 && digits < 40.0)
							{
								rounded = 4.0 * scale;
							}
							if (digits >= 40.0 && digits < 50.0)
							{
								rounded = 5.0 * scale;
							}
							if (digits > 60.0 && digits < 70.0)
							{
								rounded = 7.0 * scale;
							}
							if (digits >= 80.0 && digits < 100.0)
							{
								rounded = 10.0 * scale;
							}
							// A small negative start is widened to a full 10 (or 1) when dMax is
							// two (or one) decades larger, so the axis does not begin on an odd
							// small value.
							if (rounded >= 1.0 && rounded < 10.0 && maxExponent - exponent >= 2.0)
							{
								rounded = 10.0;
							}
							if (rounded >= 0.5 && rounded < 1.0 && maxExponent - exponent >= 1.0)
							{
								rounded = 1.0;
							}
						}
						else
						{
							// Positive path. The step is one decade below the magnitude and the
							// scale is two decades below. For rounded = 460 these are 10 and 1.
							step = pow(10.0, exponent - 1.0);
							double scale = pow(10.0, exponent - 2.0);
							remainder = fmod(rounded, step);
							if (remainder > 5.0 * scale && remainder < 8.0 * scale && exponent >= 2.0)
							{
								rounded = (int)(rounded / step) * step + 5.0 * scale;
							}
							if (remainder > 1.0 * scale && remainder <= 2.0 * scale && exponent >= 2.0)
							{
								rounded = (int)(rounded / step) * step;
							}
							// An exact half-step leftover is dropped only for spans of at least
							// 300.
							if (remainder == 5.0 * scale)
							{
								if (dMax - dMin >= 300.0)
								{
									rounded = (int)(rounded / step) * step;
								}
							}
							else if (rounded >= 300.0 && rounded - (int)(rounded / 100.0) * 100 > 0.0 && dMax - dMin > 1000.0)
							{
								rounded = (int)(rounded / 100.0) * 100;
							}
						}
						// Restores the sign stripped at the top.
						result = rounded * sign;
					}
				}
				else
				{
					result = dMin;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Rounds dVal to a multiple of a power of ten taken from dTickSize. When override is non-zero
	/// it replaces that exponent. iDir &lt;= 0 rounds down and a positive iDir rounds up. Example:
	/// dVal 123 with tick 10 gives 120 down and 130 up.
	/// </summary>
	internal static double RoundToTick(double dVal, double dTickSize, int iDir, int @override)
	{
		// The (int) cast truncates toward zero, so a tick of 0.5 (log10 of about -0.3) uses
		// exponent 0 and a multiple of 1.
		double exponent = (int)log10(dTickSize);
		if (@override != 0)
		{
			exponent = @override;
		}
		double multiple = pow(10.0, exponent);
		double result;
		if (iDir <= 0)
		{
			double rounded = floor(dVal / multiple) * multiple;
			if (rounded > dVal)
			{
				if (rounded < 0.0)
				{
					result = rounded - multiple;
				}
				else
				{
					result = dVal;
				}
			}
			else
			{
				result = rounded;
			}
		}
		else if (fmod(dVal, multiple) <= 1E-14)
		{
			result = dVal;
		}
		else
		{
			result = floor(dVal / multiple) * multiple + multiple;
		}
		return result;
	}

	/// <summary>
	/// Rounds a block (tick spacing) up to a readable size. Range only matters for values just
	/// above 2. Zero and negative blocks match no branch and are returned unchanged.
	/// </summary>
	internal static double RoundBlockSize(double block, double Range)
	{
		double value = block;
		double result;
		if (value > 0.0 && value <= 2.0)
		{
			// Blocks in (0, 2] are rounded at two significant digits. Example: 0.37 gives unit
			// 0.01, half 0.05 and lower 0.35. The leftover of 0.02 exceeds unit, so block becomes
			// 0.40. Then digits = 40, which moves it to 5 * 0.1 = 0.5.
			double exponent = floor(log10(value));
			double unit = pow(10.0, exponent - 1.0);
			double power = pow(10.0, exponent);
			double half = 5.0 * pow(10.0, exponent - 1.0);
			double count = (int)(value / unit);
			block = count * unit;
			double steps = (int)(block / half);
			double lower = steps * half;
			double remainder = value - lower;
			// The remainder must exceed both the noise floor and a whole unit before the block is
			// bumped to the next half-step.
			if (remainder > 1E-12 && remainder > unit)
			{
				block = lower + half;
			}
			// Only blocks below 1 are snapped to the 4/5/7/10 ladder. Blocks in [1, 2] keep the
			// half-step result.
			if (exponent < 0.0)
			{
				double factor = pow(10.0, 0.0 - exponent + 1.0);
				double digits = (int)(factor * block);
				if (digits > 30.0 && digits < 40.0)
				{
					block = 4.0 * power;
				}
				if (digits >= 40.0 && digits < 50.0)
				{
					block = 5.0 * power;
				}
				if (digits > 60.0 && digits < 70.0)
				{
					block = 7.0 * power;
				}
				if (digits >= 75.0 && digits < 100.0)
				{
					block = 10.0 * power;
				}
			}
			result = block;
		}
		else if (value > 2.0 && value <= 200.0)
		{
			// With a range under 2, values just above 2 keep a 0.1 resolution. For example, 2.2
			// stays 2.2; otherwise it would become 2.5.
			if (Range < 2.0)
			{
				if (value > 2.0 && value <= 2.1)
				{
					return 2.1;
				}
				if (value > 2.1 && value <= 2.2)
				{
					return 2.2;
				}
				if (value > 2.2 && value <= 2.3)
				{
					return 2.3;
				}
				if (value > 2.3 && value <= 2.4)
				{
					return 2.4;
				}
				if (value > 2.4 && value <= 2.5)
				{
					return 2.5;
				}
			}
			if (value > 2.0 && value <= 2.5)
			{
				result = 2.5;
			}
			else if (value > 2.5 && value <= 3.0)
			{
				result = 3.0;
			}
			else if (value > 3.0 && value <= 4.0)
			{
				result = 4.0;
			}
			else if (value > 4.0 && value <= 5.0)
			{
				result = 5.0;
			}
			else if (value > 5.0 && value <= 6.0)
			{
				result = 6.0;
			}
			else if (value > 6.0 && value <= 7.0)
			{
				result = 7.0;
			}
			else if (value > 7.0 && value <= 8.0)
			{
				result = 8.0;
			}
			else if (value > 8.0 && value <= 10.0)
			{
				result = 10.0;
			}
			else if (value > 10.0 && value <= 12.0)
			{
				result = 12.0;
			}
			else if (value > 12.0 && value <= 15.0)
			{
				result = 15.0;
			}
			else if (value > 15.0 && value <= 20.0)
			{
				result = 20.0;
			}
			else if (value > 20.0 && value <= 25.0)
			{
				result = 25.0;
			}
			else
			{
				// From 25 to 200 the block rounds up to the next 5 (below 40) or the next 10. 33
				// becomes 35, 43 becomes 50 and 47 becomes 50.
				if (value > 25.0 && value <= 200.0)
				{
					double tens = (int)(value / 10.0);
					double remainder = fmod(value, 10.0);
					block = tens * 10.0;
					// The 1E-11 tolerance keeps exact multiples of 10 that carry floating-point
					// noise from being bumped.
					if (remainder > 1E-11)
					{
						if (remainder <= 5.0)
						{
							if (value >= 40.0)
							{
								block += 10.0;
							}
							else
							{
								block += 5.0;
							}
						}
						else
						{
							block += 10.0;
						}
					}
				}
				// Values just under a round number are lifted to it. 90 becomes 100 and 180
				// becomes 200.
				if (block > 40.0 && block < 50.0)
				{
					result = 50.0;
				}
				else if (block >= 85.0 && block < 100.0)
				{
					result = 100.0;
				}
				else if (block >= 140.0 && block < 150.0)
				{
					result = 150.0;
				}
				else if (block >= 180.0 && block < 200.0)
				{
					result = 200.0;
				}
				else
				{
					result = block;
				}
			}
		}
		else
		{
			if (value > 200.0)
			{
				// Blocks over 200 work one decade below their own. 450 gives exponent 1, unit 10
				// and half 5.
				double exponent = (int)log10(value);
				if (exponent >= 2.0)
				{
					exponent -= 1.0;
				}
				double half = 5.0 * pow(10.0, exponent - 1.0);
				double unit = pow(10.0, exponent);
				double count = (int)(value / unit);
				double remainder = fmod(value, unit);
				block = count * unit;
				if (remainder > 1E-11)
				{
					if (remainder > half)
					{
						block += half * 2.0;
					}
					else
					{
						block += half;
					}
				}
				// At 300 and above, the truncated hundred always gets another 100 added, so an
				// exact 500 becomes 600 and 450 also becomes 500.
				if (block >= 300.0)
				{
					block = (int)(block / 100.0) * 100 + 100;
				}
				else if (block > 200.0 && block - (int)(block / 100.0) * 100 > 0.0)
				{
					if (block - (int)(block / 100.0) * 100 < 50.0)
					{
						block = (int)(block / 100.0) * 100 + 50;
					}
					else
					{
						block = (int)(block / 100.0) * 100 + 100;
					}
				}
				else
				{
					remainder = fmod(block, 100.0);
					if (remainder >= 40.0 && remainder < 50.0)
					{
						block = (int)(block / 100.0) * 100 + 50;
					}
					if (remainder >= 80.0)
					{
						block = (int)(block / 100.0) * 100 + 100;
					}
				}
			}
			result = block;
		}
		return result;
	}

	/// <summary>
	/// bVista is set to true only on major version 6 and is never cleared here, so once true it
	/// stays true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isVista()
	{
		if (Convert.ToInt32(GetOSVersion()) == 6)
		{
			bVista = true;
		}
		return bVista;
	}

	internal unsafe static void InitializeApi()
	{
		api = CreateWMInterface();
	}

	/// <summary>
	/// s must have room for str.Length + 1 bytes. Each char is truncated to one signed byte, and
	/// the string is always zero-terminated. An empty string writes only the terminator.
	/// </summary>
	internal unsafe static void ToCharP(string str, sbyte* s)
	{
		if (str == string.Empty)
		{
			*s = 0;
			return;
		}
		int i;
		for (i = 0; i < str.Length; i++)
		{
			s[i] = (sbyte)Convert.ToChar(str.Substring(i, 1));
		}
		s[i] = 0;
	}

	/// <summary>
	/// Returns the first non-empty match over the user's unit list in order, or an empty string
	/// when no user unit yields one.
	/// </summary>
	internal static string GetPanUnits(string CurveUnit)
	{
		string result = null;
		for (int i = 0; i < ObreVel.WMPlotTPR.UserUnits.Count; i++)
		{
			result = ObreVel.WMPlotTPR.FindPanUnit(ObreVel.WMPlotTPR.UserUnits[i].ToString(), CurveUnit);
			if (result != string.Empty)
			{
				return result;
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Maps a unit label to a conversion code. Spaces are stripped first, then the label is
	/// translated through GetPanUnits. The comparisons are case-sensitive, so the label must match
	/// exactly. Labels already in plotting units (CC, FARENHEIT, PSIA, CM3/SEC) and unknown labels
	/// map to None.
	/// </summary>
	internal static ConvertToPS GetConvertFrom(ref string szInUnit)
	{
		ConvertToPS result = ConvertToPS.None;
		string szUnit = GetPanUnits(szInUnit.Replace(" ", ""));
		if (string.Compare(szUnit, "CC") == 0)
		{
			result = ConvertToPS.None;
		}
		else if (string.Compare(szUnit, "M3") == 0)
		{
			result = ConvertToPS.m3;
		}
		else if (string.Compare(szUnit, "FT3") == 0)
		{
			result = ConvertToPS.F3;
		}
		else if (string.Compare(szUnit, "GAL") == 0)
		{
			result = ConvertToPS.Gallons;
		}
		else if (string.Compare(szUnit, "BBL") == 0)
		{
			result = ConvertToPS.Barrels;
		}
		else if (string.Compare(szUnit, "LITERS") == 0)
		{
			result = ConvertToPS.Liters;
		}
		else if (string.Compare(szUnit, "IN3") == 0)
		{
			result = ConvertToPS.in3;
		}
		else if (string.Compare(szUnit, "FARENHEIT") == 0)
		{
			result = ConvertToPS.None;
		}
		else if (string.Compare(szUnit, "CELCIUS") == 0)
		{
			result = ConvertToPS.DegC;
		}
		else if (string.Compare(szUnit, "RANKINE") == 0)
		{
			result = ConvertToPS.DegR;
		}
		else if (string.Compare(szUnit, "KELVIN") == 0)
		{
			result = ConvertToPS.Kelvin;
		}
		else if (string.Compare(szUnit, "PSIA") == 0)
		{
			result = ConvertToPS.None;
		}
		else if (string.Compare(szUnit, "PA") == 0)
		{
			result = ConvertToPS.PA;
		}
		else if (string.Compare(szUnit, "BARA") == 0)
		{
			result = ConvertToPS.BARA;
		}
		else if (string.Compare(szUnit, "BARG") == 0)
		{
			result = ConvertToPS.BARG;
		}
		else if (string.Compare(szUnit, "KPAA") == 0)
		{
			result = ConvertToPS.KPAA;
		}
		else if (string.Compare(szUnit, "KPAG") == 0)
		{
			result = ConvertToPS.KPAG;
		}
		else if (string.Compare(szUnit, "PSIG") == 0)
		{
			result = ConvertToPS.PSIG;
		}
		else if (string.Compare(szUnit, "PA") == 0)
		{
			result = ConvertToPS.PA;
		}
		else if (string.Compare(szUnit, "PSFG") == 0)
		{
			result = ConvertToPS.PSFG;
		}
		else if (string.Compare(szUnit, "MPAG") == 0)
		{
			result = ConvertToPS.MPAG;
		}
		else if (string.Compare(szUnit, "MPAA") == 0)
		{
			result = ConvertToPS.MPAA;
		}
		else if (string.Compare(szUnit, "CM3/SEC") == 0)
		{
			result = ConvertToPS.None;
		}
		else if (string.Compare(szUnit, "CM3/MIN") == 0)
		{
			result = ConvertToPS.Gcm3Min;
		}
		else if (string.Compare(szUnit, "CM3/HOUR") == 0)
		{
			result = ConvertToPS.Gcm3Hour;
		}
		else if (string.Compare(szUnit, "CM3/DAY") == 0)
		{
			result = ConvertToPS.Gcm3Day;
		}
		else if (string.Compare(szUnit, "BBL/SEC") == 0)
		{
			result = ConvertToPS.GBblSec;
		}
		else if (string.Compare(szUnit, "BBL/MIN") == 0)
		{
			result = ConvertToPS.GBblMin;
		}
		else if (string.Compare(szUnit, "BBL/HOUR") == 0)
		{
			result = ConvertToPS.GBblHour;
		}
		else if (string.Compare(szUnit, "BBL/DAY") == 0)
		{
			result = ConvertToPS.LSTBDay;
		}
		else if (string.Compare(szUnit, "FT3/SEC") == 0)
		{
			result = ConvertToPS.GF3Sec;
		}
		else if (string.Compare(szUnit, "FT3/MIN") == 0)
		{
			result = ConvertToPS.GF3Min;
		}
		else if (string.Compare(szUnit, "FT3/HOUR") == 0)
		{
			result = ConvertToPS.GF3Hour;
		}
		else if (string.Compare(szUnit, "FT3/DAY") == 0)
		{
			result = ConvertToPS.GF3Day;
		}
		else if (string.Compare(szUnit, "IN3/SEC") == 0)
		{
			result = ConvertToPS.Gin3Sec;
		}
		else if (string.Compare(szUnit, "IN3/MIN") == 0)
		{
			result = ConvertToPS.Gin3Min;
		}
		else if (string.Compare(szUnit, "IN3/HOUR") == 0)
		{
			result = ConvertToPS.Gin3Hour;
		}
		else if (string.Compare(szUnit, "IN3/DAY") == 0)
		{
			result = ConvertToPS.Gin3Day;
		}
		else if (string.Compare(szUnit, "M3/DAY") == 0)
		{
			result = ConvertToPS.LSm3Day;
		}
		else if (string.Compare(szUnit, "M3/HOUR") == 0)
		{
			result = ConvertToPS.Lm3Hour;
		}
		else if (string.Compare(szUnit, "M3/MIN") == 0)
		{
			result = ConvertToPS.Gm3Min;
		}
		else if (string.Compare(szUnit, "M3/DIA") == 0)
		{
			result = ConvertToPS.Lm3Dia;
		}
		else if (string.Compare(szUnit, "M3/SEC") == 0)
		{
			result = ConvertToPS.Gm3Sec;
		}
		else if (string.Compare(szUnit, "LITERS/MIN") == 0)
		{
			result = ConvertToPS.GlitMin;
		}
		else if (string.Compare(szUnit, "MMSCF/DAY") == 0)
		{
			result = ConvertToPS.GMMscfDay;
		}
		else if (string.Compare(szUnit, "MSCF/DAY") == 0)
		{
			result = ConvertToPS.GMscfDay;
		}
		else if (string.Compare(szUnit, "M3/DAY(*1E-03)") == 0)
		{
			result = ConvertToPS.GSm3Day1E3;
		}
		else if (string.Compare(szUnit, "M3/DAY(*1E-03) st") == 0)
		{
			result = ConvertToPS.Gm3Day1E3;
		}
		else if (string.Compare(szUnit, "M3[VN]/H") == 0)
		{
			result = ConvertToPS.Gm3VnHour;
		}
		else if (string.Compare(szUnit, "M3/DAY(15C)") == 0)
		{
			result = ConvertToPS.Gm3Day15C;
		}
		else if (string.Compare(szUnit, "M3/DIA(20C)") == 0)
		{
			result = ConvertToPS.Gm3Dia20C;
		}
		else if (string.Compare(szUnit, "T.M3-VN/DAY") == 0)
		{
			result = ConvertToPS.GTm3VnDay;
		}
		else
		{
			result = ConvertToPS.None;
		}
		return result;
	}

	/// <summary>
	/// Converts lNumPoints values in place to the plotting units: cc for volume, psia for pressure,
	/// degrees Fahrenheit for temperature and cc/sec for flow rate. Units that are already in those
	/// terms, or are not recognised, leave the array untouched. dPoints must hold at least
	/// lNumPoints entries.
	/// </summary>
	internal static void ConvertToPSUnits(ref double[] dPoints, ref string szUnit, int lNumPoints)
	{
		double celsiusFactor = 1.8;
		ConvertToPS convertToPS = GetConvertFrom(ref szUnit);
		if (convertToPS == ConvertToPS.None)
		{
			return;
		}
		for (int i = 0; i < lNumPoints; i++)
		{
			double value = dPoints[i];
			switch (convertToPS)
			{
			case ConvertToPS.m3:
				value *= 1000000.0;
				break;
			case ConvertToPS.F3:
				value *= 28316.846592;
				break;
			case ConvertToPS.Gallons:
				value *= 3785.411784;
				break;
			case ConvertToPS.Barrels:
				value *= 158987.294928;
				break;
			case ConvertToPS.in3:
				value *= 16.387064;
				break;
			case ConvertToPS.Liters:
				value *= 1000.0;
				break;
			case ConvertToPS.PSIG:
				// Gauge readings become absolute by adding 14.7 psi of atmosphere after scaling.
				// For example, 100 barg gives 100 * 14.5038 + 14.7, about 1465.1 psia.
				value += 14.7;
				break;
			case ConvertToPS.KPAA:
				value *= 0.145037738;
				break;
			case ConvertToPS.KPAG:
				value = value * 0.145037738 + 14.7;
				break;
			case ConvertToPS.BARA:
				value *= 14.503773801;
				break;
			case ConvertToPS.BARG:
				value = value * 14.503773801 + 14.7;
				break;
			case ConvertToPS.PA:
				value *= 0.000145038;
				break;
			case ConvertToPS.MPA:
				value *= 145.037738007;
				break;
			case ConvertToPS.MPAA:
				value *= 145.037738007;
				break;
			case ConvertToPS.MPAG:
				value = value * 145.037738007 + 14.7;
				break;
			case ConvertToPS.PSFG:
				value = value * 0.006944444 + 14.7;
				break;
			case ConvertToPS.DegC:
				// Celsius to Fahrenheit. For example, 100 C gives 212 F.
				value = value * celsiusFactor + 32.0;
				break;
			case ConvertToPS.DegR:
				value -= 459.67;
				break;
			case ConvertToPS.Kelvin:
				value = (value - 273.15) * 9.0 / 5.0 + 32.0;
				break;
			case ConvertToPS.LBblDay:
				// 1 bbl/day is 158987.29 cc / 86400, about 1.84 cc/sec.
				value *= 1.840130728;
				break;
			case ConvertToPS.Lm3Day:
				// Per-day volumes divide by 86400 seconds. 1 m3/day is 1e6 cc / 86400, about
				// 11.574 cc/sec.
				value *= 11.574074074;
				break;
			case ConvertToPS.Lm3Hour:
				// 1 m3/hour is 1e6 / 3600, about 277.78 cc/sec.
				value *= 277.777777778;
				break;
			case ConvertToPS.Lm3Sec:
				value *= 1000000.0;
				break;
			case ConvertToPS.GMMscfDay:
				// One thousand cubic feet is about 28,316,847 cc; divided by 86400 this gives
				// about 327.74 cc/sec per MSCF/day.
				value *= 327741.284722222;
				break;
			case ConvertToPS.GMscfDay:
				value *= 327.741284722;
				break;
			case ConvertToPS.GSm3Day:
				value *= 11.574074074;
				break;
			case ConvertToPS.GSm3Day1E3:
				value = value * 11.574074074 * 1000.0;
				break;
			case ConvertToPS.GTm3VnDay:
				value *= 11.574074074;
				break;
			case ConvertToPS.Gm3Sec:
				value *= 1000000.0;
				break;
			case ConvertToPS.Gm3Day:
				value *= 11.574074074;
				break;
			case ConvertToPS.Gm3Day1E3:
				value = value * 11.574074074 * 1000.0;
				break;
			case ConvertToPS.Gm3DayST:
				value *= 11.574074074;
				break;
			case ConvertToPS.Gm3Day15C:
				value *= 11.574074074;
				break;
			case ConvertToPS.Gm3Day20C:
				value *= 11.574074074;
				break;
			case ConvertToPS.Gm3Min:
				value *= 16666.666666667;
				break;
			case ConvertToPS.Gm3Hour:
				value *= 277.777777778;
				break;
			case ConvertToPS.Gcm3Min:
				value *= 0.016666667;
				break;
			case ConvertToPS.Gcm3Hour:
				value *= 0.000277778;
				break;
			case ConvertToPS.Gcm3Day:
				value *= 1.1574e-05;
				break;
			case ConvertToPS.Gin3Sec:
				value *= 16.387064236;
				break;
			case ConvertToPS.Gin3Min:
				value *= 0.273117737;
				break;
			case ConvertToPS.Gin3Hour:
				value *= 0.004551962;
				break;
			case ConvertToPS.Gin3Day:
				value *= 0.000189665;
				break;
			case ConvertToPS.GF3Sec:
				value *= 28316.847;
				break;
			case ConvertToPS.GF3Min:
				// 1 ft3/min is 28316.847 / 60, about 471.95 cc/sec.
				value *= 471.94745;
				break;
			case ConvertToPS.GF3Hour:
				value *= 7.865790833;
				break;
			case ConvertToPS.GF3Day:
				value *= 0.327741285;
				break;
			case ConvertToPS.GBblSec:
				value *= 158987.294928;
				break;
			case ConvertToPS.GBblMin:
				value *= 2649.7882488;
				break;
			case ConvertToPS.GBblHour:
				value *= 44.16313748;
				break;
			case ConvertToPS.GlitMin:
				value *= 16.6666666667;
				break;
			}
			dPoints[i] = value;
		}
	}

	// The C++ runtime's own start-up, locks and iterators: nothing calls them and C# cannot compile them.
#if NATIVE_RUNTIME_PLUMBING
	internal unsafe static WM.ey* CheckedBase(WM.ey** _It)
	{
		WM.ey* result = CheckedBase(_It, default(std._Unchanged_checked_iterator_base_type_tag));
		return result;
	}

	/// <summary>
	/// Returns the iterator's raw pointer; the tag only selects this overload.
	/// </summary>
	internal unsafe static WM.ey* CheckedBase(WM.ey** _It, std._Unchanged_checked_iterator_base_type_tag tag)
	{
		WM.ey* result = *_It;
		return result;
	}
#endif
}
