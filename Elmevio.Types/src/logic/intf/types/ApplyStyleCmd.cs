/*
 * Holds an immutable command made of a user id string and an ELStyle, both of which must be
 * non-null. create and the setUserId and setStyle methods check their inputs with
 * SchemaException.ensure and always build a fresh instance through the private constructor. eq
 * compares userId first and then style. GetHashCode combines the same fields and caches the
 * result, and ToString writes both fields inside braces.
 */
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ApplyStyleCmd : ImmObject
	{
		// Fields
		private readonly string userId;
		private readonly ELStyle style;
		
		// Constructor
		private ApplyStyleCmd(string userId, ELStyle style)
		{
			// Clears the hash cache so that the first GetHashCode call computes it for this
			// instance.
			this.hash = 0;
			this.userId = userId;
			this.style = style;
		}
		
		// Factory methods
		public static ApplyStyleCmd create(string userId, ELStyle style)
		{
			// Both checks run before construction, so every ApplyStyleCmd has a non-null userId
			// and style. GetHashCode relies on this when it calls style.GetHashCode() directly.
			SchemaException.ensure(userId != null);
			SchemaException.ensure(style != null);
			ApplyStyleCmd obj = new ApplyStyleCmd(userId, style);
			
			
			
			return obj;
		}
		
		
		// Getters
		public virtual string getUserId()
		{
			System.String result = this.userId;
			return result;
		}
		
		public virtual ELStyle getStyle()
		{
			ELStyle result = this.style;
			return result;
		}
		
		
		// "With" methods
		public virtual ApplyStyleCmd setUserId(string userId)
		{
			SchemaException.ensure(userId != null);
			// Makes a new command that keeps the current style. The original is not changed.
			ApplyStyleCmd result = new ApplyStyleCmd(userId, this.style);
			return result;
		}
		
		public virtual ApplyStyleCmd setStyle(ELStyle style)
		{
			SchemaException.ensure(style != null);
			ApplyStyleCmd result = new ApplyStyleCmd(this.userId, style);
			return result;
		}
		
		
		// Comparison
		public override bool Equals(object obj)
		{
			// A non-ApplyStyleCmd or a null argument yields false.
			bool result = obj is ApplyStyleCmd && this.eq((ApplyStyleCmd)obj);
			return result;
		}
		
		public virtual bool eq(ApplyStyleCmd obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					// Identical references were already accepted above. Otherwise the user ids
					// must match by content, and only then are the styles compared.
					result = eqUserId(this, obj) && eqStyle(this, obj);
				}
			}
			
			return result;
		}
		
		private static bool eqUserId(ApplyStyleCmd o1, ApplyStyleCmd o2)
		{
			System.String v1 = o1.getUserId();
			System.String v2 = o2.getUserId();
			bool result;
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				result = v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2);
			}
			
			return result;
		}
		
		private static bool eqStyle(ApplyStyleCmd o1, ApplyStyleCmd o2)
		{
			ELStyle v1 = o1.getStyle();
			ELStyle v2 = o2.getStyle();
			bool result;
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				// Style equality comes from ELStyle.eq. GetHashCode uses ELStyle.GetHashCode, so
				// the two must agree for equal commands to hash alike.
				result = v2 != null && v1.eq(v2);
			}
			
			return result;
		}
		
		
		// ToString
		public override string ToString()
		{
			java.lang.StringBuffer builder = new java.lang.StringBuffer();
			// For user "u1" the result is "{userId=u1, style=" followed by the style's own text
			// and "}".
			builder.append("{");
			builder.append("userId=");
			builder.append(this.getUserId());
			builder.append(", ");
			builder.append("style=");
			builder.append((object)this.getStyle());
			builder.append("}");
			System.String result = builder.ToString();
			
			return result;
		}
		
		
		// HashCode
		private const int TYPE_HASH = -1353774281;
		private int hash = 0;
		public override int GetHashCode()
		{
			// Zero marks an uncomputed hash. The fields are readonly, so the first computed value
			// holds for the object's lifetime.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598);
				h = h ^ (this.style.GetHashCode() + -1595512223);
				// A computed 0 is replaced by TYPE_HASH so the cache is never left at its "not
				// computed" marker.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			
			int result = this.hash;
			return result;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Returns a shallow copy from base.MemberwiseClone, including the already cached hash
			// value.
			object result = base.MemberwiseClone();
			return result;
		}
		
	} // end of class: ApplyStyleCmd
} // end of package: elmevio.logic.intf.types
