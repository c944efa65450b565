/*
 * Holds one paragraph style as an immutable value: a required font and margin, plus seven optional
 * settings for tab position, vertical and horizontal alignment, line spacing, text indentation,
 * text alignment and direction. Instances come only from create or from a set method, and each one
 * copies every field into a new object with one field changed, so the style fields never change
 * after construction. Font and margin are checked for null at every entry point that sets them.
 * Equality and hashing both walk all nine fields and treat null as a value of its own for the
 * optional ones, so two styles built alike compare equal and share a hash.
 */
namespace elmevio.manip.intf.types
{
using System;
using com.ms.vjsharp.lang;
using elmevio.reportschema;
using elmevio.reportschema.document;
using schema.runtime.err;
using schema.runtime.datatypes;
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ManipParStyle : ImmObject
{
		/// <summary>
		/// Seed for GetHashCode, and also the value it stores when the mixed result comes out as 0.
		/// </summary>
		private const int TYPE_HASH = -84377455;
		/// <summary>
		/// Cached hash, where 0 means not yet computed; it is the one field that is not readonly,
		/// because GetHashCode fills it on first use.
		/// </summary>
		private int hash;
		
		private readonly ManipFontStyle font;
		private readonly ManipHTabPosModify hTabPos;
		private readonly RSVAlign vAlign;
		private readonly RSHAlign hAlign;
		private readonly ParMargin margin;
		private readonly RSLineSpacing lineSpacing;
		private readonly RSTextIndent textIndentation;
		private readonly RSTextAlign textAlign;
		private readonly RSDirection direction;
		
		/// <summary>
		/// Private, so every instance passes through create or a set method, which keep font and
		/// margin non-null.
		/// </summary>
		private ManipParStyle(ManipFontStyle font, ManipHTabPosModify hTabPos, RSVAlign vAlign, RSHAlign hAlign, ParMargin margin, RSLineSpacing lineSpacing, RSTextIndent textIndentation, RSTextAlign textAlign, RSDirection direction)
		{
			this.font = font;
			this.hTabPos = hTabPos;
			this.vAlign = vAlign;
			this.hAlign = hAlign;
			this.margin = margin;
			this.lineSpacing = lineSpacing;
			this.textIndentation = textIndentation;
			this.textAlign = textAlign;
			this.direction = direction;
		}
		
		/// <summary>
		/// Only font and margin are checked here through SchemaException.ensure; the seven OrNull
		/// arguments are stored as given, and a null one means that setting is absent.
		/// </summary>
		public static ManipParStyle create(ManipFontStyle font, ManipHTabPosModify hTabPosOrNull, RSVAlign vAlignOrNull, RSHAlign hAlignOrNull, ParMargin margin, RSLineSpacing lineSpacingOrNull, RSTextIndent textIndentationOrNull, RSTextAlign textAlignOrNull, RSDirection directionOrNull)
		{
			SchemaException.ensure(font != null);
			SchemaException.ensure(margin != null);
			ManipParStyle result = new ManipParStyle(font, hTabPosOrNull, vAlignOrNull, hAlignOrNull, margin, lineSpacingOrNull, textIndentationOrNull, textAlignOrNull, directionOrNull);
			return result;
		}
		
		public virtual ManipFontStyle getFont()
		{
			ManipFontStyle result = font;
			return result;
		}
		
		/// <summary>
		/// May return null; the tryGet getters cover the optional fields, while getFont and
		/// getMargin return values that create requires.
		/// </summary>
		public virtual ManipHTabPosModify tryGetHTabPos()
		{
			ManipHTabPosModify result = hTabPos;
			return result;
		}
		
		public virtual RSVAlign tryGetVAlign()
		{
			RSVAlign result = vAlign;
			return result;
		}
		
		public virtual RSHAlign tryGetHAlign()
		{
			RSHAlign result = hAlign;
			return result;
		}
		
		public virtual ParMargin getMargin()
		{
			ParMargin result = margin;
			return result;
		}
		
		public virtual RSLineSpacing tryGetLineSpacing()
		{
			RSLineSpacing result = lineSpacing;
			return result;
		}
		
		public virtual RSTextIndent tryGetTextIndentation()
		{
			RSTextIndent result = textIndentation;
			return result;
		}
		
		public virtual RSTextAlign tryGetTextAlign()
		{
			RSTextAlign result = textAlign;
			return result;
		}
		
		public virtual RSDirection tryGetDirection()
		{
			RSDirection result = direction;
			return result;
		}
		
		/// <summary>
		/// Copy-with: returns a new style with only font replaced and leaves this instance
		/// untouched, so callers must use the return value. It repeats create's null check, which
		/// keeps the unguarded font.GetHashCode call valid.
		/// </summary>
		public virtual ManipParStyle setFont(ManipFontStyle font)
		{
			SchemaException.ensure(font != null);
			ManipParStyle result = new ManipParStyle(font, hTabPos, vAlign, hAlign, margin, lineSpacing, textIndentation, textAlign, direction);
			return result;
		}
		
		/// <summary>
		/// Accepts null, which clears the tab position in the returned copy.
		/// </summary>
		public virtual ManipParStyle setHTabPos(ManipHTabPosModify hTabPosOrNull)
		{
			ManipParStyle result = new ManipParStyle(font, hTabPosOrNull, vAlign, hAlign, margin, lineSpacing, textIndentation, textAlign, direction);
			return result;
		}
		
		public virtual ManipParStyle setVAlign(RSVAlign vAlignOrNull)
		{
			ManipParStyle result = new ManipParStyle(font, hTabPos, vAlignOrNull, hAlign, margin, lineSpacing, textIndentation, textAlign, direction);
			return result;
		}
		
		public virtual ManipParStyle setHAlign(RSHAlign hAlignOrNull)
		{
			ManipParStyle result = new ManipParStyle(font, hTabPos, vAlign, hAlignOrNull, margin, lineSpacing, textIndentation, textAlign, direction);
			return result;
		}
		
		/// <summary>
		/// Repeats create's margin check for the same reason as setFont.
		/// </summary>
		public virtual ManipParStyle setMargin(ParMargin margin)
		{
			SchemaException.ensure(margin != null);
			ManipParStyle result = new ManipParStyle(font, hTabPos, vAlign, hAlign, margin, lineSpacing, textIndentation, textAlign, direction);
			return result;
		}
		
		public virtual ManipParStyle setLineSpacing(RSLineSpacing lineSpacingOrNull)
		{
			ManipParStyle result = new ManipParStyle(font, hTabPos, vAlign, hAlign, margin, lineSpacingOrNull, textIndentation, textAlign, direction);
			return result;
		}
		
		public virtual ManipParStyle setTextIndentation(RSTextIndent textIndentationOrNull)
		{
			ManipParStyle result = new ManipParStyle(font, hTabPos, vAlign, hAlign, margin, lineSpacing, textIndentationOrNull, textAlign, direction);
			return result;
		}
		
		public virtual ManipParStyle setTextAlign(RSTextAlign textAlignOrNull)
		{
			ManipParStyle result = new ManipParStyle(font, hTabPos, vAlign, hAlign, margin, lineSpacing, textIndentation, textAlignOrNull, direction);
			return result;
		}
		
		public virtual ManipParStyle setDirection(RSDirection directionOrNull)
		{
			ManipParStyle result = new ManipParStyle(font, hTabPos, vAlign, hAlign, margin, lineSpacing, textIndentation, textAlign, directionOrNull);
			return result;
		}
		
		/// <summary>
		/// Any object that is not a ManipParStyle, including null, is unequal; otherwise eq does
		/// the work.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool result = (obj is ManipParStyle) && eq((ManipParStyle)obj);
			return result;
		}
		
