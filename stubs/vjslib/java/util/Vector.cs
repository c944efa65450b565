// Stand-in for the Visual J# runtime (vjslib): java.util.Vector, written from the project's callers.
using SList = global::System.Collections.Generic.List<object>;

namespace java.util
{
	public class Vector : AbstractList
	{
		internal readonly SList items;

		public Vector() { items = new SList(); }

		public Vector(int initialCapacity) : this(initialCapacity, 0) { }

		/// <summary>
		/// capacityIncrement is ignored; Java's Vector grows by it when it is positive.
		/// </summary>
		public Vector(int initialCapacity, int capacityIncrement)
		{
			if (initialCapacity < 0) throw new java.lang.IllegalArgumentException();
			items = new SList(initialCapacity);
		}

		public virtual void addElement(object o) { add(o); }
		public virtual object elementAt(int index) { lock (items) { if (index < 0 || index >= items.Count) throw new java.lang.ArrayIndexOutOfBoundsException(index + " >= " + items.Count); return items[index]; } }
		public virtual void setElementAt(object o, int index) { lock (items) { if (index < 0 || index >= items.Count) throw new java.lang.ArrayIndexOutOfBoundsException(index + " >= " + items.Count); items[index] = o; } }
		public virtual void removeElementAt(int index) { lock (items) { if (index < 0 || index >= items.Count) throw new java.lang.ArrayIndexOutOfBoundsException(index + " >= " + items.Count); items.RemoveAt(index); } }
		public virtual bool removeElement(object o) { return remove(o); }
		public virtual void removeAllElements() { clear(); }
		public virtual object firstElement() { lock (items) { if (items.Count == 0) throw new NoSuchElementException(); return items[0]; } }
		public virtual Enumeration elements() { lock (items) return new Snapshot(items, null); }

		/// <summary>Truncates, or grows with nulls up to newSize.</summary>
		public virtual void setSize(int newSize)
		{
			lock (items)
			{
				// A negative newSize throws the .NET ArgumentOutOfRangeException from RemoveRange,
				// where Java throws ArrayIndexOutOfBoundsException.
				if (newSize < items.Count) items.RemoveRange(newSize, items.Count - newSize);
				else while (items.Count < newSize) items.Add(null);
			}
		}

		/// <summary>
		/// get, set, add at an index and remove by index throw IndexOutOfBoundsException here;
		/// Java's Vector throws ArrayIndexOutOfBoundsException.
		/// </summary>
		private void check(int index, int size) { if (index < 0 || index >= size) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + size); }

		public override int size() { lock (items) return items.Count; }
		public override object get(int index) { lock (items) { check(index, items.Count); return items[index]; } }
		public override object set(int index, object element) { lock (items) { check(index, items.Count); object old = items[index]; items[index] = element; return old; } }
		public override void add(int index, object element) { lock (items) { check(index, items.Count + 1); items.Insert(index, element); } }
		public override bool add(object o) { lock (items) items.Add(o); return true; }
		public override object remove(int index) { lock (items) { check(index, items.Count); object old = items[index]; items.RemoveAt(index); return old; } }
		public override void clear() { lock (items) items.Clear(); }
		public override int indexOf(object o) { lock (items) { for (int i = 0; i < items.Count; i++) if (eq(o, items[i])) return i; return -1; } }
		public override object[] toArray() { lock (items) return items.ToArray(); }
	}
}
