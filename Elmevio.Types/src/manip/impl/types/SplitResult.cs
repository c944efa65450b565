/*
 * Holds an optional left and right RSContentElem as a value object. Nothing is checked, so either
 * side or both may be null, and the tryGet accessors can return null. Setters return a new
 * SplitResult with one side replaced, equality matches the sides pairwise with null equal only to
 * null, and the hash code is cached on first use.
 */
#pragma warning disable 109

using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;

namespace elmevio.manip.impl.types {

public class SplitResult: ImmObject
{
	private const int TYPE_HASH = -662225993;

	/// <summary>
	/// 0 means not computed.
	/// </summary>
	private int hash;
	private readonly RSContentElem left;
	private readonly RSContentElem right;

	private SplitResult(RSContentElem left, RSContentElem right)
	{
		this.hash = 0;
		this.left = left;
		this.right = right;
	}

	public static SplitResult create(RSContentElem leftOrNull, RSContentElem rightOrNull)
	{
		var result = new SplitResult(leftOrNull, rightOrNull);
		return result;
	}

	public virtual RSContentElem tryGetLeft()
	{
		var result = left;
		return result;
	}

	public virtual RSContentElem tryGetRight()
	{
		var result = right;
		return result;
	}

	public virtual SplitResult setLeft(RSContentElem leftOrNull)
	{
		var result = new SplitResult(leftOrNull, right);
		return result;
	}

	public virtual SplitResult setRight(RSContentElem rightOrNull)
	{
		var result = new SplitResult(left, rightOrNull);
		return result;
	}

	public override bool Equals(object obj)
	{
		var result = obj is SplitResult && eq((SplitResult) obj) ? 1 : 0;
		return (result != 0);
	}

	public virtual bool eq(SplitResult obj)
	{
		if(obj == null) {
			return false;
		}
		if((object) this == (object) obj) {
			return true;
		}
		var result =
			eqLeft(this, obj)
			&& eqRight(this, obj) ? 1 : 0;
		return (result != 0);
	}

	private static bool eqLeft(SplitResult o1, SplitResult o2)
	{
		var m1 = o1.tryGetLeft();
		var m2 = o2.tryGetLeft();
		// Two null sides are equal and a null and a non-null side are not; otherwise
		// RSContentElem.eq decides.
		var result = (m1 == null ? m2 == null : m2 != null && m1.eq(m2)) ? 1 : 0;
		return (result != 0);
	}

	private static bool eqRight(SplitResult o1, SplitResult o2)
	{
		var m1 = o1.tryGetRight();
		var m2 = o2.tryGetRight();
		var result = (m1 == null ? m2 == null : m2 != null && m1.eq(m2)) ? 1 : 0;
		return (result != 0);
	}

	public override string ToString()
	{
		var result = new StringBuffer();
		result.append("{");
		result.append("left=");
		// A null side goes through the object overload, which in the Java-style StringBuffer
		// writes null, as in {left=null, right=...}.
		result.append((object) tryGetLeft());
		result.append(", ");
		result.append("right=");
		result.append((object) tryGetRight());
		result.append("}");
		return result.ToString();
	}

	public override int GetHashCode()
	{
		if(hash == 0) {
			var h = TYPE_HASH;
			// A null side contributes only its constant, so a null left and a left whose hash is 0
			// both add -605881001 and hash the same. Equality still tells them apart.
			h ^= left != null ? left.GetHashCode() + -605881001 : -605881001;
			h ^= right != null ? right.GetHashCode() + -1596780852 : -1596780852;
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}

	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		var result = base.MemberwiseClone();
		return result;
	}
}
}
