// Plain placeholders for the native Windows SDK and C++ runtime types that ElmeVioViewer/src/Module.cs names
// (windef.h, winuser.h, wingdi.h, winbase.h, guiddef.h, unknwn.h, oaidl.h, oleidl.h, the C++ throw info).
// The viewer's native half (MFC, COM, x86 Windows) cannot be had here: each type is an opaque struct
// that Module.cs only points at, never sized or read through a member.

public struct HINSTANCE__ { }

public struct HWND__ { }

public struct HRGN__ { }

public struct HRSRC__ { }

public struct tagRECT { }

public struct tagSIZE { }

public struct tagMSG { }

public struct tagTEXTMETRICA { }

public struct _OSVERSIONINFOA { }

public struct _GUID { }

public struct IUnknown { }

public struct ITypeLib { }

public struct IOleObject { }

/// <summary>The C++ compiler's description of a thrown type, handed to _CxxThrowException.</summary>
public struct _s__ThrowInfo { }
