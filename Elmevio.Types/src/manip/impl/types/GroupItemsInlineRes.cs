/*
 * Pairs a grid-or-iterator with a set of group items as an immutable result value, and both fields
 * must be non-null. create and the two setters check the new value before building an instance,
 * and the setters leave the receiver unchanged. Equality compares the grid first and then the
 * group items, each by its own eq. GetHashCode caches a hash built from both fields.
 */
namespace elmevio.manip.impl.types
{
	using System;
	using java.lang;
	using com.ms.vjsharp.cor;
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using elmevio.odl.intf;
	using elmevio.odl.intf.types;
	using elmevio.odl.intf.types.query;
	using elmevio.reportschema;
	using elmevio.reportschema.document;
	using elmevio.reportschema.selAndPtrs;
	using schema.runtime.datatypes;
    
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GroupItemsInlineRes : ImmObject
	{
		/// <summary>
		/// Starting value for the hash and the fallback used when the combined value would be zero.
		/// </summary>
		private const int TYPE_HASH = -1872127066;
		/// <summary>
		/// Cached hash; zero means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly GridOrIter grid;
		private readonly GroupItems groupItems;
		
		private GroupItemsInlineRes(GridOrIter grid, GroupItems groupItems)
		{
			hash = 0;
			this.grid = grid;
			this.groupItems = groupItems;
		}
		
		public static GroupItemsInlineRes create(GridOrIter grid, GroupItems groupItems)
		{
			SchemaException.ensure(grid != null);
			SchemaException.ensure(groupItems != null);
			GroupItemsInlineRes result = new GroupItemsInlineRes(grid, groupItems);
			return result;
		}
		
		public virtual GridOrIter getGrid()
		{
			GridOrIter result = grid;
			return result;
		}
		
		public virtual GroupItems getGroupItems()
		{
			GroupItems result = groupItems;
			return result;
		}
		
		/// <summary>
		/// Returns a new instance that keeps the current group items.
		/// </summary>
		public virtual GroupItemsInlineRes setGrid(GridOrIter grid)
		{
			SchemaException.ensure(grid != null);
			GroupItemsInlineRes result = new GroupItemsInlineRes(grid, groupItems);
			return result;
		}
		
		public virtual GroupItemsInlineRes setGroupItems(GroupItems groupItems)
		{
			SchemaException.ensure(groupItems != null);
			GroupItemsInlineRes result = new GroupItemsInlineRes(grid, groupItems);
			return result;
		}
		
		public override bool Equals(Object obj)
		{
			bool result = (obj is GroupItemsInlineRes && eq((GroupItemsInlineRes) obj));
			return result;
		}
		
		public virtual bool eq(GroupItemsInlineRes obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// Both parts must match; identical references return true above before any field
				// is read.
				return eqGrid(this, obj) && eqGroupItems(this, obj);
			}
		}
		
		private static bool eqGrid(GroupItemsInlineRes o1, GroupItemsInlineRes o2)
		{
			GridOrIter v1 = o1.getGrid();
			GridOrIter v2 = o2.getGrid();
			// Relies on GridOrIter.eq, which compares the tag, so a grid and an iterator never
			// match even when their payloads are equal.
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}
		
		private static bool eqGroupItems(GroupItemsInlineRes o1, GroupItemsInlineRes o2)
		{
			GroupItems v1 = o1.getGroupItems();
			GroupItems v2 = o2.getGroupItems();
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}
		
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("grid=");
			buf.append(getGrid());
			buf.append(", ");
			buf.append("groupItems=");
			buf.append(getGroupItems());
			buf.append("}");
			String result = buf.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				{
					int hc0 = grid.GetHashCode();
					// Uses the same grid offset as GroupInlineRes, so the two types differ in
					// their seed and second field.
					h ^= hc0 + (-606017386);
				}
				{
					int hc0 = groupItems.GetHashCode();
					// Each field has its own offset, so swapping equal hashes between the two
					// fields changes the result.
					h ^= hc0 + (-832284207);
				}
				// Keeps zero free as the marker for an uncached hash.
				this.hash = (h == 0)?TYPE_HASH:h;
			}
			int result = hash;
			return result;
		}
		
	}
	
}
