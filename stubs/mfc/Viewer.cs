// Plain placeholders for the viewer control's own native C++ classes and the template instances of its
// native half that ElmeVioViewer/src/Module.cs names. That half (an MFC OLE control built by C++/CLI) is not
// in the decompiled C# and cannot be built or run here: each type is an opaque struct that Module.cs
// only points at.

/// <summary>The control module (a COleControlModule).</summary>
public struct CElmeVioViewerApp { }

/// <summary>The control (a COleControl) that shows the preview.</summary>
public struct CElmeVioViewerCtrl
{
	public struct CElmeVioViewerCtrlFactory { }
}

/// <summary>The Data property page (a COlePropertyPage).</summary>
public struct CElmeVioViewerDataPropPage
{
	public struct CElmeVioViewerDataPropPageFactory { }
}

/// <summary>The Print property page (a COlePropertyPage).</summary>
public struct CElmeVioViewerPrintPropPage
{
	public struct CElmeVioViewerPrintPropPageFactory { }
}

/// <summary>A smart pointer to IOleObject (_com_ptr_t).</summary>
public struct cd { }

/// <summary>A handle that keeps the preview's CompHandle alive from native memory (gcroot).</summary>
public struct ce { }

/// <summary>A handle that keeps the ParametersFunc alive from native memory (gcroot).</summary>
public struct cf { }
