/*
 * Models one immutable row that pairs a foreign key's name and schema with the name and schema of
 * the unique key it references. create checks all four strings for null, and each setter checks
 * only its new value before building a fresh row that reuses the other three fields, so the
 * private constructor itself never validates. Equality compares the four fields in turn, and the
 * hash code is computed once on demand and cached in a mutable field.
 */
using java.lang;
namespace elmevio.odl_sql.metadata.types{
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ForeignKeysRow
	: ImmObject
{
	private const int TYPE_HASH = 132115442;
	/// <summary>
	/// Lazily filled cache for GetHashCode; 0 means not yet computed. Recomputing always yields the
	/// same value because every field it reads is readonly.
	/// </summary>
	private int hash;
	private readonly String fkName;
	private readonly String fkSchema;
	private readonly String uqName;
	private readonly String uqSchema;

	private ForeignKeysRow(String fkName, String fkSchema,
		String uqName, String uqSchema
	)
	{
		hash = 0;
		this.fkName = fkName;
		this.fkSchema = fkSchema;
		this.uqName = uqName;
		this.uqSchema = uqSchema;
	}

	public static ForeignKeysRow create(String fkName, String fkSchema,
		String uqName, String uqSchema)
	{
		SchemaException.ensure(fkName != null);
		SchemaException.ensure(fkSchema != null);
		SchemaException.ensure(uqName != null);
		SchemaException.ensure(uqSchema != null);
		return new ForeignKeysRow(
			fkName, fkSchema, uqName, uqSchema);

	}

	public virtual String getFkName()
	{
		return fkName;
	}

	public virtual String getFkSchema()
	{
		return fkSchema;
	}

	public virtual String getUqName()
	{
		return uqName;
	}

	public virtual String getUqSchema()
	{
		return uqSchema;
	}

	/// <summary>
	/// Returns a new row with only fkName replaced. The new row starts with hash 0, so its hash is
	/// computed afresh; the other setters follow the same pattern.
	/// </summary>
	public virtual ForeignKeysRow setFkName(String fkName)
	{
		SchemaException.ensure(fkName != null);
		return new ForeignKeysRow(
			fkName, fkSchema, uqName, uqSchema);

	}

	public virtual ForeignKeysRow setFkSchema(String fkSchema)
	{
		SchemaException.ensure(fkSchema != null);
		return new ForeignKeysRow(
			fkName, fkSchema, uqName, uqSchema);

	}

	public virtual ForeignKeysRow setUqName(String uqName)
	{
		SchemaException.ensure(uqName != null);
		return new ForeignKeysRow(
			fkName, fkSchema, uqName, uqSchema);

	}

	public virtual ForeignKeysRow setUqSchema(String uqSchema)
	{
		SchemaException.ensure(uqSchema != null);
		return new ForeignKeysRow(
			fkName, fkSchema, uqName, uqSchema);

	}

	public override bool Equals(Object obj)
	{
		return obj is ForeignKeysRow && 
			eq((ForeignKeysRow)obj);
	}

	/// <summary>
	/// A null argument gives false and the same reference gives true. Otherwise the four field
	/// comparisons run left to right and stop at the first mismatch.
	/// </summary>
	public virtual bool eq(ForeignKeysRow obj)
	{
		if (obj is null)
		{
			return false;
		}
		else if (this == obj)
		{
			return true;
		}
		return eqFkName(this, obj)&&eqFkSchema(this, obj)&&eqUqName(this, obj)&&eqUqSchema(this, obj);
	}

	/// <summary>
	/// Two null names count as equal, and a null against a non-null counts as unequal; otherwise
	/// the strings are compared with StringImpl.equals. The other three field comparers repeat this
	/// logic for their own fields.
	/// </summary>
	private static bool eqFkName(ForeignKeysRow o1, ForeignKeysRow o2)
	{
		String value1 = o1.getFkName();
		String value2 = o2.getFkName();
		String x__ = value1;
		String y__ = value2;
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
		else if (y__ is null || !com.ms.vjsharp.lang.StringImpl.equals(x__, y__))
		{
			return false;
		}
		return true;
	}

	private static bool eqFkSchema(ForeignKeysRow o1, ForeignKeysRow o2)
	{
		String value1 = o1.getFkSchema();
		String value2 = o2.getFkSchema();
		String x__ = value1;
		String y__ = value2;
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
		else if (y__ is null || !com.ms.vjsharp.lang.StringImpl.equals(x__, y__))
		{
			return false;
		}
		return true;
	}

	private static bool eqUqName(ForeignKeysRow o1, ForeignKeysRow o2)
	{
		String value1 = o1.getUqName();
		String value2 = o2.getUqName();
		String x__ = value1;
		String y__ = value2;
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
		else if (y__ is null || !com.ms.vjsharp.lang.StringImpl.equals(x__, y__))
		{
			return false;
		}
		return true;
	}

	private static bool eqUqSchema(ForeignKeysRow o1, ForeignKeysRow o2)
	{
		String value1 = o1.getUqSchema();
		String value2 = o2.getUqSchema();
		String x__ = value1;
		String y__ = value2;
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
		else if (y__ is null || !com.ms.vjsharp.lang.StringImpl.equals(x__, y__))
		{
			return false;
		}
		return true;
	}

	public override String ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append("{");
		sb.Append("fkName=");
		sb.Append(getFkName());
		sb.Append(", ");
		sb.Append("fkSchema=");
		sb.Append(getFkSchema());
		sb.Append(", ");
		sb.Append("uqName=");
		sb.Append(getUqName());
		sb.Append(", ");
		sb.Append("uqSchema=");
		sb.Append(getUqSchema());
		sb.Append("}");
		return sb.ToString();
	}

	/// <summary>
	/// Starts from TYPE_HASH and XORs in, for each field, its StringImpl.hashCode plus a fixed
	/// per-field offset, so equal rows hash equally.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h__ = TYPE_HASH;
			h__ ^= com.ms.vjsharp.lang.StringImpl.hashCode(fkName)
					+ 1696946752;
			h__ ^= com.ms.vjsharp.lang.StringImpl.hashCode(fkSchema)
					+ -1176896490;
			h__ ^= com.ms.vjsharp.lang.StringImpl.hashCode(uqName)
					+ 2131925143;
			h__ ^= com.ms.vjsharp.lang.StringImpl.hashCode(uqSchema)
					+ 225509549;
			// A result of 0 would look like an empty cache and be recomputed on every call, so it
			// is replaced by TYPE_HASH.
			hash = h__ != 0 ? h__ : TYPE_HASH;
		}
		return hash;
	}

}//end of class ForeignKeysRow
}
