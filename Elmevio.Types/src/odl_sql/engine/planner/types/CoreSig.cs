/*
 * Pairs a CSigTables with a CSigValues in an immutable value. Create and both setters require each
 * part to be non-null, and the setters return a fresh instance instead of changing the receiver.
 * eq compares tables first and values second, using their own eq methods. GetHashCode XORs a type
 * seed with both parts' hashes and caches the result.
 */
using System;
namespace elmevio.odl_sql.engine.planner.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CoreSig : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = -1675553646;
	/// <summary>
	/// Lazy hash cache, where 0 means not yet computed.
	/// </summary>
	private int hash;
	private readonly CSigTables tables;
	private readonly CSigValues values;
	private CoreSig(CSigTables tables, CSigValues values)
	{
		hash = 0;
		this.tables = tables;
		this.values = values;
	}
	public static CoreSig create(CSigTables tables, CSigValues values)
	{
		schema.runtime.err.SchemaException.ensure((tables != null));
		schema.runtime.err.SchemaException.ensure((values != null));
		return new CoreSig(tables, values);
	}
	public virtual CSigTables getTables()
	{
		return tables;
	}
	public virtual CSigValues getValues()
	{
		return values;
	}
	public virtual CoreSig setTables(CSigTables tables)
	{
		schema.runtime.err.SchemaException.ensure((tables != null));
		return new CoreSig(tables, values);
	}
	public virtual CoreSig setValues(CSigValues values)
	{
		schema.runtime.err.SchemaException.ensure((values != null));
		return new CoreSig(tables, values);
	}
	public  override bool Equals(Object obj)
	{
		return ((obj is CoreSig) && eq(((CoreSig)obj)));
	}
	public virtual bool eq(CoreSig obj)
	{
		if ((obj == null))
		{
			return false;
		}
		if ((this == obj))
		{
			return true;
		}
		// Values are compared only when the tables already match.
		return (eqTables(this, obj) && eqValues(this, obj));
	}
	private static bool eqTables(CoreSig o1, CoreSig o2)
	{
		CSigTables v1;
		CSigTables v2;
		v1 = o1.getTables();
		v2 = o2.getTables();
		// Two null parts count as equal and a single null as unequal, though create and the
		// setters never let a null part in.
		return ((v1 != null) ? ((v2 != null) && v1.eq(v2)) : (v2 == null));
	}
	private static bool eqValues(CoreSig o1, CoreSig o2)
	{
		CSigValues v1;
		CSigValues v2;
		v1 = o1.getValues();
		v2 = o2.getValues();
		return ((v1 != null) ? ((v2 != null) && v1.eq(v2)) : (v2 == null));
	}
	public override  String ToString()
	{
		java.lang.StringBuffer sb;
		sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("tables=");
		sb.append(getTables());
		sb.append(", ");
		sb.append("values=");
		sb.append(getValues());
		sb.append("}");
		return sb.ToString();
	}
	public override  int GetHashCode()
	{
		if ((hash == 0))
		{
			int result;
			result = TYPE_HASH;
			// Each part's hash is offset by its own constant before being XORed into the type
			// seed.
			result = result ^ (tables.GetHashCode() + 2089125813);
			result = result ^ (values.GetHashCode() + 2146690674);
			// A mix of 0 is replaced by TYPE_HASH, so on later calls the cache check above still
			// sees a computed value.
			hash = ((result != 0) ? result : TYPE_HASH);
		}
		return hash;
	}
	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual  Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		// Shallow copy, which shares both parts and the cached hash with the original.
		return base.MemberwiseClone();
	}
}
}
