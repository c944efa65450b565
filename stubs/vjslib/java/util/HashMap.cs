// Stand-in for the Visual J# runtime (vjslib): java.util.HashMap, written from the project's callers.
// Backed by a .NET Dictionary; a null key is kept under a private marker.
using SDict = global::System.Collections.Generic.Dictionary<object, object>;

namespace java.util
{
	public class HashMap : AbstractMap
	{
		private static readonly object NULL = new object();
		private readonly SDict map;

		public HashMap() { map = new SDict(); }

		public HashMap(int initialCapacity) { if (initialCapacity < 0) throw new java.lang.IllegalArgumentException(); map = new SDict(initialCapacity); }

		public HashMap(Map m) : this() { for (Iterator i = m.entrySet().iterator(); i.hasNext();) { Map.Entry e = (Map.Entry)i.next(); put(e.getKey(), e.getValue()); } }

		private static object k(object key) { return key ?? NULL; }
		private static object unk(object key) { return key == NULL ? null : key; }

		public override object get(object key) { object v; return map.TryGetValue(k(key), out v) ? v : null; }

		public override object put(object key, object value)
		{
			object old;
			map.TryGetValue(k(key), out old);
			map[k(key)] = value;
			return old;
		}

		public override object remove(object key)
		{
			object old;
			if (!map.TryGetValue(k(key), out old)) return null;
			map.Remove(k(key));
			return old;
		}

		public override bool containsKey(object key) { return map.ContainsKey(k(key)); }
		public override int size() { return map.Count; }
		public override void clear() { map.Clear(); }

		public override Set keySet() { return new AbstractSet.View(keys, () => map.Count, key => remove(key)); }

		public override Collection values() { return new Values(() => map.Values, () => map.Count); }

		public override Set entrySet() { return new AbstractSet.View(entries, () => map.Count, e => remove(((Map.Entry)e).getKey())); }

		private global::System.Collections.IEnumerable keys() { foreach (object key in map.Keys) yield return unk(key); }

		/// <summary>
		/// Each entry is a new read-only Pair without setValue, so unlike Java's HashMap entries it
		/// cannot write a value back into the map.
		/// </summary>
		private global::System.Collections.IEnumerable entries() { foreach (var p in map) yield return new Pair(unk(p.Key), p.Value); }
	}
}
