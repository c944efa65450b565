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
/// Five-case drag state with no payload: none (0), isDragged (1), shouldDragged (2), isRewind (3),
/// afterFocusLost (4). The factories return shared instances.
/// </summary>
public class DragState:ImmObject
{
private const int TYPE_HASH=1681581981;

public static DragState createNone()
{
	DragState obj = CONST_NONE;
	return obj;
} //End createNone
public static DragState createIsDragged()
{
	DragState obj = CONST_ISDRAGGED;
	return obj;
} //End createIsDragged
public static DragState createShouldDragged()
{
	DragState obj = CONST_SHOULDDRAGGED;
	return obj;
} //End createShouldDragged
public static DragState createIsRewind()
{
	DragState obj = CONST_ISREWIND;
	return obj;
} //End createIsRewind
public static DragState createAfterFocusLost()
{
	DragState obj = CONST_AFTERFOCUSLOST;
	return obj;
} //End createAfterFocusLost
private static readonly DragState CONST_NONE = new DragState(0);
private static readonly DragState CONST_ISDRAGGED = new DragState(1);
private static readonly DragState CONST_SHOULDDRAGGED = new DragState(2);
private static readonly DragState CONST_ISREWIND = new DragState(3);
private static readonly DragState CONST_AFTERFOCUSLOST = new DragState(4);
private readonly int variant;
private DragState(int variant)
{
	this.variant = variant;
} //End DragState
public virtual void match()
{
	if (isNone())
	{
	}
	else
	{
		// Any of the four non-none cases passes. Only a variant outside 0 to 4 throws.
		if (isIsDragged() || isShouldDragged() || isIsRewind() || isAfterFocusLost())
		{
		}
		else
		{
			throw Err.errM(this);
		} //End if
	} //End if
} //End match
public virtual bool isNone()
{
	bool b;
	b = variant == 0;
	return b;
} //End isNone
public virtual bool isIsDragged()
{
	bool b;
	b = variant == 1;
	return b;
} //End isIsDragged
public virtual bool isShouldDragged()
{
	bool b;
	b = variant == 2;
	return b;
} //End isShouldDragged
public virtual bool isIsRewind()
{
	bool b;
	b = variant == 3;
	return b;
} //End isIsRewind
public virtual bool isAfterFocusLost()
{
	bool b;
	b = variant == 4;
	return b;
} //End isAfterFocusLost
/// <summary>
/// The printed names match the case names used by the factories, for example "afterFocusLost" for
/// variant 4.
/// </summary>
public override String ToString()
{
	String s;
	if (isNone())
	{
		s = "none";
	}
	else
	{
		if (isIsDragged())
		{
			s = "isDragged";
		}
		else
		{
			if (isShouldDragged())
			{
				s = "shouldDragged";
			}
			else
			{
				if (isIsRewind())
				{
					s = "isRewind";
				}
				else
				{
					if (isAfterFocusLost())
					{
						s = "afterFocusLost";
					}
					else
					{
						throw SchemaException.err();
					} //End if
				} //End if
			} //End if
		} //End if
	} //End if
	return s;
} //End ToString
public virtual bool eq(DragState obj)
{
	bool b;
	if (obj == null)
	{
		b = false;
	}
	else
	{
		// Equality is by case number alone. Instances with the same variant are equal whether or
		// not they are the shared constant.
		b = variant == obj.variant;
	} //End if
	return b;
} //End eq
public override bool Equals(Object obj)
{
	bool b;
	b = obj is DragState && eq((DragState)obj);
	return b;
} //End Equals
public override int GetHashCode()
{
	// Parsed as (variant*(variant-79)+1601) ^ TYPE_HASH. The seeds are 1601, 1523, 1447, 1373 and
	// 1301 for cases 0 to 4, all distinct, so the five hashes differ.
	int h = variant * (variant - 79) + 1601 ^ TYPE_HASH;
	return h;
} //End GetHashCode
} // End of DragState

} // End of namespace elmevio.ui.elmevioCompLib.types
