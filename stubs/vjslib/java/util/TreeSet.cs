// Stand-in for the Visual J# runtime (vjslib): java.util.TreeSet, written from the project's callers.
namespace java.util
{
	/// <summary>
	/// Unlike Java's TreeSet, this stub lacks headSet, tailSet, subSet, comparator and the
	/// collection constructor.
	/// </summary>
	public class TreeSet : AbstractSet
	{
		private readonly global::System.Collections.Generic.SortedSet<object> set;

		public TreeSet() : this((Comparator)null) { }

		public TreeSet(Comparator c) { set = new global::System.Collections.Generic.SortedSet<object>(new TreeMap.Order(c)); }

		public override Iterator iterator() { return new Snapshot(set, o => set.Remove(o)); }
		public override int size() { return set.Count; }
		public override bool contains(object o) { return set.Contains(o); }
		public override bool add(object o) { return set.Add(o); }
		public override bool remove(object o) { return set.Remove(o); }
		public override void clear() { set.Clear(); }

		public virtual object first() { if (set.Count == 0) throw new NoSuchElementException(); return set.Min; }
		public virtual object last() { if (set.Count == 0) throw new NoSuchElementException(); return set.Max; }
	}
}
