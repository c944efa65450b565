/*
 * Represents a line dash style as one of five shared instances, told apart by an int variant from
 * none (0) to dotdash (4). The create methods hand out those instances and the is methods test the
 * variant. match, ToString, equality and hashing all work from the variant alone.
 */
using System;
using ocean.common;

namespace elmevio.ui.compLib.types{

public class  DashStyle : schema.runtime.datatypes.ImmObject
{
	private static readonly int TYPE_HASH = 942426399;
	/// <summary>
	/// The private constructor together with these constants limits the variants to 0 to 4.
	/// </summary>
	private static readonly DashStyle CONST_NONE = new DashStyle(0);
	private static readonly DashStyle CONST_SOLID = new DashStyle(1);
	private static readonly DashStyle CONST_DOTTED = new DashStyle(2);
	private static readonly DashStyle CONST_DASHED = new DashStyle(3);
	private static readonly DashStyle CONST_DOTDASH = new DashStyle(4);
	private readonly int variant;
	private DashStyle(int variant)	{
		this.variant=variant;
	}
	/*L*
	@ Factory method
	*/
	public static DashStyle createNone()	{
		DashStyle result= CONST_NONE;
		return result;
	}
	/*L*
	@ Factory method
	*/
	public static DashStyle createSolid()	{
		DashStyle result= CONST_SOLID;
		return result;
	}
	/*L*
	@ Factory method
	*/
	public static DashStyle createDotted()	{
		DashStyle result= CONST_DOTTED;
		return result;
	}
	/*L*
	@ Factory method
	*/
	public static DashStyle createDashed()	{
		DashStyle result= CONST_DASHED;
		return result;
	}
	/*L*
	@ Factory method
	*/
	public static DashStyle createDotdash()	{
		DashStyle result= CONST_DOTDASH;
		return result;
	}
	/// <summary>
	/// Takes no action for any of the five known styles; only a variant outside 0 to 4 reaches the
	/// throw.
	/// </summary>
	public virtual  void  match()	{
		if ( this.isNone() )
		{
		}
		else if ( this.isSolid() )
		{
		}
		else if ( this.isDotted() )
		{
		}
		else if ( this.isDashed() )
		{
		}
		else if ( this.isDotdash() )
		{
		}
		else
			throw Err.errM(this);
	}
	public virtual bool  isNone()	{
		bool result= this.variant == 0;
		return result;
	}
	public virtual bool  isSolid()	{
		bool result= this.variant == 1;
		return result;
	}
	public virtual bool  isDotted()	{
		bool result= this.variant == 2;
		return result;
	}
	public virtual bool  isDashed()	{
		bool result= this.variant == 3;
		return result;
	}
	public virtual bool  isDotdash()	{
		bool result= this.variant == 4;
		return result;
	}
	/// <summary>
	/// Returns the lower-case style name; an unknown variant throws instead of returning a default.
	/// </summary>
	public override String ToString()	{
		String result;
		if ( this.isNone() )
			result="none";
		else if ( this.isSolid() )
			result="solid";
		else if ( this.isDotted() )
			result="dotted";
		else if ( this.isDashed() )
			result="dashed";
		else if ( this.isDotdash() )
			result="dotdash";
		else
			throw schema.runtime.err.SchemaException.err();
		return result;
	}
	/// <summary>
	/// Two instances are equal when their variants match, even if they are distinct objects such as
	/// a clone.
	/// </summary>
	public virtual bool eq(DashStyle obj){
		bool result;
		if ( obj ==null )
			result=false;
		else
			result= variant==obj.variant;
		return result;
	}
	public override bool Equals(Object obj){
		bool result=(obj is DashStyle) &&eq((DashStyle)obj);
		return result;
	}
	public override int GetHashCode(){
		// Computed as (variant*(variant-79)+1601) XOR TYPE_HASH. For variants 0 to 4 the bracket
		// gives 1601, 1523, 1447, 1373 and 1301.
		int result=variant*(variant-79)+1601 ^ TYPE_HASH;
		return result;
	}
	public new virtual Object MemberwiseClone()	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}//end of class DashStyle


} //end of namespace elmevio.ui.compLib.types
