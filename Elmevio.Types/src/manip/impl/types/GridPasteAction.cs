/*
 * Holds three integers, a position, a column and a count of new columns, as an immutable value.
 * create and the setters accept any int values, and each setter returns a new instance with one
 * field replaced. eq compares the three fields in order. GetHashCode mixes them with fixed
 * per-field offsets into a hash cached after first use.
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
	public class GridPasteAction : ImmObject
	{
		private const int TYPE_HASH = 1832663907;
		private int hash;
		/// <summary>
		/// No range is enforced, so negative positions are accepted.
		/// </summary>
		private readonly int pos;
		private readonly int col;
		/// <summary>
		/// Zero and negative counts pass create unchanged.
		/// </summary>
		private readonly int newCols;
		
		private GridPasteAction(int pos, int col, int newCols)
		{
			hash = 0;
			this.pos = pos;
			this.col = col;
			this.newCols = newCols;
		}
		
		public static GridPasteAction create(int pos, int col, int newCols)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			GridPasteAction result = new GridPasteAction(pos, col, newCols);
			return result;
		}
		
		public virtual int getPos()
		{
			int result = pos;
			return result;
		}
		
		public virtual int getCol()
		{
			int result = col;
			return result;
		}
		
		public virtual int getNewCols()
		{
			int result = newCols;
			return result;
		}
		
		/// <summary>
		/// Returns a copy with pos replaced; the receiver is left unchanged and the copy starts
		/// with its hash uncached.
		/// </summary>
		public virtual GridPasteAction setPos(int pos)
		{
			SchemaException.ensure(true);
			GridPasteAction result = new GridPasteAction(pos, col, newCols);
			return result;
		}
		
		public virtual GridPasteAction setCol(int col)
		{
			SchemaException.ensure(true);
			GridPasteAction result = new GridPasteAction(pos, col, newCols);
			return result;
		}
		
		public virtual GridPasteAction setNewCols(int newCols)
		{
			SchemaException.ensure(true);
			GridPasteAction result = new GridPasteAction(pos, col, newCols);
			return result;
		}
		
		public override bool Equals(Object obj)
		{
			// Rejects null and objects of other types before any field comparison.
			bool result = (obj is GridPasteAction && eq((GridPasteAction) obj));
			return result;
		}
		
		public virtual bool eq(GridPasteAction obj)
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
				// Instances are equal exactly when all three integers match; the reference check
				// above is only a shortcut.
				return eqPos(this, obj) && eqCol(this, obj) && eqNewCols(this, obj);
			}
		}
		
		private static bool eqPos(GridPasteAction o1, GridPasteAction o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}
		
		private static bool eqCol(GridPasteAction o1, GridPasteAction o2)
		{
			int v1 = o1.getCol();
			int v2 = o2.getCol();
			return v1 == v2;
		}
		
		private static bool eqNewCols(GridPasteAction o1, GridPasteAction o2)
		{
			int v1 = o1.getNewCols();
			int v2 = o2.getNewCols();
			return v1 == v2;
		}
		
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("pos=");
			buf.append(getPos());
			buf.append(", ");
			buf.append("col=");
			buf.append(getCol());
			buf.append(", ");
			buf.append("newCols=");
			buf.append(getNewCols());
			buf.append("}");
			String result = buf.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each field adds its own offset before the XOR. For example, pos = col = 5
				// contribute 1227385609 and 1227373109, which differ. Without the offsets, equal
				// values in two fields would cancel under XOR.
				int h = TYPE_HASH;
				h ^= pos + 1227385604;
				h ^= col + 1227373104;
				// In the default unchecked context, large field values make these sums wrap
				// instead of throwing.
				h ^= newCols + (-558965405);
				// A zero result is stored as TYPE_HASH so that zero keeps meaning "not yet
				// computed".
				this.hash = (h == 0)?TYPE_HASH:h;
			}
			int result = hash;
			return result;
		}
		
	}
	
}
