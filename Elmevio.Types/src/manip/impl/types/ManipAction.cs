/*
 * Immutable pairing of a report content pointer with an ActionKind, describing one manipulation;
 * ManipShape stores these in sequence. Both fields must be non-null: create and each setter check
 * this, so GetHashCode and ToString use them without guards. Equality uses each field's own eq,
 * and the hash is computed once and cached.
 */
namespace elmevio.manip.impl.types
{
	using System.Text;

	using ImmObject = schema.runtime.datatypes.ImmObject;

	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

	using SchemaException = schema.runtime.err.SchemaException;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipAction : ImmObject
	{
		
		private const int TYPE_HASH = 1118769527;

		/// <summary>
		/// 0 means the hash has not been computed yet.
		/// </summary>
		private int hash;

		
		private readonly elmevio.reportschema.selAndPtrs.RSReportContPtr context;
		private readonly ActionKind kind;

		
		/// <summary>
		/// Private so the null checks in create and the setters cannot be bypassed.
		/// </summary>
		private ManipAction(elmevio.reportschema.selAndPtrs.RSReportContPtr context, ActionKind kind) 
		{
			this.hash = 0;

			this.context = context;
			this.kind = kind;
		}

		
		public static ManipAction create(elmevio.reportschema.selAndPtrs.RSReportContPtr context, ActionKind kind) 
		{
			// Checks of default constraints
			SchemaException.ensure(context != null);
			// Both references are required; passing null for either makes the check throw.
			SchemaException.ensure(kind != null);

			return new ManipAction( context, kind);
		}
		
		
		public virtual elmevio.reportschema.selAndPtrs.RSReportContPtr getContext()
		{
			return this.context;
		}

		public virtual ActionKind getKind()
		{
			return this.kind;
		}

		
		// modifier methods for each non-oid property
		public virtual ManipAction setContext(elmevio.reportschema.selAndPtrs.RSReportContPtr context)
		{
			 // Checks of constraints
			SchemaException.ensure(context != null);
			// Replaces only the context; the new instance holds the same kind reference as this
			// one.
			return new ManipAction( context, this.kind);
		}

		public virtual ManipAction setKind(ActionKind kind)
		{
			 // Checks of constraints
			SchemaException.ensure(kind != null);
			return new ManipAction( this.context, kind);
		}


		public override bool Equals(object obj)
		{
			return obj is ManipAction && this.eq((ManipAction)obj);
		}
		public virtual bool eq(ManipAction obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			
  
			// Context is compared before kind; a context mismatch skips the kind comparison.
			return eqContext( this, obj) && 
				eqKind( this, obj) && 
				true;
		}
	
		private static bool eqContext(ManipAction o1, ManipAction o2)
		{
			elmevio.reportschema.selAndPtrs.RSReportContPtr v1 = o1.getContext();
			elmevio.reportschema.selAndPtrs.RSReportContPtr v2 = o2.getContext();
			// Goes through RSReportContPtr.eq, so the result is whatever that method decides, not
			// reference identity.
			return v1 == null ? v2 == null
				: v2 != null && v1.eq(v2);
		}
		private static bool eqKind(ManipAction o1, ManipAction o2)
		{
			ActionKind v1 = o1.getKind();
			ActionKind v2 = o2.getKind();
			return v1 == null ? v2 == null
				: v2 != null && v1.eq(v2);
		}
		
		
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("context=");
			sb.Append(this.getContext());
			sb.Append(", ");
			sb.Append("kind=");
			// Appends the kind's own ToString, giving output like "{context=..., kind=...}".
			sb.Append(this.getKind());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// Lazily computing hash-code.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= this.context.GetHashCode() + -1452140961;
				h ^= this.kind.GetHashCode() + -605906716;
				// A mix of 0 is replaced by TYPE_HASH, so the next call returns the cached value
				// instead of recomputing.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}
	}
	
}
