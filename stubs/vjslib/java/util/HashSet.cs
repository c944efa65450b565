// Stand-in for the Visual J# runtime (vjslib): java.util.HashSet, written from the project's callers.
namespace java.util
{
	public class HashSet : AbstractSet
	{
		private readonly global::System.Collections.Generic.HashSet<object> set = new global::System.Collections.Generic.HashSet<object>();

		public HashSet() { }

		public HashSet(Collection c) { foreach (object o in c.toArray()) set.Add(o); }

		/// <summary>
		/// The capacity is ignored; a negative one does not throw as in Java.
		/// </summary>
		public HashSet(int initialCapacity) { }

		public override Iterator iterator() { return new Snapshot(set, o => set.Remove(o)); }
		public override int size() { return set.Count; }
		public override bool contains(object o) { return set.Contains(o); }
		public override bool add(object o) { return set.Add(o); }
		public override bool remove(object o) { return set.Remove(o); }
		public override void clear() { set.Clear(); }
	}
}
