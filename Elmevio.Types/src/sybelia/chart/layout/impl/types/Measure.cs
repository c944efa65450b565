/*
 * Holds an immutable triple of long values named base, width and height, built through the static
 * create factory over a private constructor. Each set method leaves the receiver unchanged and
 * returns a new Measure with one value replaced. Equality compares the three values in order.
 */
namespace elmevio.sybelia.chart.layout.impl.types
{
	//Title Measure
	public class Measure : schema.runtime.datatypes.ImmObject
	{
		virtual public long getBase()
		{
			return @base;
		}

		virtual public long getWidth()
		{
			return width;
		}

		virtual public long getHeight()
		{
			return height;
		}

		/// <summary>
		/// Only the constructor assigns the fields, so callers must keep the returned object,
		/// because the receiver still holds the old base. The ensure call gets a constant true and
		/// tests no condition on the argument.
		/// </summary>
		virtual public Measure setBase(long @base)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Measure(@base, width, height);
		}

		virtual public Measure setWidth(long width)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Measure(@base, width, height);
		}

		virtual public Measure setHeight(long height)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Measure(@base, width, height);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is Measure && eq((Measure)obj);
		}

		/// <summary>
		/// Returns false for null and true at once for the same reference. Otherwise it compares
		/// base, width and height, stopping at the first that differs.
		/// </summary>
		virtual public bool eq(Measure obj)
		{
			
			return obj != null && (this == obj || (eqBase(this, obj) && eqWidth(this, obj) && eqHeight(this, obj)));
		}
		
		private static bool eqBase(Measure o1, Measure o2)
		{
			return o1.getBase() == o2.getBase();
		}

		private static bool eqWidth(Measure o1, Measure o2)
		{
			return o1.getWidth() == o2.getWidth();
		}

		private static bool eqHeight(Measure o1, Measure o2)
		{
			return o1.getHeight() == o2.getHeight();
		}

		/// <summary>
		/// With base 1, width 2 and height 3 this yields {base=1, width=2, height=3}.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("base=");
			buf.Append(getBase());
			buf.Append(", ");
			buf.Append("width=");
			buf.Append(getWidth());
			buf.Append(", ");
			buf.Append("height=");
			buf.Append(getHeight());
			buf.Append("}");
			return buf.ToString();
		}
		public static Measure create(long @base, long width, long height)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new Measure(@base, width, height);
		}
		private const int TYPE_HASH = - 1691992770;
		virtual public System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			
			return base.MemberwiseClone();
		}
		internal int hash;
		private long @base;
		private long width;
		private long height;
		private Measure(long @base, long width, long height)
		{
			hash = 0;
			this.@base = @base;
			this.width = width;
			this.height = height;
		}
	}
}
