/*
 * Immutable pair of required Length values, one horizontal and one vertical. create and both set
 * methods reject null, so every instance built through them holds two non-null lengths. Each set
 * method returns a new instance with one length replaced. Equality compares both lengths with
 * Length.eq, and GetHashCode relies on the non-null rule by hashing both fields without a null
 * check, then caches the result.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.reportschema.@base;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
	/*namespace begin*/
	
	public class ImageScale:ImmObject
	{
		private const System.Int32 TYPE_HASH = 539094223;


		/// <summary>
		/// Cached hash; stays 0 until the first GetHashCode call.
		/// </summary>
		private int hash;
		
		private readonly Length horizontalSize;
		
		private readonly Length verticalSize;
		
		private ImageScale(Length horizontalSize, Length verticalSize)
		{
			this.hash = 0;
			this.horizontalSize = horizontalSize;
			this.verticalSize = verticalSize;
		}
		
		/// <summary>Opakualics konstruktor.</summary>
		public static ImageScale create(Length horizontalSize, Length verticalSize)
		{
			// Both lengths are checked before construction; a null makes SchemaException.ensure
			// fail, and no instance is created.
			SchemaException.ensure(horizontalSize != null);
			SchemaException.ensure(verticalSize != null);
			ImageScale result = new ImageScale(horizontalSize, verticalSize);
			return result;
		}
		
		public virtual Length getHorizontalSize()
		{
			Length result = horizontalSize;
			return result;
		}
		
		public virtual Length getVerticalSize()
		{
			Length result = verticalSize;
			return result;
		}
		
		public virtual ImageScale setHorizontalSize(Length horizontalSize)
		{
			// Only the replaced value is checked, because the kept verticalSize was already
			// checked when this instance was built.
			SchemaException.ensure(horizontalSize != null);
			ImageScale result = new ImageScale(horizontalSize, verticalSize);
			return result;
		}
		
		public virtual ImageScale setVerticalSize(Length verticalSize)
		{
			SchemaException.ensure(verticalSize != null);
			ImageScale result = new ImageScale(horizontalSize, verticalSize);
			return result;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is ImageScale && this.eq((ImageScale) obj);
			return result;
		}
		
		public virtual bool eq(ImageScale obj)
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
				result = eqHorizontalSize(this, obj) && eqVerticalSize(this, obj);
			
			return result;
		}
		
		private static bool eqHorizontalSize(ImageScale o1, ImageScale o2)
		{
			Length p1 = o1.getHorizontalSize();
			Length p2 = o2.getHorizontalSize();
			bool result = p1 == null?p2 == null:p1.eq(p2);
			
			return result;
		}
		
		private static bool eqVerticalSize(ImageScale o1, ImageScale o2)
		{
			Length p1 = o1.getVerticalSize();
			Length p2 = o2.getVerticalSize();
			bool result = p1 == null?p2 == null:p1.eq(p2);
			
			return result;
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder _str = new System.Text.StringBuilder();
			
			_str.Append("{");
			_str.Append("horizontalSize=");
			// Needs no null fallback, because both lengths are non-null in instances built through
			// the public methods.
			_str.Append(getHorizontalSize());
			_str.Append(", ");
			_str.Append("verticalSize=");
			_str.Append(getVerticalSize());
			_str.Append("}");
			System.String result = _str.ToString();
			
			return result;
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = ImageScale.TYPE_HASH;
				
				// Dereferences both lengths directly, which depends on the non-null checks in
				// create and the set methods.
				h ^= this.horizontalSize.GetHashCode() + 1128933269;
				h ^= this.verticalSize.GetHashCode() + 1530732007;
				// A 0 result becomes TYPE_HASH so the cache test is not fooled.
				this.hash = (h != 0?h:ImageScale.TYPE_HASH);
			}
			
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			// The copy is the shallow one from base.MemberwiseClone, including the cached hash.
			ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
	/*namespace end*/
}
