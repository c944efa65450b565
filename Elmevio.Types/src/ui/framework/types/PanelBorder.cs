using System;
using schema;
using schema.runtime;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
using elmevio.ui.framework.types;
using schema.runtime.datatypes;
namespace elmevio.ui.framework.types
{
/// <summary>
/// Immutable two-case value: variant 0 is none with no payload, variant 1 wraps a BorderValue.
/// Instances compare by case and payload.
/// </summary>
public class PanelBorder:ImmObject
{
private const int TYPE_HASH=-1868792016;

public static PanelBorder createNone()
{
	PanelBorder obj = CONST_NONE;
	return obj;
} //End createNone
public static PanelBorder createValue(BorderValue value)
{
	PanelBorder obj = new PanelBorder(1,(Object)value);
	return obj;
} //End createValue
/// <summary>
/// Builds the BorderValue and wraps it in the value case in one call.
/// </summary>
public static PanelBorder mkValue(BorderType type,Insets innerMargin,Insets outerMargin)
{
	PanelBorder res = createValue(BorderValue.create(type,innerMargin,outerMargin));
	return res;
} //End mkValue
 private int hash;
private static readonly PanelBorder CONST_NONE = new PanelBorder(0);
private readonly int variant;
private readonly Object value;
private PanelBorder(int variant)
{
	this.hash = 0;
	this.variant = variant;
	value = null;
} //End PanelBorder
/// <summary>
/// Used only for the value case. A null payload fails the ensure, so isValue() always implies a
/// non-null value.
/// </summary>
private PanelBorder(int variant,Object value)
{
	this.hash = 0;
	SchemaException.ensure(value != null);
	this.variant = variant;
	this.value = value;
} //End PanelBorder
public virtual bool isNone()
{
	bool b;
	b = variant == 0;
	return b;
} //End isNone
public virtual bool isValue()
{
	bool b;
	b = variant == 1;
	return b;
} //End isValue
public virtual BorderValue asValue()
{
	// Asking for the payload of the none case fails here rather than returning null.
	SchemaException.ensure(isValue());
	BorderValue v;
	v = (BorderValue)value;
	return v;
} //End asValue
public virtual void match()
{
	if (isNone())
	{
	}
	else
	{
		if (isValue())
		{
		}
		else
		{
			// Reached only if variant is neither 0 nor 1.
			throw Err.errM(this);
		} //End if
	} //End if
} //End match
public virtual void matchUnpack()
{
	if (isNone())
	{
	}
	else
	{
		if (isValue())
		{
			// Unpacks the payload so the isValue() check in asValue runs.
			asValue();
		}
		else
		{
			throw Err.errM(this);
		} //End if
	} //End if
} //End matchUnpack
public override String ToString()
{
	String s;
	if (isNone())
	{
		s = "none";
	}
	else
	{
		if (isValue())
		{
			s = "value" + "(" + asValue() + ")";
		}
		else
		{
			throw SchemaException.err();
		} //End if
	} //End if
	return s;
} //End ToString
public virtual bool eq(PanelBorder obj)
{
	bool b;
	if (obj == null)
	{
		b = false;
	}
	else
	{
		if (this == obj)
		{
			b = true;
		}
		else
		{
			// Payloads compare with Equals, so two borders built from equal BorderValues are
			// equal.
			b = variant == obj.variant && ((value == null) ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
		} //End if
	} //End if
	return b;
} //End eq
public override bool Equals(Object obj)
{
	bool b;
	b = obj is PanelBorder && eq((PanelBorder)obj);
	return b;
} //End Equals
public override int GetHashCode()
{
	// A hash of 0 means not yet computed. A computed 0 is stored as TYPE_HASH, so the cache is not
	// missed on every later call.
	if (this.hash == 0)
	{
		// Seed per case: none gives 1601 and value gives 1*(1-79)+1601 = 1523.
		int h = variant * (variant - 79) + 1601;
		if (value != null)
		{
			Object o = value;
			// Strings are hashed through the J# runtime instead of String.GetHashCode.
			h = h ^ ((o is String)?com.ms.vjsharp.lang.StringImpl.hashCode((String)o):o.GetHashCode());
		}
		else
		{
			h = h ^ TYPE_HASH;
		} //End if
		this.hash = h != 0 ? h : TYPE_HASH;
	} //End if
	return this.hash;
} //End GetHashCode
} // End of PanelBorder

} // End of namespace elmevio.ui.framework.types
