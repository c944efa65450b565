// Stand-in for the Visual J# runtime (vjslib): java.util.AbstractMap, written from the project's callers.
namespace java.util
{
	public abstract class AbstractMap : Map
	{
		/// <summary>
		/// Java's AbstractMap builds every one of these except entrySet on top of the entry set,
		/// with put throwing UnsupportedOperationException; here each is abstract, and a subclass
		/// must supply it.
		/// </summary>
		public abstract Set entrySet();
		public abstract object get(object key);
		public abstract object put(object key, object value);
		public abstract object remove(object key);
		public abstract bool containsKey(object key);
		public abstract int size();
		public abstract void clear();
		public abstract Set keySet();
		public abstract Collection values();

		public virtual bool isEmpty() { return size() == 0; }

		public override bool Equals(object o)
		{
			if (o == this) return true;
			Map m = o as Map;
			if (m == null || m.size() != size()) return false;
			for (Iterator i = entrySet().iterator(); i.hasNext();)
			{
				Map.Entry e = (Map.Entry)i.next();
				object v = e.getValue();
				if (v == null ? !(m.get(e.getKey()) == null && m.containsKey(e.getKey())) : !v.Equals(m.get(e.getKey()))) return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			int h = 0;
			for (Iterator i = entrySet().iterator(); i.hasNext();) h = unchecked(h + i.next().GetHashCode());
			return h;
		}

		public override string ToString() { return text(entrySet().iterator()); }

		internal static string text(Iterator i)
		{
			global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder("{");
			while (i.hasNext())
			{
				sb.Append(i.next());
				if (i.hasNext()) sb.Append(", ");
			}
			return sb.Append('}').ToString();
		}

		/// <summary>A key-value pair as a map's entry set hands it out.</summary>
		internal sealed class Pair : Map.Entry
		{
			private readonly object key, value;

			internal Pair(object key, object value) { this.key = key; this.value = value; }

			public object getKey() { return key; }
			public object getValue() { return value; }

			public override bool Equals(object o)
			{
				Map.Entry e = o as Map.Entry;
				return e != null && AbstractCollection.eq(key, e.getKey()) && AbstractCollection.eq(value, e.getValue());
			}

			public override int GetHashCode() { return (key == null ? 0 : key.GetHashCode()) ^ (value == null ? 0 : value.GetHashCode()); }

			public override string ToString() { return com.ms.vjsharp.lang.StringImpl.valueOf(key) + "=" + com.ms.vjsharp.lang.StringImpl.valueOf(value); }
		}

		/// <summary>A read-through collection of a map's values.</summary>
		internal sealed class Values : AbstractCollection
		{
			private readonly global::System.Func<global::System.Collections.IEnumerable> items;
			private readonly global::System.Func<int> count;

			internal Values(global::System.Func<global::System.Collections.IEnumerable> items, global::System.Func<int> count) { this.items = items; this.count = count; }

			public override Iterator iterator() { return new Snapshot(items(), null); }
			public override int size() { return count(); }
		}
	}
}
