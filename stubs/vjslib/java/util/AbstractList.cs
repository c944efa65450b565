// Stand-in for the Visual J# runtime (vjslib): java.util.AbstractList, written from the project's callers.
namespace java.util
{
	public abstract class AbstractList : AbstractCollection, List
	{
		public abstract object get(int index);

		public virtual object set(int index, object element) { throw new java.lang.UnsupportedOperationException(); }
		public virtual void add(int index, object element) { throw new java.lang.UnsupportedOperationException(); }
		public virtual object remove(int index) { throw new java.lang.UnsupportedOperationException(); }

		public override bool add(object o) { add(size(), o); return true; }

		public virtual int indexOf(object o)
		{
			for (int i = 0, n = size(); i < n; i++) if (eq(o, get(i))) return i;
			return -1;
		}

		public override bool contains(object o) { return indexOf(o) >= 0; }

		public override bool remove(object o)
		{
			int i = indexOf(o);
			if (i < 0) return false;
			remove(i);
			return true;
		}

		public override void clear() { for (int i = size() - 1; i >= 0; i--) remove(i); }

		public override Iterator iterator() { return new Itr(this); }

		public override bool Equals(object o)
		{
			if (o == this) return true;
			List l = o as List;
			if (l == null || l.size() != size()) return false;
			Iterator a = iterator(), b = l.iterator();
			while (a.hasNext()) if (!eq(a.next(), b.next())) return false;
			return true;
		}

		public override int GetHashCode()
		{
			int h = 1;
			for (Iterator i = iterator(); i.hasNext();) { object e = i.next(); h = unchecked(31 * h + (e == null ? 0 : e.GetHashCode())); }
			return h;
		}

		/// <summary>
		/// Unlike Java's AbstractList iterator, this one keeps no modification count, so changing
		/// the list while iterating throws no ConcurrentModificationException.
		/// </summary>
		private sealed class Itr : Iterator
		{
			private readonly AbstractList list;
			private int cursor, last = -1;

			internal Itr(AbstractList list) { this.list = list; }

			public bool hasNext() { return cursor < list.size(); }

			public object next()
			{
				if (cursor >= list.size()) throw new NoSuchElementException();
				last = cursor;
				return list.get(cursor++);
			}

			public void remove()
			{
				if (last < 0) throw new java.lang.IllegalStateException();
				list.remove(last);
				cursor = last;
				last = -1;
			}
		}
	}
}
