/*
 * Holds an immutable triple of a GridOrIter, a GroupItems query value and a ReportSchema, all
 * three required to be non-null. Instances come only from create, which checks each argument with
 * SchemaException.ensure before calling the private constructor. Each set method builds a new
 * instance with one field replaced and leaves the receiver untouched. Equality compares the three
 * fields through their own eq methods, and the hash code is derived from the same three fields and
 * cached after the first request.
 */
namespace elmevio.manip.impl.types
{
	public class GroupItemsInlineResInternal : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -791101309;
		
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so the
		/// value is computed once per instance.
		/// </summary>
		private int hash;
		private readonly GridOrIter grid;

		private readonly elmevio.odl.intf.types.query.GroupItems groupItems;

		private readonly elmevio.reportschema.document.ReportSchema report;

		/// <summary>
		/// Private so that every instance passes through create or a set method, and both check for
		/// null first.
		/// </summary>
		private GroupItemsInlineResInternal(GridOrIter grid, elmevio.odl.intf.types.query.GroupItems groupItems, elmevio.reportschema.document.ReportSchema report)
		{
			this.hash = 0;
			this.grid = grid;
			this.groupItems = groupItems;
			this.report = report;
		}

		public static GroupItemsInlineResInternal create(GridOrIter grid, elmevio.odl.intf.types.query.GroupItems groupItems, elmevio.reportschema.document.ReportSchema report)
		{
			schema.runtime.err.SchemaException.ensure(grid != null);
			schema.runtime.err.SchemaException.ensure(groupItems != null);
			schema.runtime.err.SchemaException.ensure(report != null);
			GroupItemsInlineResInternal instance_ = new GroupItemsInlineResInternal(grid, groupItems, report);
			return instance_;
		}


		public virtual GridOrIter getGrid()
		{
			GridOrIter result = grid;
			return result;
		}

		public virtual elmevio.odl.intf.types.query.GroupItems getGroupItems()
		{
			elmevio.odl.intf.types.query.GroupItems result = groupItems;
			return result;
		}

		public virtual elmevio.reportschema.document.ReportSchema getReport()
		{
			elmevio.reportschema.document.ReportSchema result = report;
			return result;
		}

		/// <summary>
		/// Returns a copy with grid replaced while the receiver keeps its old value, so callers
		/// must use the returned object.
		/// </summary>
		public virtual GroupItemsInlineResInternal setGrid(GridOrIter grid)
		{
			schema.runtime.err.SchemaException.ensure(grid != null);
			GroupItemsInlineResInternal instance_ = new GroupItemsInlineResInternal(grid, groupItems, report);
			return instance_;
		}

		public virtual GroupItemsInlineResInternal setGroupItems(elmevio.odl.intf.types.query.GroupItems groupItems)
		{
			schema.runtime.err.SchemaException.ensure(groupItems != null);
			GroupItemsInlineResInternal instance_ = new GroupItemsInlineResInternal(grid, groupItems, report);
			return instance_;
		}

		public virtual GroupItemsInlineResInternal setReport(elmevio.reportschema.document.ReportSchema report)
		{
			schema.runtime.err.SchemaException.ensure(report != null);
			GroupItemsInlineResInternal instance_ = new GroupItemsInlineResInternal(grid, groupItems, report);
			return instance_;
		}

		public override bool Equals(object obj)
		{
			bool result = obj is GroupItemsInlineResInternal && eq((GroupItemsInlineResInternal) obj);
			return result;
		}

		/// <summary>
		/// Null yields false and the same reference yields true without any field checks. Otherwise
		/// all three fields must match, checked in the order grid, groupItems, report and stopping
		/// at the first mismatch.
		/// </summary>
		public virtual bool eq(GroupItemsInlineResInternal obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else
			{
				result = eqGrid(this, obj) && eqGroupItems(this, obj) && eqReport(this, obj);
			}
			return result;
		}


		private static bool eqGrid(GroupItemsInlineResInternal o1, GroupItemsInlineResInternal o2)
		{
			GridOrIter v1 = o1.getGrid();
			GridOrIter v2 = o2.getGrid();
			// Two null fields count as equal, and one null against a non-null counts as unequal;
			// create and the set methods keep these fields non-null.
			bool result = (v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null;
			return result;
		}

		private static bool eqGroupItems(GroupItemsInlineResInternal o1, GroupItemsInlineResInternal o2)
		{
			elmevio.odl.intf.types.query.GroupItems v1 = o1.getGroupItems();
			elmevio.odl.intf.types.query.GroupItems v2 = o2.getGroupItems();
			bool result = (v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null;
			return result;
		}

		private static bool eqReport(GroupItemsInlineResInternal o1, GroupItemsInlineResInternal o2)
		{
			elmevio.reportschema.document.ReportSchema v1 = o1.getReport();
			elmevio.reportschema.document.ReportSchema v2 = o2.getReport();
			bool result = (v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null;
			return result;
		}

		/// <summary>
		/// Produces text of the form {grid=..., groupItems=..., report=...}, using each field's own
		/// string form.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("grid=");
			sb.append((object) getGrid());
			sb.append(", ");
			sb.append("groupItems=");
			sb.append((object) getGroupItems());
			sb.append(", ");
			sb.append("report=");
			sb.append((object) getReport());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Starting from TYPE_HASH, each field's hash gets its own added constant before it
				// is XORed in.
				h = h ^ (grid.GetHashCode() + -606017386);
				h = h ^ (groupItems.GetHashCode() + -832284207);
				h = h ^ (report.GetHashCode() + 2035981956);
				// If the XOR happens to give 0, TYPE_HASH is stored instead, because a stored 0
				// would make the next call compute again.
				hash = h != 0 ? h : TYPE_HASH;
			}
			int result = hash;
			return result;
		}
	}
}
