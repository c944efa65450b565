/*
 * Describes one token of document text as a fixed set of values: a TokenPtr, an optional base
 * measure and base font, the measure and font in use, a whitespace flag, the weighted text and a
 * hidden flag. Instances come only from create and the set methods, and all of them go through the
 * private constructor. Create rejects a null ptr, measure, font or text. Each set method returns a
 * new Token with one field replaced and repeats the null check for that field. Equality compares
 * all eight fields, and the hash code is computed on first use and then cached.
 */
using schema.runtime.datatypes;
using elmevio.reportschema.document;

namespace elmevio.sybelia.sybelia_doc
{
	public class Token : ImmObject
	{
		/// <summary>
		/// Cached hash. A value of 0 means not yet computed, which is why GetHashCode never stores
		/// 0.
		/// </summary>
		private int hash;
		private const int TYPE_HASH = 80988633;
		private readonly TokenPtr ptr;
		private readonly Measure baseMeasure;
		private readonly RSFont baseFont;
		private readonly Measure measure;
		private readonly RSFont font;
		private readonly bool whitesp;
		private readonly WeightText text;
		private readonly bool isHidden;

		private Token( TokenPtr ptr, Measure baseMeasure, RSFont baseFont, Measure measure, RSFont font, bool whitesp, WeightText text, bool isHidden )
		{
			this.hash = 0;
			this.ptr = ptr;
			this.baseMeasure = baseMeasure;
			this.baseFont = baseFont;
			this.measure = measure;
			this.font = font;
			this.whitesp = whitesp;
			this.text = text;
			this.isHidden = isHidden;
		}

		/// <summary>
		/// Only the base measure and the base font may be null. The ensure(true) calls for the two
		/// flags check nothing, since a bool has no invalid value.
		/// </summary>
		public static Token create( TokenPtr ptr, Measure baseMeasureOrNull, RSFont baseFontOrNull, Measure measure, RSFont font, bool whitesp, WeightText text, bool isHidden )
		{
			schema.runtime.err.SchemaException.ensure( ptr != (TokenPtr) null );
			schema.runtime.err.SchemaException.ensure( measure != (Measure) null );
			schema.runtime.err.SchemaException.ensure( font != (RSFont) null );
			schema.runtime.err.SchemaException.ensure( true);
			schema.runtime.err.SchemaException.ensure( text != (WeightText) null );
			schema.runtime.err.SchemaException.ensure( true);
			return new Token( ptr, baseMeasureOrNull, baseFontOrNull, measure, font, whitesp, text, isHidden );
		}

		public virtual TokenPtr getPtr()
		{
			return this.ptr;
		}

		public virtual Measure tryGetBaseMeasure()
		{
			return this.baseMeasure;
		}

		public virtual RSFont tryGetBaseFont()
		{
			return this.baseFont;
		}

		public virtual Measure getMeasure()
		{
			return this.measure;
		}

		public virtual RSFont getFont()
		{
			return this.font;
		}

		public virtual bool getWhitesp()
		{
			return this.whitesp;
		}

		public virtual WeightText getText()
		{
			return this.text;
		}

		public virtual bool getIsHidden()
		{
			return this.isHidden;
		}

		public virtual Token setPtr( TokenPtr ptr )
		{
			schema.runtime.err.SchemaException.ensure( ptr != (TokenPtr) null );
			return new Token( ptr, this.baseMeasure, this.baseFont, this.measure, this.font, this.whitesp, this.text, this.isHidden );
		}

		/// <summary>
		/// The base setters accept null to clear the optional value and run no check.
		/// </summary>
		public virtual Token setBaseMeasure( Measure baseMeasureOrNull )
		{
			return new Token( this.ptr, baseMeasureOrNull, this.baseFont, this.measure, this.font, this.whitesp, this.text, this.isHidden );
		}

		public virtual Token setBaseFont( RSFont baseFontOrNull )
		{
			return new Token( this.ptr, this.baseMeasure, baseFontOrNull, this.measure, this.font, this.whitesp, this.text, this.isHidden );
		}

		public virtual Token setMeasure( Measure measure )
		{
			schema.runtime.err.SchemaException.ensure( measure != (Measure) null );
			return new Token( this.ptr, this.baseMeasure, this.baseFont, measure, this.font, this.whitesp, this.text, this.isHidden );
		}

		public virtual Token setFont( RSFont font )
		{
			schema.runtime.err.SchemaException.ensure( font != (RSFont) null );
			return new Token( this.ptr, this.baseMeasure, this.baseFont, this.measure, font, this.whitesp, this.text, this.isHidden );
		}

		public virtual Token setWhitesp( bool whitesp )
		{
			schema.runtime.err.SchemaException.ensure( true);
			return new Token( this.ptr, this.baseMeasure, this.baseFont, this.measure, this.font, whitesp, this.text, this.isHidden );
		}

		public virtual Token setText( WeightText text )
		{
			schema.runtime.err.SchemaException.ensure( text != (WeightText) null );
			return new Token( this.ptr, this.baseMeasure, this.baseFont, this.measure, this.font, this.whitesp, text, this.isHidden );
		}

		public virtual Token setIsHidden( bool isHidden )
		{
			schema.runtime.err.SchemaException.ensure( true);
			return new Token( this.ptr, this.baseMeasure, this.baseFont, this.measure, this.font, this.whitesp, this.text, isHidden );
		}

