/*
 * Represents a parameter argument as one of three kinds, held as an integer tag (0 value, 1 value
 * list, 2 entity) beside the payload object. The create methods wrap an existing payload, while
 * the mk methods first build the payload from its parts and then wrap it. Each as method checks
 * the tag before casting, so the payload's kind is fixed at construction.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using elmevio.odl.intf.types.erschema;
using elmevio.ui.appLogic.dialog.types;
namespace elmevio.ui.appLogic.mgrs.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] 
public class PDParamArg: ImmObject
{
	private const int TYPE_HASH = 47004829;
	private int hash;
	/// <summary>
	/// The tag is set only by the three create methods, so it is always 0, 1 or 2.
	/// </summary>
	private readonly int variant;
	private readonly Object value;
	private PDParamArg( int variant, Object value)
	{
		hash = 0;
		// Null payloads are rejected here rather than in the factories, so every creation path,
		// the mk methods included, is covered.
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	
	public static PDParamArg createValue( PDValueParam value)
	{
		PDParamArg res = new PDParamArg(0, value);
		return res;
	}
	
	public static PDParamArg createValueList( PDValueListParam value)
	{
		PDParamArg res = new PDParamArg(1, value);
		return res;
	}
	
	public static PDParamArg createEntity( PDEntityParam value)
	{
		PDParamArg res = new PDParamArg(2, value);
		return res;
	}
	
	public static PDParamArg mkValue( StringInput value)
	{
		PDParamArg res = createValue(PDValueParam.create(value));
		return res;
	}
	
	public static PDParamArg mkValueList( ValueArray values, int currentValue)
	{
		PDParamArg res = createValueList(PDValueListParam.create(values, currentValue));
		return res;
	}
	
	public static PDParamArg mkEntity( EntityRef @ref, Pks pks, InputKind kind)
	{
		PDParamArg res = createEntity(PDEntityParam.create(@ref, pks, kind));
		return res;
	}
	
	public virtual bool isValue()
	{
		bool res = variant == 0;
		return res;
	}
	
	/// <summary>
	/// Calling an as method with the wrong tag fails through SchemaException.ensure instead of at
	/// the cast, so check with the matching is method first.
	/// </summary>
	public virtual PDValueParam asValue()
	{
		SchemaException.ensure(isValue());
		PDValueParam res = (PDValueParam)value;
		return res;
	}
	
	public virtual bool isValueList()
	{
		bool res = variant == 1;
		return res;
	}
	
	public virtual PDValueListParam asValueList()
	{
		SchemaException.ensure(isValueList());
		PDValueListParam res = (PDValueListParam)value;
		return res;
	}
	
	public virtual bool isEntity()
	{
		bool res = variant == 2;
		return res;
	}
	
	public virtual PDEntityParam asEntity()
	{
		SchemaException.ensure(isEntity());
		PDEntityParam res = (PDEntityParam)value;
		return res;
	}
	
	public virtual void  match()
	{
		if (isValue())
		{
		}
		else if (isValueList())
		{
		}
		else if (isEntity())
		{
		}
		else
		{
			// The final else branches here, in matchUnpack and in ToString throw for any tag other
			// than 0, 1 or 2.
			throw Err.errM(this);
		}
	}
	
	public virtual void  matchUnpack()
	{
		if (isValue())
		{
			PDValueParam value = asValue();
		}
		else if (isValueList())
		{
			PDValueListParam value = asValueList();
		}
		else if (isEntity())
		{
			PDEntityParam value = asEntity();
		}
		else
		{
			throw Err.errM(this);
		}
	}
	
	public override String ToString()
	{
		String res;
		if (isValue())
		{
			res = new StringBuffer().append(new StringBuffer().append("value(").append(asValue()).ToString()).append(")").ToString();
		}
		else if (isValueList())
		{
			res = new StringBuffer().append(new StringBuffer().append("valueList(").append(asValueList()).ToString()).append(")").ToString();
		}
		else if (isEntity())
		{
			res = new StringBuffer().append(new StringBuffer().append("entity(").append(asEntity()).ToString()).append(")").ToString();
		}
		else
		{
			throw SchemaException.err();
		}
		return res;
	}
	
	/// <summary>
	/// Two arguments are equal when their tags match and their payloads are equal by the payload's
	/// Equals override. Arguments of different kinds are therefore never equal, even if their
	/// payloads would compare equal.
	/// </summary>
	public virtual bool eq( PDParamArg obj)
	{
		bool res;
		if (obj == null)
		{
			res = false;
		}
		else if (this == obj)
		{
			res = true;
		}
		else if (variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value)))
		{
			res = true;
		}
		else
		{
			res = false;
		}
		return res;
	}
	
	public override bool Equals( Object obj)
	{
		bool res = (obj is PDParamArg) && eq(((PDParamArg)obj));
		return res;
	}
	
	public override int GetHashCode()
	{
		int h = hash;
		if (h == 0) 
		{
			// Tag-dependent seed: variant 0 gives 1601, variant 1 gives 1*(1-79)+1601 = 1523 and
			// variant 2 gives 2*(2-79)+1601 = 1447; the payload hash is then XORed in.
			h = variant * (variant - 79) + 1601;
			if (value != null)
			{
				Object o = value;
				h ^= (!(o is String)?o.GetHashCode():StringImpl.hashCode(((String)o)));
			}
			else
			{
				h ^= TYPE_HASH;
			}
			// Zero is replaced by TYPE_HASH so that a zero cache always means not yet computed.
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
