/*
 * Immutable pairing of a NewLocalExprKind with an integer index; LocalExprKindOption wraps it as
 * its expr variant. create and setLocalExprKind both reject a null kind, so the kind is never null
 * on a constructed instance and GetHashCode can call it directly. The index is not checked.
 * Equality compares the kind through its eq and the index by value, and the hash is cached after
 * the first call.
 */
namespace elmevio.manip.impl.types
{
	using System.Text;

	using ImmObject = schema.runtime.datatypes.ImmObject;

	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

	using SchemaException = schema.runtime.err.SchemaException;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LocalExprKindWithPos : ImmObject
	{
		
		private const int TYPE_HASH = 1547761018;

		/// <summary>
		/// 0 means not computed; GetHashCode fills it in.
		/// </summary>
		private int hash;

		
		private readonly elmevio.reportschema.document.NewLocalExprKind localExprKind;
		private readonly int ix;

		
		/// <summary>
		/// Private; create and the setters are the only way in, and they carry the null check.
		/// </summary>
		private LocalExprKindWithPos(elmevio.reportschema.document.NewLocalExprKind localExprKind, int ix) 
		{
			this.hash = 0;

			this.localExprKind = localExprKind;
			this.ix = ix;
		}

		
		public static LocalExprKindWithPos create(elmevio.reportschema.document.NewLocalExprKind localExprKind, int ix) 
		{
			// Checks of default constraints
			SchemaException.ensure(localExprKind != null);
			// The index accepts any int, including negatives.
			SchemaException.ensure(true);

			return new LocalExprKindWithPos( localExprKind, ix);
		}
		
		
		public virtual elmevio.reportschema.document.NewLocalExprKind getLocalExprKind()
		{
			return this.localExprKind;
		}

		public virtual int getIx()
		{
			return this.ix;
		}

		
		// modifier methods for each non-oid property
		public virtual LocalExprKindWithPos setLocalExprKind(elmevio.reportschema.document.NewLocalExprKind localExprKind)
		{
			 // Checks of constraints
			SchemaException.ensure(localExprKind != null);
			// New object with the same index and a fresh, uncomputed hash.
			return new LocalExprKindWithPos( localExprKind, this.ix);
		}

		public virtual LocalExprKindWithPos setIx(int ix)
		{
			 // Checks of constraints
			SchemaException.ensure(true);
			return new LocalExprKindWithPos( this.localExprKind, ix);
		}


		public override bool Equals(object obj)
		{
			return obj is LocalExprKindWithPos && this.eq((LocalExprKindWithPos)obj);
		}
		public virtual bool eq(LocalExprKindWithPos obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			
  
			// The kind is compared first; the index is checked only if the kinds match.
			return eqLocalExprKind( this, obj) && 
				eqIx( this, obj) && 
				true;
		}
	
		private static bool eqLocalExprKind(LocalExprKindWithPos o1, LocalExprKindWithPos o2)
		{
			elmevio.reportschema.document.NewLocalExprKind v1 = o1.getLocalExprKind();
			elmevio.reportschema.document.NewLocalExprKind v2 = o2.getLocalExprKind();
			// Both null is equal and one null is unequal; otherwise NewLocalExprKind.eq decides.
			return v1 == null ? v2 == null
				: v2 != null && v1.eq(v2);
		}
		private static bool eqIx(LocalExprKindWithPos o1, LocalExprKindWithPos o2)
		{
			int v1 = o1.getIx();
			int v2 = o2.getIx();
			return v1 == v2;
		}
		
		
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("localExprKind=");
			// StringBuilder calls the kind's ToString here, so the output nests the kind's own
			// text.
			sb.Append(this.getLocalExprKind());
			sb.Append(", ");
			sb.Append("ix=");
			sb.Append(this.getIx());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// Lazily computing hash-code.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Relies on the kind being non-null, which create and setLocalExprKind enforce.
				h ^= this.localExprKind.GetHashCode() + -2030916508;
				h ^= this.ix + -1345880449;
				// Falls back to TYPE_HASH if the XOR mix cancels to 0, keeping 0 free as the "not
				// computed" marker.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}
	}
	
}
