/*
 * Immutable image dimensions: an integer width and height plus a required ImageScale. create and
 * setScale reject a null scale, while width and height are stored as given with no range applied,
 * so zero or negative values pass through. Each set method returns a new instance with one field
 * replaced. Equality compares width, then height, then the scale through ImageScale.eq. The hash
 * combines all three fields and is cached.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
	/*namespace begin*/
	
	public class ImageSize:ImmObject
	{
		private const System.Int32 TYPE_HASH = 1125775324;


		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly int width;
		
		private readonly int height;
		
		private readonly ImageScale scale;
		
		private ImageSize(int width, int height, ImageScale scale)
		{
			this.hash = 0;
			this.width = width;
			this.height = height;
			this.scale = scale;
		}
		
		/// <summary>Opakualics konstruktor.</summary>
		public static ImageSize create(int width, int height, ImageScale scale)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// Only scale is checked for null; no condition limits the width or height values.
			SchemaException.ensure(scale != null);
			ImageSize result = new ImageSize(width, height, scale);
			return result;
		}
		
		/// <summary>Image width</summary>
		public virtual int getWidth()
		{
			int result = width;
			return result;
		}
		
		/// <summary>Image heigth</summary>
		public virtual int getHeight()
		{
			int result = height;
			return result;
		}
		
		/// <summary>What it displays.</summary>
		public virtual ImageScale getScale()
		{
			ImageScale result = scale;
			return result;
		}
		
		/// <summary>Image width</summary>
		public virtual ImageSize setWidth(int width)
		{
			SchemaException.ensure(true);
			// Copies height and scale from this instance, so the scale stays non-null without a
			// new check.
			ImageSize result = new ImageSize(width, height, scale);
			return result;
		}
		
		/// <summary>Image heigth</summary>
		public virtual ImageSize setHeight(int height)
		{
			SchemaException.ensure(true);
			ImageSize result = new ImageSize(width, height, scale);
			return result;
		}
		
		/// <summary>What it displays.</summary>
		public virtual ImageSize setScale(ImageScale scale)
		{
			// Rejects a null scale, so GetHashCode can call scale.GetHashCode without a null
			// check.
			SchemaException.ensure(scale != null);
			ImageSize result = new ImageSize(width, height, scale);
			return result;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is ImageSize && this.eq((ImageSize) obj);
			return result;
		}
		
		public virtual bool eq(ImageSize obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else
				result = eqWidth(this, obj) && eqHeight(this, obj) && eqScale(this, obj);
			
			return result;
		}
		
		private static bool eqWidth(ImageSize o1, ImageSize o2)
		{
			int p1 = o1.getWidth();
			int p2 = o2.getWidth();
			bool result = p1 == p2;
			
			return result;
		}
		
		private static bool eqHeight(ImageSize o1, ImageSize o2)
		{
			int p1 = o1.getHeight();
			int p2 = o2.getHeight();
			bool result = p1 == p2;
			
			return result;
		}
		
		private static bool eqScale(ImageSize o1, ImageSize o2)
		{
			ImageScale p1 = o1.getScale();
			ImageScale p2 = o2.getScale();
			// Written to handle null, although instances built through create or the set methods
			// always hold a scale.
			bool result = p1 == null?p2 == null:p1.eq(p2);
			
			return result;
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder _str = new System.Text.StringBuilder();
			
			_str.Append("{");
			_str.Append("width=");
			_str.Append(getWidth());
			_str.Append(", ");
			_str.Append("height=");
			_str.Append(getHeight());
			_str.Append(", ");
			_str.Append("scale=");
			// Appends the ImageScale's own braces form, so the text reads {width=10, height=20,
			// scale={horizontalSize=..., verticalSize=...}}.
			_str.Append(getScale());
			_str.Append("}");
			System.String result = _str.ToString();
			
			return result;
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = ImageSize.TYPE_HASH;
				
				// Width and height go in as raw ints plus fixed offsets; a width of 0, for
				// example, contributes just the offset.
				h ^= this.width + - 1592165770;
				h ^= this.height + 1749473911;
				// ImageScale caches its own hash, so repeated calls here do not recompute the
				// scale's value.
				h ^= this.scale.GetHashCode() + - 1596041734;
				// TYPE_HASH stands in for a 0 result so the cached value is always nonzero.
				this.hash = (h != 0?h:ImageSize.TYPE_HASH);
			}
			
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			// Hands back the shallow copy made by base.MemberwiseClone, cached hash included, and
			// ignores the value from ObjectImpl.clone.
			ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
	/*namespace end*/
}
