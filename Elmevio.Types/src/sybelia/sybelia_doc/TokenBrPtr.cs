/*
 * Stores one integer position, parPos, as an immutable value that is compared and hashed by that
 * position alone. SetParPos returns a new instance.
 */
using schema.runtime.datatypes;

namespace elmevio.sybelia.sybelia_doc
{
	public class TokenBrPtr : ImmObject
	{
		private int hash;
		private const int TYPE_HASH = 2068091429;
		private readonly int parPos;

		private TokenBrPtr( int parPos )
		{
			this.hash = 0;
			this.parPos = parPos;
		}

		public static TokenBrPtr create( int parPos )
		{
			// ParPos is not range-checked here or in setParPos.
			schema.runtime.err.SchemaException.ensure( true);
			return new TokenBrPtr( parPos );
		}

		public virtual int getParPos()
		{
			return this.parPos;
		}

		public virtual TokenBrPtr setParPos( int parPos )
		{
			schema.runtime.err.SchemaException.ensure( true);
			return new TokenBrPtr( parPos );
		}

		public override bool Equals( System.Object obj )
		{
			if ( ( ( System.Object) obj is TokenBrPtr ) && this.eq( (TokenBrPtr) ( (System.Object) obj ) ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Null compares unequal and the same instance compares equal without reading fields;
		/// otherwise only parPos decides.
		/// </summary>
		public virtual bool eq( TokenBrPtr obj )
		{
			if ( obj == (TokenBrPtr) null )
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
					return TokenBrPtr.eqParPos( (TokenBrPtr) this, (TokenBrPtr) obj );
				}
			}
		}

		private static bool eqParPos( TokenBrPtr o1, TokenBrPtr o2 )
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
				// H is TYPE_HASH XOR (parPos + 1975059267). TYPE_HASH differs from the starting
				// values of the other pointer types, so a TokenBrPtr gets a different hash from a
				// TokenAnchorPtr with the same parPos. A zero result is replaced by TYPE_HASH,
				// because 0 marks the field as not yet computed.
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
