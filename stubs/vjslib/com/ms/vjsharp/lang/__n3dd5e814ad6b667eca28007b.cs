// Stand-in for the Visual J# runtime (vjslib): com.ms.vjsharp.lang.__n3dd5e814ad6b667eca28007b, written from the project's callers.
// The J# helper that opens a synchronized block: the callers leave it with Monitor.Exit.
namespace com.ms.vjsharp.lang
{
	public sealed class __n3dd5e814ad6b667eca28007b
	{
		private __n3dd5e814ad6b667eca28007b() { }

		public static void Enter(object o)
		{
			if (o == null) throw new java.lang.NullPointerException();
			global::System.Threading.Monitor.Enter(o);
		}
	}
}
