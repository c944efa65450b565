/*
 * Immutable record of six border lines (left, center, right, top, middle, bottom), any of which
 * may be null. The static factory builds one, and each setter returns a new instance with one
 * field replaced, leaving the original unchanged. Equality compares side by side: two nulls match,
 * and non-null pairs go to RSBorderLine.eq. The hash is computed on first request and cached, so
 * it agrees with equality only as far as RSBorderLine's GetHashCode agrees with its eq.
 */
using ocean.common;
using schema.runtime.datatypes;
using java.lang;

using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types
{
public class BorderModify : ImmObject
{
  /// <summary>
  /// Private, so instances come only from create or a setter; the references are stored as given,
  /// nulls included.
  /// </summary>
  private BorderModify(RSBorderLine left, RSBorderLine center, RSBorderLine right, RSBorderLine top, RSBorderLine middle, RSBorderLine bottom) {
    this.left = left;
    this.center = center;
    this.right = right;
    this.top = top;
    this.middle = middle;
    this.bottom = bottom;
  }

		private const int TYPE_HASH = 1383291942;

		/// <summary>
		/// Cache for GetHashCode, where 0 means not yet computed; this is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash = 0;

		private readonly RSBorderLine left;
		private readonly RSBorderLine center;
		private readonly RSBorderLine right;
		private readonly RSBorderLine top;
		private readonly RSBorderLine middle;
		private readonly RSBorderLine bottom;

		/// <summary>
		/// Has no null checks: each argument may be null and is stored as null.
		/// </summary>
		public static BorderModify create(RSBorderLine leftOrNull, RSBorderLine centerOrNull, RSBorderLine rightOrNull, RSBorderLine topOrNull, RSBorderLine middleOrNull, RSBorderLine bottomOrNull)
		{
				return new BorderModify(leftOrNull, centerOrNull, rightOrNull, topOrNull, middleOrNull, bottomOrNull);
		}

		public virtual RSBorderLine tryGetLeft()
		{
				return left;
		}

		public virtual RSBorderLine tryGetCenter()
		{
				return center;
		}

		public virtual RSBorderLine tryGetRight()
		{
				return right;
		}

		public virtual RSBorderLine tryGetTop()
		{
				return top;
		}

		public virtual RSBorderLine tryGetMiddle()
		{
				return middle;
		}

		public virtual RSBorderLine tryGetBottom()
		{
				return bottom;
		}

		/// <summary>
		/// Copies the other five fields into a new instance, so setLeft(null) clears left only and
		/// keeps the rest.
		/// </summary>
		public virtual BorderModify setLeft(RSBorderLine leftOrNull)
		{
				return new BorderModify(leftOrNull, center, right, top, middle, bottom);
		}

		public virtual BorderModify setCenter(RSBorderLine centerOrNull)
		{
				return new BorderModify(left, centerOrNull, right, top, middle, bottom);
		}

		public virtual BorderModify setRight(RSBorderLine rightOrNull)
		{
				return new BorderModify(left, center, rightOrNull, top, middle, bottom);
		}

		public virtual BorderModify setTop(RSBorderLine topOrNull)
		{
				return new BorderModify(left, center, right, topOrNull, middle, bottom);
		}

		public virtual BorderModify setMiddle(RSBorderLine middleOrNull)
		{
				return new BorderModify(left, center, right, top, middleOrNull, bottom);
		}

		public virtual BorderModify setBottom(RSBorderLine bottomOrNull)
		{
				return new BorderModify(left, center, right, top, middle, bottomOrNull);
		}

		public override bool Equals(object obj)
		{
				return obj is BorderModify && eq((BorderModify)obj);
		}

		public virtual bool eq(BorderModify obj)
		{
				if (obj == null)
				{
						return false;
				}
				if (this == obj)
				{
						return true;
				}
				// Stops at the first side that differs, checking in the order left, center, right,
				// top, middle, bottom.
				return eqLeft(this, obj) && eqCenter(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqMiddle(this, obj) && eqBottom(this, obj);
		}


		private static bool eqLeft(BorderModify o1, BorderModify o2)
		{
				RSBorderLine left1 = o1.tryGetLeft();
				RSBorderLine left2 = o2.tryGetLeft();
				// If only one side is null the result is false; two non-null lines are compared
				// with eq, so they need not be the same object.
				return left1 == null ? left2 == null : left2 != null && left1.eq(left2);
		}

		private static bool eqCenter(BorderModify o1, BorderModify o2)
		{
				RSBorderLine center1 = o1.tryGetCenter();
				RSBorderLine center2 = o2.tryGetCenter();
				return center1 == null ? center2 == null : center2 != null && center1.eq(center2);
		}

		private static bool eqRight(BorderModify o1, BorderModify o2)
		{
				RSBorderLine right1 = o1.tryGetRight();
				RSBorderLine right2 = o2.tryGetRight();
				return right1 == null ? right2 == null : right2 != null && right1.eq(right2);
		}

		private static bool eqTop(BorderModify o1, BorderModify o2)
		{
				RSBorderLine top1 = o1.tryGetTop();
				RSBorderLine top2 = o2.tryGetTop();
				return top1 == null ? top2 == null : top2 != null && top1.eq(top2);
		}

		private static bool eqMiddle(BorderModify o1, BorderModify o2)
		{
				RSBorderLine middle1 = o1.tryGetMiddle();
				RSBorderLine middle2 = o2.tryGetMiddle();
				return middle1 == null ? middle2 == null : middle2 != null && middle1.eq(middle2);
		}

		private static bool eqBottom(BorderModify o1, BorderModify o2)
		{
				RSBorderLine bottom1 = o1.tryGetBottom();
				RSBorderLine bottom2 = o2.tryGetBottom();
				return bottom1 == null ? bottom2 == null : bottom2 != null && bottom1.eq(bottom2);
		}

		public override string ToString()
		{
				// Produces text such as {left=..., center=..., right=..., top=..., middle=...,
				// bottom=...}, with java.lang.StringBuffer writing a null side as "null".
				StringBuffer sb = new StringBuffer();
				sb.append("{");
				sb.append("left=");
				sb.append(tryGetLeft());
				sb.append(", ");
				sb.append("center=");
				sb.append(tryGetCenter());
				sb.append(", ");
				sb.append("right=");
				sb.append(tryGetRight());
				sb.append(", ");
				sb.append("top=");
				sb.append(tryGetTop());
				sb.append(", ");
				sb.append("middle=");
				sb.append(tryGetMiddle());
				sb.append(", ");
				sb.append("bottom=");
				sb.append(tryGetBottom());
				sb.append("}");
				return sb.ToString();
		}

		public override int GetHashCode()
		{
				// Begins at TYPE_HASH, and each side XORs in its own hash plus a constant for that
				// side, or just the constant when null. Because each side has its own constant,
				// the same line moved to another side usually changes the result. A total of 0 is
				// replaced by TYPE_HASH so the cache check does not treat it as unset and
				// recompute on every call.
				if (hash == 0)
				{
						int th = TYPE_HASH;
						th ^= left != null ? left.GetHashCode() + -605881001 : -605881001;
						th ^= center != null ? center.GetHashCode() + 1606489509 : 1606489509;
						th ^= right != null ? right.GetHashCode() + -1596780852 : -1596780852;
						th ^= top != null ? top.GetHashCode() + 1227389445 : 1227389445;
						th ^= middle != null ? middle.GetHashCode() + 1896162021 : 1896162021;
						th ^= bottom != null ? bottom.GetHashCode() + 1587274619 : 1587274619;
						hash = th != 0 ? th : TYPE_HASH;
				}
				return hash;
		}

		/// <summary>
		/// Calls ObjectImpl.clone on this and ignores its result, then returns a shallow
		/// member-wise copy that shares the same border line objects and the cached hash.
		/// </summary>
		public virtual object MemberwiseClone()
		{
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		}
}

}
