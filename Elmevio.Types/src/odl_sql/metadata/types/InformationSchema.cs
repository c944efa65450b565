/*
 * Bundles the indexed tables, keys and functions into one immutable value. create and each setter
 * demand non-null components, and the setters return a new instance that reuses the two untouched
 * components. Equality checks each component through its own eq method, and the hash is combined
 * from the components' GetHashCode results and then cached.
 */
using java.lang;
namespace elmevio.odl_sql.metadata.types{
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class InformationSchema
	: ImmObject
{
	private const int TYPE_HASH = 1804027341;
	/// <summary>
	/// Lazily computed hash; 0 means not yet computed.
	/// </summary>
	private int hash;
	private readonly ISIndexedTables tables;
	private readonly ISIndexedKeys keys;
	private readonly ISIndexedFunctions functions;

	private InformationSchema(ISIndexedTables tables, ISIndexedKeys keys,
		ISIndexedFunctions functions
	)
	{
		hash = 0;
		this.tables = tables;
		this.keys = keys;
		this.functions = functions;
	}

	public static InformationSchema create(ISIndexedTables tables,
		ISIndexedKeys keys, ISIndexedFunctions functions)
	{
		SchemaException.ensure(tables != null);
		SchemaException.ensure(keys != null);
		SchemaException.ensure(functions != null);
		return new InformationSchema(
			tables, keys, functions);

	}

	public virtual ISIndexedTables getTables()
	{
		return tables;
	}

	public virtual ISIndexedKeys getKeys()
	{
		return keys;
	}

	public virtual ISIndexedFunctions getFunctions()
	{
		return functions;
	}

	/// <summary>
	/// Only tables changes; keys and functions are the same references as in this instance.
	/// </summary>
	public virtual InformationSchema setTables(ISIndexedTables tables)
	{
		SchemaException.ensure(tables != null);
		return new InformationSchema(
			tables, keys, functions);

	}

	public virtual InformationSchema setKeys(ISIndexedKeys keys)
	{
		SchemaException.ensure(keys != null);
		return new InformationSchema(
			tables, keys, functions);

	}

	public virtual InformationSchema setFunctions(ISIndexedFunctions functions)
	{
		SchemaException.ensure(functions != null);
		return new InformationSchema(
			tables, keys, functions);

	}

	public override bool Equals(Object obj)
	{
		return obj is InformationSchema && 
			eq((InformationSchema)obj);
	}

	/// <summary>
	/// Compares tables, then keys, then functions, and stops at the first component that differs.
	/// </summary>
	public virtual bool eq(InformationSchema obj)
	{
		if (obj is null)
		{
			return false;
		}
		else if (this == obj)
		{
			return true;
		}
		return eqTables(this, obj)&&eqKeys(this, obj)&&eqFunctions(this, obj);
	}

	/// <summary>
	/// Treats two nulls as equal and otherwise relies on ISIndexedTables.eq; eqKeys and eqFunctions
	/// mirror this for their own types.
	/// </summary>
	private static bool eqTables(InformationSchema o1, InformationSchema o2)
	{
		ISIndexedTables value1 = o1.getTables();
		ISIndexedTables value2 = o2.getTables();
		ISIndexedTables x__ = value1;
		ISIndexedTables y__ = value2;
		if (x__ == null)
		{
			if (y__ != null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		else if (y__ is null || !x__.eq(y__))
		{
			return false;
		}
		return true;
	}

	private static bool eqKeys(InformationSchema o1, InformationSchema o2)
	{
		ISIndexedKeys value1 = o1.getKeys();
		ISIndexedKeys value2 = o2.getKeys();
		ISIndexedKeys x__ = value1;
		ISIndexedKeys y__ = value2;
		if (x__ == null)
		{
			if (y__ != null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		else if (y__ is null || !x__.eq(y__))
		{
			return false;
		}
		return true;
	}

	private static bool eqFunctions(InformationSchema o1, InformationSchema o2)
	{
		ISIndexedFunctions value1 = o1.getFunctions();
		ISIndexedFunctions value2 = o2.getFunctions();
		ISIndexedFunctions x__ = value1;
		ISIndexedFunctions y__ = value2;
		if (x__ == null)
		{
			if (y__ != null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		else if (y__ is null || !x__.eq(y__))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Gives "{tables=..., keys=..., functions=...}" using each component's ToString.
	/// </summary>
	public override String ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append("{");
		sb.Append("tables=");
		sb.Append(getTables());
		sb.Append(", ");
		sb.Append("keys=");
		sb.Append(getKeys());
		sb.Append(", ");
		sb.Append("functions=");
		sb.Append(getFunctions());
		sb.Append("}");
		return sb.ToString();
	}

	/// <summary>
	/// Calls GetHashCode on every component without a null check, relying on create and the setters
	/// having refused nulls. Each component hash gets a fixed offset before it is XORed into
	/// TYPE_HASH.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h__ = TYPE_HASH;
			h__ ^= tables.GetHashCode() + 2089125813;
			h__ ^= keys.GetHashCode() + -605910204;
			h__ ^= functions.GetHashCode() + 623148107;
			// A zero result is replaced by TYPE_HASH, so the cache does not hold the "not
			// computed" value of 0.
			hash = h__ != 0 ? h__ : TYPE_HASH;
		}
		return hash;
	}

}//end of class InformationSchema
}
