/*
 * Keeps an ordered list of TextLine values on top of a runtime ObjectArray. Each editing method
 * wraps the array returned by the matching ObjectArray call in a new TextLines, and never
 * reassigns this one's field. Equality, hashing and element access all pass straight through to
 * that array.
 */
using schema.runtime.datatypes;

namespace elmevio.sybelia.sybelia_doc
{
	public class TextLines : ImmObject
	{
		/// <summary>
		/// Shared empty list, built the same way as the public parameterless constructor, over
		/// ObjectArray.ZERO.
		/// </summary>
		public static readonly TextLines EMPTY = new TextLines();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private TextLines( schema.runtime.@internal.datatypes.ObjectArray arr )
		{
			this.arr = arr;
		}

		public TextLines()
			: this( schema.runtime.@internal.datatypes.ObjectArray.ZERO )
		{
		}

		/// <summary>
		/// Equality is whatever ObjectArray.Equals decides for the two underlying arrays, which
		/// keeps it in step with GetHashCode below.
		/// </summary>
		public virtual bool eq( TextLines obj )
		{
			return this.arr.Equals( (System.Object) obj.arr );
		}

		public override bool Equals( System.Object obj )
		{
			if ( ( ( System.Object) obj is TextLines ) && this.eq( (TextLines) ( (System.Object) obj ) ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual TextLines add( TextLine elem )
		{
			// Null lines are refused here and in put and insert, so get can cast every stored
			// element back to TextLine. Remove and move take no element and so need no check.
			schema.runtime.err.SchemaException.ensure( elem != (TextLine) null );
			return new TextLines( this.arr.@add( (System.Object) elem ) );
		}

		public virtual TextLines put( int i, TextLine elem )
		{
			schema.runtime.err.SchemaException.ensure( elem != (TextLine) null );
			return new TextLines( this.arr.put( i, (System.Object) elem ) );
		}

		public virtual TextLines insert( int pos, TextLine elem )
		{
			schema.runtime.err.SchemaException.ensure( elem != (TextLine) null );
			return new TextLines( this.arr.insert( pos, (System.Object) elem ) );
		}

		public virtual TextLines remove( int index )
		{
			return new TextLines( this.arr.remove( index ) );
		}

		public virtual TextLines move( int oldpos, int newpos )
		{
			return new TextLines( this.arr.move( oldpos, newpos ) );
		}

		/// <summary>
		/// Appends obj's lines one at a time through add, so each line passes the null check again.
		/// For example, [a] concat [b, c] builds [a, b] and then [a, b, c].
		/// </summary>
		public virtual TextLines concat( TextLines obj )
		{
			TextLines xs = this;
			for ( int i = 0; i < obj.size(); i++ )
			{
				xs = xs.add( obj.get( i ) );
			}
			return xs;
		}

		public virtual TextLine get( int ix )
		{
			return (TextLine) this.arr.get( ix );
		}

		public virtual int find( TextLine elem )
		{
			return this.arr.find( (System.Object) elem );
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "[" );
			for ( int i = 0; i < this.size(); i++ )
			{
				sb.Append( (System.Object) this.get( i ) );
				if ( i < this.size() - 1 )
				{
					sb.Append( ", " );
				}
			}
			sb.Append( "]" );
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}

		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone( this );
			return base.MemberwiseClone();
		}
	}
}
