// Stand-in for the Visual J# runtime (vjslib): com.ms.vjsharp.lang.ObjectImpl, written from the project's callers.
// J# convention: java.lang.Object is System.Object; Object's Java methods are these static helpers acting on any object.
using Monitor = global::System.Threading.Monitor;

namespace com.ms.vjsharp.lang
{
	public sealed class ObjectImpl
	{
		private ObjectImpl() { }

		/// <summary>The check J# made before a MemberwiseClone; the project's classes never declare
		/// Cloneable, so no check is made here and the caller's MemberwiseClone does the copy.</summary>
		public static object clone(object o)
		{
			if (o == null) throw new java.lang.NullPointerException();
			return o;
		}

		/// <summary>Ties a caught exception to its Java form; exceptions here are already Java's, so nothing is to be done.</summary>
		public static global::System.Exception bind(global::System.Exception e) { return e; }

		public static java.lang.Class getClass(object o)
		{
			if (o == null) throw new java.lang.NullPointerException();
			return java.lang.Class.FromType(o.GetType());
		}

		/// <summary>Java's Object.toString: class name, '@', hash code in hex. Does not call ToString().</summary>
		public static string jloToString(object o) { return getClass(o).getName() + "@" + java.lang.Integer.toHexString(o.GetHashCode()); }

		public static string toString(object o)
		{
			if (o == null) throw new java.lang.NullPointerException();
			return o.ToString();
		}

		public static int hashCode(object o)
		{
			if (o == null) throw new java.lang.NullPointerException();
			return o.GetHashCode();
		}

		public static bool equals(object o, object other)
		{
			if (o == null) throw new java.lang.NullPointerException();
			return o.Equals(other);
		}

		public static void wait(object o) { wait(o, 0); }

		/// <summary>Waits on o's monitor, which the caller holds; 0 waits until notified.</summary>
		public static void wait(object o, long timeout)
		{
			if (timeout < 0) throw new java.lang.IllegalArgumentException("timeout value is negative");
			try
			{
				if (timeout == 0) Monitor.Wait(o);
				else Monitor.Wait(o, global::System.TimeSpan.FromMilliseconds(timeout));
			}
			catch (global::System.Threading.SynchronizationLockException) { throw new java.lang.IllegalMonitorStateException(); }
			catch (global::System.Threading.ThreadInterruptedException) { throw new java.lang.InterruptedException(); }
		}

		public static void notify(object o)
		{
			try { Monitor.Pulse(o); }
			catch (global::System.Threading.SynchronizationLockException) { throw new java.lang.IllegalMonitorStateException(); }
		}

		public static void notifyAll(object o)
		{
			try { Monitor.PulseAll(o); }
			catch (global::System.Threading.SynchronizationLockException) { throw new java.lang.IllegalMonitorStateException(); }
		}
	}
}
