/*
 * Holds an immutable set of nine optional border settings: six border lines (left, right, top,
 * bottom, horizontal, vertical) plus a line style, thickness and color, any of which may be null.
 * Instances come only from the static create factory or from the set methods. Each set method
 * copies the current values into a new object with one field replaced, so an instance never
 * changes its settings after construction. eq compares the nine fields through null-aware helpers,
 * and Equals routes to eq after a type check. GetHashCode mixes the same nine fields and caches
 * the result in hash, the only field that is not readonly.
 */
using System;
namespace elmevio.manip.intf.types
{
	
	
	/// <summary>
	/// Declares ImmObject as the implemented interface for the runtime's Java-style type metadata;
	/// in C# the class also derives from it directly.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipBorderStyle : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode, and also the value stored when the combined hash comes out as
		/// zero, so that zero can keep meaning "not yet computed".
		/// </summary>
		private const int TYPE_HASH = - 1289174460;
		/// <summary>
		/// Lazily filled hash cache where 0 means not computed yet; every new instance starts at 0,
		/// including the copies returned by the set methods.
		/// </summary>
		private int hash;
		/// <summary>
		/// Each of the nine readonly settings may be null, meaning the setting is absent; neither
		/// the constructor nor create checks for null.
		/// </summary>
		private readonly elmevio.reportschema.@base.RSBorderLine left;
		private readonly elmevio.reportschema.@base.RSBorderLine right;
		private readonly elmevio.reportschema.@base.RSBorderLine top;
		private readonly elmevio.reportschema.@base.RSBorderLine bottom;
		private readonly elmevio.reportschema.@base.RSBorderLine horizontal;
		private readonly elmevio.reportschema.@base.RSBorderLine vertical;
		/// <summary>
		/// A field added to this class must also be added to the constructor, create, every set
		/// method, eq, ToString and GetHashCode, or copies, equality and hashing will silently
		/// ignore it.
		/// </summary>
		private readonly elmevio.reportschema.@base.LineStyle lineStyle;
		private readonly elmevio.reportschema.@base.Length thickness;
		private readonly elmevio.reportschema.@base.Color color;
		/// <summary>
		/// Private, so create and the set methods are the only ways to build an instance; arguments
		/// are stored as given, without validation.
		/// </summary>
		private ManipBorderStyle(elmevio.reportschema.@base.RSBorderLine left, elmevio.reportschema.@base.RSBorderLine right, elmevio.reportschema.@base.RSBorderLine top, elmevio.reportschema.@base.RSBorderLine bottom, elmevio.reportschema.@base.RSBorderLine horizontal, elmevio.reportschema.@base.RSBorderLine vertical, elmevio.reportschema.@base.LineStyle lineStyle, elmevio.reportschema.@base.Length thickness, elmevio.reportschema.@base.Color color)
		{
			hash = 0;
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
			this.horizontal = horizontal;
			this.vertical = vertical;
			this.lineStyle = lineStyle;
			this.thickness = thickness;
			this.color = color;
		}
		
		/// <summary>
		/// Public factory where every argument may be null; a style built from all nulls has no
		/// border settings and is eq to any other all-null style.
		/// </summary>
		public static elmevio.manip.intf.types.ManipBorderStyle create(elmevio.reportschema.@base.RSBorderLine leftOrNull, elmevio.reportschema.@base.RSBorderLine rightOrNull, elmevio.reportschema.@base.RSBorderLine topOrNull, elmevio.reportschema.@base.RSBorderLine bottomOrNull, elmevio.reportschema.@base.RSBorderLine horizontalOrNull, elmevio.reportschema.@base.RSBorderLine verticalOrNull, elmevio.reportschema.@base.LineStyle lineStyleOrNull, elmevio.reportschema.@base.Length thicknessOrNull, elmevio.reportschema.@base.Color colorOrNull)
		{
			return new elmevio.manip.intf.types.ManipBorderStyle(leftOrNull, rightOrNull, topOrNull, bottomOrNull, horizontalOrNull, verticalOrNull, lineStyleOrNull, thicknessOrNull, colorOrNull);
		}
		
