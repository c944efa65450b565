/*
 * Holds an immutable border description made of a BorderType plus inner and outer Insets.
 * Instances come only from create, which rejects null parts through SchemaException.ensure. Each
 * setter returns a fresh BorderValue with one part replaced and leaves the receiver as it was.
 * Equality goes from Equals to eq and then to one helper per part. GetHashCode mixes the three
 * part hashes into one value and caches it in the hash field after the first call.
 */
namespace elmevio.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BorderValue : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1887137659;
		/// <summary>
		/// Lazy hash cache. Zero means not yet computed, which is why GetHashCode never stores zero
		/// here.
		/// </summary>
		private int hash;
		private readonly BorderType type;
		private readonly Insets innerMargin;
		private readonly Insets outerMargin;
		private BorderValue(BorderType type, Insets innerMargin, Insets outerMargin)
		{
			hash = 0;
			this.type = type;
			this.innerMargin = innerMargin;
			this.outerMargin = outerMargin;
		}
		/// <summary>
		/// This is the only public way to build an instance, and a null argument fails ensure
		/// before any object is made.
		/// </summary>
		public static BorderValue create(BorderType type, Insets innerMargin, Insets outerMargin)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			schema.runtime.err.SchemaException.ensure(innerMargin != null);
			schema.runtime.err.SchemaException.ensure(outerMargin != null);
			BorderValue o = new BorderValue(type, innerMargin, outerMargin);
			return o;
		}
		public virtual BorderType getType()
		{
			BorderType retval = type;
			return retval;
		}
		public virtual Insets getInnerMargin()
		{
			Insets retval = innerMargin;
			return retval;
		}
		public virtual Insets getOuterMargin()
		{
			Insets retval = outerMargin;
			return retval;
		}
		/// <summary>
		/// Copies the other two parts into a new instance. The new object starts with an empty hash
		/// cache, so it computes its own hash.
		/// </summary>
		public virtual BorderValue setType(BorderType type)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			BorderValue o = new BorderValue(type, innerMargin, outerMargin);
			return o;
		}
		public virtual BorderValue setInnerMargin(Insets innerMargin)
		{
			schema.runtime.err.SchemaException.ensure(innerMargin != null);
			BorderValue o = new BorderValue(type, innerMargin, outerMargin);
			return o;
		}
		public virtual BorderValue setOuterMargin(Insets outerMargin)
		{
			schema.runtime.err.SchemaException.ensure(outerMargin != null);
			BorderValue o = new BorderValue(type, innerMargin, outerMargin);
			return o;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is BorderValue && eq((BorderValue) obj);
			return result;
		}
		/// <summary>
		/// Compares the parts in the order type, inner margin, outer margin, and stops at the first
		/// mismatch. When both references are the same instance it returns true without looking at
		/// the parts.
		/// </summary>
		public virtual bool eq(BorderValue obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			bool result = eqType(this, obj) && eqInnerMargin(this, obj) && eqOuterMargin(this, obj);
			return result;
		}
		private static bool eqType(BorderValue o1, BorderValue o2)
		{
			BorderType a = o1.getType();
			BorderType b = o2.getType();
			bool result = a == null?b == null:b != null && a.eq(b);
			return result;
		}
		private static bool eqInnerMargin(BorderValue o1, BorderValue o2)
		{
			Insets a = o1.getInnerMargin();
			Insets b = o2.getInnerMargin();
			bool result = a == null?b == null:a.eq(b);
			return result;
		}
		private static bool eqOuterMargin(BorderValue o1, BorderValue o2)
		{
			Insets a = o1.getOuterMargin();
			Insets b = o2.getOuterMargin();
			bool result = a == null?b == null:a.eq(b);
			return result;
		}
		/// <summary>
		/// Builds text such as {type=..., innerMargin={top=1, bottom=2, left=3, right=4},
		/// outerMargin=...}, using each part's own ToString.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("type=");
			sb.append(getType());
			sb.append(", ");
			sb.append("innerMargin=");
			sb.append(getInnerMargin());
			sb.append(", ");
			sb.append("outerMargin=");
			sb.append(getOuterMargin());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}
		/// <summary>
		/// XORs the hash of each part, offset by a constant for that part, into TYPE_HASH. A result
		/// of zero is replaced by TYPE_HASH, so the cache check above does not run the mixing again
		/// on every call.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= type.GetHashCode() + -605623158;
				h ^= innerMargin.GetHashCode() + -1274204076;
				h ^= outerMargin.GetHashCode() + 1493570233;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
