/*
 * Bundles a grid-or-iterator, a group command item and a report schema as an immutable result
 * value. All three fields must be non-null, which create and each setter check. Setters return new
 * instances with one field replaced, and eq compares the three fields in order using each field
 * type's eq. GetHashCode XORs the three field hashes, each shifted by its own offset, and caches
 * the total.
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
	public class GroupInlineRes : ImmObject
	{
		private const int TYPE_HASH = 307871656;
		private int hash;
		/// <summary>
		/// Compared with GridOrIter.eq, which also requires the same grid-or-iterator tag.
		/// </summary>
		private readonly GridOrIter grid;
		private readonly GroupCmdItem groupItem;
		private readonly ReportSchema report;
		
		/// <summary>
		/// Performs no checks itself, so create and the setters validate their argument before
		/// calling it.
		/// </summary>
		private GroupInlineRes(GridOrIter grid, GroupCmdItem groupItem, ReportSchema report)
		{
			hash = 0;
			this.grid = grid;
			this.groupItem = groupItem;
			this.report = report;
		}
		
		public static GroupInlineRes create(GridOrIter grid, GroupCmdItem groupItem, ReportSchema report)
		{
			SchemaException.ensure(grid != null);
			SchemaException.ensure(groupItem != null);
			SchemaException.ensure(report != null);
			GroupInlineRes result = new GroupInlineRes(grid, groupItem, report);
			return result;
		}
		
		public virtual GridOrIter getGrid()
		{
			GridOrIter result = grid;
			return result;
		}
		
		public virtual GroupCmdItem getGroupItem()
		{
			GroupCmdItem result = groupItem;
			return result;
		}
		
		public virtual ReportSchema getReport()
		{
			ReportSchema result = report;
			return result;
		}
		
		/// <summary>
		/// Returns a copy holding the new grid alongside the existing item and report.
		/// </summary>
		public virtual GroupInlineRes setGrid(GridOrIter grid)
		{
			SchemaException.ensure(grid != null);
			GroupInlineRes result = new GroupInlineRes(grid, groupItem, report);
			return result;
		}
		
		public virtual GroupInlineRes setGroupItem(GroupCmdItem groupItem)
		{
			SchemaException.ensure(groupItem != null);
			GroupInlineRes result = new GroupInlineRes(grid, groupItem, report);
			return result;
		}
		
		public virtual GroupInlineRes setReport(ReportSchema report)
		{
			SchemaException.ensure(report != null);
			GroupInlineRes result = new GroupInlineRes(grid, groupItem, report);
			return result;
		}
		
		public override bool Equals(Object obj)
		{
			// Null and objects of other types give false without calling eq.
			bool result = (obj is GroupInlineRes && eq((GroupInlineRes) obj));
			return result;
		}
		
		public virtual bool eq(GroupInlineRes obj)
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
				// Stops at the first unequal field; the report comparison runs only when the grid
				// and the item already match.
				return eqGrid(this, obj) && eqGroupItem(this, obj) && eqReport(this, obj);
			}
		}
		
		private static bool eqGrid(GroupInlineRes o1, GroupInlineRes o2)
		{
			GridOrIter v1 = o1.getGrid();
			GridOrIter v2 = o2.getGrid();
			// Two nulls count as equal and one null as unequal; otherwise the grid's eq decides.
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}
		
		private static bool eqGroupItem(GroupInlineRes o1, GroupInlineRes o2)
		{
			GroupCmdItem v1 = o1.getGroupItem();
			GroupCmdItem v2 = o2.getGroupItem();
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}
		
		private static bool eqReport(GroupInlineRes o1, GroupInlineRes o2)
		{
			ReportSchema v1 = o1.getReport();
			ReportSchema v2 = o2.getReport();
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}
		
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("grid=");
			buf.append(getGrid());
			buf.append(", ");
			buf.append("groupItem=");
			buf.append(getGroupItem());
			buf.append(", ");
			buf.append("report=");
			buf.append(getReport());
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
					// Each field's GetHashCode is called directly, which relies on the non-null
					// checks in create and the setters.
					int hc0 = grid.GetHashCode();
					h ^= hc0 + (-606017386);
				}
				{
					int hc0 = groupItem.GetHashCode();
					h ^= hc0 + (-719584542);
				}
				{
					int hc0 = report.GetHashCode();
					h ^= hc0 + 2035981956;
				}
				// Zero is replaced with TYPE_HASH so the cache test above treats the value as
				// computed.
				this.hash = (h == 0)?TYPE_HASH:h;
			}
			int result = hash;
			return result;
		}
		
	}
	
}
