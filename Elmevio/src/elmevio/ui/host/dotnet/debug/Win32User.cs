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
			return tryGetGuiResources(0);
		}
		
		public static int GetGuiResourcesUserCount() {
			return tryGetGuiResources(1);
		}

		private static bool missing;

		/// <summary>
		/// 0 where user32 has no such call (Mono on Linux), which is then not asked again.
		/// </summary>
		private static int tryGetGuiResources(int uiFlags) {
			if (missing) return 0;
			try {
				return GetGuiResources(Process.GetCurrentProcess().Handle, uiFlags);
			} catch (EntryPointNotFoundException) {
			} catch (DllNotFoundException) {
			}
			missing = true;
			return 0;
		}
	}
}
