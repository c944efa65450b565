#pragma warning disable 109

using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;

namespace elmevio.manip.impl.types {

/// <summary>
/// Immutable pair of content elements produced by a split. Either side may be null, and nothing in
/// this class rejects null.
/// </summary>
public class SplitResult: ImmObject
{
	private const int TYPE_HASH = -662225993;

	private int hash;
	private readonly RSContentElem left;
	private readonly RSContentElem right;

	private SplitResult(RSContentElem left, RSContentElem right)
	{
		this.hash = 0;
		this.left = left;
		this.right = right;
	}

	/// <summary>
	/// Either argument may be null.
	/// </summary>
	public static SplitResult create(RSContentElem leftOrNull, RSContentElem rightOrNull)
	{
		var result_ = new SplitResult(leftOrNull, rightOrNull);
		return result_;
	}

	public virtual RSContentElem tryGetLeft()
	{
		var result_ = left;
		return result_;
	}

	public virtual RSContentElem tryGetRight()
	{
		var result_ = right;
		return result_;
	}

	public virtual SplitResult setLeft(RSContentElem leftOrNull)
	{
		var result_ = new SplitResult(leftOrNull, right);
		return result_;
	}

	public virtual SplitResult setRight(RSContentElem rightOrNull)
	{
		var result_ = new SplitResult(left, rightOrNull);
		return result_;
	}

	public override bool Equals(object obj)
	{
		var result_ = obj is SplitResult && eq((SplitResult) obj) ? 1 : 0;
		return (result_ != 0);
	}

	public virtual bool eq(SplitResult obj)
	{
		if(obj == null) {
			return false;
		}
		if((object) this == (object) obj) {
			return true;
		}
		var result_ =
			eqLeft(this, obj)
			&& eqRight(this, obj) ? 1 : 0;
		return (result_ != 0);
	}

	private static bool eqLeft(SplitResult o1, SplitResult o2)
	{
		var m1 = o1.tryGetLeft();
		var m2 = o2.tryGetLeft();
		// Two missing sides count as equal, but a missing side never equals a present one.
		var result_ = (m1 == null ? m2 == null : m2 != null && m1.eq(m2)) ? 1 : 0;
		return (result_ != 0);
	}

	private static bool eqRight(SplitResult o1, SplitResult o2)
	{
		var m1 = o1.tryGetRight();
		var m2 = o2.tryGetRight();
		var result_ = (m1 == null ? m2 == null : m2 != null && m1.eq(m2)) ? 1 : 0;
		return (result_ != 0);
	}

	public override string ToString()
	{
		var result_ = new StringBuffer();
		result_.append("{");
		result_.append("left=");
		// A missing side prints as "null".
		result_.append((object) tryGetLeft());
		result_.append(", ");
		result_.append("right=");
		result_.append((object) tryGetRight());
		result_.append("}");
		return result_.ToString();
	}

	public override int GetHashCode()
	{
		if(hash == 0) {
			var result_ = TYPE_HASH;
			// A null side contributes only the constant. So a null side and an element whose hash
			// is zero contribute the same term.
			result_ ^= left != null ? left.GetHashCode() + -605881001 : -605881001;
			result_ ^= right != null ? right.GetHashCode() + -1596780852 : -1596780852;
			// Zero is the "not computed" marker, so a zero result is replaced by TYPE_HASH.
			hash = result_ != 0 ? result_ : TYPE_HASH;
		}
		return hash;
	}

	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		var result_ = base.MemberwiseClone();
		return result_;
	}
}
}
