/*
 * Keeps an ordered sequence of ServerWithState entries in an ObjectArray. Every edit returns a new
 * ServerHistory that wraps the array returned by the matching ObjectArray call, and this
 * instance's readonly field is never reassigned. add, put and insert reject null entries before
 * touching the array. Equality and hashing are whatever the wrapped array gives. EMPTY, built by
 * the static constructor from ObjectArray.ZERO, is the usual starting point for building a history
 * by repeated add.
 */
using System;
namespace elmevio.config
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ServerHistory : schema.runtime.datatypes.ImmObject
{
	public static readonly elmevio.config.ServerHistory EMPTY;

	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private ServerHistory(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}

	public ServerHistory() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}

	public virtual bool eq(elmevio.config.ServerHistory obj)
	{
		// This is only reached from Equals after its type test, so obj is non-null here.
		bool result = arr.Equals((System.Object) obj.arr);
		return result;
	}

	public override bool Equals(System.Object obj)
	{
		return obj is elmevio.config.ServerHistory && eq((elmevio.config.ServerHistory) obj);
	}

	public virtual int size()
	{
		int result = arr.size();
		return result;
	}

	public virtual elmevio.config.ServerHistory add(elmevio.config.ServerWithState elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		elmevio.config.ServerHistory result = new elmevio.config.ServerHistory(arr.add((System.Object) elem));
		return result;
	}

	public virtual elmevio.config.ServerHistory put(int i, elmevio.config.ServerWithState elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		elmevio.config.ServerHistory result = new elmevio.config.ServerHistory(arr.put(i, (System.Object) elem));
		return result;
	}

	public virtual elmevio.config.ServerHistory insert(int pos, elmevio.config.ServerWithState elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		elmevio.config.ServerHistory result = new elmevio.config.ServerHistory(arr.insert(pos, (System.Object) elem));
		return result;
	}

	public virtual elmevio.config.ServerHistory remove(int index)
	{
		elmevio.config.ServerHistory result = new elmevio.config.ServerHistory(arr.remove(index));
		return result;
	}

	public virtual elmevio.config.ServerHistory move(int oldpos, int newpos)
	{
		elmevio.config.ServerHistory result = new elmevio.config.ServerHistory(arr.move(oldpos, newpos));
		return result;
	}

	public virtual elmevio.config.ServerHistory concat(elmevio.config.ServerHistory obj)
	{
		// Starts from this history and appends obj's entries one by one in index order, so [a,
		// b].concat([c]) yields [a, b, c]. An empty obj returns this same instance. Each step
		// allocates an intermediate ServerHistory.
		elmevio.config.ServerHistory history = this;
		
		for (int i = 0; i < obj.size(); i++)
		{
			history = history.add(obj.get(i));
		}
		
		return history;
	}

	public virtual elmevio.config.ServerWithState get(int ix)
	{
		// The cast relies on entries having come in through the typed add, put or insert.
		elmevio.config.ServerWithState item = ((elmevio.config.ServerWithState) arr.get(ix));
		elmevio.config.ServerWithState result = item;
		return result;
	}

	public virtual int find(elmevio.config.ServerWithState elem)
	{
		int result = arr.find((System.Object) elem);
		return result;
	}

	public override System.String ToString()
	{
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("[");
		
		// Writes the entries separated by ", " with no trailing separator: two entries give "[x,
		// y]" and an empty history gives "[]".
		for (int i = 0; i < size(); i++)
		{
			buffer.append(get(i));
			
			if (i < size() - 1)
			{
				buffer.append(", ");
			}
		}
		
		buffer.append("]");
		System.String result = buffer.ToString();
		return result;
	}

	public override int GetHashCode()
	{
		int result = arr.GetHashCode();
		return result;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone()
	{
		// ObjectImpl.clone(this) runs before the shallow field copy, and the attribute lists
		// CloneNotSupportedException as a possible outcome.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		System.Object result = base.MemberwiseClone();
		return result;
	}

	static ServerHistory()
	{
		EMPTY = new elmevio.config.ServerHistory();
	}
}
}
