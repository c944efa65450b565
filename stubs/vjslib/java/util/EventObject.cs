// Stand-in for the Visual J# runtime (vjslib): java.util.EventObject, written from the project's callers.
namespace java.util
{
	public class EventObject
	{
		protected object source;

		public EventObject(object source)
		{
			if (source == null) throw new java.lang.IllegalArgumentException("null source");
			this.source = source;
		}

		public virtual object getSource() { return source; }
	}
}
