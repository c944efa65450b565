/*
 * Immutable pair of two integers, a position and a paragraph length. It is built through create
 * and changed only by setters that return new instances. Neither value is range-checked, so zero
 * and negative values are accepted. Equality compares both integers, and the hash is cached the
 * first time it is asked for.
 */
namespace elmevio.manip.impl.types
{
	using System.Text;

	using ImmObject = schema.runtime.datatypes.ImmObject;

	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

	using SchemaException = schema.runtime.err.SchemaException;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class JoinParAction : ImmObject
	{
		
		private const int TYPE_HASH = -697118675;

		/// <summary>
		/// 0 marks the hash as not yet computed; see GetHashCode.
		/// </summary>
		private int hash;

		
		private readonly int pos;
		private readonly int parLen;

		
		private JoinParAction(int pos, int parLen) 
		{
			this.hash = 0;

			this.pos = pos;
			this.parLen = parLen;
		}

		
		/// <summary>
		/// Both constraint checks pass for any input, so create never rejects.
		/// </summary>
		public static JoinParAction create(int pos, int parLen) 
		{
			// Checks of default constraints
			SchemaException.ensure(true);
			SchemaException.ensure(true);

			return new JoinParAction( pos, parLen);
		}
		
		
		public virtual int getPos()
		{
			return this.pos;
		}

		public virtual int getParLen()
		{
			return this.parLen;
		}

		
		// modifier methods for each non-oid property
		public virtual JoinParAction setPos(int pos)
		{
			 // Checks of constraints
			SchemaException.ensure(true);
			// Returns a copy; this instance keeps its old pos and its cached hash.
			return new JoinParAction( pos, this.parLen);
		}

		public virtual JoinParAction setParLen(int parLen)
		{
			 // Checks of constraints
			SchemaException.ensure(true);
			return new JoinParAction( this.pos, parLen);
		}


		public override bool Equals(object obj)
		{
			return obj is JoinParAction && this.eq((JoinParAction)obj);
		}
		public virtual bool eq(JoinParAction obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			
  
			// A pos mismatch returns false before parLen is compared.
			return eqPos( this, obj) && 
				eqParLen( this, obj) && 
				true;
		}
	
		private static bool eqPos(JoinParAction o1, JoinParAction o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}
		private static bool eqParLen(JoinParAction o1, JoinParAction o2)
		{
			int v1 = o1.getParLen();
			int v2 = o2.getParLen();
			return v1 == v2;
		}
		
		
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("pos=");
			sb.Append(this.getPos());
			sb.Append(", ");
			sb.Append("parLen=");
			sb.Append(this.getParLen());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// Lazily computing hash-code.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Each field gets its own constant added before the XOR, so swapping the values of
				// pos and parLen generally gives a different hash.
				h ^= this.pos + 1227385604;
				h ^= this.parLen + 1975055108;
				// A result of 0 is replaced by TYPE_HASH, so the lazy check does not recompute on
				// every call.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}
	}
	
}
