/*
 * Represents one cursor-movement command as a tagged value: an integer variant from 0 to 13 plus
 * an optional payload. The ten variants without data (left, right, the word moves, the line and
 * document ends, and previous and next page) are shared instances returned by their create
 * methods. Up and down carry a boxed long, and pageUp and pageDown carry a PageMoveArgs, so those
 * four get a fresh instance on every call. Callers test the variant with an is method and read the
 * payload with the matching as method, which checks the variant first. Equality compares both
 * variant and payload, and the hash is computed once and then cached.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using elmevio;
using elmevio.sybelia;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.reportschema;
using ocean.common;
using schema;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using System.Drawing.Text;

namespace elmevio.sybelia.intf.types
{
/**
 * <code>
 * enumType MoveCmd hash=-1386772599 {
	 *	constant left
	 *	constant right
	 *	constant leftWord
	 *	constant rightWord
	 *	parameter  up (long)
	 *	parameter  down (long)
 *	parameter pageUp (PageMoveArgs)
 *	parameter pageDown (PageMoveArgs)
	 *	constant lineHome
	 *	constant lineEnd
	 *	constant docHome
	 *	constant docEnd
 *	constant prevPage
 *	constant nextPage
 *}
 * </code>
 **/
//[#J-]
public class MoveCmd : 
	schema.runtime.datatypes.ImmObject
{	
	/// <summary>
	/// Mixed into the hash of variants that have no payload. It is also stored in place of a
	/// computed hash of 0.
	/// </summary>
	private const int TYPE_HASH = - 1386772599;
	/// <summary>
	/// Cache for GetHashCode, where 0 means not yet computed. This is why a computed 0 is never
	/// stored.
	/// </summary>
	private int hash = 0;
	
/**
* Construction of variants
*/
	private static readonly elmevio.sybelia.intf.types.MoveCmd CONST_LEFT = 
		new elmevio.sybelia.intf.types.MoveCmd (0);
	private static readonly elmevio.sybelia.intf.types.MoveCmd CONST_RIGHT = 
		new elmevio.sybelia.intf.types.MoveCmd (1);
	private static readonly elmevio.sybelia.intf.types.MoveCmd CONST_LEFTWORD = 
		new elmevio.sybelia.intf.types.MoveCmd (2);
	private static readonly elmevio.sybelia.intf.types.MoveCmd CONST_RIGHTWORD = 
		new elmevio.sybelia.intf.types.MoveCmd (3);
	
	/// <summary>
	/// Codes 4 to 7 are skipped here because they belong to the payload variants. Those are built
	/// per call by createUp, createDown, createPageUp and createPageDown.
	/// </summary>
	private static readonly elmevio.sybelia.intf.types.MoveCmd CONST_LINEHOME = 
		new elmevio.sybelia.intf.types.MoveCmd (8);
	private static readonly elmevio.sybelia.intf.types.MoveCmd CONST_LINEEND = 
		new elmevio.sybelia.intf.types.MoveCmd (9);
	private static readonly elmevio.sybelia.intf.types.MoveCmd CONST_DOCHOME = 
		new elmevio.sybelia.intf.types.MoveCmd (10);
	private static readonly elmevio.sybelia.intf.types.MoveCmd CONST_DOCEND = 
		new elmevio.sybelia.intf.types.MoveCmd (11);
	private static readonly elmevio.sybelia.intf.types.MoveCmd CONST_PREVPAGE = 
		new elmevio.sybelia.intf.types.MoveCmd (12);
	private static readonly elmevio.sybelia.intf.types.MoveCmd CONST_NEXTPAGE = 
		new elmevio.sybelia.intf.types.MoveCmd (13);
	


/**
* Internal representation 
*/
	private readonly int variant;
	/// <summary>
	/// The payload is null for the constant variants, a java.lang.Long for up and down, and a
	/// PageMoveArgs for pageUp and pageDown.
	/// </summary>
	private readonly System.Object value;
	
/**
* Construct constant (no value)
*/
	private MoveCmd(int variant)
	{
		this.variant = variant;
		this.value = null;
	}

/**
* Construct non-constant (with value)
*/
	private MoveCmd(int variant, System.Object value)
	{
		// Payload variants must carry a value. This check is also what rejects a null PageMoveArgs
		// passed to createPageUp or createPageDown.
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

/**
* Construction of variants
*/
	public static elmevio.sybelia.intf.types.MoveCmd createLeft()
	{
		// Constant variants are shared, so repeated calls return the same object and eq succeeds
		// on its reference check.
		return CONST_LEFT;
	}
	public static elmevio.sybelia.intf.types.MoveCmd createRight()
	{
		return CONST_RIGHT;
	}
	public static elmevio.sybelia.intf.types.MoveCmd createLeftWord()
	{
		return CONST_LEFTWORD;
	}
	public static elmevio.sybelia.intf.types.MoveCmd createRightWord()
	{
		return CONST_RIGHTWORD;
	}
	public static elmevio.sybelia.intf.types.MoveCmd createUp(long  value)
	{
		// The long is boxed so it fits the Object payload; asUp and asDown unbox it again.
		return new elmevio.sybelia.intf.types.MoveCmd (4, new java.lang.Long(value));
	}
	public static elmevio.sybelia.intf.types.MoveCmd createDown(long  value)
	{
		return new elmevio.sybelia.intf.types.MoveCmd (5, new java.lang.Long(value));
	}
	public static elmevio.sybelia.intf.types.MoveCmd createPageUp(elmevio.sybelia.intf.types.PageMoveArgs value)
	{
		return new elmevio.sybelia.intf.types.MoveCmd (6, value);
	}
	public static elmevio.sybelia.intf.types.MoveCmd createPageDown(elmevio.sybelia.intf.types.PageMoveArgs value)
	{
		return new elmevio.sybelia.intf.types.MoveCmd (7, value);
	}
	public static elmevio.sybelia.intf.types.MoveCmd createLineHome()
	{
		return CONST_LINEHOME;
	}
	public static elmevio.sybelia.intf.types.MoveCmd createLineEnd()
	{
		return CONST_LINEEND;
	}
	public static elmevio.sybelia.intf.types.MoveCmd createDocHome()
	{
		return CONST_DOCHOME;
	}
	public static elmevio.sybelia.intf.types.MoveCmd createDocEnd()
	{
		return CONST_DOCEND;
	}
	public static elmevio.sybelia.intf.types.MoveCmd createPrevPage()
	{
		return CONST_PREVPAGE;
	}
	public static elmevio.sybelia.intf.types.MoveCmd createNextPage()
	{
		return CONST_NEXTPAGE;
	}
	/// <summary>
	/// Convenience form that builds the PageMoveArgs from x and h, then wraps it as variant 6.
	/// mkPageDown does the same for variant 7.
	/// </summary>
	public static elmevio.sybelia.intf.types.MoveCmd mkPageUp(long x, long h)
	{
		return createPageUp(elmevio.sybelia.intf.types.PageMoveArgs.create(x, h));
	}
	public static elmevio.sybelia.intf.types.MoveCmd mkPageDown(long x, long h)
	{
		return createPageDown(elmevio.sybelia.intf.types.PageMoveArgs.create(x, h));
	}
/**
*  Query variant left
*/
	public virtual bool isLeft()
	{
		return variant == 0;
	}
/**
*  Query variant right
*/
	public virtual bool isRight()
	{
		return variant == 1;
	}
/**
*  Query variant leftWord
*/
	public virtual bool isLeftWord()
	{
		return variant == 2;
	}
/**
*  Query variant rightWord
*/
	public virtual bool isRightWord()
	{
		return variant == 3;
	}
/**
*  Query variant up
*/
	public virtual bool isUp()
	{
		return variant == 4;
	}
/**
*  Value of variant up
*/
	public virtual long  asUp()
	{
		// Asking for the payload of another variant fails this check instead of reaching a wrong
		// cast. For example, createLeft().asUp() is refused here.
		schema.runtime.err.SchemaException.ensure(isUp());
		return ((java.lang.Long) value).longValue();
	}
/**
*  Query variant down
*/
	public virtual bool isDown()
	{
		return variant == 5;
	}
/**
*  Value of variant down
*/
	public virtual long  asDown()
	{
		schema.runtime.err.SchemaException.ensure(isDown());
		return ((java.lang.Long) value).longValue();
	}
/**
*  Query variant pageUp
*/
	public virtual bool isPageUp()
	{
		return variant == 6;
	}
/**
*  Value of variant pageUp
*/
	public virtual elmevio.sybelia.intf.types.PageMoveArgs asPageUp()
	{
		schema.runtime.err.SchemaException.ensure(isPageUp());
		return (elmevio.sybelia.intf.types.PageMoveArgs) value;
	}
/**
*  Query variant pageDown
*/
	public virtual bool isPageDown()
	{
		return variant == 7;
	}
/**
*  Value of variant pageDown
*/
	public virtual elmevio.sybelia.intf.types.PageMoveArgs asPageDown()
	{
		schema.runtime.err.SchemaException.ensure(isPageDown());
		return (elmevio.sybelia.intf.types.PageMoveArgs) value;
	}
/**
*  Query variant lineHome
*/
	public virtual bool isLineHome()
	{
		return variant == 8;
	}
/**
*  Query variant lineEnd
*/
	public virtual bool isLineEnd()
	{
		return variant == 9;
	}
/**
*  Query variant docHome
*/
	public virtual bool isDocHome()
	{
		return variant == 10;
	}
/**
*  Query variant docEnd
*/
	public virtual bool isDocEnd()
	{
		return variant == 11;
	}
/**
*  Query variant prevPage
*/
	public virtual bool isPrevPage()
	{
		return variant == 12;
	}
/**
*  Query variant nextPage
*/
	public virtual bool isNextPage()
	{
		return variant == 13;
	}
/**
* Switch, exhaustive
*/
	public virtual void match()
	{
		// The branches do nothing. The chain only confirms that the variant is one of the 14 known
		// codes and raises an error otherwise, and none of the factory methods here produce any
		// other code.
		if (isLeft ())
			;
		else if (isRight ())
			;
		else if (isLeftWord ())
			;
		else if (isRightWord ())
			;
		else if (isUp ())
			;
		else if (isDown ())
			;
		else if (isPageUp ())
			;
		else if (isPageDown ())
			;
		else if (isLineHome ())
			;
		else if (isLineEnd ())
			;
		else if (isDocHome ())
			;
		else if (isDocEnd ())
			;
		else if (isPrevPage ())
			;
		else if (isNextPage ())
			;
		else
			throw ocean.common.Err.errM (this);
	}
/**
* Switch, exhasutive, value extractor
*/
	public virtual void matchUnpack()
	{
		// Same walk as match, but for the four payload variants it calls the matching as method.
		// That re-checks the variant and casts the payload to its expected type.
		if (isLeft ())
			;
		else if (isRight ())
			;
		else if (isLeftWord ())
			;
		else if (isRightWord ())
			;
		else if (isUp ())
			asUp ();
		else if (isDown ())
			asDown ();
		else if (isPageUp ())
			asPageUp ();
		else if (isPageDown ())
			asPageDown ();
		else if (isLineHome ())
			;
		else if (isLineEnd ())
			;
		else if (isDocHome ())
			;
		else if (isDocEnd ())
			;
		else if (isPrevPage ())
			;
		else if (isNextPage ())
			;
		else
			throw ocean.common.Err.errM (this);
	}
/**
* Transformation to String
*/
	public override System.String ToString()
	{
		System.String s;
		if (isLeft ()) {
			s = "left";
		} else if (isRight ()) {
			s = "right";
		} else if (isLeftWord ()) {
			s = "leftWord";
		} else if (isRightWord ()) {
			s = "rightWord";
		} else if (isUp ()) {
			// The long is appended in decimal, so createUp(3) prints "up(3)". The page variants
			// print their PageMoveArgs through that type's own ToString.
			s = "up(" + this.asUp () + ")";
		} else if (isDown ()) {
			s = "down(" + this.asDown () + ")";
		} else if (isPageUp ()) {
			s = "pageUp(" + this.asPageUp () + ")";
		} else if (isPageDown ()) {
			s = "pageDown(" + this.asPageDown () + ")";
		} else if (isLineHome ()) {
			s = "lineHome";
		} else if (isLineEnd ()) {
			s = "lineEnd";
		} else if (isDocHome ()) {
			s = "docHome";
		} else if (isDocEnd ()) {
			s = "docEnd";
		} else if (isPrevPage ()) {
			s = "prevPage";
		} else if (isNextPage ()) {
			s = "nextPage";
		} else {
			// Reached only for a variant code outside 0 to 13.
			throw schema.runtime.err.SchemaException.err();
		}
		return s;
	}
/**
* Equality
*/
	public virtual bool eq(elmevio.sybelia.intf.types.MoveCmd obj)
	{
		if (obj == null)
			return false;
		// Shared constant instances usually end here. Payload instances normally go on to the
		// field comparison.
		if ((System.Object) this == (System.Object) obj)
			return true;
		// The variants must match, and the payloads must either both be null or be Equals. For
		// example, two separate createUp(2) results are distinct objects but equal, because their
		// boxed longs compare by value.
		return (variant == obj.variant) && ((value == null)?(obj.value == null):(((obj.value != null) && value.Equals (obj.value))));
	}	
	
	/**
	 * See {@link #hashCode}.
	 */
	public override bool Equals(System.Object obj)
	{
		return (obj is elmevio.sybelia.intf.types.MoveCmd && eq((elmevio.sybelia.intf.types.MoveCmd)obj));
	}
	
	/**
	 * Computes hash code of object.
	 */
	public override int GetHashCode()
	{
		// Caching.
		if(hash==0)
		{
			int value;
			// Variant-dependent seed. Variant 0 gives 0*(0-79)+1601 = 1601, and variant 4 gives
			// 4*(4-79)+1601 = 1301.
			value = (variant)*(variant-79)+1601;
			System.Object vo;
			// A payload contributes its own hash; payload-less variants mix in TYPE_HASH instead.
			// String payloads go through StringImpl.hashCode rather than the .NET string hash.
			if((vo=this.value)!=null) {
				if(vo is System.String) {
					value^=com.ms.vjsharp.lang.StringImpl.hashCode(((System.String)vo));
				} else {
					value^=vo.GetHashCode();
				}
			}
			else
				value^=TYPE_HASH;

			// A result of 0 would look like an empty cache, so TYPE_HASH is stored in its place.
			// For left, the value stored is 1601 XOR TYPE_HASH.
			hash=(value!=0?value:TYPE_HASH);
		}

		return hash;
	}
	
	public new virtual System.Object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	} 

	
}
//[#J+]
}
