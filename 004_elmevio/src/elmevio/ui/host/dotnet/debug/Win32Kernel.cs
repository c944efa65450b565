using System.Runtime.InteropServices;

namespace elmevio.ui.host.dotnet.debug {
	public class Win32Kernel
	{
		[DllImport("Kernel32")]
		private extern static bool QueryPerformanceCounter(ref long lpPerformanceCount);

		[DllImport("Kernel32")]
		private extern static bool QueryPerformanceFrequency(ref long lpFrequency);
			
		/// <summary>
		/// Returns 0 if the counter is unavailable, since the result of the call is ignored and the
		/// value starts at 0.
		/// </summary>
		public static long getCounterFrequency() {
			long value = 0;
			QueryPerformanceFrequency(ref value);
			return value;
		}

		public static long getCounterTicks() {
			long value = 0;
			QueryPerformanceCounter(ref value);
			return value;
		}
	}
}
