/*
 * Represents one chart label as eight values that create checks and stores, getters return
 * unchanged, and setters copy into a new label. Equality goes through eq, which checks null and
 * reference identity and then runs one helper per field in declaration order. The helpers compare
 * the numbers with exact == and delegate the Rect, VCLabelTokens and RSFont fields to those types'
 * own eq. ToString lists the fields in the same order inside braces.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using schema.runtime;
using schema.runtime.err;

namespace elmevio.sybelia.chart.types
{
	/// <summary>
	/// Immutable text label holding box position and size as longs, a text rectangle, tokens, a
	/// font and a rotation. Each setter copies the other seven fields into a new label, so adding a
	/// field means updating the constructor call in every setter.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class VCLabel : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1007233095;
		
		private int hash;
		
		/// <summary>
		/// Box position and size in whatever unit callers use; no range or sign rule applies, and
		/// eq compares them exactly.
		/// </summary>
		private readonly long x;
		private readonly long y;
		private readonly long w;
		private readonly long h;
		private readonly Rect textrect;
		private readonly VCLabelTokens tokens;
		private readonly RSFont font;
		private readonly double rotation;
		
		/// <summary>
		/// Private and unchecked, so the non-null rule for textrect, tokens and font depends
		/// entirely on create and the setters checking before they call it.
		/// </summary>
		private VCLabel(long x, long y, long w, long h, Rect textrect, VCLabelTokens tokens, RSFont font, double rotation)
		{
			this.hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.textrect = textrect;
			this.tokens = tokens;
			this.font = font;
			this.rotation = rotation;
		}
		
		/// <summary>
		/// x, y, w, h and rotation accept any value, including negative sizes. Only textrect,
		/// tokens and font must be non-null.
		/// </summary>
		public static VCLabel create(long x, long y, long w, long h, Rect textrect, VCLabelTokens tokens, RSFont font, double rotation)
		{
			
			SchemaException.ensure(true);
			
			SchemaException.ensure(true);
			
			SchemaException.ensure(true);
			
			SchemaException.ensure(true);
			
			// Only the three reference arguments are tested, and each test runs before
			// construction, so a rejected call never produces a partly built label.
			SchemaException.ensure(textrect != null);
			
			SchemaException.ensure(tokens != null);
			
			SchemaException.ensure(font != null);
			
			SchemaException.ensure(true);
			
			VCLabel vclabel = new VCLabel(x, y, w, h, textrect, tokens, font, rotation);
			return vclabel;
		}
		
		public virtual long getX()
		{
			long num = this.x;
			return num;
		}
		
		public virtual long getY()
		{
			long num = this.y;
			return num;
		}
		
		public virtual long getW()
		{
			long num = this.w;
			return num;
		}
		
		public virtual long getH()
		{
			long num = this.h;
			return num;
		}
		
		/// <summary>
		/// Returns the stored reference itself rather than a copy, so callers share the Rect with
		/// every label derived from this one through the setters.
		/// </summary>
		public virtual Rect getTextrect()
		{
			Rect rect = this.textrect;
			return rect;
		}
		
		public virtual VCLabelTokens getTokens()
		{
			VCLabelTokens vcLabelTokens = this.tokens;
			return vcLabelTokens;
		}
		
		public virtual RSFont getFont()
		{
			RSFont rsFont = this.font;
			return rsFont;
		}
		
		/// <summary>
		/// Returned exactly as given, with no normalisation; a label created with rotation 450
		/// reports 450, not 90.
		/// </summary>
		public virtual double getRotation()
		{
			double num = this.rotation;
			return num;
		}
		
		/// <summary>
		/// Builds a new instance even when x equals the current value, so the result is a different
		/// reference that eq still reports as equal to this one.
		/// </summary>
		public virtual VCLabel setX(long x)
		{
			
			SchemaException.ensure(true);
			
			VCLabel vclabel = new VCLabel(x, this.y, this.w, this.h, this.textrect, this.tokens, this.font, this.rotation);
			return vclabel;
		}
		
		public virtual VCLabel setY(long y)
		{
			
			SchemaException.ensure(true);
			
			VCLabel vclabel = new VCLabel(this.x, y, this.w, this.h, this.textrect, this.tokens, this.font, this.rotation);
			return vclabel;
		}
		
		public virtual VCLabel setW(long w)
		{
			
			SchemaException.ensure(true);
			
			VCLabel vclabel = new VCLabel(this.x, this.y, w, this.h, this.textrect, this.tokens, this.font, this.rotation);
			return vclabel;
		}
		
		public virtual VCLabel setH(long h)
		{
			
			SchemaException.ensure(true);
			
			VCLabel vclabel = new VCLabel(this.x, this.y, this.w, h, this.textrect, this.tokens, this.font, this.rotation);
			return vclabel;
		}
		
		/// <summary>
		/// Rejecting null here keeps the rule that eqTextrect's comment relies on for every label
		/// built through the setters.
		/// </summary>
		public virtual VCLabel setTextrect(Rect textrect)
		{
			
			SchemaException.ensure(textrect != null);
			
			VCLabel vclabel = new VCLabel(this.x, this.y, this.w, this.h, textrect, this.tokens, this.font, this.rotation);
			return vclabel;
		}
		
		public virtual VCLabel setTokens(VCLabelTokens tokens)
		{
			
			SchemaException.ensure(tokens != null);
			
			VCLabel vclabel = new VCLabel(this.x, this.y, this.w, this.h, this.textrect, tokens, this.font, this.rotation);
			return vclabel;
		}
		
		public virtual VCLabel setFont(RSFont font)
		{
			
			SchemaException.ensure(font != null);
			
			VCLabel vclabel = new VCLabel(this.x, this.y, this.w, this.h, this.textrect, this.tokens, font, this.rotation);
			return vclabel;
		}
		
		public virtual VCLabel setRotation(double rotation)
		{
			
			SchemaException.ensure(true);
			
			VCLabel vclabel = new VCLabel(this.x, this.y, this.w, this.h, this.textrect, this.tokens, this.font, rotation);
			return vclabel;
		}
		
		/// <summary>
		/// A null obj or an object that is not a VCLabel yields false without reaching eq.
		/// </summary>
		public override bool Equals(Object obj)
		{
			return obj is VCLabel && eq((VCLabel)obj);
		}
		
		public virtual bool eq(VCLabel obj)
		{
			bool result;
			// A null argument returns false rather than throwing, so eq can be called directly
			// with a possibly absent label.
			if (obj == null)
			{
				result = false;
			}
			else
			{
				// A label compared with itself returns true without running any of the eight field
				// comparisons.
				if ((Object)this == (Object)obj)
				{
					result = true;
				}
				else
				{
					// The cheap long comparisons run first, then the object fields, with rotation
					// last. && stops at the first difference.
					result = eqX(this, obj)&&eqY(this, obj)&&eqW(this, obj)&&eqH(this, obj)&&eqTextrect(this, obj)&&eqTokens(this, obj)&&eqFont(this, obj)&&eqRotation(this, obj);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Exact comparison of longs, for example x of 10 against 10 passes while 10 against 11
		/// fails and ends eq at once.
		/// </summary>
		private static bool eqX(VCLabel o1, VCLabel o2)
		{
			long x1 = o1.getX();
			long x2 = o2.getX();
			return x1 == x2;
		}
		
		private static bool eqY(VCLabel o1, VCLabel o2)
		{
			long y1 = o1.getY();
			long y2 = o2.getY();
			return y1 == y2;
		}
		
		private static bool eqW(VCLabel o1, VCLabel o2)
		{
			long w1 = o1.getW();
			long w2 = o2.getW();
			return w1 == w2;
		}
		
		private static bool eqH(VCLabel o1, VCLabel o2)
		{
			long h1 = o1.getH();
			long h2 = o2.getH();
			return h1 == h2;
		}
		
		private static bool eqTextrect(VCLabel o1, VCLabel o2)
		{
			Rect rect1 = o1.getTextrect();
			Rect rect2 = o2.getTextrect();
			// For instances built through create or the setters both sides are non-null, so this
			// reduces to Rect.eq.
			return rect1==null?(rect2==null):(rect2!=null&&rect1.eq(rect2));
		}
		
		/// <summary>
		/// Token equality is whatever VCLabelTokens.eq defines, so two labels match here only as
		/// far as that method says their tokens match.
		/// </summary>
		private static bool eqTokens(VCLabel o1, VCLabel o2)
		{
			VCLabelTokens vcLabelTokens1 = o1.getTokens();
			VCLabelTokens vcLabelTokens2 = o2.getTokens();
			return vcLabelTokens1==null?(vcLabelTokens2==null):(vcLabelTokens2!=null&&vcLabelTokens1.eq(vcLabelTokens2));
		}
		
		private static bool eqFont(VCLabel o1, VCLabel o2)
		{
			RSFont rsFont1 = o1.getFont();
			RSFont rsFont2 = o2.getFont();
			return rsFont1==null?(rsFont2==null):(rsFont2!=null&&rsFont1.eq(rsFont2));
		}
		
		private static bool eqRotation(VCLabel o1, VCLabel o2)
		{
			double rotation1 = o1.getRotation();
			double rotation2 = o2.getRotation();
			// Plain == on doubles. A NaN rotation never equals another NaN, so such labels compare
			// equal only when they are the same reference, which eq catches earlier. 0.0 and -0.0
			// count as equal.
			return rotation1 == rotation2;
		}
		
		/// <summary>
		/// Output has the form {x=1, y=2, w=30, h=10, textrect=..., tokens=..., font=...,
		/// rotation=0.0}, with each object field rendered by its own ToString through
		/// StringBuffer.append.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("x=");
			stringBuffer.append(getX());
			stringBuffer.append(", ");
			stringBuffer.append("y=");
			stringBuffer.append(getY());
			stringBuffer.append(", ");
			stringBuffer.append("w=");
			stringBuffer.append(getW());
			stringBuffer.append(", ");
			stringBuffer.append("h=");
			stringBuffer.append(getH());
			stringBuffer.append(", ");
			stringBuffer.append("textrect=");
			stringBuffer.append(getTextrect());
			stringBuffer.append(", ");
			stringBuffer.append("tokens=");
			stringBuffer.append(getTokens());
			stringBuffer.append(", ");
			stringBuffer.append("font=");
			stringBuffer.append(getFont());
			stringBuffer.append(", ");
			stringBuffer.append("rotation=");
			// Appended through StringBuffer.append(double), so the value appears in Java's
			// double-to-string form; for example, 90 prints as 90.0.
			stringBuffer.append(getRotation());
			stringBuffer.append("}");
			String s = stringBuffer.ToString();
			return s;
		}
		
		/// <summary>
		/// The returned copy comes from base.MemberwiseClone and shares textrect, tokens and font
		/// with this label; all fields are readonly, so neither copy can reassign them.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
	}
}
