namespace elmevio.sybelia.layout.@base
{
	using System.Collections;

	using LayDim = elmevio.sybelia.layout.typeset.LayDim;
	using LParLinePtr = elmevio.sybelia.layout.types.LParLinePtr;
	using SingleParRgn = elmevio.sybelia.layout.types.SingleParRgn;
	using ParSelAccessor = elmevio.sybelia.data.formating.ParSelAccessor;
	using ParLinePtr = elmevio.reportschema.ParLinePtr;
	using ParNode = elmevio.sybelia.rdom.intf.RDOM.ParNode;

	/// <summary>
	/// Caches laid-out paragraphs across layouts, like CachedChartLayouter does charts: a
	/// paragraph laid out again with the same node, space, selection, start and break gets the
	/// region of the first call. An entry used since the last clearDirty survives the next one; an
	/// unused one is dropped.
	/// </summary>
	public class CachedParLayouter : ParLayouter
	{
		private Hashtable cache = new Hashtable();

		public virtual SingleParRgn tryLayout(ParNode node, LayDim dim, ParSelAccessor sel, ParLinePtr ptr, LParLinePtr nextBreakOrNull, bool showHidden)
		{
			Key key = new Key(node, dim, sel, ptr, nextBreakOrNull, showHidden);
			Entry e = (Entry)cache[key];
			if (e == null)
				e = new Entry(typeset.ParTypesetter.tryLayout(node, dim, sel, ptr, nextBreakOrNull, showHidden));
			else
				e.dirty = true;
			cache[key] = e;
			return e.rgn;
		}

		public virtual void clearDirty()
		{
			ArrayList staleKeys = new ArrayList();
			foreach (DictionaryEntry de in cache)
			{
				Entry e = (Entry)de.Value;
				if (e.dirty)
					e.dirty = false;
				else
					staleKeys.Add(de.Key);
			}
			foreach (object key in staleKeys)
				cache.Remove(key);
		}

		class Entry
		{
			public readonly SingleParRgn rgn;
			public bool dirty;

			public Entry(SingleParRgn rgnOrNull)
			{
				this.rgn = rgnOrNull;
				this.dirty = true;
			}
		}

		/// <summary>
		/// The node, the selection and the text metrics are compared as objects; the space, the
		/// start and the break by value.
		/// </summary>
		class Key
		{
			private readonly ParNode node;
			private readonly ParSelAccessor sel;
			private readonly object tm;
			private readonly long w;
			private readonly long h;
			private readonly bool emptyPage;
			private readonly object defTabSize;
			private readonly ParLinePtr ptr;
			private readonly LParLinePtr nextBreakOrNull;
			private readonly bool showHidden;

			public Key(ParNode node, LayDim dim, ParSelAccessor sel, ParLinePtr ptr, LParLinePtr nextBreakOrNull, bool showHidden)
			{
				this.node = node;
				this.sel = sel;
				this.tm = dim.getTm();
				this.w = dim.getW();
				this.h = dim.getH();
				this.emptyPage = dim.isEmptyPage();
				this.defTabSize = dim.getDefTabSize();
				this.ptr = ptr;
				this.nextBreakOrNull = nextBreakOrNull;
				this.showHidden = showHidden;
			}

			public override bool Equals(object obj)
			{
				Key k = obj as Key;
				return k != null && object.ReferenceEquals(node, k.node) && object.ReferenceEquals(sel, k.sel)
					&& object.ReferenceEquals(tm, k.tm) && w == k.w && h == k.h && emptyPage == k.emptyPage
					&& object.Equals(defTabSize, k.defTabSize) && object.Equals(ptr, k.ptr)
					&& object.Equals(nextBreakOrNull, k.nextBreakOrNull) && showHidden == k.showHidden;
			}

			public override int GetHashCode()
			{
				int hash = System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(node);
				hash = hash * 31 + w.GetHashCode();
				hash = hash * 31 + h.GetHashCode();
				hash = hash * 31 + (ptr == null ? 0 : ptr.GetHashCode());
				return hash;
			}
		}
	}
}
