/*
 * Pairs a parameter name and its OddlParamSimpleType with a PDParamArg value in an immutable
 * record. create and the set methods reject nulls, and each set method returns a new instance with
 * one field replaced. Equality compares the name by StringImpl.equals and the other two fields by
 * their eq methods. The hash code is computed once and then cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.ui.appLogic.mgrs.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] 
public class PDParamWithArgs: ImmObject
{
	private const int TYPE_HASH = 1363850460;
	private int hash;
	private readonly String name;
	private readonly OddlParamSimpleType type;
	private readonly PDParamArg value;
	/// <summary>
	/// Stores without checks: create and the three set methods are its only callers and each checks
	/// its new argument, so all three fields are non-null in every instance.
	/// </summary>
	private PDParamWithArgs( String name, OddlParamSimpleType type, PDParamArg value)
	{
		hash = 0;
		this.name = name;
		this.type = type;
		this.value = value;
	}
	
	public static PDParamWithArgs create( String name, OddlParamSimpleType type, PDParamArg value)
	{
		SchemaException.ensure(name != null);
		SchemaException.ensure(type != null);
		SchemaException.ensure(value != null);
		PDParamWithArgs res = new PDParamWithArgs(name, type, value);
		return res;
	}
	
	public virtual String getName()
	{
		String res = this.name;
		return res;
	}
	
	public virtual OddlParamSimpleType getType()
	{
		OddlParamSimpleType res = this.type;
		return res;
	}
	
	public virtual PDParamArg getValue()
	{
		PDParamArg res = this.value;
		return res;
	}
	
	public virtual PDParamWithArgs setName( String name)
	{
		SchemaException.ensure(name != null);
		PDParamWithArgs res = new PDParamWithArgs(name, this.type, this.value);
		return res;
	}
	
	public virtual PDParamWithArgs setType( OddlParamSimpleType type)
	{
		SchemaException.ensure(type != null);
		PDParamWithArgs res = new PDParamWithArgs(this.name, type, this.value);
		return res;
	}
	
	public virtual PDParamWithArgs setValue( PDParamArg value)
	{
		SchemaException.ensure(value != null);
		PDParamWithArgs res = new PDParamWithArgs(this.name, this.type, value);
		return res;
	}
	
	public override bool Equals( Object obj)
	{
		bool res = (obj is PDParamWithArgs) && eq(((PDParamWithArgs)obj));
		return res;
	}
	
	/// <summary>
	/// Null gives false and the same reference gives true; otherwise name, type and value are
	/// compared in that order, stopping at the first mismatch.
	/// </summary>
	public virtual bool eq( PDParamWithArgs obj)
	{
		bool res = (obj != null) && (this == obj || eqName(this, obj) && eqType(this, obj) && eqValue(this, obj));
		return res;
	}
	
	private static bool eqName( PDParamWithArgs o1, PDParamWithArgs o2)
	{
		String v1 = o1.getName();
		String v2 = o2.getName();
		bool res = (v1 == null?v2 == null:v2 != null && StringImpl.equals(v1, v2));
		return res;
	}
	
	private static bool eqType( PDParamWithArgs o1, PDParamWithArgs o2)
	{
		OddlParamSimpleType v1 = o1.getType();
		OddlParamSimpleType v2 = o2.getType();
		bool res = (v1 == null?v2 == null:v2 != null && v1.eq(v2));
		return res;
	}
	
	private static bool eqValue( PDParamWithArgs o1, PDParamWithArgs o2)
	{
		PDParamArg v1 = o1.getValue();
		PDParamArg v2 = o2.getValue();
		// Delegates to PDParamArg.eq, which requires the same argument kind and equal payloads.
		bool res = (v1 == null?v2 == null:v2 != null && v1.eq(v2));
		return res;
	}
	
	public override String ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("name=");
		sb.append(getName());
		sb.append(", ");
		sb.append("type=");
		sb.append(getType());
		sb.append(", ");
		sb.append("value=");
		sb.append(getValue());
		sb.append("}");
		String res = sb.ToString();
		return res;
	}
	
	public override int GetHashCode()
	{
		int h = hash;
		if (h == 0)
		{
			h = TYPE_HASH;
			// The name is hashed with StringImpl.hashCode, the same helper class as the
			// StringImpl.equals used in eqName. Each field's hash gets its own offset before the
			// XOR, and no null test is needed because construction forbids nulls.
			h ^= StringImpl.hashCode(name) + - 605825061;
			h ^= type.GetHashCode() + - 605623158;
			h ^= value.GetHashCode() + - 1593319903;
			// Zero is swapped for TYPE_HASH so that the cache is not mistaken for empty.
			hash = h != 0?h:TYPE_HASH;
		}
		return hash;
	}
	[JavaFlags(4227076)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
