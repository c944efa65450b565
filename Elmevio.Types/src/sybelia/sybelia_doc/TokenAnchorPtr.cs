/*
 * Holds a single integer position, parPos, as an immutable value with field-wise equality and a
 * cached hash. SetParPos returns a fresh instance.
 */
using schema.runtime.datatypes;

namespace elmevio.sybelia.sybelia_doc
{
	public class TokenAnchorPtr : ImmObject
	{
		private int hash;
		private const int TYPE_HASH = -376251872;
		private readonly int parPos;

		private TokenAnchorPtr( int parPos )
		{
			this.hash = 0;
			this.parPos = parPos;
		}

		public static TokenAnchorPtr create( int parPos )
		{
			// No check is made on parPos, so negative values and zero are accepted.
			schema.runtime.err.SchemaException.ensure( true);
			return new TokenAnchorPtr( parPos );
		}

		public virtual int getParPos()
		{
			return this.parPos;
		}

		public virtual TokenAnchorPtr setParPos( int parPos )
		{
			schema.runtime.err.SchemaException.ensure( true);
			return new TokenAnchorPtr( parPos );
		}

		public override bool Equals( System.Object obj )
		{
			if ( ( ( System.Object) obj is TokenAnchorPtr ) && this.eq( (TokenAnchorPtr) ( (System.Object) obj ) ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Two instances are equal exactly when their parPos values match. Null is never equal.
		/// </summary>
		public virtual bool eq( TokenAnchorPtr obj )
		{
			if ( obj == (TokenAnchorPtr) null )
			{
				return false;
			}
			else
			{
				if ( (System.Object) this == (System.Object) obj )
				{
					return true;
				}
				else
				{
					return TokenAnchorPtr.eqParPos( (TokenAnchorPtr) this, (TokenAnchorPtr) obj );
				}
			}
		}

		private static bool eqParPos( TokenAnchorPtr o1, TokenAnchorPtr o2 )
		{
			int x1 = o1.getParPos();
			int x2 = o2.getParPos();
			return x1 == x2;
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "{" );
			sb.Append( "parPos=" );
			sb.Append( this.getParPos() );
			sb.Append( "}" );
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if ( this.hash == 0 )
			{
				// Here 0 marks an uncomputed hash. ParPos is offset by 1975059267, which wraps on
				// overflow for large values, and the result is XORed with TYPE_HASH. H can be 0
				// only when that sum equals TYPE_HASH, and in that case TYPE_HASH is stored
				// instead so the cache holds.
				int h = TYPE_HASH;
				h ^= this.parPos + 1975059267;
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}

		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone( this );
			return base.MemberwiseClone();
		}
	}
}