		/// <summary>
		/// Identity shortcut first, then a field-by-field comparison in declaration order;
		/// &amp;&amp; stops at the first field that differs.
		/// </summary>
		public virtual bool eq(ManipParStyle obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			if (this == obj)
			{
				result = true;
			}
			else
			{
				result = eqFont(this, obj) && eqHTabPos(this, obj) && eqVAlign(this, obj) && eqHAlign(this, obj) && eqMargin(this, obj) && eqLineSpacing(this, obj) && eqTextIndentation(this, obj) && eqTextAlign(this, obj) && eqDirection(this, obj);
			}
			return result;
		}
		
		/// <summary>
		/// Null-safe pairwise test, shared by every eq helper: two nulls are equal, one null is
		/// unequal, and two non-null values defer to the field type's eq. Font is never null in a
		/// built instance, so here only the last branch is reached.
		/// </summary>
		private static bool eqFont(ManipParStyle o1, ManipParStyle o2)
		{
			ManipFontStyle f1 = o1.getFont();
			ManipFontStyle f2 = o2.getFont();
			bool result = (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
			return result;
		}
		
		private static bool eqHTabPos(ManipParStyle o1, ManipParStyle o2)
		{
			ManipHTabPosModify t1 = o1.tryGetHTabPos();
			ManipHTabPosModify t2 = o2.tryGetHTabPos();
			bool result = (t1 == null ? t2 == null : t2 != null && t1.eq(t2));
			return result;
		}
		
		private static bool eqVAlign(ManipParStyle o1, ManipParStyle o2)
		{
			RSVAlign t1 = o1.tryGetVAlign();
			RSVAlign t2 = o2.tryGetVAlign();
			bool result = (t1 == null ? t2 == null : t2 != null && t1.eq(t2));
			return result;
		}
		
		private static bool eqHAlign(ManipParStyle o1, ManipParStyle o2)
		{
			RSHAlign t1 = o1.tryGetHAlign();
			RSHAlign t2 = o2.tryGetHAlign();
			bool result = (t1 == null ? t2 == null : t2 != null && t1.eq(t2));
			return result;
		}
		
		private static bool eqMargin(ManipParStyle o1, ManipParStyle o2)
		{
			ParMargin m1 = o1.getMargin();
			ParMargin m2 = o2.getMargin();
			bool result = (m1 == null ? m2 == null : m2 != null && m1.eq(m2));
			return result;
		}
		
		private static bool eqLineSpacing(ManipParStyle o1, ManipParStyle o2)
		{
			RSLineSpacing t1 = o1.tryGetLineSpacing();
			RSLineSpacing t2 = o2.tryGetLineSpacing();
			bool result = (t1 == null ? t2 == null : t2 != null && t1.eq(t2));
			return result;
		}
		
		private static bool eqTextIndentation(ManipParStyle o1, ManipParStyle o2)
		{
			RSTextIndent t1 = o1.tryGetTextIndentation();
			RSTextIndent t2 = o2.tryGetTextIndentation();
			bool result = (t1 == null ? t2 == null : t2 != null && t1.eq(t2));
			return result;
		}
		
		private static bool eqTextAlign(ManipParStyle o1, ManipParStyle o2)
		{
			RSTextAlign t1 = o1.tryGetTextAlign();
			RSTextAlign t2 = o2.tryGetTextAlign();
			bool result = (t1 == null ? t2 == null : t2 != null && t1.eq(t2));
			return result;
		}
		
		private static bool eqDirection(ManipParStyle o1, ManipParStyle o2)
		{
			RSDirection t1 = o1.tryGetDirection();
			RSDirection t2 = o2.tryGetDirection();
			bool result = (t1 == null ? t2 == null : t2 != null && t1.eq(t2));
			return result;
		}
		
		/// <summary>
		/// Prints the fields in declaration order as {font=..., hTabPos=..., ...}; the object casts
		/// select StringBuffer.append(Object), which writes the text null for absent optional
		/// fields.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("font=");
			result.append((object)getFont());
			result.append(", ");
			result.append("hTabPos=");
			result.append((object)tryGetHTabPos());
			result.append(", ");
			result.append("vAlign=");
			result.append((object)tryGetVAlign());
			result.append(", ");
			result.append("hAlign=");
			result.append((object)tryGetHAlign());
			result.append(", ");
			result.append("margin=");
			result.append((object)getMargin());
			result.append(", ");
			result.append("lineSpacing=");
			result.append((object)tryGetLineSpacing());
			result.append(", ");
			result.append("textIndentation=");
			result.append((object)tryGetTextIndentation());
			result.append(", ");
			result.append("textAlign=");
			result.append((object)tryGetTextAlign());
			result.append(", ");
			result.append("direction=");
			result.append((object)tryGetDirection());
			result.append("}");
			String str = result.ToString();
			return str;
		}
		
