// Stand-in for the Visual J# runtime (vjslib): java.util.Stack, written from the project's callers.
namespace java.util
{
	public class Stack : Vector
	{
		public Stack() { }

		public virtual object push(object o) { addElement(o); return o; }

		public virtual object pop()
		{
			lock (items)
			{
				if (items.Count == 0) throw new EmptyStackException();
				object o = items[items.Count - 1];
				items.RemoveAt(items.Count - 1);
				return o;
			}
		}

		public virtual object peek()
		{
			lock (items)
			{
				if (items.Count == 0) throw new EmptyStackException();
				return items[items.Count - 1];
			}
		}

		public virtual bool empty() { return size() == 0; }
	}
}
