using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace elmevio.ui.host.dotnet.debug {
	
	public class Win32User {
		[DllImport("user32")]
		public extern static int GetGuiResources(IntPtr hProcess, int uiFlags); 
		
		public static int GetGuiResourcesGDICount() {
			// Flag 0 asks for GDI object count and 1 for USER object count, both for the current
			// process.
			return GetGuiResources(Process.GetCurrentProcess().Handle, 0);
		}
		
		public static int GetGuiResourcesUserCount() {
			return GetGuiResources(Process.GetCurrentProcess().Handle, 1);
		}
	}
}
