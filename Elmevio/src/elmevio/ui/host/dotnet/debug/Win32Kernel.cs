using System.Runtime.InteropServices;
using System.Diagnostics;

namespace elmevio.ui.host.dotnet.debug {
	public class Win32Kernel
	{
		[DllImport("Kernel32")]
		private extern static bool QueryPerformanceCounter(ref long lpPerformanceCount);

		[DllImport("Kernel32")]
		private extern static bool QueryPerformanceFrequency(ref long lpFrequency);
			
		/// <summary>
		/// The same performance counter, read through Stopwatch, which has it wherever Kernel32 is
		/// missing (Mono on Linux).
		/// </summary>
		public static long getCounterFrequency() {
			return Stopwatch.Frequency;
		}

		public static long getCounterTicks() {
			return Stopwatch.GetTimestamp();
		}
	}
}
