/*
 * Represents a keyboard key as a tagged value: an int variant picks one of the named keys or the
 * ordinary case, and only the ordinary case carries a payload, a non-null String. Each
 * payload-free key exists as one shared instance, returned by its create method, while
 * createOrdinary allocates a new object per call. The is-methods test the tag, asOrdinary reads
 * the payload after checking the tag, and match, matchUnpack and ToString walk the same variant
 * chain in tag order. Equality compares tag and payload, and the hash code is derived from both
 * and cached on first use.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types {
	public class SpecialKey : ImmObject {
		/** type constant in hash code formula */
		private const int TYPE_HASH = 995482374;
	
		/** variant tags of the discriminated union */
		private const int ENTER_VARIANT      =  0;
		private const int INSERT_VARIANT     =  1;
		private const int DELETE_VARIANT     =  2;
		private const int BACKSPACE_VARIANT  =  3;
		private const int TAB_VARIANT        =  4;
		private const int HOME_VARIANT       =  5;
		private const int END_VARIANT        =  6;
		private const int PAGEUP_VARIANT     =  7;
		private const int PAGEDOWN_VARIANT   =  8;
		private const int LEFT_VARIANT       =  9;
		private const int RIGHT_VARIANT      = 10;
		private const int UP_VARIANT         = 11;
		private const int DOWN_VARIANT       = 12;
		private const int SPACEBAR_VARIANT   = 13;
		private const int F1_VARIANT         = 14;
		private const int F2_VARIANT         = 15;
		private const int F3_VARIANT         = 16;
		private const int F4_VARIANT         = 17;
		private const int F5_VARIANT         = 18;
		private const int F6_VARIANT         = 19;
		private const int F7_VARIANT         = 20;
		private const int F8_VARIANT         = 21;
		private const int F9_VARIANT         = 22;
		private const int F10_VARIANT        = 23;
		private const int F11_VARIANT        = 24;
		private const int F12_VARIANT        = 25;
		/// <summary>
		/// ORDINARY_VARIANT is the only tag whose instances carry a value; GetHashCode feeds the
		/// tag into variant * (variant - 79) + 1601, so renumbering a tag changes every hash of
		/// that key.
		/// </summary>
		private const int ORDINARY_VARIANT   = 26;

		/** cached hashcode value */
		private /*mutable*/ int hash;

		/// <summary>
		/// One shared instance per payload-free key, built through the one-argument constructor so
		/// value stays null; since the constructors are private and only these fields use that
		/// constructor, every non-ordinary key in existence is one of these objects.
		/// </summary>
		private static /*final*/ readonly SpecialKey CONST_ENTER = new SpecialKey(
														  ENTER_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_INSERT = new SpecialKey(
														  INSERT_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_DELETE = new SpecialKey(
														  DELETE_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_BACKSPACE = new SpecialKey(
														  	  	BACKSPACE_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_TAB = new SpecialKey(
														  	  	 TAB_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_HOME = new SpecialKey(
														  	  	HOME_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_END = new SpecialKey(
														  	  	 END_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_PAGEUP = new SpecialKey(
														  	  	  PAGEUP_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_PAGEDOWN = new SpecialKey(
														  	  	    PAGEDOWN_VARIANT);	
		private static /*final*/ readonly SpecialKey CONST_LEFT = new SpecialKey(
														  	  	  LEFT_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_RIGHT = new SpecialKey(
														  	  	   RIGHT_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_UP = new SpecialKey(
														  	  	UP_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_DOWN = new SpecialKey(
														  		  DOWN_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_SPACEBAR = new SpecialKey(
														  	  	  	SPACEBAR_VARIANT);	
		private static /*final*/ readonly SpecialKey CONST_F1 = new SpecialKey(
														 		F1_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_F2 = new SpecialKey(
														 		F2_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_F3 = new SpecialKey(
														 		F3_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_F4 = new SpecialKey(
														 		F4_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_F5 = new SpecialKey(
														 		F5_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_F6 = new SpecialKey(
														 		F6_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_F7 = new SpecialKey(
														 		F7_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_F8 = new SpecialKey(
														 		F8_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_F9 = new SpecialKey(
														 		F9_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_F10 = new SpecialKey(
														 		 F10_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_F11 = new SpecialKey(
														 		 F11_VARIANT);
		private static /*final*/ readonly SpecialKey CONST_F12 = new SpecialKey(
														 		 F12_VARIANT);
	
		/** discriminated union */
		private readonly    int    variant; 
		/// <summary>
		/// Holds the String given to createOrdinary and is null for every other variant, which eq
		/// and GetHashCode use to tell the two cases apart.
		/// </summary>
		private readonly    Object value;
	
		/// <summary>
		/// Used only by the static singletons; leaves value null.
		/// </summary>
		private SpecialKey(int variant) {
			this.variant = variant;
			this.value = null;
		}
	
		/// <summary>
		/// Used only by createOrdinary; a null value fails the SchemaException.ensure check before
		/// any field is set.
		/// </summary>
		private SpecialKey(int variant, Object value) {
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
	
		/// <summary>
		/// Returns the shared instance rather than a new object, so repeated calls give the same
		/// reference; the other payload-free create methods below work the same way.
		/// </summary>
		public static SpecialKey createEnter() {
			return CONST_ENTER;
		}
	
		public static SpecialKey createInsert() {
			return CONST_INSERT;
		}
	
		public static SpecialKey createDelete() {
			return CONST_DELETE;
		}
	
		public static SpecialKey createBackspace() {
			return CONST_BACKSPACE;
		}
	
		public static SpecialKey createTab() {
			return CONST_TAB;
		}
	
		public static SpecialKey createHome() {
			return CONST_HOME;
		}
	
		public static SpecialKey createEnd() {
			return CONST_END;
		}
	
		public static SpecialKey createPageUp() {
			return CONST_PAGEUP;
		}
	
		public static SpecialKey createPageDown() {
			return CONST_PAGEDOWN;
		}
	
		public static SpecialKey createLeft() {
			return CONST_LEFT;
		}
	
		public static SpecialKey createRight() {
			return CONST_RIGHT;
		}
	
		public static SpecialKey createUp() {
			return CONST_UP;
		}
	
		public static SpecialKey createDown() {
			return CONST_DOWN;
		}
	
		public static SpecialKey createSpacebar() {
			return CONST_SPACEBAR;
		}
	
		public static SpecialKey createF1() {
			return CONST_F1;
		}
	
		public static SpecialKey createF2() {
			return CONST_F2;
		}
	
		public static SpecialKey createF3() {
			return CONST_F3;
		}
		
		public static SpecialKey createF4() {
			return CONST_F4;
		}
	
		public static SpecialKey createF5() {
			return CONST_F5;
		}
	
		public static SpecialKey createF6() {
			return CONST_F6;
		}
	
		public static SpecialKey createF7() {
			return CONST_F7;
		}
	
		public static SpecialKey createF8() {
			return CONST_F8;
		}
	
		public static SpecialKey createF9() {
			return CONST_F9;
		}
	
		public static SpecialKey createF10() {
			return CONST_F10;
		}
	
		public static SpecialKey createF11() {
			return CONST_F11;
		}
	
		public static SpecialKey createF12() {
			return CONST_F12;
		}
	
		/// <summary>
		/// Allocates a new key on each call; two calls with equal strings give distinct objects
		/// that eq still treats as equal. A null value fails the check in the two-argument
		/// constructor.
		/// </summary>
		public static SpecialKey createOrdinary(String value) {
			return new SpecialKey(ORDINARY_VARIANT, value);
		}
	
		/// <summary>
		/// Each is-method compares the tag against one constant, and every instance holds exactly
		/// one of the 27 tags, so exactly one of these methods is true for any key.
		/// </summary>
		public virtual bool isEnter() {
			return (variant == ENTER_VARIANT);
		}
	
		public virtual bool isInsert() {
			return (variant == INSERT_VARIANT);
		}
	
		public virtual bool isDelete() {
			return (variant == DELETE_VARIANT);
		}
	
		public virtual bool isBackspace() {
			return (variant == BACKSPACE_VARIANT);
		}
	
		public virtual bool isTab() {
			return (variant == TAB_VARIANT);
		}

		public virtual bool isHome() {
			return (variant == HOME_VARIANT);
		}
	
		public virtual bool isEnd() {
			return (variant == END_VARIANT);
		}

		public virtual bool isPageUp() {
			return (variant == PAGEUP_VARIANT);
		}
	
		public virtual bool isPageDown() {
			return (variant == PAGEDOWN_VARIANT);
		}

		public virtual bool isLeft() {
			return (variant == LEFT_VARIANT);
		}
	
		public virtual bool isRight() {
			return (variant == RIGHT_VARIANT);
		}	

		public virtual bool isUp() {
			return (variant == UP_VARIANT);
		}
	
		public virtual bool isDown() {
			return (variant == DOWN_VARIANT);
		}

		public virtual bool isSpacebar() {
			return (variant == SPACEBAR_VARIANT);
		}
	
		public virtual bool isF1() {
			return (variant == F1_VARIANT);
		}

		public virtual bool isF2() {
			return (variant == F2_VARIANT);
		}
	
		public virtual bool isF3() {
			return (variant == F3_VARIANT);
		}

		public virtual bool isF4() {
			return (variant == F4_VARIANT);
		}
	
		public virtual bool isF5() {
			return (variant == F5_VARIANT);
		}

		public virtual bool isF6() {
			return (variant == F6_VARIANT);
		}
	
		public virtual bool isF7() {
			return (variant == F7_VARIANT);
		}

		public virtual bool isF8() {
			return (variant == F8_VARIANT);
		}
	
		public virtual bool isF9() {
			return (variant == F9_VARIANT);
		}

		public virtual bool isF10() {
			return (variant == F10_VARIANT);
		}
	
		public virtual bool isF11() {
			return (variant == F11_VARIANT);
		}

		public virtual bool isF12() {
			return (variant == F12_VARIANT);
		}
	
		public virtual bool isOrdinary() {
			return (variant == ORDINARY_VARIANT);
		}

		
		/// <summary>
		/// Valid only on the ordinary variant; the tag check runs before the cast, so calling it
		/// on, for instance, the Enter key fails the ensure check instead of returning the null
		/// value.
		/// </summary>
		public virtual String asOrdinary() {
			SchemaException.ensure(isOrdinary());
			return (String)value;
		}		
	
		/// <summary>
		/// Tests the tags in declaration order, Enter first and Ordinary last, with an empty branch
		/// per variant. The final throw through Err.errM is reached only if variant holds none of
		/// the 27 tags, which the private constructors with their fixed tag arguments never
		/// produce.
		/// </summary>
		public virtual void match() {
			if (isEnter()) {
				// ok
			}
			else if (isInsert()) { 
				// ok
			}
			else if (isDelete()) { 
				// ok
			}
			else if (isBackspace()) { 
				// ok
			}
			else if (isTab()) { 
				// ok
			}
			else if (isHome()) { 
				// ok
			}
			else if (isEnd()) { 
				// ok
			}
			else if (isPageUp()) { 
				// ok
			}
			else if (isPageDown()) { 
				// ok
			}
			else if (isLeft()) { 
				// ok
			}
			else if (isRight()) { 
				// ok
			}
			else if (isUp()) { 
				// ok
			}
			else if (isDown()) { 
				// ok
			}
			else if (isSpacebar()) { 
				// ok
			}
			else if (isF1()) { 
				// ok
			}
			else if (isF2()) { 
				// ok
			}
			else if (isF3()) { 
				// ok
			}
			else if (isF4()) { 
				// ok
			}
			else if (isF5()) { 
				// ok
			}
			else if (isF6()) { 
				// ok
			}
			else if (isF7()) { 
				// ok
			}
			else if (isF8()) { 
				// ok
			}
			else if (isF9()) { 
				// ok
			}
			else if (isF10()) { 
				// ok
			}
			else if (isF11()) { 
				// ok
			}
			else if (isF12()) { 
				// ok
			}
			else if (isOrdinary()) { 
				// ok
			}
			else 
				throw Err.errM(this);
		}
		
		/// <summary>
		/// Same chain as match, but the ordinary branch also calls asOrdinary, so the payload read
		/// and its tag precondition are exercised.
		/// </summary>
		public virtual void matchUnpack() { 
			if (isEnter()) {
				// ok
			}
			else if (isInsert()) { 
				// ok
			}
			else if (isDelete()) { 
				// ok
			}
			else if (isBackspace()) { 
				// ok
			}
			else if (isTab()) { 
				// ok
			}
			else if (isHome()) { 
				// ok
			}
			else if (isEnd()) { 
				// ok
			}
			else if (isPageUp()) { 
				// ok
			}
			else if (isPageDown()) { 
				// ok
			}
			else if (isLeft()) { 
				// ok
			}
			else if (isRight()) { 
				// ok
			}
			else if (isUp()) { 
				// ok
			}
			else if (isDown()) { 
				// ok
			}
			else if (isSpacebar()) { 
				// ok
			}
			else if (isF1()) { 
				// ok
			}
			else if (isF2()) { 
				// ok
			}
			else if (isF3()) { 
				// ok
			}
			else if (isF4()) { 
				// ok
			}
			else if (isF5()) { 
				// ok
			}
			else if (isF6()) { 
				// ok
			}
			else if (isF7()) { 
				// ok
			}
			else if (isF8()) { 
				// ok
			}
			else if (isF9()) { 
				// ok
			}
			else if (isF10()) { 
				// ok
			}
			else if (isF11()) { 
				// ok
			}
			else if (isF12()) { 
				// ok
			}
			else if (isOrdinary()) { 
				// The result is discarded; only the tag check and the cast inside asOrdinary take
				// effect.
				asOrdinary();
			}
			else
				throw Err.errM(this);
		}
		
		
		/// <summary>
		/// Gives the lower-case key name, with camel case for pageUp and pageDown; the ordinary
		/// case wraps its payload, so createOrdinary("x") prints as ordinary(x). Unlike match, an
		/// unknown tag ends in SchemaException.err().
		/// </summary>
		public override String ToString() {
			if (isEnter()) {
				return "enter";
			}
			else if (isInsert()) { 
				return "insert";
			}
			else if (isDelete()) { 
				return "delete";
			}
			else if (isBackspace()) { 
				return "backspace";
			}
			else if (isTab()) { 
				return "tab";
			}
			else if (isHome()) { 
				return "home";
			}
			else if (isEnd()) { 
				return "end";
			}
			else if (isPageUp()) { 
				return "pageUp";
			}
			else if (isPageDown()) { 
				return "pageDown";
			}
			else if (isLeft()) { 
				return "left";
			}
			else if (isRight()) { 
				return "right";
			}
			else if (isUp()) { 
				return "up";
			}
			else if (isDown()) { 
				return "down";
			}
			else if (isSpacebar()) { 
				return "spacebar";
			}
			else if (isF1()) { 
				return "f1";
			}
			else if (isF2()) { 
				return "f2";
			}
			else if (isF3()) { 
				return "f3";
			}
			else if (isF4()) { 
				return "f4";
			}
			else if (isF5()) { 
				return "f5";
			}
			else if (isF6()) { 
				return "f6";
			}
			else if (isF7()) { 
				return "f7";
			}
			else if (isF8()) { 
				return "f8";
			}
			else if (isF9()) { 
				return "f9";
			}
			else if (isF10()) { 
				return "f10";
			}
			else if (isF11()) { 
				return "f11";
			}
			else if (isF12()) { 
				return "f12";
			}
			else if (isOrdinary()) { 
				return "ordinary(" + asOrdinary() + ")"; 
			}	
			else
				throw SchemaException.err();
		}
		
		/// <summary>
		/// A null argument is unequal and the identical reference is equal at once. Otherwise the
		/// tags must match, and then either both values are null, as for every payload-free key, or
		/// both are non-null and equal by Object.Equals, which for the String payload compares
		/// characters ordinally.
		/// </summary>
		public virtual bool eq(SpecialKey obj) {
			if (obj == null)
				return false;
				
			if (this == obj)   
				return true;
				
			if (variant == obj.variant) {
				if (value == null)
					return obj.value == null;
				
				return obj.value != null && value.Equals(obj.value);
			}
			
			return false;
		}
	
		/// <summary>
		/// The is test turns away null and every other type before delegating to eq.
		/// </summary>
		public override bool Equals(Object obj) {
			return (obj is SpecialKey) && eq((SpecialKey)obj);
		}
	
		/// <summary>
		/// Computed once and cached in hash. The tag gives the base, e.g. Enter (0) yields 0 * (0 -
		/// 79) + 1601 = 1601 and Ordinary (26) yields 26 * (-53) + 1601 = 223; then the payload
		/// hash, or TYPE_HASH when there is no payload, is XORed in.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int res = 0;
				
				res = variant * (variant - 79) +  1601;
				
				if (value != null) {
					Object value0 = value;
					
					// A String payload is hashed with StringImpl.hashCode rather than GetHashCode;
					// any other payload type would use its own GetHashCode, though createOrdinary
					// only stores strings.
					res ^= value0 is String ? StringImpl.hashCode((String)value0)
											: value0.GetHashCode();
				}
				else
					res ^= TYPE_HASH;
				
				// A zero result is swapped for TYPE_HASH so the stored value can never be mistaken
				// for the not-yet-computed marker.
				hash = res != 0 ? res : TYPE_HASH;
			}
				
			return hash;
		}
	}
}
