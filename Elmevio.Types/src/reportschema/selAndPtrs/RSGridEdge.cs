namespace elmevio.reportschema.selAndPtrs
{
	/// <summary>Global edge coordinates inside of a grid.
	/// The integer "col" stands for the column.
	/// For headers, footers, page headers, and page footers,
	/// the iterator "row" iterates over the ROWS of a GRID.
	/// For the details, the iterator "row" iterates over
	/// a REPEAT which iterates over the GRID ROW SETS.</summary>
	public class RSGridEdge : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// TYPE_HASH seeds the hash and stands in when the XOR result is 0, since 0 marks the cache
		/// as empty.
		/// </summary>
		private const int TYPE_HASH = 1753151364;
		private int hash;
		private readonly int col;
		private readonly elmevio.reportschema.selAndPtrs.RSIterEdge row;
		
		private RSGridEdge(int col, elmevio.reportschema.selAndPtrs.RSIterEdge row)
		{
			hash = 0;
			this.col = col;
			this.row = row;
		}
		
		/// <summary>
		/// col is not range-checked, so any int, including a negative one, is accepted. row must be
		/// non-null, because GetHashCode calls row.GetHashCode without a check.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSGridEdge create(int col, elmevio.reportschema.selAndPtrs.RSIterEdge row)
		{
			elmevio.reportschema.selAndPtrs.RSGridEdge result;
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(row != null);
			result = new elmevio.reportschema.selAndPtrs.RSGridEdge(col, row);
			return result;
		}
		
		/// <summary>Column number.
		/// It is important to understand that column numbers are 
		/// numbered from 0, and they do not take into account
		/// the "rowSpans" from the previous columns from the
		/// current row. Example 0, 1, 1</summary>
		public virtual int getCol()
		{
			int result;
			result = col;
			return result;
		}
		
		/// <summary>Row iterator.</summary>
		public virtual elmevio.reportschema.selAndPtrs.RSIterEdge getRow()
		{
			elmevio.reportschema.selAndPtrs.RSIterEdge result;
			result = row;
			return result;
		}
		
		/// <summary>Column number.
		/// It is important to understand that column numbers are 
		/// numbered from 0, and they do not take into account
		/// the "rowSpans" from the previous columns from the
		/// current row. Example 0, 1, 1</summary>
		public virtual elmevio.reportschema.selAndPtrs.RSGridEdge setCol(int col)
		{
			elmevio.reportschema.selAndPtrs.RSGridEdge result;
			schema.runtime.err.SchemaException.ensure(true);
			result = new elmevio.reportschema.selAndPtrs.RSGridEdge(col, row);
			return result;
		}
		
		/// <summary>Row iterator.</summary>
		public virtual elmevio.reportschema.selAndPtrs.RSGridEdge setRow(elmevio.reportschema.selAndPtrs.RSIterEdge row)
		{
			elmevio.reportschema.selAndPtrs.RSGridEdge result;
			schema.runtime.err.SchemaException.ensure(row != null);
			result = new elmevio.reportschema.selAndPtrs.RSGridEdge(col, row);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result;
			result = (obj is elmevio.reportschema.selAndPtrs.RSGridEdge) && eq((elmevio.reportschema.selAndPtrs.RSGridEdge) obj);
			return result;
		}
		
		public virtual bool eq(elmevio.reportschema.selAndPtrs.RSGridEdge obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					// Edges are equal only when col and row both match. col is compared first, so
					// a differing column skips the row comparison.
					result = eqCol(this, obj) && eqRow(this, obj);
				}
			}
			return result;
		}
		
		private static bool eqCol(elmevio.reportschema.selAndPtrs.RSGridEdge o1, elmevio.reportschema.selAndPtrs.RSGridEdge o2)
		{
			bool result;
			int a = o1.getCol();
			int b = o2.getCol();
			result = a == b;
			return result;
		}
		
		private static bool eqRow(elmevio.reportschema.selAndPtrs.RSGridEdge o1, elmevio.reportschema.selAndPtrs.RSGridEdge o2)
		{
			bool result;
			elmevio.reportschema.selAndPtrs.RSIterEdge a = o1.getRow();
			elmevio.reportschema.selAndPtrs.RSIterEdge b = o2.getRow();
			if (a == null)
			{
				if (b != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				if (b == null)
				{
					result = false;
				}
				else
				{
					result = a.eq(b);
				}
			}
			return result;
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("col=");
			buf.append(getCol());
			buf.append(", ");
			buf.append("row=");
			// The row prints through RSIterEdge.ToString, giving for example "{col=2,
			// row=detail(5)}".
			buf.append(getRow());
			buf.append("}");
			string result;
			result = buf.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				result = TYPE_HASH;
				// col is mixed in directly plus a fixed offset, so col 0 contributes 1227373104.
				// In the default unchecked context, a large col wraps instead of throwing.
				result ^= col + 1227373104;
				result ^= row.GetHashCode() + 1227387530;
				// Substituting TYPE_HASH for 0 keeps the cached value distinguishable from "not
				// computed".
				hash = result != 0?result:TYPE_HASH;
			}
			result = hash;
			return result;
		}
	}
}
