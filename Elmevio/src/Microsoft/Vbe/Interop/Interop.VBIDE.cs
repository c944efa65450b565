namespace Microsoft.Vbe.Interop
{
	using System;
	using System.Runtime.InteropServices;
	using Guid = System.Guid;
	
	/// <summary>
	/// Contains all the values from the vbext_ProcKind enum.
	/// </summary>
	public enum vbext_ProcKind
	{
		/// <summary>
		/// A subroutine procedure.
		/// </summary>
		vbext_pk_Proc = 0,
		
		/// <summary>
		/// A procedure to set a variable value.
		/// </summary>
		vbext_pk_Let = 1,
		
		/// <summary>
		/// A procedure to set an object reference.
		/// </summary>
		vbext_pk_Set = 2,
		
		/// <summary>
		/// A procedure to return a variable value.
		/// </summary>
		vbext_pk_Get = 3
	}
	
	/// <summary>
	/// Contains all the values from the vbext_RefKind enum.
	/// </summary>
	public enum vbext_RefKind
	{
		/// <summary>
		/// A reference to a type library.
		/// </summary>
		vbext_rk_TypeLib = 0,
		
		/// <summary>
		/// A reference to another loaded project.
		/// </summary>
		vbext_rk_Project = 1
	}
	
	/// <summary>
	/// Contains all the values from the vbext_WindowState enum.
	/// </summary>
	[GuidAttribute("BE39F3DC-1B13-11D0-887F-00A0C90F2744")]
	public enum vbext_WindowState
	{
		/// <summary>
		/// Normal state. Neither minimized nor maximized.
		/// </summary>
		vbext_ws_Normal = 0,
		
		/// <summary>
		/// Minimized state. Window appears as an icon or thin bar.
		/// </summary>
		vbext_ws_Minimize = 1,
		
		/// <summary>
		/// Maximized state. Window appears maximized.
		/// </summary>
		vbext_ws_Maximize = 2
	}
	
	/// <summary>
	/// Contains all the values from the vbext_WindowType enum.
	/// </summary>
	[GuidAttribute("BE39F3DB-1B13-11D0-887F-00A0C90F2744")]
	public enum vbext_WindowType
	{
		/// <summary>
		/// Code window.
		/// </summary>
		vbext_wt_CodeWindow = 0,
		
		/// <summary>
		/// Object designer. Accessible through the ActiveWindow property.
		/// </summary>
		vbext_wt_Designer = 1,
		
		/// <summary>
		/// Object browser window.
		/// </summary>
		vbext_wt_Browser = 2,
		
		/// <summary>
		/// Watch window.
		/// </summary>
		vbext_wt_Watch = 3,
		
		/// <summary>
		/// Locals window.
		/// </summary>
		vbext_wt_Locals = 4,
		
		/// <summary>
		/// Immediate window.
		/// </summary>
		vbext_wt_Immediate = 5,
		
		/// <summary>
		/// Project Window.
		/// </summary>
		vbext_wt_ProjectWindow = 6,
		
		/// <summary>
		/// Properties window.
		/// </summary>
		vbext_wt_PropertyWindow = 7,
		
		/// <summary>
		/// Find window.
		/// </summary>
		vbext_wt_Find = 8,
		
		/// <summary>
		/// Find and Replace window.
		/// </summary>
		vbext_wt_FindReplace = 9,
		
		/// <summary>
		/// Toolbox window.
		/// </summary>
		vbext_wt_Toolbox = 10,
		
		/// <summary>
		/// Linked window frame.
		/// </summary>
		vbext_wt_LinkedWindowFrame = 11,
		
		/// <summary>
		/// Main window.
		/// </summary>
		vbext_wt_MainWindow = 12,
		
		/// <summary>
		/// Tool window.
		/// </summary>
		vbext_wt_ToolWindow = 15
	}
	
	/// <summary>
	/// Contains all the values from the vbext_VBAMode enum.
	/// </summary>
	[GuidAttribute("BE39F3D2-1B13-11D0-887F-00A0C90F2744")]
	public enum vbext_VBAMode
	{
		/// <summary>
		/// Environment is in run-time mode.
		/// </summary>
		vbext_vm_Run = 0,
		
		/// <summary>
		/// Environment is in breakpoint mode.
		/// </summary>
		vbext_vm_Break = 1,
		
		/// <summary>
		/// Environment is in design-time mode.
		/// </summary>
		vbext_vm_Design = 2
	}
	
	/// <summary>
	/// Contains all the values from the vbext_ProjectProtection enum.
	/// </summary>
	[GuidAttribute("0002E129-0000-0000-C000-000000000046")]
	public enum vbext_ProjectProtection
	{
		/// <summary>
		/// Project is accessible.
		/// </summary>
		vbext_pp_none = 0,
		
		/// <summary>
		/// Project is locked for viewing.
		/// </summary>
		vbext_pp_locked = 1
	}
	
	/// <summary>
	/// Contains all the values from the vbext_ProjectType enum.
	/// </summary>
	[GuidAttribute("FFCF3247-DEBF-11D1-BAFF-00C04FB6C4A6")]
	public enum vbext_ProjectType
	{
		/// <summary>
		/// Host project.
		/// </summary>
		vbext_pt_HostProject = 100,
		
		/// <summary>
		/// Standalone project.
		/// </summary>
		vbext_pt_StandAlone = 101
	}
}
