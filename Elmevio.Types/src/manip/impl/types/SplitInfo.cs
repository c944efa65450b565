/*
 * Holds a bool cut flag and an int ix as a small value object. Any values are accepted, setters
 * return new instances, and equality and hashing look only at these two fields.
 */
#pragma warning disable 109

using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.impl.types {

public class SplitInfo: ImmObject
{
	private const int TYPE_HASH = -1886980408;

	/// <summary>
	/// Cached hash; 0 means not computed yet.
	/// </summary>
	private int hash;
	private readonly bool cut;
	private readonly int ix;

	private SplitInfo(bool cut, int ix)
	{
		this.hash = 0;
		this.cut = cut;
		this.ix = ix;
	}

	public static SplitInfo create(bool cut, int ix)
	{
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		var result = new SplitInfo(cut, ix);
		return result;
	}

	public virtual bool getCut()
	{
		var result = cut;
		return result;
	}

	public virtual int getIx()
	{
		var result = ix;
		return result;
	}

	public virtual SplitInfo setCut(bool cut)
	{
		SchemaException.ensure(true);
		var result = new SplitInfo(cut, ix);
		return result;
	}

	public virtual SplitInfo setIx(int ix)
	{
		SchemaException.ensure(true);
		var result = new SplitInfo(cut, ix);
		return result;
	}

	public override bool Equals(object obj)
	{
		var result = obj is SplitInfo && eq((SplitInfo) obj) ? 1 : 0;
		return (result != 0);
	}

	/// <summary>
	/// A null argument gives false and the same instance gives true, both before any field is read.
	/// </summary>
	public virtual bool eq(SplitInfo obj)
	{
		if(obj == null) {
			return false;
		}
		if((object) this == (object) obj) {
			return true;
		}
		var result =
			eqCut(this, obj)
			&& eqIx(this, obj) ? 1 : 0;
		return (result != 0);
	}

	private static bool eqCut(SplitInfo o1, SplitInfo o2)
	{
		var v1 = o1.getCut();
		var v2 = o2.getCut();
		var result = (v1 == v2 ? 1 : 0) != 0;
		return result;
	}

	private static bool eqIx(SplitInfo o1, SplitInfo o2)
	{
		var v1 = o1.getIx();
		var v2 = o2.getIx();
		var result = (v1 == v2 ? 1 : 0) != 0;
		return result;
	}

	public override string ToString()
	{
		var result = new StringBuffer();
		result.append("{");
		result.append("cut=");
		// StringBuffer.append(bool) writes true or false, giving for example {cut=true, ix=3}.
		result.append(getCut());
		result.append(", ");
		result.append("ix=");
		result.append(getIx());
		result.append("}");
		return result.ToString();
	}

	public override int GetHashCode()
	{
		// cut contributes one of two constants. ix is added to -1345880449 with int wraparound in
		// an unchecked context: ix = -1000000000 gives -2345880449, which wraps to 1949086847
		// before the XOR. A 0 result is stored as TYPE_HASH.
		if(hash == 0) {
			var h = TYPE_HASH;
			h ^= !cut ? -1227373299 : 1227373298;
			h ^= ix + -1345880449;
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
