/*
 * Holds an image placed at position parPos as an immutable value: its height and width as integers
 * and its bytes as a non-null SchemaBinary. Create and setData reject null data. The three
 * integers are not checked, so zero or negative sizes pass. Each setter returns a new instance
 * with one field replaced, equality covers all four fields, and the hash is cached after the first
 * call.
 */
using schema.runtime.datatypes;

namespace elmevio.sybelia.sybelia_doc
{
	public class TokenImagePtr : ImmObject
	{
		private int hash;
		private const int TYPE_HASH = -1147497332;
		private readonly int parPos;
		private readonly int height;
		private readonly int width;
		private readonly SchemaBinary data;

		private TokenImagePtr( int parPos, int height, int width, SchemaBinary data )
		{
			this.hash = 0;
			this.parPos = parPos;
			this.height = height;
			this.width = width;
			this.data = data;
		}

		public static TokenImagePtr create( int parPos, int height, int width, SchemaBinary data )
		{
			// These ensure(true) calls never fail, leaving parPos, height and width unrestricted.
			schema.runtime.err.SchemaException.ensure( true);
			schema.runtime.err.SchemaException.ensure( true);
			schema.runtime.err.SchemaException.ensure( true);
			schema.runtime.err.SchemaException.ensure( data != (SchemaBinary) null );
			return new TokenImagePtr( parPos, height, width, data );
		}

		public virtual int getParPos()
		{
			return this.parPos;
		}

		public virtual int getHeight()
		{
			return this.height;
		}

		public virtual int getWidth()
		{
			return this.width;
		}

		public virtual SchemaBinary getData()
		{
			return this.data;
		}

		public virtual TokenImagePtr setParPos( int parPos )
		{
			schema.runtime.err.SchemaException.ensure( true);
			return new TokenImagePtr( parPos, this.height, this.width, this.data );
		}

		public virtual TokenImagePtr setHeight( int height )
		{
			schema.runtime.err.SchemaException.ensure( true);
			return new TokenImagePtr( this.parPos, height, this.width, this.data );
		}

		public virtual TokenImagePtr setWidth( int width )
		{
			schema.runtime.err.SchemaException.ensure( true);
			return new TokenImagePtr( this.parPos, this.height, width, this.data );
		}

		public virtual TokenImagePtr setData( SchemaBinary data )
		{
			schema.runtime.err.SchemaException.ensure( data != (SchemaBinary) null );
			return new TokenImagePtr( this.parPos, this.height, this.width, data );
		}

		public override bool Equals( System.Object obj )
		{
			if ( ( ( System.Object) obj is TokenImagePtr ) && this.eq( (TokenImagePtr) ( (System.Object) obj ) ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public virtual bool eq( TokenImagePtr obj )
		{
			if ( obj == (TokenImagePtr) null )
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
					// Fields are compared in the order parPos, height, width, data, so the binary
					// data is compared only after the three integer checks pass.
					if ( TokenImagePtr.eqParPos( (TokenImagePtr) this, (TokenImagePtr) obj ) && TokenImagePtr.eqHeight( (TokenImagePtr) this, (TokenImagePtr) obj ) && TokenImagePtr.eqWidth( (TokenImagePtr) this, (TokenImagePtr) obj ) && TokenImagePtr.eqData( (TokenImagePtr) this, (TokenImagePtr) obj ) )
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

		private static bool eqParPos( TokenImagePtr o1, TokenImagePtr o2 )
		{
			int x1 = o1.getParPos();
			int x2 = o2.getParPos();
			return x1 == x2;
		}

		private static bool eqHeight( TokenImagePtr o1, TokenImagePtr o2 )
		{
			int x1 = o1.getHeight();
			int x2 = o2.getHeight();
			return x1 == x2;
		}

		private static bool eqWidth( TokenImagePtr o1, TokenImagePtr o2 )
		{
			int x1 = o1.getWidth();
			int x2 = o2.getWidth();
			return x1 == x2;
		}

		/// <summary>
		/// Data is compared with SchemaBinary.Equals rather than an eq method, so whether two
		/// images match is up to that class's Equals.
		/// </summary>
		private static bool eqData( TokenImagePtr o1, TokenImagePtr o2 )
		{
			SchemaBinary x1 = o1.getData();
			SchemaBinary x2 = o2.getData();
			if ( x1 == (SchemaBinary) null && x2 == (SchemaBinary) null || x1 != (SchemaBinary) null && x2 != (SchemaBinary) null && x1.Equals( (System.Object) x2 ) )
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
			sb.Append( "height=" );
			sb.Append( this.getHeight() );
			sb.Append( ", " );
			sb.Append( "width=" );
			sb.Append( this.getWidth() );
			sb.Append( ", " );
			sb.Append( "data=" );
			sb.Append( (System.Object) this.getData() );
			sb.Append( "}" );
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if ( this.hash == 0 )
			{
				// Each field is offset by its own constant before the XOR, so equal height and
				// width values do not cancel out; height 10 and width 10, for instance, add
				// different constants. ParPos uses the same offset as in the other pointer types,
				// but the TYPE_HASH starting value keeps the types apart. Data.GetHashCode must
				// agree with SchemaBinary.Equals for Equals and GetHashCode to stay consistent.
				int h = TYPE_HASH;
				h ^= this.parPos + 1975059267;
				h ^= this.height + 1749473911;
				h ^= this.width + -1592165770;
				h ^= this.data.GetHashCode() + -606122758;
				// A zero result would be indistinguishable from the uncomputed marker, so
				// TYPE_HASH is stored in its place.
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
