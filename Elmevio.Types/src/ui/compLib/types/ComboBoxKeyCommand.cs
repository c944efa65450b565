/*
 * Represents one of six combo-box key commands as an int variant held by shared singleton
 * instances. The create methods return those instances, the is methods test the variant, and match
 * and ToString walk the same six cases in the same order. Equality and hashing depend only on the
 * variant, so a clone compares equal to the constant it was copied from.
 */
using System;
using ocean.common;

namespace elmevio.ui.compLib.types{

/*L*
@ Key command in Combobox.<br>
@ It is used to indicate the action to take when the user hits some special key.
*/
public class  ComboBoxKeyCommand : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Seed XORed into every hash of this type.
	/// </summary>
	private static readonly int TYPE_HASH = 820824393;
	/// <summary>
	/// One shared instance per command, with variants 0 to 5. The private constructor means no
	/// other variant can be built from outside the class.
	/// </summary>
	private static readonly ComboBoxKeyCommand CONST_SELECTPREVIOUS = new ComboBoxKeyCommand(0);
	private static readonly ComboBoxKeyCommand CONST_SELECTNEXT = new ComboBoxKeyCommand(1);
	private static readonly ComboBoxKeyCommand CONST_HOMEPASSTHROUGH = new ComboBoxKeyCommand(2);
	private static readonly ComboBoxKeyCommand CONST_ENDPASSTHROUGH = new ComboBoxKeyCommand(3);
	private static readonly ComboBoxKeyCommand CONST_PAGEUPPASSTHROUGH = new ComboBoxKeyCommand(4);
	private static readonly ComboBoxKeyCommand CONST_PAGEDOWNPASSTHROUGH = new ComboBoxKeyCommand(5);
	/// <summary>
	/// Tag that decides which command this is; every query and comparison reads only this field.
	/// </summary>
	private readonly int variant;
	private ComboBoxKeyCommand(int variant)	{
		this.variant=variant;
	}
	/*L*
	@ Factory method
	*/
	public static ComboBoxKeyCommand createSelectPrevious()	{
		// Returns the shared instance rather than a new object, so two calls give the same
		// reference.
		ComboBoxKeyCommand result= CONST_SELECTPREVIOUS;
		return result;
	}
	/*L*
	@ Factory method
	*/
	public static ComboBoxKeyCommand createSelectNext()	{
		ComboBoxKeyCommand result= CONST_SELECTNEXT;
		return result;
	}
	/*L*
	@ Factory method
	*/
	public static ComboBoxKeyCommand createHomePassThrough()	{
		ComboBoxKeyCommand result= CONST_HOMEPASSTHROUGH;
		return result;
	}
	/*L*
	@ Factory method
	*/
	public static ComboBoxKeyCommand createEndPassThrough()	{
		ComboBoxKeyCommand result= CONST_ENDPASSTHROUGH;
		return result;
	}
	/*L*
	@ Factory method
	*/
	public static ComboBoxKeyCommand createPageUpPassThrough()	{
		ComboBoxKeyCommand result= CONST_PAGEUPPASSTHROUGH;
		return result;
	}
	/*L*
	@ Factory method
	*/
	public static ComboBoxKeyCommand createPageDownPassThrough()	{
		ComboBoxKeyCommand result= CONST_PAGEDOWNPASSTHROUGH;
		return result;
	}
	/// <summary>
	/// Does nothing for any of the six known variants. The final throw through Err.errM is reached
	/// only for a variant outside 0 to 5.
	/// </summary>
	public virtual  void  match()	{
		if ( this.isSelectPrevious() )
		{
		}
		else if ( this.isSelectNext() )
		{
		}
		else if ( this.isHomePassThrough() )
		{
		}
		else if ( this.isEndPassThrough() )
		{
		}
		else if ( this.isPageUpPassThrough() )
		{
		}
		else if ( this.isPageDownPassThrough() )
		{
		}
		else
			throw Err.errM(this);
	}
	public virtual bool  isSelectPrevious()	{
		bool result= this.variant == 0;
		return result;
	}
	public virtual bool  isSelectNext()	{
		bool result= this.variant == 1;
		return result;
	}
	public virtual bool  isHomePassThrough()	{
		bool result= this.variant == 2;
		return result;
	}
	public virtual bool  isEndPassThrough()	{
		bool result= this.variant == 3;
		return result;
	}
	public virtual bool  isPageUpPassThrough()	{
		bool result= this.variant == 4;
		return result;
	}
	public virtual bool  isPageDownPassThrough()	{
		bool result= this.variant == 5;
		return result;
	}
	public override String ToString()	{
		String result;
		if ( this.isSelectPrevious() )
			result="selectPrevious";
		else if ( this.isSelectNext() )
			result="selectNext";
		else if ( this.isHomePassThrough() )
			result="homePassThrough";
		else if ( this.isEndPassThrough() )
			result="endPassThrough";
		else if ( this.isPageUpPassThrough() )
			result="pageUpPassThrough";
		else if ( this.isPageDownPassThrough() )
			result="pageDownPassThrough";
		else
			throw schema.runtime.err.SchemaException.err();
		return result;
	}
	/// <summary>
	/// Compares variants rather than references, so a clone made by MemberwiseClone equals the
	/// original constant; null gives false.
	/// </summary>
	public virtual bool eq(ComboBoxKeyCommand obj){
		bool result;
		if ( obj ==null )
			result=false;
		else
			result= variant==obj.variant;
		return result;
	}
	public override bool Equals(Object obj){
		bool result=(obj is ComboBoxKeyCommand) &&eq((ComboBoxKeyCommand)obj);
		return result;
	}
	public override int GetHashCode(){
		// Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) XOR TYPE_HASH.
		// For variants 0 to 5 the bracket gives 1601, 1523, 1447, 1373, 1301 and 1231, all
		// distinct.
		int result=variant*(variant-79)+1601 ^ TYPE_HASH;
		return result;
	}
	public new virtual Object MemberwiseClone()	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}///end of class ComboBoxKeyCommand


} //end of namespace elmevio.ui.compLib.types
