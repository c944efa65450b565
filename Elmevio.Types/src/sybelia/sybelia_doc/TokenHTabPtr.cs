/*
 * Holds a position, parPos, together with a 64-bit signWidth and a non-null signFont as an
 * immutable value. Create and setSignFont reject a null font, while the two numeric fields take
 * any value. Equality checks all three fields, but the hash uses only parPos and signWidth.
 */
using schema.runtime.datatypes;
using elmevio.reportschema.document;

namespace elmevio.sybelia.sybelia_doc
{
	public class TokenHTabPtr : ImmObject
	{
		/// <summary>
		/// Cached hash, with 0 as the not-yet-computed marker.
		/// </summary>
		private int hash;
		private const int TYPE_HASH = -947679864;
		private readonly int parPos;
		private readonly System.Int64 signWidth;
		private readonly RSFont signFont;

		private TokenHTabPtr( int parPos, System.Int64 signWidth, RSFont signFont )
		{
			this.hash = 0;
			this.parPos = parPos;
			this.signWidth = signWidth;
			this.signFont = signFont;
		}

		public static TokenHTabPtr create( int parPos, System.Int64 signWidth, RSFont signFont )
		{
			schema.runtime.err.SchemaException.ensure( true);
			schema.runtime.err.SchemaException.ensure( true);
			schema.runtime.err.SchemaException.ensure( signFont != (RSFont) null );
			return new TokenHTabPtr( parPos, signWidth, signFont );
		}

		public virtual int getParPos()
		{
			return this.parPos;
		}

		public virtual System.Int64 getSignWidth()
		{
			return this.signWidth;
		}

		public virtual RSFont getSignFont()
		{
			return this.signFont;
		}

		public virtual TokenHTabPtr setParPos( int parPos )
		{
			schema.runtime.err.SchemaException.ensure( true);
			return new TokenHTabPtr( parPos, this.signWidth, this.signFont );
		}

		public virtual TokenHTabPtr setSignWidth( System.Int64 signWidth )
		{
			schema.runtime.err.SchemaException.ensure( true);
			return new TokenHTabPtr( this.parPos, signWidth, this.signFont );
		}

		public virtual TokenHTabPtr setSignFont( RSFont signFont )
		{
			schema.runtime.err.SchemaException.ensure( signFont != (RSFont) null );
			return new TokenHTabPtr( this.parPos, this.signWidth, signFont );
		}

		public override int GetHashCode()
		{
			if ( this.hash == 0 )
			{
				// Example: parPos 2 and signWidth 5 give TYPE_HASH ^ 62 ^ 5, since
				// Int64.GetHashCode folds the high and low 32 bits together. Leaving signFont out
				// still keeps equal instances on equal hashes, because eq requires matching parPos
				// and signWidth. There is no replacement for a result of 0 here, so that value is
				// recomputed on each call, always to the same number.
				this.hash = TYPE_HASH ^ ( this.parPos * 31 ) ^ this.signWidth.GetHashCode();
			}
			return this.hash;
		}

		public override bool Equals( System.Object obj )
		{
			if ( ( ( System.Object) obj is TokenHTabPtr ) && this.eq( (TokenHTabPtr) ( (System.Object) obj ) ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Null is never equal. Otherwise parPos, signWidth and then signFont are compared in that
		/// order, with signFont going through RSFont.eq.
		/// </summary>
		public virtual bool eq( TokenHTabPtr obj )
		{
			if ( obj == (TokenHTabPtr) null )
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
					if ( TokenHTabPtr.eqParPos( (TokenHTabPtr) this, (TokenHTabPtr) obj ) && TokenHTabPtr.eqSignWidth( (TokenHTabPtr) this, (TokenHTabPtr) obj ) && TokenHTabPtr.eqSignFont( (TokenHTabPtr) this, (TokenHTabPtr) obj ) )
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
		}

		private static bool eqParPos( TokenHTabPtr o1, TokenHTabPtr o2 )
		{
			int x1 = o1.getParPos();
			int x2 = o2.getParPos();
			return x1 == x2;
		}

		private static bool eqSignWidth( TokenHTabPtr o1, TokenHTabPtr o2 )
		{
			System.Int64 x1 = o1.getSignWidth();
			System.Int64 x2 = o2.getSignWidth();
			return x1 == x2;
		}

		private static bool eqSignFont( TokenHTabPtr o1, TokenHTabPtr o2 )
		{
			RSFont x1 = o1.getSignFont();
			RSFont x2 = o2.getSignFont();
			// The both-null case cannot arise through create or setSignFont, which keep signFont
			// non-null.
			if ( x1 == (RSFont) null && x2 == (RSFont) null || x1 != (RSFont) null && x2 != (RSFont) null && x1.eq( x2 ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "{" );
			sb.Append( "parPos=" );
			sb.Append( this.getParPos() );
			sb.Append( ", " );
			sb.Append( "signWidth=" );
			sb.Append( this.getSignWidth() );
			sb.Append( ", " );
			sb.Append( "signFont=" );
			sb.Append( (System.Object) this.getSignFont() );
			sb.Append( "}" );
			return sb.ToString();
		}

		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone( this );
			return base.MemberwiseClone();
		}
	}
}
