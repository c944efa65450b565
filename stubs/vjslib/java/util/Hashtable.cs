// Stand-in for the Visual J# runtime (vjslib): java.util.Hashtable, written from the project's callers.
// Backed by System.Collections.Hashtable (keys compared by Equals/GetHashCode, as Java's equals/hashCode); synchronized, no null keys or values.
namespace java.util
{
	/// <summary>
	/// Equals and GetHashCode are not overridden, so tables compare by reference, unlike Java's
	/// Hashtable, which compares entries and hashes their sum.
	/// </summary>
	public class Hashtable : Dictionary, Map
	{
		private global::System.Collections.Hashtable table;

		public Hashtable() { table = new global::System.Collections.Hashtable(); }

		public Hashtable(int initialCapacity) : this(initialCapacity, 0.75f) { }

		public Hashtable(int initialCapacity, float loadFactor)
		{
			if (initialCapacity < 0 || !(loadFactor > 0)) throw new java.lang.IllegalArgumentException();
			// The load factor is only checked, never used for rehashing as Java's is.
			table = new global::System.Collections.Hashtable(initialCapacity);
		}

		private static object nn(object o) { if (o == null) throw new java.lang.NullPointerException(); return o; }

		/// <summary>Java's clone under its Java name, as the Oracle code calls it; the same as MemberwiseClone.</summary>
		public virtual object clone() { return MemberwiseClone(); }

		public override int size() { lock (table) return table.Count; }
		public override bool isEmpty() { return size() == 0; }
		public override Enumeration keys() { lock (table) return new AbstractCollection.Snapshot(table.Keys, null); }
		public override Enumeration elements() { lock (table) return new AbstractCollection.Snapshot(table.Values, null); }
		public override object get(object key) { lock (table) return table[nn(key)]; }

		public override object put(object key, object value)
		{
			nn(value);
			lock (table)
			{
				object old = table[nn(key)];
				table[key] = value;
				return old;
			}
		}

		public override object remove(object key)
		{
			lock (table)
			{
				object old = table[nn(key)];
				table.Remove(key);
				return old;
			}
		}

		public virtual bool containsKey(object key) { lock (table) return table.ContainsKey(nn(key)); }
		public virtual bool contains(object value) { nn(value); lock (table) foreach (object v in table.Values) if (value.Equals(v)) return true; return false; }
		public virtual void clear() { lock (table) table.Clear(); }

		public virtual Set keySet() { return new AbstractSet.View(() => { lock (table) return new global::System.Collections.ArrayList(table.Keys); }, size, k => remove(k)); }

		public virtual Collection values() { return new AbstractMap.Values(() => { lock (table) return new global::System.Collections.ArrayList(table.Values); }, size); }

		public virtual Set entrySet() { return new AbstractSet.View(entries, size, e => remove(((Map.Entry)e).getKey())); }

		private global::System.Collections.IEnumerable entries()
		{
			global::System.Collections.ArrayList l = new global::System.Collections.ArrayList();
			lock (table) foreach (global::System.Collections.DictionaryEntry e in table) l.Add(new AbstractMap.Pair(e.Key, e.Value));
			return l;
		}

		/// <summary>Java's clone: a new table holding the same keys and values.</summary>
		public new virtual object MemberwiseClone()
		{
			lock (table)
			{
				Hashtable c = (Hashtable)base.MemberwiseClone();
				c.table = (global::System.Collections.Hashtable)table.Clone();
				return c;
			}
		}

		public override string ToString() { return AbstractMap.text(entrySet().iterator()); }
	}
}
