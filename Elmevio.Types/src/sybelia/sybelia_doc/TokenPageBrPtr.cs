/*
 * Wraps one integer position, parPos, in an immutable value whose equality and cached hash depend
 * only on that position. SetParPos builds a new instance and leaves this one unchanged.
 */
using schema.runtime.datatypes;

namespace elmevio.sybelia.sybelia_doc
{
	public class TokenPageBrPtr : ImmObject
	{
		private int hash;
		private const int TYPE_HASH = 522605910;
		private readonly int parPos;

		private TokenPageBrPtr( int parPos )
		{
			this.hash = 0;
			this.parPos = parPos;
		}

		public static TokenPageBrPtr create( int parPos )
		{
			// Any int is accepted; the ensure(true) call never throws.
			schema.runtime.err.SchemaException.ensure( true);
			return new TokenPageBrPtr( parPos );
		}

		public virtual int getParPos()
		{
			return this.parPos;
		}

		public virtual TokenPageBrPtr setParPos( int parPos )
		{
			schema.runtime.err.SchemaException.ensure( true);
			return new TokenPageBrPtr( parPos );
		}

		/// <summary>
		/// Only another TokenPageBrPtr can match, so a TokenBrPtr or TokenAnchorPtr with the same
		/// parPos is never equal to this one.
		/// </summary>
		public override bool Equals( System.Object obj )
		{
			if ( ( ( System.Object) obj is TokenPageBrPtr ) && this.eq( (TokenPageBrPtr) ( (System.Object) obj ) ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public virtual bool eq( TokenPageBrPtr obj )
		{
			if ( obj == (TokenPageBrPtr) null )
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
					return TokenPageBrPtr.eqParPos( (TokenPageBrPtr) this, (TokenPageBrPtr) obj );
				}
			}
		}

		private static bool eqParPos( TokenPageBrPtr o1, TokenPageBrPtr o2 )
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
				// This uses the same scheme as the other single-position pointers, but with its
				// own TYPE_HASH starting value. The hash is TYPE_HASH XORed with parPos +
				// 1975059267, and TYPE_HASH is substituted if that comes to 0 so the cache takes
				// effect.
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
