/*
 * Holds an immutable set of text and layout style settings (font, tab position and its modifier,
 * vertical and horizontal alignment, cell margin, margin modifier, text alignment, direction, line
 * spacing and indentation) and compares and hashes them by value. New styles come from create,
 * which requires font and margin to be non-null and accepts null for every other setting. Each set
 * method returns a new instance with one setting replaced and the other ten copied, so a style is
 * changed by keeping the returned object. Equals, eq, ToString and GetHashCode all cover the same
 * eleven settings.
 */
using System;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace elmevio.logic.intf.types
{
 	/// <summary>
 	/// Apart from the lazily cached hash, no field changes after construction, so an instance can
 	/// be shared freely between callers.
 	/// </summary>
 	[com.ms.vjsharp.cor.JavaInterfaces ("1;schema/runtime/datatypes/ImmObject;")]
    public class ELStyle : ImmObject
    {
 		/// <summary>
 		/// Seed for the hash calculation, and also the value stored when the XOR of all field terms
 		/// comes out as 0.
 		/// </summary>
 		private const int TYPE_HASH = -930712246;
 		/// <summary>
 		/// Cached result of GetHashCode, where 0 means "not yet computed", which is why a computed
 		/// value is never stored as 0.
 		/// </summary>
 		private int hash;
 		/// <summary>
 		/// Required setting: create and setFont reject null, and GetHashCode calls font.GetHashCode
 		/// without a null check because of that rule.
 		/// </summary>
 		private readonly FontOption font;
 		/// <summary>
 		/// Optional setting that may be null. A null value counts as "unset" in equality and still
 		/// adds a fixed term to the hash.
 		/// </summary>
 		private readonly HTabPosModify hTabPosModify;
 		private readonly RSHTabPosStyle hTabPos;
 		private readonly RSVAlign vAlign;
 		private readonly RSHAlign hAlign;
 		private readonly RSMargin cellMargin;
 		/// <summary>
 		/// Second required setting, checked by create and setMargin and hashed without a null
 		/// check, like font.
 		/// </summary>
 		private readonly MarginModify margin;
 		private readonly RSTextAlign textAlign;
 		private readonly RSDirection direction;
 		private readonly RSLineSpacing lineSpacing;
 		private readonly RSTextIndent indentation;
 
 		/// <summary>
 		/// Stores its arguments unchecked. Its only callers are create and the set methods, so they
 		/// carry the non-null rule for font and margin.
 		/// </summary>
 		private ELStyle(FontOption font, HTabPosModify hTabPosModify, RSHTabPosStyle hTabPos, RSVAlign vAlign, RSHAlign hAlign, RSMargin cellMargin, MarginModify margin, RSTextAlign textAlign, RSDirection direction, RSLineSpacing lineSpacing, RSTextIndent indentation)
 		{
        		// Starts with no cached hash, so the first GetHashCode call computes it.
        		hash = 0;
        		this.font = font;
        		this.hTabPosModify = hTabPosModify;
        		this.hTabPos = hTabPos;
        		this.vAlign = vAlign;
        		this.hAlign = hAlign;
        		this.cellMargin = cellMargin;
        		this.margin = margin;
        		this.textAlign = textAlign;
        		this.direction = direction;
        		this.lineSpacing = lineSpacing;
        		this.indentation = indentation;
    	}
 
 		/// <summary>
 		/// Fails through SchemaException.ensure when font or margin is null, checking font first.
 		/// Every parameter named OrNull may be null and is stored as given.
 		/// </summary>
 		public static ELStyle create(FontOption font, HTabPosModify hTabPosModifyOrNull, RSHTabPosStyle hTabPosOrNull, RSVAlign vAlignOrNull, RSHAlign hAlignOrNull, RSMargin cellMarginOrNull, MarginModify margin, RSTextAlign textAlignOrNull, RSDirection directionOrNull, RSLineSpacing lineSpacingOrNull, RSTextIndent indentationOrNull)
 		{
             SchemaException.ensure(font != null);
             SchemaException.ensure(margin != null);
   			{
   				ELStyle newVar;
   				newVar = new ELStyle(font, hTabPosModifyOrNull, hTabPosOrNull, vAlignOrNull, hAlignOrNull, cellMarginOrNull, margin, textAlignOrNull, directionOrNull, lineSpacingOrNull, indentationOrNull);
       			return newVar;
   			}
 		}
 
 		public virtual FontOption getFont()
 		{
   			FontOption result;
   			result = font;
       		return result;
 		}
 
 		/// <summary>
 		/// Getters named tryGet may return null for an unset setting. getFont and getMargin do not
 		/// return null for instances built by create or the set methods.
 		/// </summary>
 		public virtual HTabPosModify tryGetHTabPosModify()
 		{
   			HTabPosModify result;
   			result = hTabPosModify;
       		return result;
 		}
 
 		public virtual RSHTabPosStyle tryGetHTabPos()
 		{
   			RSHTabPosStyle result;
   			result = hTabPos;
       		return result;
 		}
 
 		public virtual RSVAlign tryGetVAlign()
 		{
   			RSVAlign result;
   			result = vAlign;
       		return result;
 		}
 
 		public virtual RSHAlign tryGetHAlign()
 		{
   			RSHAlign result;
   			result = hAlign;
       		return result;
 		}
 
 		public virtual RSMargin tryGetCellMargin()
 		{
   			RSMargin result;
   			result = cellMargin;
       		return result;
 		}
 
 		public virtual MarginModify getMargin()
 		{
   			MarginModify result;
   			result = margin;
       		return result;
 		}
 
 		public virtual RSTextAlign tryGetTextAlign()
 		{
   			RSTextAlign result;
   			result = textAlign;
       		return result;
 		}
 
 		public virtual RSDirection tryGetDirection()
 		{
   			RSDirection result;
   			result = direction;
       		return result;
 		}
 
 		public virtual RSLineSpacing tryGetLineSpacing()
 		{
   			RSLineSpacing result;
   			result = lineSpacing;
       		return result;
 		}
 
 		public virtual RSTextIndent tryGetIndentation()
 		{
   			RSTextIndent result;
   			result = indentation;
       		return result;
 		}
 
 		/// <summary>
 		/// Returns a copy with only the font replaced, and this instance keeps its old font. A null
 		/// font fails the same check as in create.
 		/// </summary>
 		public virtual ELStyle setFont(FontOption font)
 		{
             SchemaException.ensure(font != null);
   			{
   				ELStyle newVar;
   				newVar = new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
       			return newVar;
   			}
 		}
 
 		/// <summary>
 		/// Optional setters accept null without a check. For example, s2 =
 		/// s1.setHTabPosModify(null) gives a style with the modifier cleared that shares every
 		/// other setting object with s1, while s1 is unchanged.
 		/// </summary>
 		public virtual ELStyle setHTabPosModify(HTabPosModify hTabPosModifyOrNull)
 		{
   			ELStyle newVar;
   			newVar = new ELStyle(font, hTabPosModifyOrNull, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
       		return newVar;
 		}
 
 		public virtual ELStyle setHTabPos(RSHTabPosStyle hTabPosOrNull)
 		{
   			ELStyle newVar;
   			newVar = new ELStyle(font, hTabPosModify, hTabPosOrNull, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
       		return newVar;
 		}
 
 		public virtual ELStyle setVAlign(RSVAlign vAlignOrNull)
 		{
   			ELStyle newVar;
   			newVar = new ELStyle(font, hTabPosModify, hTabPos, vAlignOrNull, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
       		return newVar;
 		}
 
 		public virtual ELStyle setHAlign(RSHAlign hAlignOrNull)
 		{
   			ELStyle newVar;
   			newVar = new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlignOrNull, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
       		return newVar;
 		}
 
 		public virtual ELStyle setCellMargin(RSMargin cellMarginOrNull)
 		{
   			ELStyle newVar;
   			newVar = new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMarginOrNull, margin, textAlign, direction, lineSpacing, indentation);
       		return newVar;
 		}
 
 		/// <summary>
 		/// The parameter hides the field, so the constructor receives the new margin while the
 		/// other ten arguments are this instance's fields.
 		/// </summary>
 		public virtual ELStyle setMargin(MarginModify margin)
 		{
             SchemaException.ensure(margin != null);
   			{
   				ELStyle newVar;
   				newVar = new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
       			return newVar;
   			}
 		}
 
 		public virtual ELStyle setTextAlign(RSTextAlign textAlignOrNull)
 		{
   			ELStyle newVar;
   			newVar = new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMargin, margin, textAlignOrNull, direction, lineSpacing, indentation);
       		return newVar;
 		}
 
 		public virtual ELStyle setDirection(RSDirection directionOrNull)
 		{
   			ELStyle newVar;
   			newVar = new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, directionOrNull, lineSpacing, indentation);
       		return newVar;
 		}
 
 		public virtual ELStyle setLineSpacing(RSLineSpacing lineSpacingOrNull)
 		{
   			ELStyle newVar;
   			newVar = new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacingOrNull, indentation);
       		return newVar;
 		}
 
 		public virtual ELStyle setIndentation(RSTextIndent indentationOrNull)
 		{
   			ELStyle newVar;
   			newVar = new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentationOrNull);
       		return newVar;
 		}
 
 		/// <summary>
 		/// Returns false for null or for any object that is not an ELStyle, and passes the
 		/// field-by-field check to eq.
 		/// </summary>
 		public override bool Equals(Object obj)
 		{
   			return((obj is ELStyle) && eq((ELStyle)(obj)));
 		}
 
 		/// <summary>
 		/// Null gives false and the same reference gives true. Otherwise the settings are compared
 		/// in field order, and evaluation stops at the first mismatch.
 		/// </summary>
 		public virtual bool eq(ELStyle obj)
 		{
   			bool result;
   			if (obj == null) result = false;
   			else if (this == obj) result = true;
   			else
     			result = eqFont(this, obj) && // Field cannot be null
       				eqHTabPosModify(this, obj) &&
       				eqHTabPos(this, obj) &&
       				eqVAlign(this, obj) &&
       				eqHAlign(this, obj) &&
       				eqCellMargin(this, obj) &&
       				eqMargin(this, obj) && // Field cannot be null
       				eqTextAlign(this, obj) &&
       				eqDirection(this, obj) &&
       				eqLineSpacing(this, obj) &&
       				eqIndentation(this, obj);
   			return result; 
  		}
 
 		/// <summary>
 		/// Each eq helper reads the setting from both styles through its getter. If the first value
 		/// is null, the result is whether the second is also null; otherwise the setting type's own
 		/// eq decides. For example, two styles with vAlign both null match on vAlign, but a null
 		/// first value against a non-null second does not.
 		/// </summary>
 		private static bool eqFont(ELStyle o1, ELStyle o2)
 		{
   			bool result;
   			{
   				FontOption fld;
   				FontOption fld2;
   				fld = o1.getFont();
   				fld2 = o2.getFont();
   				result = fld == null? fld2 == null : fld.eq(fld2); // Field cannot be null
 		};
   			return result;
 		}
 
 		private static bool eqHTabPosModify(ELStyle o1, ELStyle o2)
 		{
   			bool result;
   			{
   				HTabPosModify fld;
   				HTabPosModify fld2;
   				fld = o1.tryGetHTabPosModify();
   				fld2 = o2.tryGetHTabPosModify();
   				result = fld == null? fld2 == null : fld.eq(fld2);
 		};
   			return result;
 		}
 
 		private static bool eqHTabPos(ELStyle o1, ELStyle o2)
 		{
   			bool result;
   			{
   				RSHTabPosStyle fld;
   				RSHTabPosStyle fld2;
   				fld = o1.tryGetHTabPos();
   				fld2 = o2.tryGetHTabPos();
   				result = fld == null? fld2 == null : fld.eq(fld2);
 		};
   			return result;
 		}
 
 		private static bool eqVAlign(ELStyle o1, ELStyle o2)
 		{
   			bool result;
   			{
   				RSVAlign fld;
   				RSVAlign fld2;
   				fld = o1.tryGetVAlign();
   				fld2 = o2.tryGetVAlign();
   				result = fld == null? fld2 == null : fld.eq(fld2);
 		};
   			return result;
 		}
 
 		private static bool eqHAlign(ELStyle o1, ELStyle o2)
 		{
   			bool result;
   			{
   				RSHAlign fld;
   				RSHAlign fld2;
   				fld = o1.tryGetHAlign();
   				fld2 = o2.tryGetHAlign();
   				result = fld == null? fld2 == null : fld.eq(fld2);
 		};
   			return result;
 		}
 
 		private static bool eqCellMargin(ELStyle o1, ELStyle o2)
 		{
   			bool result;
   			{
   				RSMargin fld;
   				RSMargin fld2;
   				fld = o1.tryGetCellMargin();
   				fld2 = o2.tryGetCellMargin();
   				result = fld == null? fld2 == null : fld.eq(fld2);
 		};
   			return result;
 		}
 
 		/// <summary>
 		/// Margin is required, so in practice this always reaches MarginModify's eq.
 		/// </summary>
 		private static bool eqMargin(ELStyle o1, ELStyle o2)
 		{
   			bool result;
   			{
   				MarginModify fld;
   				MarginModify fld2;
   				fld = o1.getMargin();
   				fld2 = o2.getMargin();
   				result = fld == null? fld2 == null : fld.eq(fld2); // Field cannot be null
 		};
   			return result;
 		}
 
 		private static bool eqTextAlign(ELStyle o1, ELStyle o2)
 		{
   			bool result;
   			{
   				RSTextAlign fld;
   				RSTextAlign fld2;
   				fld = o1.tryGetTextAlign();
   				fld2 = o2.tryGetTextAlign();
   				result = fld == null? fld2 == null : fld.eq(fld2);
 		};
   			return result;
 		}
 
 		private static bool eqDirection(ELStyle o1, ELStyle o2)
 		{
   			bool result;
   			{
   				RSDirection fld;
   				RSDirection fld2;
   				fld = o1.tryGetDirection();
   				fld2 = o2.tryGetDirection();
   				result = fld == null? fld2 == null : fld.eq(fld2);
 		};
   			return result;
 		}
 
 		private static bool eqLineSpacing(ELStyle o1, ELStyle o2)
 		{
   			bool result;
   			{
   				RSLineSpacing fld;
   				RSLineSpacing fld2;
   				fld = o1.tryGetLineSpacing();
   				fld2 = o2.tryGetLineSpacing();
   				result = fld == null? fld2 == null : fld.eq(fld2);
 		};
   			return result;
 		}
 
 		/// <summary>
 		/// The last check in eq, reached only when all ten earlier settings matched.
 		/// </summary>
 		private static bool eqIndentation(ELStyle o1, ELStyle o2)
 		{
   			bool result;
   			{
   				RSTextIndent fld;
   				RSTextIndent fld2;
   				fld = o1.tryGetIndentation();
   				fld2 = o2.tryGetIndentation();
   				result = fld == null? fld2 == null : fld.eq(fld2);
 		};
   			return result;
 		}
 
 		/// <summary>
 		/// Builds one line of the form {font=..., hTabPosModify=..., ..., indentation=...} in field
 		/// order. An unset optional setting prints as null, as java.lang.StringBuffer does for null
 		/// references.
 		/// </summary>
 		public override String ToString()
 		{
   			String result;
   			{
   				StringBuffer sb;
   				sb = new StringBuffer();
   				sb.append("{");
   				sb.append("font=");
   				sb.append(getFont());
   				sb.append(", ");
   				sb.append("hTabPosModify=");
   				sb.append(tryGetHTabPosModify());
   				sb.append(", ");
   				sb.append("hTabPos=");
   				sb.append(tryGetHTabPos());
   				sb.append(", ");
   				sb.append("vAlign=");
   				sb.append(tryGetVAlign());
   				sb.append(", ");
   				sb.append("hAlign=");
   				sb.append(tryGetHAlign());
   				sb.append(", ");
   				sb.append("cellMargin=");
   				sb.append(tryGetCellMargin());
   				sb.append(", ");
   				sb.append("margin=");
   				sb.append(getMargin());
   				sb.append(", ");
   				sb.append("textAlign=");
   				sb.append(tryGetTextAlign());
   				sb.append(", ");
   				sb.append("direction=");
   				sb.append(tryGetDirection());
   				sb.append(", ");
   				sb.append("lineSpacing=");
   				sb.append(tryGetLineSpacing());
   				sb.append(", ");
   				sb.append("indentation=");
   				sb.append(tryGetIndentation());
   				sb.append("}");
   				result = sb.ToString();
 		};
   			return result;
 		}
 
 		/// <summary>
 		/// Computed once and cached in hash. It starts from TYPE_HASH and XORs in one term per
 		/// setting: the setting's hash shifted by a per-field constant, or that constant alone when
 		/// an optional setting is null.
 		/// </summary>
 		public override int GetHashCode()
 		{
   			int result;
   			if (hash == 0)
     			{
         			int h;
         			h = TYPE_HASH;
         			h ^= font.GetHashCode() - 606049889;
         			h ^= hTabPosModify != null? hTabPosModify.GetHashCode() + 1455928657 : 1455928657;
         			h ^= hTabPos != null? hTabPos.GetHashCode() - 2095139401 : -2095139401;
         			h ^= vAlign != null? vAlign.GetHashCode() + 2117126527 : 2117126527;
         			h ^= hAlign != null? hAlign.GetHashCode() + 1716318413 : 1716318413;
         			h ^= cellMargin != null? cellMargin.GetHashCode() + 664865536 : 664865536;
         			h ^= margin.GetHashCode() + 1889193726;
         			h ^= textAlign != null? textAlign.GetHashCode() - 301790584 : -301790584;
         			h ^= direction != null? direction.GetHashCode() - 198869969 : -198869969;
         			h ^= lineSpacing != null? lineSpacing.GetHashCode() - 2128758177 : -2128758177;
         			h ^= indentation != null? indentation.GetHashCode() + 1482022521 : 1482022521;
         			// A result of 0 would look uncached and be recomputed on every call, so it is
         			// replaced by TYPE_HASH.
         			hash = h != 0? h : TYPE_HASH;
     			}
   			result = (int)hash;
   			return result;
 		}
 
		 /// <summary>
		 /// Returns the base MemberwiseClone shallow copy, which shares every setting object and
		 /// also copies the cached hash value.
		 /// </summary>
		 [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		 [com.ms.vjsharp.cor.JavaFlags(4227076)] public new virtual Object MemberwiseClone()
		 {
		   Object cloneResult = com.ms.vjsharp.lang.ObjectImpl.clone(this);
		   return base.MemberwiseClone();
		 }
	}
}
