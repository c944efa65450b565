// Stand-in for the Visual J# runtime (vjslib): java.lang.reflect.InvocationTargetException, written from the project's callers.
namespace java.lang.reflect
{
	public class InvocationTargetException : java.lang.Exception
	{
		private readonly global::System.Exception target;

		public InvocationTargetException() { }

		public InvocationTargetException(global::System.Exception target) { this.target = target; }

		public virtual global::System.Exception getTargetException() { return target; }
	}
}
