// Stand-in for the Visual J# runtime (vjslib): java.lang.Math, written from the project's callers.
namespace java.lang
{
	public sealed class Math
	{
		public const double PI = global::System.Math.PI;
		public const double E = global::System.Math.E;
		private static readonly global::System.Random rnd = new global::System.Random();

		private Math() { }

		public static int abs(int a) { return a < 0 ? -a : a; }
		public static long abs(long a) { return a < 0 ? -a : a; }
		public static float abs(float a) { return global::System.Math.Abs(a); }
		public static double abs(double a) { return global::System.Math.Abs(a); }
		public static int max(int a, int b) { return a >= b ? a : b; }
		public static long max(long a, long b) { return a >= b ? a : b; }
		public static float max(float a, float b) { return float.IsNaN(a) ? a : global::System.Math.Max(a, b); }
		public static double max(double a, double b) { return double.IsNaN(a) ? a : global::System.Math.Max(a, b); }
		public static int min(int a, int b) { return a <= b ? a : b; }
		public static long min(long a, long b) { return a <= b ? a : b; }
		public static float min(float a, float b) { return float.IsNaN(a) ? a : global::System.Math.Min(a, b); }
		public static double min(double a, double b) { return double.IsNaN(a) ? a : global::System.Math.Min(a, b); }
		public static double ceil(double a) { return global::System.Math.Ceiling(a); }
		public static double floor(double a) { return global::System.Math.Floor(a); }
		/// <summary>Java rounding: floor(a + 0.5), so halves round up (-2.5 gives -2).</summary>
		public static long round(double a) { return double.IsNaN(a) ? 0 : com.ms.vjsharp.util.Utilities.doubleToLong(global::System.Math.Floor(a + 0.5)); }
		public static int round(float a) { return float.IsNaN(a) ? 0 : com.ms.vjsharp.util.Utilities.doubleToInt(global::System.Math.Floor(a + 0.5f)); }
		public static double sqrt(double a) { return global::System.Math.Sqrt(a); }
		public static double pow(double a, double b) { return global::System.Math.Pow(a, b); }
		public static double exp(double a) { return global::System.Math.Exp(a); }
		public static double log(double a) { return global::System.Math.Log(a); }
		public static double sin(double a) { return global::System.Math.Sin(a); }
		public static double cos(double a) { return global::System.Math.Cos(a); }
		public static double atan2(double y, double x) { return global::System.Math.Atan2(y, x); }
		public static double random() { lock (rnd) return rnd.NextDouble(); }
	}
}