		/// <summary>
		/// Like the other tryGet accessors, returns the stored value or null when the setting is
		/// absent, so callers must check for null before use.
		/// </summary>
		public virtual elmevio.reportschema.@base.RSBorderLine tryGetLeft()
		{
			return left;
		}
		
		public virtual elmevio.reportschema.@base.RSBorderLine tryGetRight()
		{
			return right;
		}
		
		public virtual elmevio.reportschema.@base.RSBorderLine tryGetTop()
		{
			return top;
		}
		
		public virtual elmevio.reportschema.@base.RSBorderLine tryGetBottom()
		{
			return bottom;
		}
		
		public virtual elmevio.reportschema.@base.RSBorderLine tryGetHorizontal()
		{
			return horizontal;
		}
		
		public virtual elmevio.reportschema.@base.RSBorderLine tryGetVertical()
		{
			return vertical;
		}
		
		public virtual elmevio.reportschema.@base.LineStyle tryGetLineStyle()
		{
			return lineStyle;
		}
		
		public virtual elmevio.reportschema.@base.Length tryGetThickness()
		{
			return thickness;
		}
		
		public virtual elmevio.reportschema.@base.Color tryGetColor()
		{
			return color;
		}
		
		/// <summary>
		/// Each set method returns a new instance that keeps all other fields and replaces only
		/// one, leaving the receiver unchanged; the result must be kept, as in style =
		/// style.setLeft(line). Passing null clears that setting in the copy.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipBorderStyle setLeft(elmevio.reportschema.@base.RSBorderLine leftOrNull)
		{
			return new elmevio.manip.intf.types.ManipBorderStyle(leftOrNull, right, top, bottom, horizontal, vertical, lineStyle, thickness, color);
		}
		
		public virtual elmevio.manip.intf.types.ManipBorderStyle setRight(elmevio.reportschema.@base.RSBorderLine rightOrNull)
		{
			return new elmevio.manip.intf.types.ManipBorderStyle(left, rightOrNull, top, bottom, horizontal, vertical, lineStyle, thickness, color);
		}
		
		public virtual elmevio.manip.intf.types.ManipBorderStyle setTop(elmevio.reportschema.@base.RSBorderLine topOrNull)
		{
			return new elmevio.manip.intf.types.ManipBorderStyle(left, right, topOrNull, bottom, horizontal, vertical, lineStyle, thickness, color);
		}
		
		public virtual elmevio.manip.intf.types.ManipBorderStyle setBottom(elmevio.reportschema.@base.RSBorderLine bottomOrNull)
		{
			return new elmevio.manip.intf.types.ManipBorderStyle(left, right, top, bottomOrNull, horizontal, vertical, lineStyle, thickness, color);
		}
		
		public virtual elmevio.manip.intf.types.ManipBorderStyle setHorizontal(elmevio.reportschema.@base.RSBorderLine horizontalOrNull)
		{
			return new elmevio.manip.intf.types.ManipBorderStyle(left, right, top, bottom, horizontalOrNull, vertical, lineStyle, thickness, color);
		}
		
		public virtual elmevio.manip.intf.types.ManipBorderStyle setVertical(elmevio.reportschema.@base.RSBorderLine verticalOrNull)
		{
			return new elmevio.manip.intf.types.ManipBorderStyle(left, right, top, bottom, horizontal, verticalOrNull, lineStyle, thickness, color);
		}
		
		public virtual elmevio.manip.intf.types.ManipBorderStyle setLineStyle(elmevio.reportschema.@base.LineStyle lineStyleOrNull)
		{
			return new elmevio.manip.intf.types.ManipBorderStyle(left, right, top, bottom, horizontal, vertical, lineStyleOrNull, thickness, color);
		}
		
