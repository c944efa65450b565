// Plain placeholders for the native ATL types that ElmeVioViewer/src/Module.cs names (atlsimpstr.h, atlstr.h,
// atltime.h, atlcomcli.h, atlalloc.h, atlbase.h). ATL cannot be had here: each is an opaque struct that
// Module.cs only points at. The short names are the decompiler's for template instances; what each one
// stands for is read from how Module.cs uses it.
namespace ATL
{
	/// <summary>Header of a shared string buffer (length, allocated length, reference count).</summary>
	public struct CStringData { }

	/// <summary>The string manager that allocates CStringData buffers.</summary>
	public struct IAtlStringMgr { }

	/// <summary>A string table entry in a module's resources: a length and the UTF-16 characters.</summary>
	public struct ATLSTRINGRESOURCEIMAGE { }

	public struct CTime { }

	/// <summary>The ANSI string (CStringT); Module.cs treats it as its base w.</summary>
	public struct i { }

	/// <summary>The simple ANSI string (CSimpleStringT) that holds the pointer to the characters.</summary>
	public struct w { }

	/// <summary>A COM smart pointer (CComPtr); Module.cs treats it as its base aa.</summary>
	public struct m { }

	/// <summary>The smart pointer base (CComPtrBase) that holds the interface pointer.</summary>
	public struct aa { }

	/// <summary>The interface that aa points at.</summary>
	public struct cn { }

	/// <summary>A temporary buffer (CTempBuffer) with 128 bytes kept in place.</summary>
	public struct h { }
}

namespace ATL._ATL_SAFE_ALLOCA_IMPL.f
{
	public struct CAtlSafeAllocBufferNode { }
}
