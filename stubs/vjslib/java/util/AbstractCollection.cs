// Stand-in for the Visual J# runtime (vjslib): java.util.AbstractCollection, written from the project's callers.
using SList = global::System.Collections.Generic.List<object>;

namespace java.util
{
	public abstract class AbstractCollection : Collection
	{
		public abstract Iterator iterator();
		public abstract int size();

		public virtual bool isEmpty() { return size() == 0; }

		public virtual bool contains(object o)
		{
			for (Iterator i = iterator(); i.hasNext();) if (eq(o, i.next())) return true;
			return false;
		}

		public virtual bool add(object o) { throw new java.lang.UnsupportedOperationException(); }

		public virtual bool remove(object o)
		{
			for (Iterator i = iterator(); i.hasNext();)
				if (eq(o, i.next())) { i.remove(); return true; }
			return false;
		}

		public virtual void clear() { for (Iterator i = iterator(); i.hasNext();) { i.next(); i.remove(); } }

		public virtual object[] toArray()
		{
			SList l = new SList();
			for (Iterator i = iterator(); i.hasNext();) l.Add(i.next());
			return l.ToArray();
		}

		/// <summary>The elements in an array of a's element type: a itself when it is large enough (null after the last element), else a new one.</summary>
		public virtual object[] toArray(object[] a)
		{
			object[] all = toArray();
			object[] r = a.Length >= all.Length ? a : (object[])global::System.Array.CreateInstance(a.GetType().GetElementType(), all.Length);
			global::System.Array.Copy(all, r, all.Length);
			if (r.Length > all.Length) r[all.Length] = null;
			return r;
		}

		public override string ToString()
		{
			global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder("[");
			for (Iterator i = iterator(); i.hasNext();)
			{
				object e = i.next();
				sb.Append(e == this ? "(this Collection)" : com.ms.vjsharp.lang.StringImpl.valueOf(e));
				if (i.hasNext()) sb.Append(", ");
			}
			return sb.Append(']').ToString();
		}

		/// <summary>Java's element equality: both null, or o.equals(e).</summary>
		internal static bool eq(object o, object e) { return o == null ? e == null : o.Equals(e); }

		/// <summary>Iterates over a copy of the elements; remove hands the last element to the owner's remover.</summary>
		internal sealed class Snapshot : Iterator, Enumeration
		{
			private readonly SList items;
			private readonly global::System.Action<object> remover;
			private int index = 0;
			private bool canRemove;

			internal Snapshot(global::System.Collections.IEnumerable items, global::System.Action<object> remover)
			{
				this.items = new SList();
				foreach (object o in items) this.items.Add(o);
				this.remover = remover;
			}

			public bool hasNext() { return index < items.Count; }
			public bool hasMoreElements() { return hasNext(); }
			public object nextElement() { return next(); }

			public object next()
			{
				if (index >= items.Count) throw new NoSuchElementException();
				canRemove = true;
				return items[index++];
			}

			public void remove()
			{
				if (!canRemove || remover == null) throw new java.lang.IllegalStateException();
				canRemove = false;
				remover(items[index - 1]);
			}
		}
	}
}
