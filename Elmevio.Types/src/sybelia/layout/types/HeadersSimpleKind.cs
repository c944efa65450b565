/*
 * Three-valued enumeration (first, last and normal) stored as variant 0, 1 and 2. Each create
 * method returns a shared singleton, so callers never receive a new instance. The is methods test
 * the variant, and ToString returns the lowercase name. Equality compares variants only.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;
using ocean.common;
namespace elmevio.sybelia.layout.types
{
	/// HeadersSimpleKind
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class HeadersSimpleKind:ImmObject
	{
		private const int TYPE_HASH=-2145643412;

		/// <summary>
		/// These three objects are the only instances, because the constructor is private and
		/// nothing else in the class calls it.
		/// </summary>
		private static readonly HeadersSimpleKind CONST_FIRST = new HeadersSimpleKind(0);
		private static readonly HeadersSimpleKind CONST_LAST = new HeadersSimpleKind(1);
		private static readonly HeadersSimpleKind CONST_NORMAL = new HeadersSimpleKind(2);

		private readonly int variant;

		private HeadersSimpleKind(int variant)
		{
			this.variant = variant;
		}

		public static HeadersSimpleKind createFirst()
		{
			return CONST_FIRST;
		}

		public static HeadersSimpleKind createLast()
		{
			return CONST_LAST;
		}

		public static HeadersSimpleKind createNormal()
		{
			return CONST_NORMAL;
		}

		/// <summary>
		/// Every known variant falls into an empty branch, so the call does nothing for them; any
		/// other variant makes it throw the error built by Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isFirst())
			{
			}
			else if (isLast())
			{
			}
			else if (isNormal())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual bool isFirst()
		{
			return variant == 0;
		}

		public virtual bool isLast()
		{
			return variant == 1;
		}

		public virtual bool isNormal()
		{
			return variant == 2;
		}

		public override string ToString()
		{
			if (isFirst())
			{
				return "first";
			}
			else if (isLast())
			{
				return "last";
			}
			else if (isNormal())
			{
				return "normal";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(HeadersSimpleKind obj)
		{
			if (obj == null) return false;
			// Comparing variant is enough here, because no other field exists.
			return variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
			return obj is HeadersSimpleKind && eq((HeadersSimpleKind)obj);
		}

		public override int GetHashCode()
		{
			// Since + binds tighter than ^, the result is (variant*(variant-79)+1601) ^ TYPE_HASH.
			// That gives first 1601, last 1523 and normal 1447 before the XOR, recomputed on every
			// call.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(0x408004)]
		public virtual new object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
