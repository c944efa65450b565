/*
 * Records six optional border flags (left, right, top, bottom, horizontal and vertical), each a
 * java.lang.Boolean where null means not given. The fields are readonly, and each setX returns a
 * new instance with one flag replaced and the other five copied. Equality compares all six flags
 * through per-field helpers that treat two nulls as equal. The hash mixes a per-field constant
 * with each flag and is cached after first use.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using java.lang;
using schema.runtime.err;
using java.io;

namespace elmevio.manip.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipBorderKind:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1205090465;
		
		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly java.lang.Boolean left;
		
		private readonly java.lang.Boolean right;
		
		private readonly java.lang.Boolean top;
		
		private readonly java.lang.Boolean bottom;
		
		private readonly java.lang.Boolean horizontal;
		
		private readonly java.lang.Boolean vertical;
		
		/// <summary>
		/// Stores the flags exactly as given; hash starts at 0 and is filled in lazily by
		/// GetHashCode.
		/// </summary>
		private ManipBorderKind(java.lang.Boolean left, java.lang.Boolean right, java.lang.Boolean top, java.lang.Boolean bottom, java.lang.Boolean horizontal, java.lang.Boolean vertical):base()
		{
			hash = 0;
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
			this.horizontal = horizontal;
			this.vertical = vertical;
		}
		/// <summary>
		/// Applies no checks, so any mix of null and non-null flags is accepted.
		/// </summary>
		public static elmevio.manip.intf.types.ManipBorderKind create(java.lang.Boolean leftOrNull, java.lang.Boolean rightOrNull, java.lang.Boolean topOrNull, java.lang.Boolean bottomOrNull, java.lang.Boolean horizontalOrNull, java.lang.Boolean verticalOrNull)
		{
			return new ManipBorderKind(leftOrNull, rightOrNull, topOrNull, bottomOrNull, horizontalOrNull, verticalOrNull);
		}
		public virtual java.lang.Boolean tryGetLeft()
		{
			return left;
		}
		public virtual java.lang.Boolean tryGetRight()
		{
			return right;
		}
		public virtual java.lang.Boolean tryGetTop()
		{
			return top;
		}
		public virtual java.lang.Boolean tryGetBottom()
		{
			return bottom;
		}
		public virtual java.lang.Boolean tryGetHorizontal()
		{
			return horizontal;
		}
		public virtual java.lang.Boolean tryGetVertical()
		{
			return vertical;
		}
		/// <summary>
		/// Copies the other five flags unchanged; passing null clears left.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipBorderKind setLeft(java.lang.Boolean leftOrNull)
		{
			return new ManipBorderKind(leftOrNull, right, top, bottom, horizontal, vertical);
		}
		public virtual elmevio.manip.intf.types.ManipBorderKind setRight(java.lang.Boolean rightOrNull)
		{
			return new ManipBorderKind(left, rightOrNull, top, bottom, horizontal, vertical);
		}
		public virtual elmevio.manip.intf.types.ManipBorderKind setTop(java.lang.Boolean topOrNull)
		{
			return new ManipBorderKind(left, right, topOrNull, bottom, horizontal, vertical);
		}
		public virtual elmevio.manip.intf.types.ManipBorderKind setBottom(java.lang.Boolean bottomOrNull)
		{
			return new ManipBorderKind(left, right, top, bottomOrNull, horizontal, vertical);
		}
		public virtual elmevio.manip.intf.types.ManipBorderKind setHorizontal(java.lang.Boolean horizontalOrNull)
		{
			return new ManipBorderKind(left, right, top, bottom, horizontalOrNull, vertical);
		}
		public virtual elmevio.manip.intf.types.ManipBorderKind setVertical(java.lang.Boolean verticalOrNull)
		{
			return new ManipBorderKind(left, right, top, bottom, horizontal, verticalOrNull);
		}
		public  override bool Equals(object obj)
		{
			return obj is elmevio.manip.intf.types.ManipBorderKind && eq((elmevio.manip.intf.types.ManipBorderKind) obj);
		}
		/// <summary>
		/// Checks reference equality first, then all six flags in order, stopping at the first
		/// mismatch; null never matches.
		/// </summary>
		public virtual bool eq(elmevio.manip.intf.types.ManipBorderKind obj)
		{
			if (obj == null)
				return false;
			else if (this == obj)
				return true;
			else 
				return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj) && eqHorizontal(this, obj) && eqVertical(this, obj);
		}
		private static bool eqLeft(elmevio.manip.intf.types.ManipBorderKind o1, elmevio.manip.intf.types.ManipBorderKind o2)
		{
			java.lang.Boolean v1 = o1.tryGetLeft();
			java.lang.Boolean v2 = o2.tryGetLeft();
			// Null equals only null; otherwise Boolean.Equals decides, so a flag set to false and
			// an unset flag are not equal.
			return v1 == null?v2 == null:v1.Equals(v2);
		}
		private static bool eqRight(elmevio.manip.intf.types.ManipBorderKind o1, elmevio.manip.intf.types.ManipBorderKind o2)
		{
			java.lang.Boolean v1 = o1.tryGetRight();
			java.lang.Boolean v2 = o2.tryGetRight();
			return v1 == null?v2 == null:v1.Equals(v2);
		}
		private static bool eqTop(elmevio.manip.intf.types.ManipBorderKind o1, elmevio.manip.intf.types.ManipBorderKind o2)
		{
			java.lang.Boolean v1 = o1.tryGetTop();
			java.lang.Boolean v2 = o2.tryGetTop();
			return v1 == null?v2 == null:v1.Equals(v2);
		}
		private static bool eqBottom(elmevio.manip.intf.types.ManipBorderKind o1, elmevio.manip.intf.types.ManipBorderKind o2)
		{
			java.lang.Boolean v1 = o1.tryGetBottom();
			java.lang.Boolean v2 = o2.tryGetBottom();
			return v1 == null?v2 == null:v1.Equals(v2);
		}
		private static bool eqHorizontal(elmevio.manip.intf.types.ManipBorderKind o1, elmevio.manip.intf.types.ManipBorderKind o2)
		{
			java.lang.Boolean v1 = o1.tryGetHorizontal();
			java.lang.Boolean v2 = o2.tryGetHorizontal();
			return v1 == null?v2 == null:v1.Equals(v2);
		}
		private static bool eqVertical(elmevio.manip.intf.types.ManipBorderKind o1, elmevio.manip.intf.types.ManipBorderKind o2)
		{
			java.lang.Boolean v1 = o1.tryGetVertical();
			java.lang.Boolean v2 = o2.tryGetVertical();
			return v1 == null?v2 == null:v1.Equals(v2);
		}
		/// <summary>
		/// Writes each flag through its getter in a fixed order, as {left=..., right=..., top=...,
		/// bottom=..., horizontal=..., vertical=...}.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("left=");
			buf.append(tryGetLeft());
			buf.append(", ");
			buf.append("right=");
			buf.append(tryGetRight());
			buf.append(", ");
			buf.append("top=");
			buf.append(tryGetTop());
			buf.append(", ");
			buf.append("bottom=");
			buf.append(tryGetBottom());
			buf.append(", ");
			buf.append("horizontal=");
			buf.append(tryGetHorizontal());
			buf.append(", ");
			buf.append("vertical=");
			buf.append(tryGetVertical());
			buf.append("}");
			return buf.ToString();
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				// Each field contributes its own constant, with the Boolean's hash added when the
				// flag is present. A null left contributes just -605881001, while a set left
				// contributes its hash plus that constant.
				hash ^= (left != null?left.GetHashCode() + - 605881001:- 605881001);
				hash ^= (right != null?right.GetHashCode() + - 1596780852:- 1596780852);
				hash ^= (top != null?top.GetHashCode() + 1227389445:1227389445);
				hash ^= (bottom != null?bottom.GetHashCode() + 1587274619:1587274619);
				hash ^= (horizontal != null?horizontal.GetHashCode() + - 706826892:- 706826892);
				hash ^= (vertical != null?vertical.GetHashCode() + 811441350:811441350);
				// A result of 0 is swapped for TYPE_HASH, so the cache check above is not repeated
				// on later calls.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return hash;
		}
		/// <summary>
		/// Runs ObjectImpl.clone on this object, then returns System.Object's shallow copy, so the
		/// copy shares the field values, including the cached hash.
		/// </summary>
		[JavaFlags(0x408004)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
