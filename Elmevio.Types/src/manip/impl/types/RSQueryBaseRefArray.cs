/*
 * Holds an ordered sequence of RSQueryBaseRef values on top of an ObjectArray. Every change (add,
 * put, insert, remove, move, concat) wraps the array that the ObjectArray operation returns in a
 * new instance, and leaves this one untouched because arr is readonly. Equality and hash code come
 * from the wrapped ObjectArray, and null elements are refused on the way in.
 */
#pragma warning disable 109

using com.ms.vjsharp.lang;
using elmevio.odl.intf.types.query;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace elmevio.manip.impl.types {

public class RSQueryBaseRefArray: ImmObject
{
	/// <summary>
	/// Shared starting point wrapping ObjectArray.ZERO; the public constructor builds the same
	/// content.
	/// </summary>
	public static readonly RSQueryBaseRefArray EMPTY = new RSQueryBaseRefArray();
	private readonly ObjectArray arr;

	private RSQueryBaseRefArray(ObjectArray arr)
	{
		this.arr = arr;
	}

	public RSQueryBaseRefArray() : this(ObjectArray.ZERO)
	{
		
	}

	/// <summary>
	/// Reads obj.arr directly, so obj must not be null; Equals checks the type first, so
	/// Equals(null) returns false instead.
	/// </summary>
	public virtual bool eq(RSQueryBaseRefArray obj)
	{
		bool result = arr.Equals(obj.arr);
		return result;
	}

	public override bool Equals(object obj)
	{
		var result = obj is RSQueryBaseRefArray && eq((RSQueryBaseRefArray) obj) ? 1 : 0;
		return (result != 0);
	}

	public virtual int size()
	{
		var result = arr.size();
		return result;
	}

	public virtual RSQueryBaseRefArray @add(RSQueryBaseRef elem)
	{
		SchemaException.ensure(elem != null);
		var result = new RSQueryBaseRefArray(arr.add(elem));
		return result;
	}

	public virtual RSQueryBaseRefArray put(int i, RSQueryBaseRef elem)
	{
		SchemaException.ensure(elem != null);
		var result = new RSQueryBaseRefArray(this.arr.put(i, elem));
		return result;
	}

	public virtual RSQueryBaseRefArray insert(int pos, RSQueryBaseRef elem)
	{
		SchemaException.ensure(elem != null);
		var result = new RSQueryBaseRefArray(this.arr.insert(pos, elem));
		return result;
	}

	public virtual RSQueryBaseRefArray @remove(int index)
	{
		var result = new RSQueryBaseRefArray(arr.remove(index));
		return result;
	}

	public virtual RSQueryBaseRefArray move(int oldpos, int newpos)
	{
		var result = new RSQueryBaseRefArray(arr.move(oldpos, newpos));
		return result;
	}

	public virtual RSQueryBaseRefArray concat(RSQueryBaseRefArray obj)
	{
		// Appends obj's elements one at a time through add, so each one passes the null check. For
		// [a, b] concat [c] the result is [a, b, c], and an empty obj returns this same instance.
		var arr = this;
		for(var i = 0; i < obj.size(); i++) {
			arr = arr.add(obj.get(i));
		}
		return arr;
	}

	public virtual RSQueryBaseRef get(int ix)
	{
		var result = (RSQueryBaseRef) arr.get(ix);
		return result;
	}

	public virtual int find(RSQueryBaseRef elem)
	{
		var result = arr.find(elem);
		return result;
	}

	public override string ToString()
	{
		var result = new StringBuffer();
		result.append("[");
		for(var i = 0; i < size(); i++) {
			result.append((object) get(i));
			if(i < size() - 1) {
				result.append(", ");
			}
		}
		result.append("]");
		return result.ToString();
	}

	public override int GetHashCode()
	{
		var result = arr.GetHashCode();
		return result;
	}

	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		var result = base.MemberwiseClone();
		return result;
	}
}
}
