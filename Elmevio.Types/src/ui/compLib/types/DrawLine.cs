/*
 * Describes an immutable line segment to draw, from (x1, y1) to (x2, y2), with a LineStyle, a
 * thickness and a DrawColor. create checks its arguments and builds instances. Each set method
 * copies all seven values into a new instance with one of them replaced, so existing lines never
 * change. eq compares the fields one by one through private helpers and hands style and color to
 * their own eq methods, while GetHashCode folds the same fields into a cached value. Style and
 * color must be non-null, but coordinates and thickness may be any int.
 */
namespace elmevio.ui.compLib.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DrawLine : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -762481800;

		/// <summary>
		/// Cached hash code, where 0 means not yet computed. It is filled on the first GetHashCode
		/// call and never set back to 0.
		/// </summary>
		private int hash;

		private readonly int x1;

		private readonly int y1;

		private readonly int x2;

		private readonly int y2;

		private readonly LineStyle lineStyle;

		private readonly int thickness;

		private readonly DrawColor color;

		private DrawLine(int x1, int y1, int x2, int y2, LineStyle lineStyle, int thickness, DrawColor color)
		{
			this.hash = 0;
			this.x1 = x1;
			this.y1 = y1;
			this.x2 = x2;
			this.y2 = y2;
			this.lineStyle = lineStyle;
			this.thickness = thickness;
			this.color = color;
		}

		/// <summary>
		/// Only lineStyle and color are tested for null. The ensure(true) calls pass for every
		/// coordinate and thickness, so negative or reversed coordinates and a zero thickness are
		/// kept as given.
		/// </summary>
		public static DrawLine create(int x1, int y1, int x2, int y2, LineStyle lineStyle, int thickness, DrawColor color)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			int hasLineStyle;
			if (lineStyle == null)
			{
				hasLineStyle = 0;
			}
			else
			{
				hasLineStyle = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasLineStyle != 0);
			schema.runtime.err.SchemaException.ensure(true);
			int hasColor;
			if (color == null)
			{
				hasColor = 0;
			}
			else
			{
				hasColor = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasColor != 0);
			DrawLine result = new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
			return result;
		}

		public virtual int getX1()
		{
			int result = this.x1;
			return result;
		}

		public virtual int getY1()
		{
			int result = this.y1;
			return result;
		}

		public virtual int getX2()
		{
			int result = this.x2;
			return result;
		}

		public virtual int getY2()
		{
			int result = this.y2;
			return result;
		}

		public virtual LineStyle getLineStyle()
		{
			LineStyle result = this.lineStyle;
			return result;
		}

		public virtual int getThickness()
		{
			int result = this.thickness;
			return result;
		}

		public virtual DrawColor getColor()
		{
			DrawColor result = this.color;
			return result;
		}

		/// <summary>
		/// Returns a new line and leaves the receiver's x1 as it was; the other set methods follow
		/// the same pattern for their own field.
		/// </summary>
		public virtual DrawLine setX1(int x1)
		{
			schema.runtime.err.SchemaException.ensure(true);
			DrawLine result = new DrawLine(x1, this.y1, this.x2, this.y2, this.lineStyle, this.thickness, this.color);
			return result;
		}

		public virtual DrawLine setY1(int y1)
		{
			schema.runtime.err.SchemaException.ensure(true);
			DrawLine result = new DrawLine(this.x1, y1, this.x2, this.y2, this.lineStyle, this.thickness, this.color);
			return result;
		}

		public virtual DrawLine setX2(int x2)
		{
			schema.runtime.err.SchemaException.ensure(true);
			DrawLine result = new DrawLine(this.x1, this.y1, x2, this.y2, this.lineStyle, this.thickness, this.color);
			return result;
		}

		public virtual DrawLine setY2(int y2)
		{
			schema.runtime.err.SchemaException.ensure(true);
			DrawLine result = new DrawLine(this.x1, this.y1, this.x2, y2, this.lineStyle, this.thickness, this.color);
			return result;
		}

		/// <summary>
		/// Like create, this passes the null test for the new style to ensure before building the
		/// copy.
		/// </summary>
		public virtual DrawLine setLineStyle(LineStyle lineStyle)
		{
			int hasLineStyle;
			if (lineStyle == null)
			{
				hasLineStyle = 0;
			}
			else
			{
				hasLineStyle = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasLineStyle != 0);
			DrawLine result = new DrawLine(this.x1, this.y1, this.x2, this.y2, lineStyle, this.thickness, this.color);
			return result;
		}

		public virtual DrawLine setThickness(int thickness)
		{
			schema.runtime.err.SchemaException.ensure(true);
			DrawLine result = new DrawLine(this.x1, this.y1, this.x2, this.y2, this.lineStyle, thickness, this.color);
			return result;
		}

		public virtual DrawLine setColor(DrawColor color)
		{
			int hasColor;
			if (color == null)
			{
				hasColor = 0;
			}
			else
			{
				hasColor = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasColor != 0);
			DrawLine result = new DrawLine(this.x1, this.y1, this.x2, this.y2, this.lineStyle, this.thickness, color);
			return result;
		}

		public override bool Equals(object obj)
		{
			int same;
			if (!(obj is DrawLine) || !this.eq((DrawLine) obj))
			{
				same = 0;
			}
			else
			{
				same = 1;
			}
			bool result = same != 0;
			return result;
		}

		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the fields are compared in
		/// declaration order, ints by value and style and color through their eq, and the first
		/// mismatch ends the check.
		/// </summary>
		public virtual bool eq(DrawLine obj)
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
					int same;
					if (!DrawLine.eqX1(this, obj) || !DrawLine.eqY1(this, obj) || !DrawLine.eqX2(this, obj) || !DrawLine.eqY2(this, obj) || !DrawLine.eqLineStyle(this, obj) || !DrawLine.eqThickness(this, obj) || !DrawLine.eqColor(this, obj))
					{
						same = 0;
					}
					else
					{
						same = 1;
					}
					result = same != 0;
				}
			}
			return result;
		}

		private static bool eqX1(DrawLine o1, DrawLine o2)
		{
			int first = o1.getX1();
			int second = o2.getX1();
			bool result = first == second ? true : false;
			return result;
		}

		private static bool eqY1(DrawLine o1, DrawLine o2)
		{
			int first = o1.getY1();
			int second = o2.getY1();
			bool result = first == second ? true : false;
			return result;
		}

		private static bool eqX2(DrawLine o1, DrawLine o2)
		{
			int first = o1.getX2();
			int second = o2.getX2();
			bool result = first == second ? true : false;
			return result;
		}

		private static bool eqY2(DrawLine o1, DrawLine o2)
		{
			int first = o1.getY2();
			int second = o2.getY2();
			bool result = first == second ? true : false;
			return result;
		}

		/// <summary>
		/// Two null styles count as equal here, even though create and setLineStyle test for null
		/// before any instance is built.
		/// </summary>
		private static bool eqLineStyle(DrawLine o1, DrawLine o2)
		{
			LineStyle first = o1.getLineStyle();
			LineStyle second = o2.getLineStyle();
			int same;
			if (first == null)
			{
				if (second != null)
				{
					same = 0;
				}
				else
				{
					same = 1;
				}
			}
			else if (second == null || !first.eq(second))
			{
				same = 0;
			}
			else
			{
				same = 1;
			}
			bool result = same != 0;
			return result;
		}

		private static bool eqThickness(DrawLine o1, DrawLine o2)
		{
			int first = o1.getThickness();
			int second = o2.getThickness();
			bool result = first == second ? true : false;
			return result;
		}

		/// <summary>
		/// Goes through DrawColor.eq, so two lines whose colors were created separately but hold
		/// equal parts compare equal.
		/// </summary>
		private static bool eqColor(DrawLine o1, DrawLine o2)
		{
			DrawColor first = o1.getColor();
			DrawColor second = o2.getColor();
			int same;
			if (first == null)
			{
				if (second != null)
				{
					same = 0;
				}
				else
				{
					same = 1;
				}
			}
			else if (second == null || !first.eq(second))
			{
				same = 0;
			}
			else
			{
				same = 1;
			}
			bool result = same != 0;
			return result;
		}

		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			// Writes every field in declaration order, e.g. {x1=0, y1=0, x2=10, y2=5,
			// lineStyle=..., thickness=1, color={base=..., alphaChannel=null}}, with style and
			// color shown by their own ToString.
			buffer.append("{");
			buffer.append("x1=");
			buffer.append(this.getX1());
			buffer.append(", ");
			buffer.append("y1=");
			buffer.append(this.getY1());
			buffer.append(", ");
			buffer.append("x2=");
			buffer.append(this.getX2());
			buffer.append(", ");
			buffer.append("y2=");
			buffer.append(this.getY2());
			buffer.append(", ");
			buffer.append("lineStyle=");
			buffer.append((object) this.getLineStyle());
			buffer.append(", ");
			buffer.append("thickness=");
			buffer.append(this.getThickness());
			buffer.append(", ");
			buffer.append("color=");
			buffer.append((object) this.getColor());
			buffer.append("}");
			string text = buffer.ToString();
			return text;
		}

		public override int GetHashCode()
		{
			int hashValue;
			if (this.hash == 0)
			{
				// Each field gets its own offset before the XOR, so two fields holding the same
				// value add different terms. For example, x1 = 5 gives 5 + -1345880055 =
				// -1345880050, while y1 = 5 gives -1345880019.
				hashValue = TYPE_HASH;
				hashValue ^= this.x1 + -1345880055;
				hashValue ^= this.y1 + -1345880024;
				hashValue ^= this.x2 + -1345880054;
				hashValue ^= this.y2 + -1345880023;
				// lineStyle and color are dereferenced with no null test, relying on the null
				// checks in create and the set methods.
				hashValue ^= this.lineStyle.GetHashCode() + -1043412275;
				hashValue ^= this.thickness + -243831772;
				hashValue ^= this.color.GetHashCode() + -1610449901;
				// A zero result is replaced by TYPE_HASH so the cache never holds 0 once computed.
				this.hash = hashValue != 0 ? hashValue : TYPE_HASH;
			}
			int result = this.hash;
			return result;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			// Returns a shallow copy, so the copy shares the style and color objects and carries
			// over the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
