/*
 * Declares static extern methods of the partial class Module whose bodies are unmanaged code, not
 * IL. Each carries the same three markers: MethodImplOptions.Unmanaged says the implementation is
 * unmanaged, PreserveSig keeps the signature exactly as written, and SuppressUnmanagedCodeSecurity
 * skips the runtime's stack walk for the unmanaged-code permission on each call. All but ke take
 * or return raw pointers to ATL string structures, COM IUnknown pointers or a control object.
 * Callers must therefore be in an unsafe context, and the garbage collector does not track those
 * pointers.
 */
using System.Runtime.CompilerServices;
using System.Security;

// The rest of the partial class Module: functions that Module.cs calls but neither declares nor holds.
// Their code is in the control's native half (ATL strings and COM pointers, the control's own C++ code),
// which is not in the decompiled C# and cannot run here; they are declared as Module.cs declares its
// other native functions, with the signatures its calls give.
internal partial class Module
{
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe ATL.w* lh(ATL.w* p0, ATL.IAtlStringMgr* p1);

	/// <summary>
	/// Overload of lh with four parameters; the compiler picks between the two forms by argument
	/// count and types.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe ATL.w* lh(ATL.w* p0, sbyte* p1, int p2, ATL.IAtlStringMgr* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void kk(ATL.CStringData* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern uint ke();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void le(ATL.aa* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ln(ATL.w* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ls(ATL.w* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe ATL.CStringData* ly(ATL.CStringData* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mc(ATL.w* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void md(ATL.w* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe ATL.ATLSTRINGRESOURCEIMAGE* nf(HINSTANCE__* p0, uint p1);

	/// <summary>
	/// Takes the address of an IUnknown pointer as well as a plain pointer, so it can write through
	/// p0 into the caller's variable.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe IUnknown* no(IUnknown** p0, IUnknown* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void pn(CElmeVioViewerCtrl* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe ATL.IAtlStringMgr* rv(ATL.w* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rz(cd* p0);

	/// <summary>
	/// Because of PreserveSig an int result comes back as the plain return value, with no
	/// conversion into an exception, so the caller has to test it; the same holds for se.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe int sb(IUnknown* p0, IUnknown** p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe int se(cd* p0, IUnknown* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public static extern unsafe _GUID* sh();
}
