/*
 * Holds an immutable record of a grid, two flags and an integer position, and uses those four
 * fields for equality and hashing. Instances come only from create, which rejects a null grid.
 * Each setter copies the other three fields into a new instance instead of changing this one. eq
 * compares the fields in order. GetHashCode computes a combined hash once and caches it in the
 * only mutable field.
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
	public class GridHeadersCutAction : ImmObject
	{
		/// <summary>
		/// Seed for the combined hash, also stored in place of a computed hash of zero so that zero
		/// can mark an uncached value.
		/// </summary>
		private const int TYPE_HASH = 1667707320;
		/// <summary>
		/// Zero until GetHashCode first runs; each new instance, including one returned by a
		/// setter, starts uncached.
		/// </summary>
		private int hash;
		private readonly RSGrid gr;
		private readonly bool isHeader;
		private readonly bool isPage;
		private readonly int pos;
		
		private GridHeadersCutAction(RSGrid gr, bool isHeader, bool isPage, int pos)
		{
			hash = 0;
			this.gr = gr;
			this.isHeader = isHeader;
			this.isPage = isPage;
			this.pos = pos;
		}
		
		public static GridHeadersCutAction create(RSGrid gr, bool isHeader, bool isPage, int pos)
		{
			// The grid is the only argument checked here; GetHashCode calls into it and so needs
			// it non-null.
			SchemaException.ensure(gr != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			GridHeadersCutAction result = new GridHeadersCutAction(gr, isHeader, isPage, pos);
			return result;
		}
		
		public virtual RSGrid getGr()
		{
			RSGrid result = gr;
			return result;
		}
		
		public virtual bool getIsHeader()
		{
			bool result = isHeader;
			return result;
		}
		
		public virtual bool getIsPage()
		{
			bool result = isPage;
			return result;
		}
		
		public virtual int getPos()
		{
			int result = pos;
			return result;
		}
		
		/// <summary>
		/// Returns a new instance with the grid replaced; the receiver keeps its old grid and its
		/// cached hash.
		/// </summary>
		public virtual GridHeadersCutAction setGr(RSGrid gr)
		{
			SchemaException.ensure(gr != null);
			GridHeadersCutAction result = new GridHeadersCutAction(gr, isHeader, isPage, pos);
			return result;
		}
		
		public virtual GridHeadersCutAction setIsHeader(bool isHeader)
		{
			SchemaException.ensure(true);
			GridHeadersCutAction result = new GridHeadersCutAction(gr, isHeader, isPage, pos);
			return result;
		}
		
		public virtual GridHeadersCutAction setIsPage(bool isPage)
		{
			SchemaException.ensure(true);
			GridHeadersCutAction result = new GridHeadersCutAction(gr, isHeader, isPage, pos);
			return result;
		}
		
		public virtual GridHeadersCutAction setPos(int pos)
		{
			SchemaException.ensure(true);
			GridHeadersCutAction result = new GridHeadersCutAction(gr, isHeader, isPage, pos);
			return result;
		}
		
		public override bool Equals(Object obj)
		{
			// The is test also admits subclass instances, which then compare through eq field by
			// field.
			bool result = (obj is GridHeadersCutAction && eq((GridHeadersCutAction) obj));
			return result;
		}
		
		public virtual bool eq(GridHeadersCutAction obj)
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
				// Short-circuits at the first differing field, so the grid comparison runs first
				// and the scalar checks only after it succeeds.
				return eqGr(this, obj) && eqIsHeader(this, obj) && eqIsPage(this, obj) && eqPos(this, obj);
			}
		}
		
		private static bool eqGr(GridHeadersCutAction o1, GridHeadersCutAction o2)
		{
			RSGrid v1 = o1.getGr();
			RSGrid v2 = o2.getGr();
			// Delegates to the grid's own eq rather than reference equality, so distinct grid
			// objects can still compare equal.
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}
		
		private static bool eqIsHeader(GridHeadersCutAction o1, GridHeadersCutAction o2)
		{
			bool v1 = o1.getIsHeader();
			bool v2 = o2.getIsHeader();
			return v1 == v2;
		}
		
		private static bool eqIsPage(GridHeadersCutAction o1, GridHeadersCutAction o2)
		{
			bool v1 = o1.getIsPage();
			bool v2 = o2.getIsPage();
			return v1 == v2;
		}
		
		private static bool eqPos(GridHeadersCutAction o1, GridHeadersCutAction o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}
		
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("gr=");
			buf.append(getGr());
			buf.append(", ");
			buf.append("isHeader=");
			buf.append(getIsHeader());
			buf.append(", ");
			buf.append("isPage=");
			buf.append(getIsPage());
			buf.append(", ");
			buf.append("pos=");
			buf.append(getPos());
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
					// gr is non-null here because the constructor is private and both create and
					// setGr reject null.
					int hc0 = gr.GetHashCode();
					h ^= hc0 + (-1345880517);
				}
				// Each flag contributes one of two constants that are bitwise complements, so
				// flipping the flag flips every bit of that term.
				h ^= (!isHeader)?(int) 2046621272:(int) -2046621273;
				h ^= (!isPage)?(int) -1790281770:(int) 1790281769;
				h ^= pos + 1227385604;
				// A combined value of zero is replaced by TYPE_HASH, so the cache always holds a
				// nonzero value once computed and the test above stops recomputing.
				this.hash = (h == 0)?TYPE_HASH:h;
			}
			int result = hash;
			return result;
		}
		
	}
	
}
