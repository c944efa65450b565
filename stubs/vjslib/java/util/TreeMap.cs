// Stand-in for the Visual J# runtime (vjslib): java.util.TreeMap, written from the project's callers.
// Keys kept in order by a Comparator, or by their natural (Comparable) order.
namespace java.util
{
	public class TreeMap : AbstractMap
	{
		private readonly global::System.Collections.Generic.SortedDictionary<object, object> map;

		public TreeMap() : this((Comparator)null) { }

		public TreeMap(Comparator c) { map = new global::System.Collections.Generic.SortedDictionary<object, object>(new Order(c)); }

		public override object get(object key) { object v; return map.TryGetValue(key, out v) ? v : null; }

		public override object put(object key, object value)
		{
			object old;
			map.TryGetValue(key, out old);
			map[key] = value;
			return old;
		}

		public override object remove(object key)
		{
			object old;
			if (!map.TryGetValue(key, out old)) return null;
			map.Remove(key);
			return old;
		}

		public override bool containsKey(object key) { return map.ContainsKey(key); }
		public override int size() { return map.Count; }
		public override void clear() { map.Clear(); }

		public override Set keySet() { return new AbstractSet.View(() => map.Keys, () => map.Count, key => map.Remove(key)); }

		public override Collection values() { return new Values(() => map.Values, () => map.Count); }

		public override Set entrySet() { return new AbstractSet.View(entries, () => map.Count, e => map.Remove(((Map.Entry)e).getKey())); }

		private global::System.Collections.IEnumerable entries() { foreach (var p in map) yield return new Pair(p.Key, p.Value); }

		/// <summary>The order of a sorted collection: the comparator's, else the keys' compareTo.</summary>
		internal sealed class Order : global::System.Collections.Generic.IComparer<object>
		{
			private readonly Comparator c;

			internal Order(Comparator c) { this.c = c; }

			public int Compare(object a, object b)
			{
				if (c != null) return c.compare(a, b);
				return com.ms.vjsharp.util.Utilities.callCompareTo(com.ms.vjsharp.lang.ComparableCast.genCastToComparable(a), b);
			}
		}
	}
}
