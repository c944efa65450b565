using System;
using schema;
using schema.runtime;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
using elmevio.ui.elmevioCompLib.types;
using schema.runtime.datatypes;
namespace elmevio.ui.elmevioCompLib.types
{
/// <summary>
/// Three-case result with no payload: drag (0), notDrag (1), error (2). The factories hand out
/// shared instances.
/// </summary>
public class DragStartResult:ImmObject
{
private const int TYPE_HASH=-590229205;

public static DragStartResult createDrag()
{
	DragStartResult obj = CONST_DRAG;
	return obj;
} //End createDrag
public static DragStartResult createNotDrag()
{
	DragStartResult obj = CONST_NOTDRAG;
	return obj;
} //End createNotDrag
public static DragStartResult createError()
{
	DragStartResult obj = CONST_ERROR;
	return obj;
} //End createError
private static readonly DragStartResult CONST_DRAG = new DragStartResult(0);
private static readonly DragStartResult CONST_NOTDRAG = new DragStartResult(1);
private static readonly DragStartResult CONST_ERROR = new DragStartResult(2);
private readonly int variant;
private DragStartResult(int variant)
{
	this.variant = variant;
} //End DragStartResult
public virtual void match()
{
	if (isDrag())
	{
	}
	else
	{
		// notDrag and error both count as valid cases. Any other variant throws.
		if (isNotDrag() || isError())
		{
		}
		else
		{
			throw Err.errM(this);
		} //End if
	} //End if
} //End match
public virtual bool isDrag()
{
	bool b;
	b = variant == 0;
	return b;
} //End isDrag
public virtual bool isNotDrag()
{
	bool b;
	b = variant == 1;
	return b;
} //End isNotDrag
public virtual bool isError()
{
	bool b;
	b = variant == 2;
	return b;
} //End isError
public override String ToString()
{
	String s;
	if (isDrag())
	{
		s = "drag";
	}
	else
	{
		if (isNotDrag())
		{
			s = "notDrag";
		}
		else
		{
			if (isError())
			{
				s = "error";
			}
			else
			{
				throw SchemaException.err();
			} //End if
		} //End if
	} //End if
	return s;
} //End ToString
public virtual bool eq(DragStartResult obj)
{
	bool b;
	if (obj == null)
	{
		b = false;
	}
	else
	{
		// Only the case matters. There is no payload to compare, so equality does not need the
		// same instance.
		b = variant == obj.variant;
	} //End if
	return b;
} //End eq
public override bool Equals(Object obj)
{
	bool b;
	b = obj is DragStartResult && eq((DragStartResult)obj);
	return b;
} //End Equals
public override int GetHashCode()
{
	// ^ binds looser than +, so this is (seed) ^ TYPE_HASH. Seeds: drag 1601, notDrag 1523, error
	// 1447. It is not cached because it is this cheap.
	int h = variant * (variant - 79) + 1601 ^ TYPE_HASH;
	return h;
} //End GetHashCode
} // End of DragStartResult

} // End of namespace elmevio.ui.elmevioCompLib.types
