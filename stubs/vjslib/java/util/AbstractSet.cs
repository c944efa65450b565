// Stand-in for the Visual J# runtime (vjslib): java.util.AbstractSet, written from the project's callers.
namespace java.util
{
	public abstract class AbstractSet : AbstractCollection, Set
	{
		public override bool Equals(object o)
		{
			if (o == this) return true;
			Set s = o as Set;
			if (s == null || s.size() != size()) return false;
			for (Iterator i = s.iterator(); i.hasNext();) if (!contains(i.next())) return false;
			return true;
		}

		public override int GetHashCode()
		{
			int h = 0;
			for (Iterator i = iterator(); i.hasNext();) { object e = i.next(); h = unchecked(h + (e == null ? 0 : e.GetHashCode())); }
			return h;
		}

		/// <summary>A set view whose elements and removal come from its owner (a map's keys or entries).</summary>
		internal sealed class View : AbstractSet
		{
			private readonly global::System.Func<global::System.Collections.IEnumerable> items;
			private readonly global::System.Func<int> count;
			private readonly global::System.Action<object> remover;

			internal View(global::System.Func<global::System.Collections.IEnumerable> items, global::System.Func<int> count, global::System.Action<object> remover)
			{
				this.items = items;
				this.count = count;
				this.remover = remover;
			}

			public override Iterator iterator() { return new Snapshot(items(), remover); }
			public override int size() { return count(); }
		}
	}
}
