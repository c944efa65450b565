/*
 * Immutable value record holding an RSIter reference, two flags and an integer position. Instances
 * come only from create or a setter, and both reject a null iterator, so the iterator field is
 * never null. Setters never mutate the object; each returns a new instance with one field
 * replaced. Equality compares all four fields, and the hash is computed on first use and then
 * cached.
 */
namespace elmevio.manip.impl.types
{
	using System.Text;

	using ImmObject = schema.runtime.datatypes.ImmObject;

	using RSIter = elmevio.reportschema.document.RSIter;

	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

	using SchemaException = schema.runtime.err.SchemaException;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IterHeadersCutAction : ImmObject
	{
		
		/// <summary>
		/// Seed for the hash, and also the value stored when the mixed result comes out as 0.
		/// </summary>
		private const int TYPE_HASH = 620903818;

		/// <summary>
		/// Zero means the hash has not been computed yet. GetHashCode fills it in once, which is
		/// why this is the only field that is not readonly.
		/// </summary>
		private int hash;

		
		private readonly RSIter it;
		private readonly bool isHeader;
		private readonly bool isPage;
		private readonly int pos;

		
		/// <summary>
		/// Private so that every instance goes through create or a setter and their null check on
		/// the iterator.
		/// </summary>
		private IterHeadersCutAction(RSIter it, bool isHeader, bool isPage, int pos) 
		{
			this.hash = 0;

			this.it = it;
			this.isHeader = isHeader;
			this.isPage = isPage;
			this.pos = pos;
		}

		
		public static IterHeadersCutAction create(RSIter it, bool isHeader, bool isPage, int pos) 
		{
			// Checks of default constraints
			SchemaException.ensure(it != null);
			// These checks accept any value; only the iterator has a real constraint.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);

			return new IterHeadersCutAction( it, isHeader, isPage, pos);
		}
		
		
		public virtual RSIter getIt()
		{
			return this.it;
		}

		public virtual bool getIsHeader()
		{
			return this.isHeader;
		}

		public virtual bool getIsPage()
		{
			return this.isPage;
		}

		public virtual int getPos()
		{
			return this.pos;
		}

		
		// modifier methods for each non-oid property
		public virtual IterHeadersCutAction setIt(RSIter it)
		{
			 // Checks of constraints
			SchemaException.ensure(it != null);
			// The new instance starts with hash 0, so its hash is computed again rather than
			// copied from this one.
			return new IterHeadersCutAction( it, this.isHeader, this.isPage, this.pos);
		}

		public virtual IterHeadersCutAction setIsHeader(bool isHeader)
		{
			 // Checks of constraints
			SchemaException.ensure(true);
			return new IterHeadersCutAction( this.it, isHeader, this.isPage, this.pos);
		}

		public virtual IterHeadersCutAction setIsPage(bool isPage)
		{
			 // Checks of constraints
			SchemaException.ensure(true);
			return new IterHeadersCutAction( this.it, this.isHeader, isPage, this.pos);
		}

		public virtual IterHeadersCutAction setPos(int pos)
		{
			 // Checks of constraints
			SchemaException.ensure(true);
			return new IterHeadersCutAction( this.it, this.isHeader, this.isPage, pos);
		}


		public override bool Equals(object obj)
		{
			// An object of another type, or null, gives false before the cast is tried.
			return obj is IterHeadersCutAction && this.eq((IterHeadersCutAction)obj);
		}
		public virtual bool eq(IterHeadersCutAction obj)
		{
			if (obj == null) return false;
			// The same reference returns true without comparing fields one by one.
			if (this == obj) return true;
			
  
			return eqIt( this, obj) && 
				eqIsHeader( this, obj) && 
				eqIsPage( this, obj) && 
				eqPos( this, obj) && 
				true;
		}
	
		private static bool eqIt(IterHeadersCutAction o1, IterHeadersCutAction o2)
		{
			RSIter v1 = o1.getIt();
			RSIter v2 = o2.getIt();
			// Two nulls count as equal; otherwise RSIter.eq decides rather than reference
			// identity.
			return v1 == null ? v2 == null
				: v2 != null && v1.eq(v2);
		}
		private static bool eqIsHeader(IterHeadersCutAction o1, IterHeadersCutAction o2)
		{
			bool v1 = o1.getIsHeader();
			bool v2 = o2.getIsHeader();
			return v1 == v2;
		}
		private static bool eqIsPage(IterHeadersCutAction o1, IterHeadersCutAction o2)
		{
			bool v1 = o1.getIsPage();
			bool v2 = o2.getIsPage();
			return v1 == v2;
		}
		private static bool eqPos(IterHeadersCutAction o1, IterHeadersCutAction o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}
		
		
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("it=");
			sb.Append(this.getIt());
			sb.Append(", ");
			sb.Append("isHeader=");
			// Writes lowercase literals, since appending a bool directly would give "True" or
			// "False".
			sb.Append(this.getIsHeader() ? "true" : "false");
			sb.Append(", ");
			sb.Append("isPage=");
			sb.Append(this.getIsPage() ? "true" : "false");
			sb.Append(", ");
			sb.Append("pos=");
			sb.Append(this.getPos());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// Lazily computing hash-code.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= this.it.GetHashCode() + -1345880453;
				// Each flag XORs in a different constant for true and for false, so toggling
				// either flag changes the hash.
				h ^= this.isHeader ? (-2046621273) : 2046621272;
				h ^= this.isPage ? 1790281769 : (-1790281770);
				// The addition wraps on overflow in the default unchecked context instead of
				// throwing.
				h ^= this.pos + 1227385604;
				// If the terms cancel to 0, TYPE_HASH is stored instead, so the cache never holds
				// the "not computed" marker after a computation.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}
	}
	
}
