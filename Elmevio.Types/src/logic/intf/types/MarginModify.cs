/*
 * Holds an immutable set of four optional margin lengths (left, right, top, bottom), and any side
 * may be null. Instances come only from create or from the set methods. Each set method builds a
 * new object that copies the other three sides, so an existing instance never changes. Equality
 * compares the four sides pairwise, treating two nulls as equal and otherwise deferring to
 * Length.eq. The hash code is worked out once from the same four fields and then cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MarginModify : ImmObject
	{
		private const  int TYPE_HASH = 189580328;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so once it
		/// is set it is never recomputed.
		/// </summary>
		private        int hash;
		/// <summary>
		/// Each side may be null; no method in this class rejects a null length.
		/// </summary>
		private readonly  elmevio.reportschema.@base.Length left;
		private readonly  elmevio.reportschema.@base.Length right;
		private readonly  elmevio.reportschema.@base.Length top;
		private readonly  elmevio.reportschema.@base.Length bottom;
		/// <summary>
		/// Private, so every instance is built through create or a set method. The hash starts at
		/// 0, so each new copy computes its own hash instead of reusing the old one.
		/// </summary>
		private   MarginModify( elmevio.reportschema.@base.Length left,  elmevio.reportschema.@base.Length right,  elmevio.reportschema.@base.Length top,  elmevio.reportschema.@base.Length bottom)
		  {
			this.hash = 0;
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}
		/// <summary>
		/// Accepts null for any side and stores the four references as given, with no validation.
		/// </summary>
		public static  MarginModify create( elmevio.reportschema.@base.Length leftOrNull,  elmevio.reportschema.@base.Length rightOrNull,  elmevio.reportschema.@base.Length topOrNull,  elmevio.reportschema.@base.Length bottomOrNull)
		  {
			MarginModify result = default(MarginModify);
			result =  new MarginModify(leftOrNull, rightOrNull, topOrNull, bottomOrNull);
			return result;
		}
		public virtual  elmevio.reportschema.@base.Length tryGetLeft()
		  {
			elmevio.reportschema.@base.Length result = default(elmevio.reportschema.@base.Length);
			result =  this.left;
			return result;
		}
		public virtual  elmevio.reportschema.@base.Length tryGetRight()
		  {
			elmevio.reportschema.@base.Length result = default(elmevio.reportschema.@base.Length);
			result =  this.right;
			return result;
		}
		public virtual  elmevio.reportschema.@base.Length tryGetTop()
		  {
			elmevio.reportschema.@base.Length result = default(elmevio.reportschema.@base.Length);
			result =  this.top;
			return result;
		}
		public virtual  elmevio.reportschema.@base.Length tryGetBottom()
		  {
			elmevio.reportschema.@base.Length result = default(elmevio.reportschema.@base.Length);
			result =  this.bottom;
			return result;
		}
		/// <summary>
		/// Returns a new instance with only left replaced, so callers must use the returned value.
		/// Passing null clears left in the copy. The other three set methods work the same way for
		/// their side.
		/// </summary>
		public virtual  MarginModify setLeft( elmevio.reportschema.@base.Length leftOrNull)
		  {
			MarginModify result = default(MarginModify);
			result =  new MarginModify(leftOrNull, this.right, this.top, this.bottom);
			return result;
		}
		public virtual  MarginModify setRight( elmevio.reportschema.@base.Length rightOrNull)
		  {
			MarginModify result = default(MarginModify);
			result =  new MarginModify(this.left, rightOrNull, this.top, this.bottom);
			return result;
		}
		public virtual  MarginModify setTop( elmevio.reportschema.@base.Length topOrNull)
		  {
			MarginModify result = default(MarginModify);
			result =  new MarginModify(this.left, this.right, topOrNull, this.bottom);
			return result;
		}
		public virtual  MarginModify setBottom( elmevio.reportschema.@base.Length bottomOrNull)
		  {
			MarginModify result = default(MarginModify);
			result =  new MarginModify(this.left, this.right, this.top, bottomOrNull);
			return result;
		}
		/// <summary>
		/// The is test lets a subclass instance compare equal. A null or any object that is not a
		/// MarginModify gives false.
		/// </summary>
		public override  bool Equals( object obj)
		  {
			bool result = (obj is MarginModify) && eq((MarginModify) obj);
			return result;
		}
		/// <summary>
		/// Builds text of the form {left=..., right=..., top=..., bottom=...}, taking each part
		/// from the value's own string form.
		/// </summary>
		public override  string ToString()
		  {
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{left=");
			buffer.append(tryGetLeft());
			buffer.append(", right=");
			buffer.append(tryGetRight());
			buffer.append(", top=");
			buffer.append(tryGetTop());
			buffer.append(", bottom=");
			buffer.append(tryGetBottom());
			buffer.append("}");
			string result = buffer.ToString();
			return result;
		}
		/// <summary>
		/// Null gives false and the same reference gives true without any field checks. Otherwise
		/// all four sides must match, and the check stops at the first mismatch.
		/// </summary>
		public virtual  bool eq( MarginModify obj)
		  {
			bool result = false;
			if (obj == null) {
				result =  false;
			} else if (this == obj) {
				result =  true;
			} else {
				result =  eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj);
			}
			return result;
		}
		/// <summary>
		/// Null-aware comparison: both null counts as equal, and exactly one null counts as
		/// unequal. Two non-null lengths are compared with Length.eq. The top, right and bottom
		/// helpers apply the same rule to their side.
		/// </summary>
		private static  bool eqLeft( MarginModify o1,  MarginModify o2)
		  {
			elmevio.reportschema.@base.Length first = o1.tryGetLeft();
			elmevio.reportschema.@base.Length second = o2.tryGetLeft();
			bool result;
			if (first == null) {
				result = (second == null);
			} else {
				result = (second != null) && first.eq(second);
			}
			return result;
		}
		private static  bool eqRight( MarginModify o1,  MarginModify o2)
		  {
			elmevio.reportschema.@base.Length first = o1.tryGetRight();
			elmevio.reportschema.@base.Length second = o2.tryGetRight();
			bool result;
			if (first == null) {
				result = (second == null);
			} else {
				result = (second != null) && first.eq(second);
			}
			return result;
		}
		private static  bool eqTop( MarginModify o1,  MarginModify o2)
		  {
			elmevio.reportschema.@base.Length first = o1.tryGetTop();
			elmevio.reportschema.@base.Length second = o2.tryGetTop();
			bool result;
			if (first == null) {
				result = (second == null);
			} else {
				result = (second != null) && first.eq(second);
			}
			return result;
		}
		private static  bool eqBottom( MarginModify o1,  MarginModify o2)
		  {
			elmevio.reportschema.@base.Length first = o1.tryGetBottom();
			elmevio.reportschema.@base.Length second = o2.tryGetBottom();
			bool result;
			if (first == null) {
				result = (second == null);
			} else {
				result = (second != null) && first.eq(second);
			}
			return result;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual  object MemberwiseClone()
		  {
			ObjectImpl.clone(this);
			object result = default(object);
			result =  base.MemberwiseClone();
			return result;
		}
		public override  int GetHashCode()
		  {
			// Runs only on the first call. Each side XORs in its own fixed offset, added to the
			// length's hash when the side is present or used alone when it is null. Because the
			// offsets differ, the same length on left and on right usually changes the code
			// differently.
			if (this.hash == 0) {
				int code = default(int);
				code =  TYPE_HASH;
				code ^= (this.left != null) ? this.left.GetHashCode() + -605881001 : -605881001;
				code ^= (this.right != null) ? this.right.GetHashCode() + -1596780852 : -1596780852;
				code ^= (this.top != null) ? this.top.GetHashCode() + 1227389445 : 1227389445;
				code ^= (this.bottom != null) ? this.bottom.GetHashCode() + 1587274619 : 1587274619;
				// A computed 0 is replaced by TYPE_HASH, so a 0 in the cache field keeps meaning
				// not computed.
				this.hash =  (code != 0) ? code : TYPE_HASH;
			}
			int result = default(int);
			result =  this.hash;
			return result;
		}
	}}
