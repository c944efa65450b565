/*
 * Pairs one DatabaseServerOption with one ServerState as an immutable value. create and the two
 * setters reject null and build a fresh instance, and a setter copies the untouched field from the
 * current instance. Equality goes through eq, which returns early on null and on the same
 * reference before comparing server and then state with their own eq. The hash code is computed
 * lazily from both fields and cached in the only non-readonly field.
 */
using System;
namespace elmevio.config
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ServerWithState : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 889049928;

	/// <summary>
	/// Zero means the hash is not yet computed. GetHashCode never stores zero, so once the cache is
	/// set it is never recomputed.
	/// </summary>
	private int hash;

	private readonly elmevio.config.DatabaseServerOption server;

	private readonly elmevio.config.ServerState state;

	private ServerWithState(elmevio.config.DatabaseServerOption server, elmevio.config.ServerState state)
	{
		// Every new instance starts with an empty cache, including one made by a setter, because
		// its fields may differ from the source's.
		this.hash = 0;
		this.server = server;
		this.state = state;
	}

	public static elmevio.config.ServerWithState create(elmevio.config.DatabaseServerOption server, elmevio.config.ServerState state)
	{
		schema.runtime.err.SchemaException.ensure(server != null);
		schema.runtime.err.SchemaException.ensure(state != null);
		elmevio.config.ServerWithState result = new elmevio.config.ServerWithState(server, state);
		return result;
	}

	public virtual elmevio.config.DatabaseServerOption getServer()
	{
		elmevio.config.DatabaseServerOption result = server;
		return result;
	}

	public virtual elmevio.config.ServerState getState()
	{
		elmevio.config.ServerState result = state;
		return result;
	}

	public virtual elmevio.config.ServerWithState setServer(elmevio.config.DatabaseServerOption server)
	{
		schema.runtime.err.SchemaException.ensure(server != null);
		elmevio.config.ServerWithState result = new elmevio.config.ServerWithState(server, state);
		return result;
	}

	public virtual elmevio.config.ServerWithState setState(elmevio.config.ServerState state)
	{
		schema.runtime.err.SchemaException.ensure(state != null);
		elmevio.config.ServerWithState result = new elmevio.config.ServerWithState(server, state);
		return result;
	}

	public override bool Equals(System.Object obj)
	{
		return obj is elmevio.config.ServerWithState && eq((elmevio.config.ServerWithState) obj);
	}

	public virtual bool eq(elmevio.config.ServerWithState obj)
	{
		bool result;
		
		if (obj == null)
		{
			result = false;
		}
		else if ((System.Object) this == (System.Object) obj)
		{
			result = true;
		}
		else
		{
			// Server is compared first, and a mismatch there skips the state comparison.
			result = (eqServer(this, obj) && eqState(this, obj));
		}
		
		return result;
	}

	private static bool eqServer(elmevio.config.ServerWithState o1, elmevio.config.ServerWithState o2)
	{
		elmevio.config.DatabaseServerOption first = o1.getServer();
		elmevio.config.DatabaseServerOption second = o2.getServer();
		
		bool result;
		
		// Nulls are handled symmetrically even though create and the setters refuse them: both
		// null counts as equal, and only one null as unequal.
		if (first == null)
		{
			result = (second == null);
		}
		else
		{
			result = (second != null && first.eq(second));
		}
		
		return result;
	}

	private static bool eqState(elmevio.config.ServerWithState o1, elmevio.config.ServerWithState o2)
	{
		elmevio.config.ServerState first = o1.getState();
		elmevio.config.ServerState second = o2.getState();
		
		bool result;
		
		if (first == null)
		{
			result = (second == null);
		}
		else
		{
			result = (second != null && first.eq(second));
		}
		
		return result;
	}

	public override System.String ToString()
	{
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("{");
		buffer.append("server=");
		buffer.append(getServer());
		buffer.append(", ");
		buffer.append("state=");
		buffer.append(getState());
		buffer.append("}");
		System.String result = buffer.ToString();
		return result;
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			// Each field's hash is offset by its own constant before being XORed into the type
			// seed.
			h ^= server.GetHashCode() + 2064677011;
			h ^= state.GetHashCode() + - 1595535039;
			// A combined value of zero is replaced by TYPE_HASH, so the zero sentinel keeps
			// meaning "not computed".
			hash = h != 0?h:TYPE_HASH;
		}
		
		int result = hash;
		return result;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone()
	{
		// Besides the two fields, the shallow copy carries over whatever hash is cached at the
		// time.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		System.Object result = base.MemberwiseClone();
		return result;
	}
}
}
