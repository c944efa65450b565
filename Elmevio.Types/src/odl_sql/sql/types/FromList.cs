/*
 * Tagged union with two cases: empty (variant 0) and a single TableSource (variant 1), with the
 * case number held in variant and the payload in value. createEmpty returns one shared instance
 * built in the static constructor, while createTableSource builds a fresh instance and rejects a
 * null table source. Callers test the case with isEmpty or isTableSource and read the payload with
 * asTableSource, which fails on the empty case. match and matchUnpack branch on the same two cases
 * and throw through Err.errM on any other variant.
 */
using System;
namespace elmevio.odl_sql.sql.types
{
	public class FromList : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1180255352;
		private int hash;
		private static readonly FromList CONST_EMPTY;
		/// <summary>
		/// 0 for empty, 1 for a table source; value is null exactly when this is 0.
		/// </summary>
		private readonly int variant;
		private readonly object value;
		
		public static FromList createEmpty()
		{
			FromList result = FromList.CONST_EMPTY;
			return result;
		}
		
		/// <summary>
		/// The two-argument constructor rejects null, so a null table source fails here instead of
		/// producing an empty list.
		/// </summary>
		public static FromList createTableSource(TableSource value)
		{
			FromList result = new FromList(1, (object) value);
			return result;
		}
		
		public  virtual bool isEmpty()
		{
			bool result = this.variant == 0;
			return result;
		}
		
		public  virtual bool isTableSource()
		{
			bool result = this.variant == 1;
			return result;
		}
		
		/// <summary>
		/// Fails through SchemaException.ensure on the empty case rather than returning null.
		/// </summary>
		public  virtual TableSource asTableSource()
		{
			schema.runtime.err.SchemaException.ensure(this.isTableSource());
			TableSource result = (TableSource) this.value;
			return result;
		}
		
		public  virtual void match()
		{
			if (this.isEmpty())
			{
			}
			else
			if (this.isTableSource())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		
		}
		
		/// <summary>
		/// Unlike match, this reads the payload in the table-source case, so asTableSource's check
		/// runs; the value itself is discarded.
		/// </summary>
		public  virtual void matchUnpack()
		{
			if (this.isEmpty())
			{
			}
			else
			if (this.isTableSource())
			{
				this.asTableSource();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		
		}
		
		public override string ToString()
		{
			string result;
			if (this.isEmpty())
			{
				result = "empty";
			}
			else if (this.isTableSource())
			{
				// Produces "tableSource(" plus the table source's string plus ")".
				result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("tableSource(").append((object) this.asTableSource()).ToString()).append(")").ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			
			return result;
		}
		
		public  virtual bool eq(FromList obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if ((object) this == (object) obj)
			{
				return true;
			}
			
			if (this.variant != obj.variant)
			{
				return false;
			}
			
			// Payloads are compared with Equals, not eq; two empty lists both hold null and so
			// compare equal.
			bool result = this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result = obj is FromList && this.eq((FromList)obj);
			return result;
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed depends only on variant: 0 gives 0*(0-79)+1601 = 1601, and 1 gives
				// 1*(1-79)+1601 = 1523. The empty case then XORs in TYPE_HASH, and the
				// table-source case XORs in the payload's hash.
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object v = this.value;
					h = h ^ (v is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) v) : v.GetHashCode());
				}
				else
				{
					h = h ^ TYPE_HASH;
				}
				// A zero would look uncomputed to the check above, so it is replaced by TYPE_HASH.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			
			int result = this.hash;
			return result;
		}
		
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
		
		private FromList(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		private FromList(int variant, object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>
		/// Builds the single empty instance that createEmpty hands out, so every empty list is the
		/// same reference.
		/// </summary>
		static FromList()
		{
			CONST_EMPTY = new FromList(0);
		}
	}
}
