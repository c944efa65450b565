/*
 * Static helpers behind a native OLE control that hosts managed objects. They come in three kinds:
 * extern entry points into MFC, ATL, Win32 and the C runtime; routines that read and write native
 * objects at fixed byte offsets; and thin wrappers over both. A large group handles narrow strings
 * whose character pointer sits 16 bytes past a header holding length, capacity and a count, and it
 * unshares or grows the buffer before any write. Managed objects stay reachable from native memory
 * through GCHandle values kept in 4-byte slots, which must be allocated before their targets are
 * set or read and freed only once. Control, factory and application helpers use these for
 * parameter queries, class registration and startup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using com.dalnerix.elmevio.api.v1sdk.dotnet;
using elmevio.ui.framework;

internal partial class Module
{
    /// <summary>
    /// Each extern below has no managed body. MethodImplOptions.Unmanaged sends the call to native
    /// code, PreserveSig hands back the native return value as is, and each parameter's pointer
    /// type and width must match the native signature exactly.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe COleObjectFactory* st(COleObjectFactory* p0, _GUID* p1, CRuntimeClass* p2, int p3, sbyte* p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void su(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void sv(COleObjectFactory* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void sw();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int AfxOleUnregisterClass(_GUID* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int AfxOleRegisterPropertyPageClass(HINSTANCE__* p0, _GUID* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe COlePropertyPage* sx(COlePropertyPage* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void sy(COlePropertyPage* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DDP_PostProcessing(CDataExchange* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DDX_Text(CDataExchange* p0, int p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DDP_Text(CDataExchange* p0, int p1, int* p2, sbyte* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DDX_Text(CDataExchange* p0, int p1, ATL.i* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DDP_Text(CDataExchange* p0, int p1, ATL.i* p2, sbyte* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetVersionExA(_OSVERSIONINFOA* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int InterlockedExchange(int* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern uint GetACP();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetLocaleInfoA(uint p0, uint p1, sbyte* p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern uint GetThreadLocale();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int _resetstkoflw();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void AfxThrowOleException(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void AfxThrowMemoryException();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* wcscpy(char* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe AFX_MODULE_STATE* AfxGetModuleState();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int EnableWindow(HWND__* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int InterlockedIncrement(int* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void _com_issue_error(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* LocalFree(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* malloc(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void free(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int InterlockedDecrement(int* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint strlen(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memcpy(void* p0, void* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void sz();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ta();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LoadRegTypeLib(_GUID* p0, ushort p1, ushort p2, uint p3, ITypeLib** p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe CTypeLibCache* AfxGetTypeLibCache(_GUID* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int AfxOleRegisterControlClass(HINSTANCE__* p0, _GUID* p1, sbyte* p2, uint p3, uint p4, int p5, uint p6, _GUID* p7, ushort p8, ushort p9);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void tb(COleControl* p0, int p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void tc(COleControl* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void td(COleControl* p0, _GUID* p1, _GUID* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe COleControl* te(COleControl* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void tf(COleControl* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint tg(CDC* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void th(COleControl* p0, tagTEXTMETRICA* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe CFont* ti(COleControl* p0, CDC* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void tj(CDC* p0, tagRECT* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int tk(CDC* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PX_Bool(CPropExchange* p0, sbyte* p1, int* p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PX_Long(CPropExchange* p0, sbyte* p1, int* p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PX_String(CPropExchange* p0, sbyte* p1, ATL.i* p2, sbyte* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void tl(COleControl* p0, CPropExchange* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint tn(COleControl* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void to(COleControl* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void tp(CDialog* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int tq(CDialog* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe CDialog* tr(CDialog* p0, uint p1, CWnd* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe COleControlContainer* ts(CWnd* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe COleControlSite* tt(COleControlSite* p0, COleControlContainer* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void tu(COleControlSite* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void tv(COleControlSite* p0, _GUID* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void tw(COleControlSite* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int tx(COleControlSite* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint ty(COleControlSite* p0, _GUID* p1, IUnknown* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void tz(CClientDC* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ua(CDC* p0, tagSIZE* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe CClientDC* ub(CClientDC* p0, CWnd* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int AfxOleInit();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe _AFX_THREAD_STATE* AfxGetThreadState();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int uc(COleControlSite* p0, _GUID* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ud(COleControlSite* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int OffsetRect(tagRECT* p0, int p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ue(COleControl* p0, int p1, tagMSG* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe CWnd* uf(CWnd* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ug(CWnd* p0, _GUID* p1, sbyte* p2, uint p3, tagRECT* p4, CWnd* p5, uint p6, CFile* p7, int p8, char* p9);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void uh(CWnd* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int uj(sbyte* p0, CFileStatus* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void uk(COleControl* p0, uint p1, int p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int RedrawWindow(HWND__* p0, tagRECT* p1, HRGN__* p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ul(CDC* p0, tagSIZE* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetClientRect(HWND__* p0, tagRECT* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe IUnknown* um(CWnd* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void un(COleControl* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* SysAllocStringLen(char* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _mbscmp(byte* p0, byte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HRSRC__* FindResourceA(HINSTANCE__* p0, sbyte* p1, sbyte* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* LockResource(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* LoadResource(HINSTANCE__* p0, HRSRC__* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HINSTANCE__* AfxFindStringResourceHandle(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void uo();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe CWinApp* up(CWinApp* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void uq(CWinApp* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AfxEnableControlContainer(COccManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ur(COleControlModule* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int us(COleControlModule* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int ut(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int AfxOleRegisterTypeLib(HINSTANCE__* p0, _GUID* p1, sbyte* p2, sbyte* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int AfxOleUnregisterTypeLib(_GUID* p0, ushort p1, ushort p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int uu(void* p0, uint p1, void* p2);

    /// <summary>
    /// Raw C-runtime allocation of nBytes. It returns null on failure instead of throwing, which is
    /// why lr checks the result and raises through kf itself.
    /// </summary>
    public static unsafe void* jy(uint nBytes)
    {
        void* b = malloc(nBytes);
        return b;
    }

    /// <summary>
    /// Releases a block obtained from jy. lg reaches this only for the heap branch of the buffer
    /// handled by lf, so only malloc pointers may be passed here.
    /// </summary>
    public static unsafe void jz(void* p)
    {
        free(p);
    }

    /// <summary>
    /// Atomically swaps the pointer at pp for pNew and returns the previous one. Both the stored
    /// value and the result travel as 32-bit ints through InterlockedExchange, so exactly 4 bytes
    /// are exchanged.
    /// </summary>
    public static unsafe void* InterlockedExchangePointer(void** pp, void* pNew)
    {
        // ReSharper disable once PossibleNullReferenceException
        int b = InterlockedExchange((int*)pp, (int)pNew);
        return (void*)b;
    }

    /// <summary>
    /// Always returns 3, whatever the state of the caller.
    /// </summary>
    public static uint kc()
    {
        int b = 3;
        return (uint)b;
    }

    /// <summary>
    /// Turns an HRESULT into an MFC exception. The one code tested here raises a memory exception,
    /// and every other value, success codes included, raises an OLE exception carrying hr. Callers
    /// therefore pass only codes they mean to throw; lr and mb pass the tested code on allocation
    /// failure.
    /// </summary>
    public static unsafe void kf(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        else
        {
            AfxThrowOleException(hr);
        }
    }

    /// <summary>
    /// Character data begins 16 bytes past the start of the header, and ll performs the inverse by
    /// subtracting 16. A header at 0x1000 yields data at 0x1010, and ll maps 0x1010 back to 0x1000.
    /// </summary>
    public static unsafe void* kg(ATL.CStringData* b)
    {
        void* b2 = b;
        nint l = (nint)b2 + 16;
        return (void*)l;
    }

    /// <summary>
    /// Atomically increments the 4-byte count at offset 12 of the header, the same field that ki
    /// and kj test and that lm folds into its reallocation check.
    /// </summary>
    public static unsafe void kh(ATL.CStringData* b)
    {
        InterlockedIncrement((int*)((nint)b + 12));
    }

    /// <summary>
    /// True when the count at offset 12 is negative. lj treats such a header as not shareable and
    /// copies characters into it instead of swapping headers.
    /// </summary>
    public static unsafe bool ki(ATL.CStringData* b)
    {
        byte l = (byte)(*(int*)((nint)b + 12) < 0 ? 1 : 0);
        return l != 0;
    }

    /// <summary>
    /// True when the count at offset 12 is above 1, meaning more than one holder uses this header.
    /// lx then calls mc instead of growing in place, so a shared block is never written through.
    /// </summary>
    public static unsafe bool kj(ATL.CStringData* b)
    {
        byte l = (byte)(*(int*)((nint)b + 12) > 1 ? 1 : 0);
        return l != 0;
    }

    public static unsafe void kl(CObject* b, CArchive* ar)
    {
    }

    /// <summary>
    /// Frees with the native delete, so it must pair with kn, which uses the native new, and never
    /// with jy or malloc blocks.
    /// </summary>
    public static unsafe void km(void* p)
    {
        delete(p);
    }

    public static unsafe void* kn(uint nSize)
    {
        void* b = @new(nSize);
        return b;
    }

    /// <summary>
    /// Reads the instance handle from the 4-byte field at offset 8 of the structure returned by
    /// AfxGetModuleState. mm and mz pass this handle when registering property page classes.
    /// </summary>
    public static unsafe HINSTANCE__* AfxGetInstanceHandle()
    {
        int b = *(int*)((nint)AfxGetModuleState() + 8);
        return (HINSTANCE__*)b;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void ko(CWnd* b)
    {
        // The window handle is the 4-byte field at offset 28 of the CWnd. Passing 0 disables the
        // window; kp below passes 1 to enable it again.
        EnableWindow((HWND__*)(*(int*)((nint)b + 28)), 0);
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void kp(CWnd* b)
    {
        EnableWindow((HWND__*)(*(int*)((nint)b + 28)), 1);
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void kr(ATL.m* b)
    {
        le((ATL.aa*)b);
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe int ks(COleObjectFactory* b)
    {
        int l;
        // Reports 1 when the 4-byte field at offset 32 of the factory is non-zero and 0 otherwise,
        // so any non-zero value is normalised to exactly 1.
        if (*(int*)((nint)b + 32) == 0)
        {
            l = 0;
        }
        else
        {
            l = 1;
        }
        return l;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void ky(ATL.h* b)
    {
        // The buffer object keeps a data pointer in its first 4 bytes and an inline area from
        // offset 4. lf aims that pointer at the inline area for requests of up to 128 bytes, so
        // only a pointer elsewhere came from jy and must be freed through lg.
        if (!(*(int*)b == (nint)b + 4))
        {
            lg(b);
        }
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe ATL.i* kz(ATL.i* b)
    {
        // Initialises the string with the manager returned by lo, which is AfxGetStringManager,
        // through lh. It returns b so the call can be chained like a constructor.
        ATL.i* b2 = b;
        ATL.w* l = (ATL.w*)b2;
        ATL.IAtlStringMgr* l2 = lo();
        lh(l, l2);
        return b;
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe ATL.i* kz(ATL.i* b, ATL.i* strSrc)
    {
        // Copy-constructs from strSrc through lh, which points the new object at the header that
        // ly returns for the source's header; no characters are copied here.
        lh((ATL.w*)b, (ATL.w*)strSrc);
        return b;
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe void la(ATL.i* b)
    {
        // Releases the string by handing the header found through ll to kk via li.
        li((ATL.w*)b);
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe ATL.i* lb(ATL.i* b, sbyte* pszSrc)
    {
        ATL.i* b2 = b;
        ATL.w* l = (ATL.w*)b2;
        // Assigns from a null-terminated narrow string through lj and then lv. A null pszSrc
        // measures as length 0 and clears the string instead of raising.
        lj(l, pszSrc);
        ATL.i* l2 = b;
        return l2;
    }

    public static unsafe sbyte* lc(ATL.w* b, int nMinBufferLength)
    {
        ATL.w* b2 = b;
        // Returns a writable buffer with room for at least nMinBufferLength characters. Through lm
        // this may reallocate or unshare, so any pointer taken into the old buffer is stale
        // afterwards.
        sbyte* l = lm(b2, nMinBufferLength);
        return l;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe int ld(ATL.w* b)
    {
        ATL.w* b2 = b;
        ATL.CStringData* l = ll(b2);
        // The current length is the 4-byte field at offset 4 of the header found by ll; lv, qy,
        // qz, ra and rd all read length this way.
        int l2 = *(int*)((nint)l + 4);
        return l2;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe sbyte* lf(ATL.h* b, uint nBytes)
    {
        // Requests above 128 bytes go to the heap through lr, which raises on allocation failure;
        // 128 bytes or fewer use the inline area at offset 4. For example, 100 bytes returns b+4,
        // while 200 bytes returns a fresh jy block.
        if (nBytes > 128u)
        {
            lr(b, nBytes);
        }
        else
        {
            *(int*)b = (int)((nint)b + 4);
        }
        // The pointer is read back from the first field so that both branches return whatever was
        // just stored there.
        int l = *(int*)b;
        return (sbyte*)l;
    }

    public static unsafe void lg(ATL.h* b)
    {
        // Frees the heap block named in the first field. ky calls this only when that field does
        // not point at the inline area, so the inline buffer is never passed to free.
        jz((void*)(*(int*)b));
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe ATL.w* lh(ATL.w* b, ATL.w* strSrc)
    {
        ATL.w* b2 = strSrc;
        ATL.w* b3 = b;
        ATL.CStringData* l;
        ATL.w* l2 = b3;
        ATL.w* l3 = b2;
        // Takes the source's header through ll, gets the header to use from ly and stores its data
        // address in b through lw. Whatever b held before is overwritten without a release, so the
        // target must be uninitialised, as in the kz constructors.
        ATL.CStringData* p = ll(l3);
        l = ly(p);
        lw(l2, l);
        ATL.w* l4 = b;
        return l4;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void li(ATL.w* b)
    {
        ATL.w* b2 = b;
        // Finds the header 16 bytes before the data pointer and passes it to kk. The object must
        // not be used afterwards without being reinitialised.
        ATL.CStringData* l = ll(b2);
        kk(l);
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe ATL.w* lj(ATL.w* b, sbyte* pszSrc)
    {
        ATL.w* l7 = b;
        ATL.w* l8 = b;
        // Delegates to the two-argument lv, which measures pszSrc with lk and then copies it, and
        // returns b for chaining.
        lv(l8, pszSrc);
        ATL.w* l10 = l7;
        return l10;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe int lk(sbyte* psz)
    {
        int b;
        // A null pointer yields 0 instead of reaching strlen, which is how lv comes to treat a
        // null source as an empty one.
        if (psz == null)
        {
            b = 0;
        }
        else
        {
            b = (int)strlen(psz);
        }
        return b;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe ATL.CStringData* ll(ATL.w* b)
    {
        ATL.w* b2 = b;
        // The object's first 4 bytes hold the data pointer, and the header sits 16 bytes before
        // it, matching the +16 in kg.
        int l = *(int*)b2 - 16;
        return (ATL.CStringData*)l;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe sbyte* lm(ATL.w* b, int nLength)
    {
        ATL.w* b2 = b;
        ATL.w* l = b2;
        ATL.w* l2 = l;
        ATL.CStringData* l3 = ll(l2);
        int p;
        // r goes negative when the count at offset 12 exceeds 1, and p goes negative when the
        // capacity at offset 8 is below nLength; OR-ing them tests both signs at once. Example:
        // count 1, capacity 10 and nLength 20 give r=0 and p=-10, so lx runs; count 2 alone also
        // triggers it.
        int r = 1 - *(int*)((nint)l3 + 12);
        p = *(int*)((nint)l3 + 8) - nLength;
        if ((r | p) < 0)
        {
            lx(l, nLength);
        }
        // The data pointer is re-read after lx, since growing or unsharing may have moved the
        // characters to another block.
        int s = *(int*)l;
        return (sbyte*)s;
    }

    public static unsafe ATL.IAtlStringMgr* lo()
    {
        ATL.IAtlStringMgr* b = AfxGetStringManager();
        return b;
    }

    public static unsafe void* lq(ATL._ATL_SAFE_ALLOCA_IMPL.f.CAtlSafeAllocBufferNode* b)
    {
        ATL._ATL_SAFE_ALLOCA_IMPL.f.CAtlSafeAllocBufferNode* b2 = b;
        // The usable memory of the node starts 8 bytes past the node's own address, so the result
        // is b+8.
        nint l = (nint)b2 + 8;
        return (void*)l;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void lr(ATL.h* b, uint nBytes)
    {
        // Allocates with jy, and when that returns null, raises the memory exception through kf.
        // The store below runs only after a successful allocation, because kf does not return.
        sbyte* l = (sbyte*)jy(nBytes);
        if (l == null)
        {
            kf(-2147024882);
        }
        *(int*)b = (int)l;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe sbyte* lt(ATL.w* b)
    {
        ATL.w* b2 = b;
        // Returns the data pointer stored in the first field with no unsharing or capacity check,
        // so the result is for reading only; writers go through lc first.
        int l = *(int*)b2;
        return (sbyte*)l;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void lu(ATL.w* b, int nNewLength)
    {
        ATL.w* b2 = b;
        // Records the new length through ln once the characters are in the buffer obtained from
        // lc; lv, rw and both conversions call this last.
        ln(b2, nNewLength);
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void lv(ATL.w* b, sbyte* pszSrc)
    {
        // Measures the source with lk, so a null pszSrc becomes length 0 and clears the string.
        lv(b, pszSrc, lk(pszSrc));
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe void lv(ATL.w* b, sbyte* pszSrc, int nLength)
    {
        // Zero length goes to ls before the null check, so a null source with length 0 is
        // accepted, while a null source with a positive length raises an OLE exception through kf.
        if (nLength == 0)
        {
            ls(b);
        }
        else
        {
            if (pszSrc == null)
            {
                kf(-2147024809);
            }
            sbyte* l;
            uint p;
            // r is the old length and p the source's offset into the current buffer, both taken
            // before lc can move the buffer. Unsigned subtraction makes any source below the
            // buffer wrap to a huge value, so p <= r holds only for a source inside this string.
            uint r = (uint)ld(b);
            p = (uint)((nint)pszSrc - (nint)lt(b));
            l = lc(b, nLength);
            // Example: buffer at 0x1000, length 10 and source 0x1004 give p=4, so memmove copies
            // from the possibly relocated buffer at offset 4. That stays correct even if lc moved
            // the data; a source outside the string uses memcpy.
            if (p <= r)
            {
                ma(l, (sbyte*)((nint)l + (int)p), nLength);
            }
            else
            {
                lz(l, pszSrc, nLength);
            }
            // The length is set last, after all characters are in place, so a failure in lc leaves
            // the old length intact.
            lu(b, nLength);
        }
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void lw(ATL.w* b, ATL.CStringData* pData)
    {
        ATL.w* b2 = b;
        ATL.CStringData* b3 = pData;
        ATL.CStringData* b4 = b3;
        // Points the object at pData's character area, which is pData + 16 through kg, replacing
        // the old pointer with no release. lj calls kk on the old header before this, and lh uses
        // it only on fresh objects.
        void* l = kg(b4);
        *(int*)b2 = (int)l;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void lx(ATL.w* b, int nLength)
    {
        ATL.w* b2 = b;
        ATL.w* l = b2;
        ATL.CStringData* b3 = ll(l);
        ATL.w* l2 = l;
        ATL.CStringData* l3 = b3;
        int l4;
        ATL.CStringData* p = l3;
        // nLength is raised to at least the current length, so unsharing or growing never
        // truncates existing characters.
        if (*(int*)((nint)l3 + 4) > nLength)
        {
            nLength = *(int*)((nint)p + 4);
        }
        ATL.CStringData* p2 = p;
        ATL.CStringData* r = p2;
        // A shared header goes to mc with the required length. Otherwise growth happens only when
        // the capacity at offset 8 is smaller than needed, and a large enough block is kept.
        if (kj(r))
        {
            mc(l2, nLength);
        }
        else if (*(int*)((nint)r + 8) < nLength)
        {
            l4 = *(int*)((nint)r + 8);
            // Capacity grows by 1024 once above 1024 and doubles otherwise, then is raised to
            // nLength if still short. Example: capacity 600 and need 700 give 1200; capacity 2000
            // and need 5000 give 3024, raised to 5000.
            if (l4 > 1024)
            {
                l4 += 1024;
            }
            else
            {
                l4 *= 2;
            }
            if (l4 < nLength)
            {
                l4 = nLength;
            }
            md(l2, l4);
        }
    }

    public static unsafe void lz(sbyte* pchDest, sbyte* pchSrc, int nChars)
    {
        // memcpy requires that the ranges do not overlap; lv switches to ma whenever the source
        // lies inside the destination string.
        memcpy(pchDest, pchSrc, (uint)nChars);
    }

    public static unsafe void ma(sbyte* pchDest, sbyte* pchSrc, int nChars)
    {
        // memmove tolerates overlapping ranges, which lv needs when a string is assigned a part of
        // itself.
        memmove(pchDest, pchSrc, (uint)nChars);
    }

    public static unsafe void mb()
    {
        // Always raises the memory exception through kf. ra calls it when allocating the wide copy
        // fails.
        kf(-2147024882);
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void mg(CElmeVioViewerPrintPropPage.CElmeVioViewerPrintPropPageFactory* b)
    {
        // Passes the factory to sv through its COleObjectFactory base; mt and ol do the same for
        // the other two factories.
        sv((COleObjectFactory*)b);
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe int mm(CElmeVioViewerPrintPropPage.CElmeVioViewerPrintPropPageFactory* b, int __unnamed000)
    {
        int l;
        // A non-zero flag registers the property page class for the GUID at offset 36 of the
        // factory under the module's instance handle; zero unregisters that GUID with a null name.
        // The MFC result is returned unchanged, and mz below is identical for its own factory.
        if (__unnamed000 != 0)
        {
            l = AfxOleRegisterPropertyPageClass(Module.AfxGetInstanceHandle(), (_GUID*)((nint)b + 36), 2u);
        }
        else
        {
            l = AfxOleUnregisterClass((_GUID*)((nint)b + 36), (sbyte*)0);
        }
        return l;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void mt(CElmeVioViewerDataPropPage.CElmeVioViewerDataPropPageFactory* b)
    {
        sv((COleObjectFactory*)b);
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe int mz(CElmeVioViewerDataPropPage.CElmeVioViewerDataPropPageFactory* b, int __unnamed000)
    {
        int l;
        if (__unnamed000 != 0)
        {
            l = AfxOleRegisterPropertyPageClass(Module.AfxGetInstanceHandle(), (_GUID*)((nint)b + 36), 2u);
        }
        else
        {
            l = AfxOleUnregisterClass((_GUID*)((nint)b + 36), (sbyte*)0);
        }
        return l;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe ATL.CTime* ng(ATL.CTime* b)
    {
        *(long*)b = 0L;
        // The 8-byte time value is now zero. Returning b lets pu apply this to each of its three
        // fields like a constructor.
        return b;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe CSize* nh(CSize* b)
    {
        // Writes no fields, so the size keeps whatever the memory already held; the overload below
        // sets both fields.
        return b;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe CSize* nh(CSize* b, int initCX, int initCY)
    {
        *(int*)b = initCX;
        *(int*)((nint)b + 4) = initCY;
        // cx is stored at offset 0 and cy at offset 4; for example, nh(b, 5, 7) leaves 5 in the
        // first field and 7 in the second.
        return b;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe CRect* ni(CRect* p, int l, int t, int r, int b)
    {
        *(int*)p = l;
        *(int*)((nint)p + 4) = t;
        *(int*)((nint)p + 8) = r;
        *(int*)((nint)p + 12) = b;
        // Fields are stored as left, top, right and bottom at offsets 0, 4, 8 and 12, the same
        // layout tagRECT uses, which is why nj and nk can reinterpret the pointer without copying.
        return p;
    }

    public static unsafe tagRECT* nj(CRect* b)
    {
        CRect* b2 = b;
        // Returns the same address seen as tagRECT, so writes through the result change the CRect
        // itself.
        return (tagRECT*)b2;
    }

    public static unsafe tagRECT* nk(CRect* b)
    {
        CRect* b2 = b;
        return (tagRECT*)b2;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void nl(CRect* b, int x, int y)
    {
        // Shifts all four edges in place, by x horizontally and y vertically, through OffsetRect;
        // for example, (0,0,10,10) moved by (3,4) becomes (3,4,13,14).
        OffsetRect((tagRECT*)b, x, y);
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void nn(CWnd* b, CDataExchange* pDX)
    {
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe ATL.i* lb(ATL.i* b, ATL.i* strSrc)
    {
        ATL.i* b2 = strSrc;
        ATL.i* l = b;
        ATL.w* l2 = (ATL.w*)l;
        ATL.w* l3 = (ATL.w*)b2;
        // Assigns through lj, which does nothing on self-assignment and otherwise either shares
        // the source header or copies its characters.
        lj(l2, l3);
        ATL.i* l4 = l;
        return l4;
    }

    public static unsafe int nq(ATL.i* b, uint nID)
    {
        // Looks up the module holding string nID through AfxFindStringResourceHandle. When none is
        // found it returns 0 and leaves the string unchanged; otherwise the three-argument nq
        // loads it.
        HINSTANCE__* l = nu(nID);
        int p;
        if (l == null)
        {
            p = 0;
        }
        else
        {
            p = nq(b, l, nID);
        }
        return p;
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe sbyte* nr(ATL.w* b)
    {
        ATL.w* b2 = b;
        // Same read as lt: returns the current data pointer without unsharing, so qd can build a
        // managed string from it.
        int l = *(int*)b2;
        return (sbyte*)l;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe ATL.m* ns(ATL.m* b)
    {
        // Zeroes the 4-byte interface slot through nv, giving an empty holder that rh reports as
        // empty.
        nv((ATL.aa*)b);
        return b;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe ATL.i* lb(ATL.i* b, char* pszSrc)
    {
        ATL.i* b2 = b;
        ATL.i* l = b2;
        ATL.w* l2 = (ATL.w*)l;
        char* b3 = pszSrc;
        int r;
        // A null wide source counts as length 0; otherwise nw gives the narrow length without the
        // terminator.
        if (b3 != null)
        {
            r = nw(b3);
        }
        else
        {
            r = 0;
        }
        int l3 = r;
        // For a positive length, reserve that many narrow characters, convert with source length
        // -1 so conversion stops at the terminator, then record l3 as the length. Zero or a
        // negative length from nw clears the string through ls.
        if (l3 > 0)
        {
            sbyte* p = lc(l2, l3);
            char* r2 = b3;
            int l4 = l3;
            sbyte* p2 = p;
            char* r3 = r2;
            int l5 = l4;
            int l6 = -1;
            int l7 = l6;
            sbyte* p3 = p2;
            nx(p3, l5, r3, l7);
            lu(l2, l3);
        }
        else
        {
            ls(l2);
        }
        ATL.i* l8 = l;
        return l8;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe int nq(ATL.i* b, HINSTANCE__* hInstance, uint nID)
    {
        ATL.i* b3 = b;
        ATL.i* l = b3;
        // The image returned by nf holds a 16-bit character count first, with the wide characters
        // from offset 2. The count is used instead of a terminator, so a count of 5 converts
        // exactly five characters.
        ATL.ATLSTRINGRESOURCEIMAGE* l2 = nf(hInstance, nID);
        ATL.ATLSTRINGRESOURCEIMAGE* l3 = l2;
        int s;
        if (l3 == null)
        {
            s = 0;
        }
        else
        {
            char* r = (char*)((nint)l3 + 2);
            ushort p = *(ushort*)l3;
            // nw with an explicit length gives the narrow byte count, which can exceed the
            // character count for multibyte code pages, so the buffer is sized by bytes and not by
            // characters.
            int p2 = nw(r, p);
            int l6 = p2;
            sbyte* p3 = lc((ATL.w*)l, l6);
            char* r2 = (char*)((nint)l3 + 2);
            ushort p4 = *(ushort*)l3;
            int r3 = p4;
            int l7 = l6;
            sbyte* p5 = p3;
            char* r4 = r2;
            int l8 = r3;
            sbyte* p6 = p5;
            int l9 = l7;
            char* r5 = r4;
            int l10 = l8;
            nx(p6, l9, r5, l10);
            lu((ATL.w*)l, l6);
            // 1 reports that a string was loaded; the 0 above means no resource image was found
            // and the string is untouched.
            s = 1;
        }
        int s2 = s;
        return s2;
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe ATL.w* lj(ATL.w* b, ATL.w* strSrc)
    {
        ATL.w* b2 = b;
        ATL.w* l = b2;
        ATL.w* l2 = l;
        ATL.w* l3 = strSrc;
        ATL.CStringData* l4;
        ATL.w* l6 = l3;
        // Finds both headers. The same header means the object is assigned to itself, and nothing
        // happens.
        ATL.CStringData* p3 = ll(l6);
        ATL.CStringData* p = p3;
        ATL.CStringData* r = p;
        l4 = ll(l2);
        ATL.CStringData* p2;
        ATL.CStringData* r2;
        if ((nint)r != (nint)l4)
        {
            ATL.CStringData* p4 = l4;
            ATL.CStringData* r3 = p4;
            // Characters are copied when the target header is locked, with a negative count, or
            // when the first 4-byte fields of the two headers differ. Otherwise the source header
            // comes from ly before kk releases the old one, and lw then switches the pointer.
            if (ki(p4) || *(int*)r != *(int*)p4)
            {
                lv(l2, lt(strSrc), ld(strSrc));
            }
            else
            {
                p2 = ly(r);
                r2 = p2;
                l4 = r3;
                kk(r3);
                lw(l, r2);
            }
        }
        ATL.w* l9 = l;
        return l9;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe HINSTANCE__* nu(uint nID)
    {
        HINSTANCE__* b = AfxFindStringResourceHandle(nID);
        return b;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe ATL.aa* nv(ATL.aa* b)
    {
        int l = 0;
        *(int*)b = l;
        return b;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe int nw(char* pszSource)
    {
        // Passing -1 makes WideCharToMultiByte count the terminator, so 1 is subtracted: "abc"
        // yields 4 and returns 3. A call that returns 0 gives -1, which lb treats like an empty
        // source.
        int b = WideCharToMultiByte(ke(), 0u, pszSource, -1, ((sbyte*)0), 0, (sbyte*)0, (int*)0) - 1;
        return b;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe int nw(char* pszSource, int nLength)
    {
        // With an explicit length no terminator is counted, so the byte count is returned as it
        // is.
        int b = WideCharToMultiByte(ke(), 0u, pszSource, nLength, ((sbyte*)0), 0, (sbyte*)0, (int*)0);
        return b;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void nx(sbyte* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
    {
        // The converted byte count is discarded, so callers set the string length themselves
        // through lu afterwards.
        int l = WideCharToMultiByte(ke(), 0u, pszSrc, nSrcLength, pszDest, nDestLength, ((sbyte*)0), (int*)0);
    }

    /// <summary>
    /// Stores the site pointer in the 4-byte field at offset 76 of the window object, with no
    /// reference counting and no check for null.
    /// </summary>
    public static unsafe void oa(CWinFormsControlWnd* b, COleControlSite* pCtrlSite)
    {
        *(int*)((nint)b + 76) = (int)pCtrlSite;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe int ob(CWinFormsControlWnd* b, IUnknown** ppunk)
    {
        CWinFormsControlWnd* b2 = b;
        // The holder at offset 80 keeps an interface pointer. A null ppunk and an empty holder
        // each return their own failure code, and only a filled holder reaches sb with the stored
        // pointer and ppunk.
        ATL.m* l = (ATL.m*)((nint)b + 80);
        int l2;
        if (ppunk == null)
        {
            l2 = -2147467261;
        }
        else if (Module.rh((ATL.aa*)l))
        {
            l2 = -2147418113;
        }
        else
        {
            l2 = Module.sb((IUnknown*)Module.rg((ATL.aa*)l), ppunk);
        }
        return l2;
    }

    public static unsafe void oi(CWinFormsControlSite* b)
    {
        ud((COleControlSite*)b);
    }

    public static unsafe void ol(CElmeVioViewerCtrl.CElmeVioViewerCtrlFactory* b)
    {
        sv((COleObjectFactory*)b);
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe uint ow(CElmeVioViewerCtrl* b)
    {
        // Returns 1 for every control, whatever its state; oz below does the same.
        int l = 1;
        return (uint)l;
    }

    public static unsafe uint oz(CElmeVioViewerCtrl* b)
    {
        int l = 1;
        return (uint)l;
    }

    public static unsafe uint pa(CElmeVioViewerCtrl* b)
    {
        // Returns the fixed value 197009 whatever the control's state.
        int l = 197009;
        return (uint)l;
    }

    public static unsafe uint pi(CElmeVioViewerCtrl* b)
    {
        // Takes the flags from tn and sets the bit with value 16 on top. For example, 0x21 becomes
        // 0x31, and flags that already have that bit are returned unchanged.
        uint l = tn((COleControl*)b);
        const uint l2 = 16u;
        l = l | l2;
        uint p = l;
        return p;
    }

    public static unsafe void pj(CElmeVioViewerCtrl* b)
    {
        to((COleControl*)b);
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe int pm(CElmeVioViewerCtrl* b, int bUIActivate, tagMSG* pMsg)
    {
        // pn runs only when ue returns 0, and then only if the int flag at offset 464 is set or
        // the GCHandle slot at 472 targets no object. The result of ue is returned either way, and
        // rl needs that slot to have been allocated by ri.
        int l = ue((COleControl*)b, bUIActivate, pMsg);
        if (l == 0)
        {
            if (*(int*)((nint)b + 464) != 0 || (object)Module.rl((ce*)((nint)b + 472)) == null)
            {
                pn(b);
            }
        }
        int p = l;
        return p;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe java.lang.Long ps(CElmeVioViewerCtrl* b, int num, int nullable)
    {
        java.lang.Long l;
        // A num equal to the sentinel in nullable maps to null, and any other value to a new
        // java.lang.Long. For example, with sentinel -1, -1 gives null and 5 gives a Long holding
        // 5.
        if (num == nullable)
        {
            l = null;
        }
        else
        {
            l = new java.lang.Long(num);
        }
        return l;
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe CFileStatus* pu(CFileStatus* b)
    {
        // Zeroes three 8-byte time values at offsets 0, 8 and 16 of the status structure through
        // ng and returns the same pointer.
        ng((ATL.CTime*)b);
        ng((ATL.CTime*)((nint)b + 8));
        ng((ATL.CTime*)((nint)b + 16));
        return b;
    }

    public static unsafe void qb(CElmeVioViewerCtrl* b)
    {
        // Calls un with 1 and sets the int flag at offset 464 that pm tests, without touching the
        // cached parameter object.
        un((COleControl*)b, 1);
        *(int*)((nint)b + 464) = 1;
    }

    public static unsafe void qc(CElmeVioViewerCtrl* b)
    {
        // Does what qb does and also sets the ParametersFunc in slot 476 to null, so the next qd
        // call rebuilds it from the current narrow text at offset 480.
        un((COleControl*)b, 1);
        *(int*)((nint)b + 464) = 1;
        rp((cf*)((nint)b + 476), null);
    }

    public static unsafe ParametersFunc qd(CElmeVioViewerCtrl* b)
    {
        // Lazily builds a ParametersFunc from the narrow string at offset 480 and caches it as the
        // target of the GCHandle slot at 476. Later calls reuse it until qc clears it, and the
        // slot must first have been allocated by rn, or the handle conversion throws.
        if ((object)Module.rq((cf*)((nint)b + 476)) == null)
        {
            rp((cf*)((nint)b + 476), ParametersFunc.mkFunc(new string(nr((ATL.w*)((nint)b + 480)))));
        }
        ParametersFunc l = Module.rq((cf*)((nint)b + 476));
        return l;
    }

    public static unsafe void qe(CElmeVioViewerCtrl* b)
    {
        pn(b);
    }

    public static unsafe int qf(CElmeVioViewerCtrl* b)
    {
        // Each count query and setter from here on goes through qd, so the first of them after
        // creation or after qc parses the stored text again.
        int l = qd(b).GetValueParametersCount();
        return l;
    }

    public static unsafe int qg(CElmeVioViewerCtrl* b)
    {
        int l = qd(b).GetEntityParametersCount();
        return l;
    }

    public static unsafe int qi(CElmeVioViewerCtrl* b, int entityIndex)
    {
        int l = qd(b).GetEntityParameterKeysCount(entityIndex);
        return l;
    }

    public static unsafe void qp(CElmeVioViewerCtrl* b, int entityIndex, int keyIndex, sbyte* value)
    {
        ParametersFunc l = qd(b);
        // The narrow value is turned into a managed string before being passed on; entityIndex and
        // keyIndex are forwarded as given, with no range check here.
        l.SetEntityParameterKeyValue(entityIndex, keyIndex, new string(value));
    }

    public static unsafe void qq(CElmeVioViewerCtrl* b, int index, sbyte* value)
    {
        ParametersFunc l = qd(b);
        l.SetValueParameterValue(index, new string(value));
    }

    public static unsafe int qs(CElmeVioViewerCtrl* b)
    {
        int l = qd(b).GetListParametersCount();
        return l;
    }

    public static unsafe int qv(CElmeVioViewerCtrl* b, int index)
    {
        int l = qd(b).GetListParameterItemsCount(index);
        return l;
    }

    public static unsafe void qx(CElmeVioViewerCtrl* b, int index, int listIndex, sbyte* value)
    {
        ParametersFunc l = qd(b);
        l.SetListParameterValue(index, listIndex, new string(value));
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe ATL.i* qy(ATL.i* b, ATL.i* l, int nCount)
    {
        // Clamps a negative count to 0, then copies the whole string when nCount is at least the
        // length, and otherwise the last nCount characters from offset length - nCount. Example:
        // length 10 and nCount 3 start at offset 7; nCount -2 yields an empty result.
        uint p = 0u;
        if (nCount < 0)
        {
            nCount = 0;
        }
        int r = ld((ATL.w*)b);
        ATL.i* s;
        if (nCount >= r)
        {
            kz(l, b);
            p = (uint)((int)p | 1);
            s = l;
        }
        else
        {
            kz(l, (sbyte*)((nint)lt((ATL.w*)b) + r - nCount), nCount, rv((ATL.w*)b));
            p = (uint)((int)p | 1);
            s = l;
        }
        return s;
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe ATL.i* qz(ATL.i* b, ATL.i* l, int nCount)
    {
        // Uses the same clamping as qy but keeps the first nCount characters, so length 10 with
        // nCount 3 copies offsets 0 to 2 into l.
        uint p = 0u;
        if (nCount < 0)
        {
            nCount = 0;
        }
        int r = ld((ATL.w*)b);
        ATL.i* s;
        if (nCount >= r)
        {
            kz(l, b);
            p = (uint)((int)p | 1);
            s = l;
        }
        else
        {
            kz(l, lt((ATL.w*)b), nCount, rv((ATL.w*)b));
            p = (uint)((int)p | 1);
            s = l;
        }
        return s;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe char* ra(ATL.i* b)
    {
        // Converts the narrow characters, with the length from ld, into a newly allocated wide
        // string through rx. A null result raises the memory exception through mb, so the returned
        // pointer is never null.
        char* l = rx(lt((ATL.w*)b), ld((ATL.w*)b));
        if (l == null)
        {
            mb();
        }
        char* p = l;
        return p;
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe bool rc(ATL.i* str1, ATL.i* str2)
    {
        // Compares str1's characters with str2's data through ru, sa and _mbscmp; the strings
        // count as equal only when that compare returns 0.
        byte b = (byte)(Module.ru(str1, Module.nr((ATL.w*)str2)) == 0 ? 1 : 0);
        return b != 0;
    }

    public static unsafe bool rd(ATL.w* b)
    {
        // True only when the length field at offset 4 is 0; a null data pointer is never tested.
        byte l = (byte)(ld(b) == 0 ? 1 : 0);
        return l != 0;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe IUnknown* re(ATL.m* b, IUnknown* lp)
    {
        IUnknown* l = no((IUnknown**)b, lp);
        return l;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe IUnknown** rf(ATL.aa* b)
    {
        // Reinterprets the holder as the address of its own interface-pointer slot, so it can be
        // passed where an out parameter is expected.
        ATL.aa* b2 = b;
        ATL.aa* l = b2;
        return (IUnknown**)l;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe ATL.cn* rg(ATL.aa* b)
    {
        ATL.aa* b2 = b;
        int l = *(int*)b2;
        return (ATL.cn*)l;
    }

    public static unsafe bool rh(ATL.aa* b)
    {
        // True when the holder's 4-byte pointer is zero; ob uses this to refuse before
        // dereferencing.
        byte l = (byte)(*(int*)b == 0 ? 1 : 0);
        return l != 0;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe ce* ri(ce* b)
    {
        nint l;
        GCHandle p, r;
        // Allocates a GCHandle with no target and stores its value in the slot's 4 bytes. rk sets
        // the object later, rl and rm read it, and rj frees the handle.
        GCHandle gcHandle = GCHandle.Alloc(null);
        r = gcHandle;
        p = r;
        l = (nint)((IntPtr)p);
        IntPtr intPtr = (IntPtr)l;
        *(int*)b = intPtr.ToInt32();
        return b;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void rj(ce* b)
    {
        GCHandle l, p; nint r;
        r = default(nint);
        // Frees the handle and zeroes the slot. Any later rk or rl on it would convert a zero
        // value, which GCHandle rejects, so ri must run again first.
        r = (IntPtr)(*(int*)b);
        p = (GCHandle)r;
        l = p;
        GCHandle gcHandle = l;
        gcHandle.Free();
        *(int*)b = 0;
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe ce* rk(ce* b, CompHandle t)
    {
        GCHandle l; nint p;
        p = default(nint);
        p = (IntPtr)(*(int*)b);
        l = (GCHandle)p;
        GCHandle gcHandle = l;
        // Replaces the target but keeps the same handle, so the slot value stored by ri stays
        // valid.
        gcHandle.Target = t;
        ce* l2 = b;
        return l2;
    }

    public static unsafe CompHandle rl(ce* b)
    {
        GCHandle l; nint p;
        p = default(nint);
        p = (IntPtr)(*(int*)b);
        l = (GCHandle)p;
        GCHandle gcHandle = l;
        // Returns the target cast to CompHandle. A slot whose target was never set yields null,
        // which is the case pm tests; rm below reads the slot the same way.
        object b2 = gcHandle.Target;
        return (CompHandle)b2;
    }

    public static unsafe CompHandle rm(ce* b)
    {
        GCHandle l; nint p;
        p = default(nint);
        p = (IntPtr)(*(int*)b);
        l = (GCHandle)p;
        GCHandle gcHandle = l;
        object b2 = gcHandle.Target;
        return (CompHandle)b2;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe cf* rn(cf* b)
    {
        nint l;
        GCHandle p, r;
        // Same allocation as ri, but for the slot that holds the ParametersFunc used by qd and
        // cleared by qc.
        GCHandle gcHandle = GCHandle.Alloc(null);
        r = gcHandle;
        p = r;
        l = (nint)((IntPtr)p);
        IntPtr intPtr = (IntPtr)l;
        *(int*)b = intPtr.ToInt32();
        return b;
    }

    public static unsafe void ro(cf* b)
    {
        GCHandle l, p; nint r;
        r = default(nint);
        r = (IntPtr)(*(int*)b);
        p = (GCHandle)r;
        l = p;
        GCHandle gcHandle = l;
        gcHandle.Free();
        *(int*)b = 0;
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe cf* rp(cf* b, ParametersFunc t)
    {
        GCHandle l; nint p;
        p = default(nint);
        p = (IntPtr)(*(int*)b);
        l = (GCHandle)p;
        GCHandle gcHandle = l;
        // Replacing the target keeps the handle. Setting null, as qc does, lets the old parameter
        // object be collected and makes qd build a new one.
        gcHandle.Target = t;
        cf* l2 = b;
        return l2;
    }

    public static unsafe ParametersFunc rq(cf* b)
    {
        GCHandle l;
        nint p;
        p = default(nint);
        p = (IntPtr)(*(int*)b);
        l = (GCHandle)p;
        GCHandle gcHandle = l;
        object b2 = gcHandle.Target;
        // Returns the cached object or null. The cast throws if the slot was ever given a target
        // of another type.
        return (ParametersFunc)b2;
    }

    public static unsafe void rr(cd* b)
    {
        rz(b);
    }

    public static unsafe IOleObject* rs(cd* b)
    {
        // A zero pointer raises through _com_issue_error instead of returning null, so callers
        // always get a usable interface pointer.
        if (*(int*)b == 0)
        {
            _com_issue_error(-2147467261);
        }
        int l = *(int*)b;
        return (IOleObject*)l;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe bool rt(cd* b, int @null)
    {
        // The inverse of ry: true when the holder is non-empty, with the same raise for a non-zero
        // argument.
        byte l = (byte)(ry(b, @null) ? 0 : 1);
        return l != 0;
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe ATL.i* kz(ATL.i* b, ATL.IAtlStringMgr* pStringMgr)
    {
        ATL.i* l = b;
        ATL.w* l2 = (ATL.w*)l;
        ATL.IAtlStringMgr* b2 = pStringMgr;
        ATL.IAtlStringMgr* l3 = b2;
        ATL.w* l4 = l2;
        ATL.IAtlStringMgr* l5 = l3;
        lh(l4, l5);
        ATL.i* l6 = l;
        return l6;
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe ATL.i* kz(ATL.i* b, sbyte* pch, int nLength, ATL.IAtlStringMgr* pStringMgr)
    {
        ATL.i* l = b;
        ATL.w* l2 = (ATL.w*)l;
        sbyte* b2 = pch;
        sbyte* l3 = b2;
        int l4 = nLength;
        ATL.IAtlStringMgr* b3 = pStringMgr;
        ATL.IAtlStringMgr* l5 = b3;
        ATL.w* l6 = l2;
        sbyte* l7 = l3;
        int l8 = l4;
        ATL.IAtlStringMgr* l9 = l5;
        lh(l6, l7, l8, l9);
        ATL.i* l10 = l;
        return l10;
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe int ru(ATL.i* b, sbyte* psz)
    {
        // Passes the raw data pointer and psz to sa; the sign of the result is _mbscmp's ordering
        // of the two strings.
        int l = sa(lt((ATL.w*)b), psz);
        return l;
    }

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once BuiltInTypeReferenceStyle
    public static unsafe void rw(ATL.w* strResult, sbyte* psz1, int nLength1, sbyte* psz2, int nLength2)
    {
        // Reserves nLength1 + nLength2 characters, copies the first run at offset 0 and the second
        // right after it, then sets the total length. Example: lengths 3 and 4 give 7, with the
        // second run starting at offset 3.
        int l = nLength1 + nLength2;
        sbyte* b = lc(strResult, l);
        lz(b, psz1, nLength1);
        lz((sbyte*)((nint)b + nLength1), psz2, nLength2);
        lu(strResult, l);
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe char* rx(sbyte* pchData, int nDataLength)
    {
        // The first MultiByteToWideChar call, with no output buffer, returns the needed wide
        // count. SysAllocStringLen with a null source allocates that many characters, and the
        // second call fills them; a null allocation is returned as is for ra to handle.
        int l = MultiByteToWideChar(ke(), 0u, pchData, nDataLength, ((char*)0), 0);
        char* b = SysAllocStringLen(((char*)0), (uint)l);
        if (b != null)
        {
            MultiByteToWideChar(ke(), 0u, pchData, nDataLength, b, l);
        }
        return b;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe bool ry(cd* b, int @null)
    {
        // A non-zero argument raises through _com_issue_error, so only a call with 0 reaches the
        // empty test.
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }
        byte l = (byte)(*(int*)b == 0 ? 1 : 0);
        return l != 0;
    }

    public static unsafe int sa(sbyte* pszA, sbyte* pszB)
    {
        int b = _mbscmp((byte*)pszA, (byte*)pszB);
        return b;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe cd* sd(cd* b, IUnknown* p)
    {
        *(int*)b = 0;
        // The slot is zeroed before se fills it. One failure code is let through silently, while
        // any other negative result raises through _com_issue_error.
        int l = se(b, p);
        if (l < 0 && l != -2147467262)
        {
            _com_issue_error(l);
        }
        return b;
    }

    public static unsafe _GUID* sf()
    {
        _GUID* b = sh();
        return b;
    }

    public static unsafe void sg(cd* b, IOleObject* pInterface)
    {
        // rz runs on the holder before pInterface is stored in its first 4 bytes, so the new
        // pointer replaces whatever rz left there.
        rz(b);
        *(int*)b = (int)pInterface;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void sm(CElmeVioViewerApp* b)
    {
        // Chains to sp, which runs uq on the same object seen as a CWinApp.
        sp((COleControlModule*)b);
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe void sp(COleControlModule* b)
    {
        uq((CWinApp*)b);
    }

    public static unsafe int sr(CElmeVioViewerApp* b)
    {
        // Base initialisation through ur comes first. Only when it returns non-zero is control
        // containment enabled with a null manager, and AfxOleInit is then called only if the int
        // at offset 256 of the thread state is zero; the base result is returned unchanged.
        int l = ur((COleControlModule*)b);
        if (l != 0)
        {
            AfxEnableControlContainer(((COccManager*)0));
            _AFX_THREAD_STATE* p = AfxGetThreadState();
            if (*(int*)((nint)p + 256) == 0)
            {
                AfxOleInit();
            }
        }
        int r = l;
        return r;
    }

    // ReSharper disable once InconsistentNaming
    public static unsafe int ss(CElmeVioViewerApp* b)
    {
        // Returns the result of us on the same object seen as a COleControlModule, with nothing
        // done before or after.
        int l = us((COleControlModule*)b);
        return l;
    }
}
