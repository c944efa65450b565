// Plain placeholders for the native MFC classes that ElmeVioViewer/src/Module.cs names (afx.h, afxwin.h,
// afxdisp.h, afxctl.h, afxocc.h, afxwinforms.h, afxstat_.h). MFC cannot be had here: each is an opaque
// struct that Module.cs only points at; the offsets it reads belong to the real 32-bit MFC layout.

public struct CObject { }

public struct CArchive { }

public struct CRuntimeClass { }

public struct CFile { }

public struct CFileStatus { }

public struct CWnd { }

public struct CDialog { }

public struct CDC { }

public struct CClientDC { }

public struct CFont { }

public struct CRect { }

public struct CSize { }

public struct CDataExchange { }

public struct CWinApp { }

public struct AFX_MODULE_STATE { }

public struct _AFX_THREAD_STATE { }

public struct COleObjectFactory { }

public struct COleControlModule { }

public struct COleControl { }

public struct COlePropertyPage { }

public struct CPropExchange { }

public struct CTypeLibCache { }

public struct COccManager { }

public struct COleControlContainer { }

public struct COleControlSite { }

public struct CWinFormsControlSite { }

public struct CWinFormsControlWnd { }
