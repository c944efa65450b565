/*
 * Holds an immutable font description (bold and italic flags, name, size, density and color) and
 * gives it value semantics. Instances are built only through create, which rejects a null name or
 * color. Each set method returns a new instance with one field replaced and leaves the receiver
 * unchanged. eq compares all six fields, and GetHashCode folds the same six fields into a lazily
 * cached hash, so equal fonts hash alike.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.ui.compLib.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SSFont : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash. It is also stored in place of a computed hash of zero, because zero
		/// in hash marks the hash as not yet computed.
		/// </summary>
		private const int TYPE_HASH = -1839899953;
		/// <summary>
		/// Cached hash code. It starts at 0 in every new instance, including those the set methods
		/// return, so each copy computes its own.
		/// </summary>
		private int hash;
		private bool bold;
		private bool italic;
		private System.String fontName;
		private int fontSize;
		private int density;
		private RGBColor color;
		/// <summary>
		/// Private, so the null checks in create and the setters cannot be bypassed.
		/// </summary>
		private SSFont(bool bold,bool italic,System.String fontName,int fontSize,int density,RGBColor color)
		{
			this.hash = 0;
			this.bold = bold;
			this.italic = italic;
			this.fontName = fontName;
			this.fontSize = fontSize;
			this.density = density;
			this.color = color;
		}
		/// <summary>
		/// Only fontName and color are checked; bold, italic, fontSize and density accept any
		/// value, including zero or negative numbers. A null name or color fails
		/// SchemaException.ensure before any instance is built.
		/// </summary>
		public static SSFont create(bool bold,bool italic,System.String fontName,int fontSize,int density,RGBColor color)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(fontName != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(color != null);
			return new SSFont(bold,italic,fontName,fontSize,density,color);
		}
		public virtual bool getBold()
		{
			return this.bold;
		}
		public virtual bool getItalic()
		{
			return this.italic;
		}
		public virtual System.String getFontName()
		{
			return this.fontName;
		}
		public virtual int getFontSize()
		{
			return this.fontSize;
		}
		public virtual int getDensity()
		{
			return this.density;
		}
		public virtual RGBColor getColor()
		{
			return this.color;
		}
		public virtual SSFont setBold(bool bold)
		{
			SchemaException.ensure(true);
			return new SSFont(bold,this.italic,this.fontName,this.fontSize,this.density,this.color);
		}
		public virtual SSFont setItalic(bool italic)
		{
			SchemaException.ensure(true);
			return new SSFont(this.bold,italic,this.fontName,this.fontSize,this.density,this.color);
		}
		/// <summary>
		/// Rejects a null name before copying, which keeps the invariant that create establishes.
		/// </summary>
		public virtual SSFont setFontName(System.String fontName)
		{
			SchemaException.ensure(fontName != null);
			return new SSFont(this.bold,this.italic,fontName,this.fontSize,this.density,this.color);
		}
		public virtual SSFont setFontSize(int fontSize)
		{
			SchemaException.ensure(true);
			return new SSFont(this.bold,this.italic,this.fontName,fontSize,this.density,this.color);
		}
		public virtual SSFont setDensity(int density)
		{
			SchemaException.ensure(true);
			return new SSFont(this.bold,this.italic,this.fontName,this.fontSize,density,this.color);
		}
		/// <summary>
		/// Rejects a null color. GetHashCode calls GetHashCode on the color directly, so the color
		/// must stay non-null.
		/// </summary>
		public virtual SSFont setColor(RGBColor color)
		{
			SchemaException.ensure(color != null);
			return new SSFont(this.bold,this.italic,this.fontName,this.fontSize,this.density,color);
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is SSFont) && this.eq((SSFont)(SSFont)obj);
		}
		/// <summary>
		/// Returns false for null and true at once for the same reference. Otherwise every field
		/// must match; they are checked in declaration order, stopping at the first difference.
		/// </summary>
		public virtual bool eq(SSFont obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if ((System.Object)this == (System.Object)obj)
			{
				return true;
			}
			else
			{
				return SSFont.eqBold(this,obj) && SSFont.eqItalic(this,obj) && SSFont.eqFontName(this,obj) && SSFont.eqFontSize(this,obj) && SSFont.eqDensity(this,obj) && SSFont.eqColor(this,obj);
			}
		}

		private static bool eqBold(SSFont o1,SSFont o2)
		{
			return (o1.getBold() == o2.getBold());
		}
		private static bool eqItalic(SSFont o1,SSFont o2)
		{
			return (o1.getItalic() == o2.getItalic());
		}
		/// <summary>
		/// Names are compared by content through StringImpl.equals, not by reference.
		/// </summary>
		private static bool eqFontName(SSFont o1,SSFont o2)
		{
			System.String v1 = o1.getFontName();
			System.String v2 = o2.getFontName();
			return (v1 == null)?(v2 == null):( v2 != null && ( StringImpl.equals(v1,v2)));
		}
		private static bool eqFontSize(SSFont o1,SSFont o2)
		{
			return (o1.getFontSize() == o2.getFontSize());
		}
		private static bool eqDensity(SSFont o1,SSFont o2)
		{
			return (o1.getDensity() == o2.getDensity());
		}
		private static bool eqColor(SSFont o1,SSFont o2)
		{
			RGBColor v1 = o1.getColor();
			RGBColor v2 = o2.getColor();
			return (v1 == null)?(v2 == null):( v2 != null &&  v1.eq(v2));
		}
		/// <summary>
		/// Produces text such as {bold=true, italic=false, fontName=Serif, fontSize=12, density=0,
		/// color=...}, with the color written through its own ToString.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer temp_buffer1 = new StringBuffer();
			temp_buffer1.append("{");
			temp_buffer1.append("bold=");
			temp_buffer1.append(this.getBold());
			temp_buffer1.append(", ");
			temp_buffer1.append("italic=");
			temp_buffer1.append(this.getItalic());
			temp_buffer1.append(", ");
			temp_buffer1.append("fontName=");
			temp_buffer1.append(this.getFontName());
			temp_buffer1.append(", ");
			temp_buffer1.append("fontSize=");
			temp_buffer1.append(this.getFontSize());
			temp_buffer1.append(", ");
			temp_buffer1.append("density=");
			temp_buffer1.append(this.getDensity());
			temp_buffer1.append(", ");
			temp_buffer1.append("color=");
			temp_buffer1.append((System.Object)this.getColor());
			temp_buffer1.append("}");
			return temp_buffer1.ToString();
		}
		/// <summary>
		/// XORs the seed with one term per field. Each flag picks one of two fixed constants, while
		/// the name, size, density and color each add a fixed offset to their own hash before the
		/// XOR. A result of exactly 0 is stored as TYPE_HASH, so the cache check does not recompute
		/// it on every call.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = SSFont.TYPE_HASH;
				h ^= ((this.getBold())?( -606169131):(606169130));
				h ^= ((this.getItalic())?( 1791722368):(-1791722369));
				h ^= StringImpl.hashCode(this.getFontName()) + (-1133940534);
				h ^= this.getFontSize() + (-1133783488);
				h ^= this.getDensity() + (-850954856);
				h ^= this.getColor().GetHashCode() + (-1610449901);
				this.hash = ((h == 0)?( SSFont.TYPE_HASH):(h));
			}
			return this.hash;
		}

/// <summary>
/// Runs ObjectImpl.clone on this instance, then returns the shallow copy from
/// Object.MemberwiseClone, which shares the name and color references and the cached hash.
/// </summary>
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227076)]		public virtual System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
	}
}