		public virtual elmevio.manip.intf.types.ManipBorderStyle setThickness(elmevio.reportschema.@base.Length thicknessOrNull)
		{
			return new elmevio.manip.intf.types.ManipBorderStyle(left, right, top, bottom, horizontal, vertical, lineStyle, thicknessOrNull, color);
		}
		
		public virtual elmevio.manip.intf.types.ManipBorderStyle setColor(elmevio.reportschema.@base.Color colorOrNull)
		{
			return new elmevio.manip.intf.types.ManipBorderStyle(left, right, top, bottom, horizontal, vertical, lineStyle, thickness, colorOrNull);
		}
		
		/// <summary>
		/// Only ManipBorderStyle instances reach eq; any other type, and null, fail the is check
		/// and give false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return ((obj is ManipBorderStyle) && eq((ManipBorderStyle) obj));
		}
		
		/// <summary>
		/// Typed equality: null is never equal and the same reference is always equal; otherwise
		/// all nine fields must match.
		/// </summary>
		public virtual bool eq(elmevio.manip.intf.types.ManipBorderStyle obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// The && chain stops at the first field that differs, so later helpers run only when
			// every earlier field matched.
			return (eqLeft(this, obj) && (eqRight(this, obj) && (eqTop(this, obj) && (eqBottom(this, obj) && (eqHorizontal(this, obj) && (eqVertical(this, obj) && (eqLineStyle(this, obj) && (eqThickness(this, obj) && (eqColor(this, obj))))))))));
		}
		
		/// <summary>
		/// Null-aware rule shared by every eq helper: two nulls match, exactly one null does not,
		/// and two non-null values are compared with the field type's own eq. For example, left
		/// unset on both sides matches, while left unset on one side and set on the other fails.
		/// </summary>
		private static bool eqLeft(elmevio.manip.intf.types.ManipBorderStyle o1, elmevio.manip.intf.types.ManipBorderStyle o2)
		{
			elmevio.reportschema.@base.RSBorderLine key = o1.tryGetLeft();
			elmevio.reportschema.@base.RSBorderLine otherKey = o2.tryGetLeft();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqRight(elmevio.manip.intf.types.ManipBorderStyle o1, elmevio.manip.intf.types.ManipBorderStyle o2)
		{
			elmevio.reportschema.@base.RSBorderLine key = o1.tryGetRight();
			elmevio.reportschema.@base.RSBorderLine otherKey = o2.tryGetRight();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqTop(elmevio.manip.intf.types.ManipBorderStyle o1, elmevio.manip.intf.types.ManipBorderStyle o2)
		{
			elmevio.reportschema.@base.RSBorderLine key = o1.tryGetTop();
			elmevio.reportschema.@base.RSBorderLine otherKey = o2.tryGetTop();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqBottom(elmevio.manip.intf.types.ManipBorderStyle o1, elmevio.manip.intf.types.ManipBorderStyle o2)
		{
			elmevio.reportschema.@base.RSBorderLine key = o1.tryGetBottom();
			elmevio.reportschema.@base.RSBorderLine otherKey = o2.tryGetBottom();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqHorizontal(elmevio.manip.intf.types.ManipBorderStyle o1, elmevio.manip.intf.types.ManipBorderStyle o2)
		{
			elmevio.reportschema.@base.RSBorderLine key = o1.tryGetHorizontal();
			elmevio.reportschema.@base.RSBorderLine otherKey = o2.tryGetHorizontal();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqVertical(elmevio.manip.intf.types.ManipBorderStyle o1, elmevio.manip.intf.types.ManipBorderStyle o2)
		{
			elmevio.reportschema.@base.RSBorderLine key = o1.tryGetVertical();
			elmevio.reportschema.@base.RSBorderLine otherKey = o2.tryGetVertical();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqLineStyle(elmevio.manip.intf.types.ManipBorderStyle o1, elmevio.manip.intf.types.ManipBorderStyle o2)
		{
			elmevio.reportschema.@base.LineStyle key = o1.tryGetLineStyle();
			elmevio.reportschema.@base.LineStyle otherKey = o2.tryGetLineStyle();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqThickness(elmevio.manip.intf.types.ManipBorderStyle o1, elmevio.manip.intf.types.ManipBorderStyle o2)
		{
			elmevio.reportschema.@base.Length key = o1.tryGetThickness();
			elmevio.reportschema.@base.Length otherKey = o2.tryGetThickness();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		private static bool eqColor(elmevio.manip.intf.types.ManipBorderStyle o1, elmevio.manip.intf.types.ManipBorderStyle o2)
		{
			elmevio.reportschema.@base.Color key = o1.tryGetColor();
			elmevio.reportschema.@base.Color otherKey = o2.tryGetColor();
			return (key == null?otherKey == null:(otherKey != null && key.eq(otherKey)));
		}
		
		/// <summary>
		/// Lists the nine fields in constructor order, as in {left=..., right=..., ..., color=...};
		/// each value is appended as an object, so its text comes from the StringBuffer append
		/// overload and the field type's ToString.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("left=");
			buf.append((System.Object) tryGetLeft());
			buf.append(", ");
			buf.append("right=");
			buf.append((System.Object) tryGetRight());
			buf.append(", ");
			buf.append("top=");
			buf.append((System.Object) tryGetTop());
			buf.append(", ");
			buf.append("bottom=");
			buf.append((System.Object) tryGetBottom());
			buf.append(", ");
			buf.append("horizontal=");
			buf.append((System.Object) tryGetHorizontal());
			buf.append(", ");
			buf.append("vertical=");
			buf.append((System.Object) tryGetVertical());
			buf.append(", ");
			buf.append("lineStyle=");
			buf.append((System.Object) tryGetLineStyle());
			buf.append(", ");
			buf.append("thickness=");
			buf.append((System.Object) tryGetThickness());
			buf.append(", ");
			buf.append("color=");
			buf.append((System.Object) tryGetColor());
			buf.append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Computes the hash once and then returns the cached value. Each field XORs in its own
		/// constant when null, or its GetHashCode plus that constant when set. The per-field
		/// constants make the same value placed in different fields change the result differently.
		/// Because the same nine fields are compared in eq, equal styles give equal hashes as long
		/// as each field type's GetHashCode agrees with its eq.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hashTmp = TYPE_HASH;
				hashTmp = hashTmp ^ (left == null ? - 605881001 : left.GetHashCode() + - 605881001);
				hashTmp = hashTmp ^ (right == null ? - 1596780852 : right.GetHashCode() + - 1596780852);
				hashTmp = hashTmp ^ (top == null ? 1227389445 : top.GetHashCode() + 1227389445);
				hashTmp = hashTmp ^ (bottom == null ? 1587274619 : bottom.GetHashCode() + 1587274619);
				hashTmp = hashTmp ^ (horizontal == null ? - 706826892 : horizontal.GetHashCode() + - 706826892);
				hashTmp = hashTmp ^ (vertical == null ? 811441350 : vertical.GetHashCode() + 811441350);
				hashTmp = hashTmp ^ (lineStyle == null ? - 1043412275 : lineStyle.GetHashCode() + - 1043412275);
				hashTmp = hashTmp ^ (thickness == null ? - 243831772 : thickness.GetHashCode() + - 243831772);
				hashTmp = hashTmp ^ (color == null ? - 1610449901 : color.GetHashCode() + - 1610449901);
				// A combined result of 0 is swapped for TYPE_HASH, because a stored 0 would read
				// as "not computed" and the whole calculation would rerun on every call.
				this.hash = (hashTmp != 0?hashTmp:TYPE_HASH);
			}
			return hash;
		}
		
		/// <summary>
		/// Declared as able to throw CloneNotSupportedException; it first calls the runtime's clone
		/// support on this and then returns base.MemberwiseClone, a shallow copy that shares every
		/// field reference and carries over the cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
