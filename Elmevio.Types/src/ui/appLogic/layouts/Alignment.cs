/*
 * Holds an immutable pair of doubles, an X and a Y alignment, with value semantics. create and the
 * two setters accept any double, since their SchemaException.ensure calls are given true. Each
 * setter copies the untouched coordinate into a new instance. Equality compares both coordinates
 * with ==, and GetHashCode folds both into a cached hash.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.layouts
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Alignment : ImmObject
	{
		private const int TYPE_HASH = -523124285;
		private int hash;
		private readonly double alignX;
		private readonly double alignY;

		private Alignment(double alignX, double alignY)
		{
			this.hash = 0;
			this.alignX = alignX;
			this.alignY = alignY;
		}

		public static Alignment create(double alignX, double alignY)
		{
			// The check is constant true, so NaN, infinities and values of any range get through.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			Alignment _obj = new Alignment(alignX, alignY);
			return _obj;
		}

		public virtual double getAlignX()
		{
			double _alignX = this.alignX;
			return _alignX;
		}

		public virtual double getAlignY()
		{
			double _alignY = this.alignY;
			return _alignY;
		}

		public virtual Alignment setAlignX(double alignX)
		{
			SchemaException.ensure(true);
			// Only X changes in the returned copy; Y comes from the receiver.
			Alignment _obj = new Alignment(alignX, this.alignY);
			return _obj;
		}

		public virtual Alignment setAlignY(double alignY)
		{
			SchemaException.ensure(true);
			Alignment _obj = new Alignment(this.alignX, alignY);
			return _obj;
		}

		public override bool Equals(object obj)
		{
			bool result = ((obj is Alignment) && this.eq(((Alignment) obj)));
			return result;
		}

		public virtual bool eq(Alignment obj)
		{
			// Both coordinates must match, and the && skips Y once X differs.
			bool result = (obj == null)?false:((this == obj)?true:((eqAlignX(this, obj) && eqAlignY(this, obj))));
			return result;
		}

		private static bool eqAlignX(Alignment o1, Alignment o2)
		{
			double first = o1.getAlignX();
			double second = o2.getAlignX();
			// Plain == means 0.0 equals -0.0, and a NaN coordinate never equals another instance's
			// NaN, though eq still returns true for the same reference.
			bool result = (first == second);
			return result;
		}

		private static bool eqAlignY(Alignment o1, Alignment o2)
		{
			double first = o1.getAlignY();
			double second = o2.getAlignY();
			bool result = (first == second);
			return result;
		}

		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("alignX=");
			// Output has the form {alignX=x, alignY=y}.
			sb.append(this.getAlignX());
			sb.append(", ");
			sb.append("alignY=");
			sb.append(this.getAlignY());
			sb.append("}");
			System.String result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// Each coordinate goes through Utilities.doubleToInt twice, once as is and once
				// scaled, and the two results are XORed before the offset is added.
				result ^= ((Utilities.doubleToInt(this.alignX) ^ Utilities.doubleToInt((this.alignX) * -2.147483648E+09)) + 1555534659);
				// The offset is one higher than the X offset, so the two coordinates are not mixed
				// identically.
				result ^= ((Utilities.doubleToInt(this.alignY) ^ Utilities.doubleToInt((this.alignY) * -2.147483648E+09)) + 1555534660);
				// A 0 result is replaced by TYPE_HASH, so the cache check above does not rerun the
				// computation.
				hash = ((result == 0) ? TYPE_HASH : result);
			}

			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