		/// <summary>
		/// Only another Token can be equal; anything else, including null, fails the type test
		/// before eq runs.
		/// </summary>
		public override bool Equals( System.Object obj )
		{
			if ( ( ( System.Object) obj is Token ) && this.eq( (Token) ( (System.Object) obj ) ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Null gives false and the same instance gives true without reading fields. Otherwise the
		/// field comparisons run in declaration order and stop at the first mismatch.
		/// </summary>
		public virtual bool eq( Token obj )
		{
			if ( obj == (Token) null )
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
					if ( Token.eqPtr( (Token) this, (Token) obj ) && Token.eqBaseMeasure( (Token) this, (Token) obj ) && Token.eqBaseFont( (Token) this, (Token) obj ) && Token.eqMeasure( (Token) this, (Token) obj ) && Token.eqFont( (Token) this, (Token) obj ) && Token.eqWhitesp( (Token) this, (Token) obj ) && Token.eqText( (Token) this, (Token) obj ) && Token.eqIsHidden( (Token) this, (Token) obj ) )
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

		/// <summary>
		/// Each helper treats two nulls as equal and a single null as unequal, and otherwise uses
		/// the field type's own eq. The both-null case only matters for the base measure and base
		/// font, because create and the setters keep ptr, measure, font and text non-null.
		/// </summary>
		private static bool eqPtr( Token o1, Token o2 )
		{
			TokenPtr x1 = o1.getPtr();
			TokenPtr x2 = o2.getPtr();
			if ( x1 == (TokenPtr) null && x2 == (TokenPtr) null || x1 != (TokenPtr) null && x2 != (TokenPtr) null && x1.eq( x2 ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private static bool eqBaseMeasure( Token o1, Token o2 )
		{
			Measure x1 = o1.tryGetBaseMeasure();
			Measure x2 = o2.tryGetBaseMeasure();
			if ( x1 == (Measure) null && x2 == (Measure) null || x1 != (Measure) null && x2 != (Measure) null && x1.eq( x2 ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private static bool eqBaseFont( Token o1, Token o2 )
		{
			RSFont x1 = o1.tryGetBaseFont();
			RSFont x2 = o2.tryGetBaseFont();
			if ( x1 == (RSFont) null && x2 == (RSFont) null || x1 != (RSFont) null && x2 != (RSFont) null && x1.eq( x2 ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private static bool eqMeasure( Token o1, Token o2 )
		{
			Measure x1 = o1.getMeasure();
			Measure x2 = o2.getMeasure();
			if ( x1 == (Measure) null && x2 == (Measure) null || x1 != (Measure) null && x2 != (Measure) null && x1.eq( x2 ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private static bool eqFont( Token o1, Token o2 )
		{
			RSFont x1 = o1.getFont();
			RSFont x2 = o2.getFont();
			if ( x1 == (RSFont) null && x2 == (RSFont) null || x1 != (RSFont) null && x2 != (RSFont) null && x1.eq( x2 ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private static bool eqWhitesp( Token o1, Token o2 )
		{
			bool x1 = o1.getWhitesp();
			bool x2 = o2.getWhitesp();
			return x1 == x2;
		}

		private static bool eqText( Token o1, Token o2 )
		{
			WeightText x1 = o1.getText();
			WeightText x2 = o2.getText();
			if ( x1 == (WeightText) null && x2 == (WeightText) null || x1 != (WeightText) null && x2 != (WeightText) null && x1.eq( x2 ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private static bool eqIsHidden( Token o1, Token o2 )
		{
			bool x1 = o1.getIsHidden();
			bool x2 = o2.getIsHidden();
			return x1 == x2;
		}

		/// <summary>
		/// Lists all eight fields in declaration order as name=value pairs inside braces.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append( "{" );
			sb.append( "ptr=" );
			sb.append( (System.Object) this.getPtr() );
			sb.append( ", " );
			sb.append( "baseMeasure=" );
			sb.append( (System.Object) this.tryGetBaseMeasure() );
			sb.append( ", " );
			sb.append( "baseFont=" );
			sb.append( (System.Object) this.tryGetBaseFont() );
			sb.append( ", " );
			sb.append( "measure=" );
			sb.append( (System.Object) this.getMeasure() );
			sb.append( ", " );
			sb.append( "font=" );
			sb.append( (System.Object) this.getFont() );
			sb.append( ", " );
			sb.append( "whitesp=" );
			sb.append( this.getWhitesp() );
			sb.append( ", " );
			sb.append( "text=" );
			sb.append( (System.Object) this.getText() );
			sb.append( ", " );
			sb.append( "isHidden=" );
			sb.append( this.getIsHidden() );
			sb.append( "}" );
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if ( this.hash == 0 )
			{
				// Each field's hash is offset by its own constant before it is XORed in, so two
				// fields with equal hashes do not cancel each other. An absent base measure or
				// base font contributes its bare constant, and each bool picks one of two fixed
				// values. Ptr, measure, font and text are dereferenced without a null test,
				// relying on the invariant kept by create and the setters.
				int h = TYPE_HASH;
				h ^= this.ptr.GetHashCode() + 1227385758;
				h ^= this.baseMeasure != (Measure) null ? this.baseMeasure.GetHashCode() + -1558830595 : -1558830595;
				h ^= this.baseFont != (RSFont) null ? this.baseFont.GetHashCode() + 1073671184 : 1073671184;
				h ^= this.measure.GetHashCode() + -1465350642;
				h ^= this.font.GetHashCode() + -606049889;
				h ^= ! this.whitesp ? 1086958345 : -1086958346;
				h ^= this.text.GetHashCode() + -605642115;
				h ^= ! this.isHidden ? 2042837819 : -2042837820;
				// A result of exactly 0 would look uncomputed and be recalculated on every call,
				// so it is swapped for the nonzero TYPE_HASH.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Calls ObjectImpl.clone on this instance, then returns the shallow field copy from the
		/// base MemberwiseClone. The copy keeps the cached hash, which still matches because the
		/// copy has the same fields.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone( this );
			return base.MemberwiseClone();
		}
	}
}