		/// <summary>
		/// Computed on the first call and cached in hash. Each field's hash is offset by its own
		/// constant before the XOR, and an absent optional field adds just that constant, so a null
		/// field and a field whose hash is 0 mix in the same way. If the XOR of everything is 0,
		/// TYPE_HASH is stored instead, because a stored 0 would make the next call compute again.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// font and margin are dereferenced without a null check, because create and the
				// set methods guarantee that both are present.
				result ^= font.GetHashCode() + -606049889;
				result ^= (hTabPos != null ? hTabPos.GetHashCode() + -2095139401 : -2095139401);
				result ^= (vAlign != null ? vAlign.GetHashCode() + 2117126527 : 2117126527);
				result ^= (hAlign != null ? hAlign.GetHashCode() + 1716318413 : 1716318413);
				result ^= margin.GetHashCode() + 1889193726;
				result ^= (lineSpacing != null ? lineSpacing.GetHashCode() + -2128758177 : -2128758177);
				result ^= (textIndentation != null ? textIndentation.GetHashCode() + -561882356 : -561882356);
				result ^= (textAlign != null ? textAlign.GetHashCode() + -301790584 : -301790584);
				result ^= (direction != null ? direction.GetHashCode() + -198869969 : -198869969);
				hash = (result != 0 ? result : TYPE_HASH);
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			// The returned object is the shallow copy from base.MemberwiseClone, so it shares
			// every field reference and carries over the cached hash, which stays valid because
			// the fields are identical.
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
}
}
