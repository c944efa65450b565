/*
 * Holds four immutable integer edge widths for top, bottom, left and right, which BorderValue uses
 * for its inner and outer margins. The values are set only at construction, and each setter
 * returns a new Insets with one edge replaced. Equality compares all four edges, and the hash
 * mixes them once and caches the result.
 */
namespace elmevio.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Insets : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -2099925226;
		private int hash;
		private readonly int top;
		private readonly int bottom;
		private readonly int left;
		private readonly int right;
		private Insets(int top, int bottom, int left, int right)
		{
			hash = 0;
			this.top = top;
			this.bottom = bottom;
			this.left = left;
			this.right = right;
		}
		/// <summary>
		/// Arguments are taken in the order top, bottom, left, right, not clockwise, so create(1,
		/// 2, 3, 4) gives top 1, bottom 2, left 3, right 4. No range is enforced on any edge.
		/// </summary>
		public static Insets create(int top, int bottom, int left, int right)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			Insets o = new Insets(top, bottom, left, right);
			return o;
		}
		public virtual int getTop()
		{
			int retval = top;
			return retval;
		}
		public virtual int getBottom()
		{
			int retval = bottom;
			return retval;
		}
		public virtual int getLeft()
		{
			int retval = left;
			return retval;
		}
		public virtual int getRight()
		{
			int retval = right;
			return retval;
		}
		/// <summary>
		/// Keeps bottom, left and right from this instance. For example, setTop(9) on {1,2,3,4}
		/// yields top 9 with the rest unchanged.
		/// </summary>
		public virtual Insets setTop(int top)
		{
			schema.runtime.err.SchemaException.ensure(true);
			Insets o = new Insets(top, bottom, left, right);
			return o;
		}
		public virtual Insets setBottom(int bottom)
		{
			schema.runtime.err.SchemaException.ensure(true);
			Insets o = new Insets(top, bottom, left, right);
			return o;
		}
		public virtual Insets setLeft(int left)
		{
			schema.runtime.err.SchemaException.ensure(true);
			Insets o = new Insets(top, bottom, left, right);
			return o;
		}
		public virtual Insets setRight(int right)
		{
			schema.runtime.err.SchemaException.ensure(true);
			Insets o = new Insets(top, bottom, left, right);
			return o;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is Insets && eq((Insets) obj);
			return result;
		}
		/// <summary>
		/// Checks the edges in the order top, bottom, left, right and stops at the first
		/// difference.
		/// </summary>
		public virtual bool eq(Insets obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			bool result = eqTop(this, obj) && eqBottom(this, obj) && eqLeft(this, obj) && eqRight(this, obj);
			return result;
		}
		private static bool eqTop(Insets o1, Insets o2)
		{
			int a = o1.getTop();
			int b = o2.getTop();
			bool result = a == b;
			return result;
		}
		private static bool eqBottom(Insets o1, Insets o2)
		{
			int a = o1.getBottom();
			int b = o2.getBottom();
			bool result = a == b;
			return result;
		}
		private static bool eqLeft(Insets o1, Insets o2)
		{
			int a = o1.getLeft();
			int b = o2.getLeft();
			bool result = a == b;
			return result;
		}
		private static bool eqRight(Insets o1, Insets o2)
		{
			int a = o1.getRight();
			int b = o2.getRight();
			bool result = a == b;
			return result;
		}
		/// <summary>
		/// For create(1, 2, 3, 4) the text is {top=1, bottom=2, left=3, right=4}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("top=");
			sb.append(getTop());
			sb.append(", ");
			sb.append("bottom=");
			sb.append(getBottom());
			sb.append(", ");
			sb.append("left=");
			sb.append(getLeft());
			sb.append(", ");
			sb.append("right=");
			sb.append(getRight());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}
		/// <summary>
		/// Each edge is offset by its own constant before being XORed into TYPE_HASH. A zero result
		/// is stored as TYPE_HASH so that the zero cache marker keeps meaning not computed.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= top + 1227389445;
				h ^= bottom + 1587274619;
				h ^= left + -605881001;
				h ^= right + -1596780852;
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
