/*
 * Holds an immutable pairing of a user id string and a BordersStyleArray, both of which must be
 * non-null. The private constructor is reached only through create and the two set methods, and
 * each of them checks its argument with SchemaException.ensure first, so no instance changes after
 * it is built. Equals and eq compare the two fields in turn. GetHashCode mixes the same two fields
 * and caches the result in hash, and ToString writes both fields inside braces.
 */
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ApplyBorderStyleCmd : ImmObject
	{
		// Fields
		private readonly string userId;
		private readonly BordersStyleArray borderStyle;
		
		// Constructor
		private ApplyBorderStyleCmd(string userId, BordersStyleArray borderStyle)
		{
			// A hash of 0 means GetHashCode has not run yet. Each new instance, including those
			// returned by the set methods, therefore computes its own value on first use.
			this.hash = 0;
			this.userId = userId;
			this.borderStyle = borderStyle;
		}
		
		// Factory methods
		public static ApplyBorderStyleCmd create(string userId, BordersStyleArray borderStyle)
		{
			// A null argument fails here, before any object exists. GetHashCode later calls
			// borderStyle.GetHashCode() with no null check, so it depends on this guard and the
			// one in setBorderStyle.
			SchemaException.ensure(userId != null);
			SchemaException.ensure(borderStyle != null);
			ApplyBorderStyleCmd obj = new ApplyBorderStyleCmd(userId, borderStyle);
			
			
			
			return obj;
		}
		
		
		// Getters
		public virtual string getUserId()
		{
			System.String result = this.userId;
			return result;
		}
		
		public virtual BordersStyleArray getBorderStyle()
		{
			BordersStyleArray result = this.borderStyle;
			return result;
		}
		
		
		// "With" methods
		public virtual ApplyBorderStyleCmd setUserId(string userId)
		{
			SchemaException.ensure(userId != null);
			// Returns a new command with only userId replaced. The receiver keeps its old value
			// and its cached hash.
			ApplyBorderStyleCmd result = new ApplyBorderStyleCmd(userId, this.borderStyle);
			return result;
		}
		
		public virtual ApplyBorderStyleCmd setBorderStyle(BordersStyleArray borderStyle)
		{
			SchemaException.ensure(borderStyle != null);
			ApplyBorderStyleCmd result = new ApplyBorderStyleCmd(this.userId, borderStyle);
			return result;
		}
		
		
		// Comparison
		public override bool Equals(object obj)
		{
			// Null or any object that is not an ApplyBorderStyleCmd gives false without reaching
			// eq.
			bool result = obj is ApplyBorderStyleCmd && this.eq((ApplyBorderStyleCmd)obj);
			return result;
		}
		
		public virtual bool eq(ApplyBorderStyleCmd obj)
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
					// Both fields must match. If the user ids differ, the border style comparison
					// is skipped.
					result = eqUserId(this, obj) && eqBorderStyle(this, obj);
				}
			}
			
			return result;
		}
		
		private static bool eqUserId(ApplyBorderStyleCmd o1, ApplyBorderStyleCmd o2)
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
				// Compares the strings by content through StringImpl.equals, so two distinct
				// string objects holding "u1" are equal.
				result = v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2);
			}
			
			return result;
		}
		
		private static bool eqBorderStyle(ApplyBorderStyleCmd o1, ApplyBorderStyleCmd o2)
		{
			BordersStyleArray v1 = o1.getBorderStyle();
			BordersStyleArray v2 = o2.getBorderStyle();
			bool result;
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				// Border style equality is whatever BordersStyleArray.eq decides. Equal commands
				// hash alike only if that type's GetHashCode agrees with its eq.
				result = v2 != null && v1.eq(v2);
			}
			
			return result;
		}
		
		
		// ToString
		public override string ToString()
		{
			java.lang.StringBuffer builder = new java.lang.StringBuffer();
			// For user "u1" the result is "{userId=u1, borderStyle=" followed by the border
			// style's own text and "}".
			builder.append("{");
			builder.append("userId=");
			builder.append(this.getUserId());
			builder.append(", ");
			builder.append("borderStyle=");
			builder.append((object)this.getBorderStyle());
			builder.append("}");
			System.String result = builder.ToString();
			
			return result;
		}
		
		
		// HashCode
		private const int TYPE_HASH = 1131916547;
		private int hash = 0;
		public override int GetHashCode()
		{
			// The hash is computed once and then reused. This is stable because both fields are
			// readonly.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598);
				h = h ^ (this.borderStyle.GetHashCode() + 234126741);
				// If the XOR happens to come out as 0, TYPE_HASH is stored instead. Otherwise the
				// zero would be read as "not computed" and recalculated on every call.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			
			int result = this.hash;
			return result;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// base.MemberwiseClone makes a shallow field copy, so the clone shares userId,
			// borderStyle and the cached hash with this instance.
			object result = base.MemberwiseClone();
			return result;
		}
		
	} // end of class: ApplyBorderStyleCmd
} // end of package: elmevio.logic.intf.types
