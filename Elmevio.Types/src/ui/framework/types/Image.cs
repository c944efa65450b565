/*
 * Wraps a single integer index as an immutable value with equality, a text form and a cached hash.
 * ImageOption.mkImage builds one through create when it needs an image variant.
 */
namespace elmevio.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Image : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 70760763;
		private int hash;
		private readonly int index;
		private Image(int index)
		{
			hash = 0;
			this.index = index;
		}
		/// <summary>
		/// Any int is accepted as the index. setIndex likewise returns a new Image rather than
		/// altering this one.
		/// </summary>
		public static Image create(int index)
		{
			schema.runtime.err.SchemaException.ensure(true);
			Image o = new Image(index);
			return o;
		}
		public virtual int getIndex()
		{
			int retval = index;
			return retval;
		}
		public virtual Image setIndex(int index)
		{
			schema.runtime.err.SchemaException.ensure(true);
			Image o = new Image(index);
			return o;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is Image && eq((Image) obj);
			return result;
		}
		/// <summary>
		/// Two Images are equal when their indexes match. The reference check only short-cuts the
		/// case of the same instance.
		/// </summary>
		public virtual bool eq(Image obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			bool result = eqIndex(this, obj);
			return result;
		}
		private static bool eqIndex(Image o1, Image o2)
		{
			int a = o1.getIndex();
			int b = o2.getIndex();
			bool result = a == b;
			return result;
		}
		/// <summary>
		/// For index 5 this yields {index=5}, which ImageOption embeds as image({index=5}).
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("index=");
			sb.append(getIndex());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}
		/// <summary>
		/// Offsets the index before the XOR with TYPE_HASH. Zero is replaced by TYPE_HASH, so the
		/// cache stays set after one computation.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= index + -1604946558;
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
