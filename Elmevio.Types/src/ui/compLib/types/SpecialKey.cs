/*
 * Models a keyboard key as a tagged union identified by an integer variant code, with a string
 * payload used only by the ordinary key. Factories hand out either a preallocated shared instance
 * or, for ordinary keys, a fresh one built through the checking constructor. Callers test the code
 * with an is* method before reading the payload through asOrdinary, whose ensure check enforces
 * that order. match, matchUnpack and ToString walk the same if-else chain in code order, while eq,
 * Equals and GetHashCode give value semantics, with the hash computed lazily and cached in the one
 * mutable field.
 */
namespace elmevio.ui.compLib.types {
    using System;
    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;

    /// <summary>
    /// Tagged union of 28 variants. Codes 0 to 26 are keys without data and are shared singletons.
    /// Code 27 is an ordinary typed key that carries a string.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SpecialKey : ImmObject {
        /// <summary>
        /// Mixed into the hash of every data-less key, and also stored as the hash whenever the
        /// computed value comes out as zero, so it can become the hash of an ordinary key too.
        /// </summary>
        private const int TYPE_HASH = 995482374;
        /// <summary>
        /// Lazily filled cache for GetHashCode and the only field written after construction. 0
        /// means not yet computed, which is why both constructors start it at 0.
        /// </summary>
        private int hash;
        /// <summary>
        /// Each createX for a data-less key returns this same instance on every call. Even so, eq
        /// compares by variant and value, not by reference alone.
        /// </summary>
        private static readonly SpecialKey CONST_ENTER = new SpecialKey(0);
        /// <summary>
        /// The remaining constants follow the same pattern with codes 1 to 26. Each is built
        /// through the one-argument constructor, so its value stays null and its code is the number
        /// passed here.
        /// </summary>
        private static readonly SpecialKey CONST_INSERT = new SpecialKey(1);
        private static readonly SpecialKey CONST_DELETE = new SpecialKey(2);
        private static readonly SpecialKey CONST_BACKSPACE = new SpecialKey(3);
        private static readonly SpecialKey CONST_TAB = new SpecialKey(4);
        private static readonly SpecialKey CONST_HOME = new SpecialKey(5);
        private static readonly SpecialKey CONST_END = new SpecialKey(6);
        private static readonly SpecialKey CONST_PAGEUP = new SpecialKey(7);
        private static readonly SpecialKey CONST_PAGEDOWN = new SpecialKey(8);
        private static readonly SpecialKey CONST_LEFT = new SpecialKey(9);
        private static readonly SpecialKey CONST_RIGHT = new SpecialKey(10);
        private static readonly SpecialKey CONST_UP = new SpecialKey(11);
        private static readonly SpecialKey CONST_DOWN = new SpecialKey(12);
        private static readonly SpecialKey CONST_SPACEBAR = new SpecialKey(13);
        private static readonly SpecialKey CONST_F1 = new SpecialKey(14);
        private static readonly SpecialKey CONST_F2 = new SpecialKey(15);
        private static readonly SpecialKey CONST_F3 = new SpecialKey(16);
        private static readonly SpecialKey CONST_F4 = new SpecialKey(17);
        private static readonly SpecialKey CONST_F5 = new SpecialKey(18);
        private static readonly SpecialKey CONST_F6 = new SpecialKey(19);
        private static readonly SpecialKey CONST_F7 = new SpecialKey(20);
        private static readonly SpecialKey CONST_F8 = new SpecialKey(21);
        private static readonly SpecialKey CONST_F9 = new SpecialKey(22);
        private static readonly SpecialKey CONST_F10 = new SpecialKey(23);
        private static readonly SpecialKey CONST_F11 = new SpecialKey(24);
        private static readonly SpecialKey CONST_F12 = new SpecialKey(25);
        /// <summary>
        /// Code 26 is the last data-less key. Code 27 is left for the ordinary variant, which never
        /// gets a shared instance because it carries data supplied on each call.
        /// </summary>
        private static readonly SpecialKey CONST_ESC = new SpecialKey(26);
        /// <summary>
        /// Variant codes run from 0 to 27. The is* tests, ToString, eq and GetHashCode all rely on
        /// these exact numbers, so renumbering also changes hash codes.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Null for every data-less key. For the ordinary variant it holds the non-null string
        /// passed to createOrdinary.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Leaves value null. Only the static constants use this constructor.
        /// </summary>
        private SpecialKey(int variant) {
            // Starts the hash cache empty so the first GetHashCode call computes it.
            hash = 0;
            this.variant = variant;
            value = null;
        }
        /// <summary>
        /// Requires a non-null value, so createOrdinary(null) fails here.
        /// </summary>
        private SpecialKey(int variant, object value) {
            hash = 0;
            // The check runs before any field is assigned, so a rejected value never yields a
            // constructed key to the caller.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        /// <summary>
        /// Returns the shared constant rather than allocating, so createEnter() == createEnter()
        /// holds by reference as well as under eq. Every create method down to createEsc works the
        /// same way with its own constant.
        /// </summary>
        public static SpecialKey createEnter() {
            SpecialKey retVal = CONST_ENTER;
            return retVal;
        }
        public static SpecialKey createInsert() {
            SpecialKey retVal = CONST_INSERT;
            return retVal;
        }
        public static SpecialKey createDelete() {
            SpecialKey retVal = CONST_DELETE;
            return retVal;
        }
        public static SpecialKey createBackspace() {
            SpecialKey retVal = CONST_BACKSPACE;
            return retVal;
        }
        public static SpecialKey createTab() {
            SpecialKey retVal = CONST_TAB;
            return retVal;
        }
        public static SpecialKey createHome() {
            SpecialKey retVal = CONST_HOME;
            return retVal;
        }
        public static SpecialKey createEnd() {
            SpecialKey retVal = CONST_END;
            return retVal;
        }
        public static SpecialKey createPageUp() {
            SpecialKey retVal = CONST_PAGEUP;
            return retVal;
        }
        public static SpecialKey createPageDown() {
            SpecialKey retVal = CONST_PAGEDOWN;
            return retVal;
        }
        public static SpecialKey createLeft() {
            SpecialKey retVal = CONST_LEFT;
            return retVal;
        }
        public static SpecialKey createRight() {
            SpecialKey retVal = CONST_RIGHT;
            return retVal;
        }
        public static SpecialKey createUp() {
            SpecialKey retVal = CONST_UP;
            return retVal;
        }
        public static SpecialKey createDown() {
            SpecialKey retVal = CONST_DOWN;
            return retVal;
        }
        public static SpecialKey createSpacebar() {
            SpecialKey retVal = CONST_SPACEBAR;
            return retVal;
        }
        public static SpecialKey createF1() {
            SpecialKey retVal = CONST_F1;
            return retVal;
        }
        public static SpecialKey createF2() {
            SpecialKey retVal = CONST_F2;
            return retVal;
        }
        public static SpecialKey createF3() {
            SpecialKey retVal = CONST_F3;
            return retVal;
        }
        public static SpecialKey createF4() {
            SpecialKey retVal = CONST_F4;
            return retVal;
        }
        public static SpecialKey createF5() {
            SpecialKey retVal = CONST_F5;
            return retVal;
        }
        public static SpecialKey createF6() {
            SpecialKey retVal = CONST_F6;
            return retVal;
        }
        public static SpecialKey createF7() {
            SpecialKey retVal = CONST_F7;
            return retVal;
        }
        public static SpecialKey createF8() {
            SpecialKey retVal = CONST_F8;
            return retVal;
        }
        public static SpecialKey createF9() {
            SpecialKey retVal = CONST_F9;
            return retVal;
        }
        public static SpecialKey createF10() {
            SpecialKey retVal = CONST_F10;
            return retVal;
        }
        public static SpecialKey createF11() {
            SpecialKey retVal = CONST_F11;
            return retVal;
        }
        public static SpecialKey createF12() {
            SpecialKey retVal = CONST_F12;
            return retVal;
        }
        /// <summary>
        /// Like the other data-less factories, this takes no input, never fails and never
        /// allocates.
        /// </summary>
        public static SpecialKey createEsc() {
            SpecialKey retVal = CONST_ESC;
            return retVal;
        }
        /// <summary>
        /// Builds a new instance on every call. Two ordinary keys with equal strings are still
        /// equal under eq and hash alike.
        /// </summary>
        public static SpecialKey createOrdinary(string value) {
            // The code 27 must stay in step with the test in isOrdinary. With any other number the
            // key would fail isOrdinary, and asOrdinary would reject it. An empty string is
            // accepted, since only null is checked.
            SpecialKey retVal = new SpecialKey(27, value);
            return retVal;
        }
        /// <summary>
        /// Each is* test compares the code with one fixed number, so exactly one of them is true
        /// for any key built by the factories shown.
        /// </summary>
        public virtual bool isEnter() {
            bool retVal = (variant == 0 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isInsert() {
            bool retVal = (variant == 1 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isDelete() {
            bool retVal = (variant == 2 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isBackspace() {
            bool retVal = (variant == 3 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isTab() {
            bool retVal = (variant == 4 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isHome() {
            bool retVal = (variant == 5 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isEnd() {
            bool retVal = (variant == 6 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isPageUp() {
            bool retVal = (variant == 7 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isPageDown() {
            bool retVal = (variant == 8 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isLeft() {
            bool retVal = (variant == 9 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isRight() {
            bool retVal = (variant == 10 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isUp() {
            bool retVal = (variant == 11 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isDown() {
            bool retVal = (variant == 12 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isSpacebar() {
            bool retVal = (variant == 13 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isF1() {
            bool retVal = (variant == 14 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isF2() {
            bool retVal = (variant == 15 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isF3() {
            bool retVal = (variant == 16 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isF4() {
            bool retVal = (variant == 17 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isF5() {
            bool retVal = (variant == 18 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isF6() {
            bool retVal = (variant == 19 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isF7() {
            bool retVal = (variant == 20 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isF8() {
            bool retVal = (variant == 21 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isF9() {
            bool retVal = (variant == 22 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isF10() {
            bool retVal = (variant == 23 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isF11() {
            bool retVal = (variant == 24 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual bool isF12() {
            bool retVal = (variant == 25 ? 1 : 0) != 0;
            return retVal;
        }
        /// <summary>
        /// This tests code 26, the highest data-less code. Any key whose code is from 0 to 26 is
        /// one of the shared constants.
        /// </summary>
        public virtual bool isEsc() {
            bool retVal = (variant == 26 ? 1 : 0) != 0;
            return retVal;
        }
        /// <summary>
        /// Ordinary keys are the only ones whose value is non-null, so this test is also the guard
        /// before value is read.
        /// </summary>
        public virtual bool isOrdinary() {
            bool retVal = (variant == 27 ? 1 : 0) != 0;
            return retVal;
        }
        /// <summary>
        /// Precondition: isOrdinary() must be true. Calling this on any other key fails the ensure
        /// check.
        /// </summary>
        public virtual string asOrdinary() {
            // Runs before the cast, so a data-less key fails here instead of quietly returning its
            // null value as a string.
            SchemaException.ensure(isOrdinary());
            // The cast holds because createOrdinary, which passes a string, is the only path that
            // sets value.
            string retVal = (string)value;
            return retVal;
        }
        /// <summary>
        /// Exhaustive dispatch with empty branches. Its only effect is to throw Err.errM for a
        /// variant outside 0 to 27, which the factories shown never produce.
        /// </summary>
        public virtual void match() {
            // The branches are tested in code order from 0 to 27. A new variant needs a branch
            // here, in matchUnpack and in ToString, or keys with its code will reach the throw.
            if (isEnter()) {
            } else if (isInsert()) {
            } else if (isDelete()) {
            } else if (isBackspace()) {
            } else if (isTab()) {
            } else if (isHome()) {
            } else if (isEnd()) {
            } else if (isPageUp()) {
            } else if (isPageDown()) {
            } else if (isLeft()) {
            } else if (isRight()) {
            } else if (isUp()) {
            } else if (isDown()) {
            } else if (isSpacebar()) {
            } else if (isF1()) {
            } else if (isF2()) {
            } else if (isF3()) {
            } else if (isF4()) {
            } else if (isF5()) {
            } else if (isF6()) {
            } else if (isF7()) {
            } else if (isF8()) {
            } else if (isF9()) {
            } else if (isF10()) {
            } else if (isF11()) {
            } else if (isF12()) {
            } else if (isEsc()) {
            } else if (isOrdinary()) {
            } else {
                // The failing key itself is handed to Err.errM.
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Same dispatch as match, except that for an ordinary key it also calls asOrdinary, which
        /// runs that accessor's check. The returned string is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            // The data-less branches do nothing because those keys have no payload to unpack.
            if (isEnter()) {
            } else if (isInsert()) {
            } else if (isDelete()) {
            } else if (isBackspace()) {
            } else if (isTab()) {
            } else if (isHome()) {
            } else if (isEnd()) {
            } else if (isPageUp()) {
            } else if (isPageDown()) {
            } else if (isLeft()) {
            } else if (isRight()) {
            } else if (isUp()) {
            } else if (isDown()) {
            } else if (isSpacebar()) {
            } else if (isF1()) {
            } else if (isF2()) {
            } else if (isF3()) {
            } else if (isF4()) {
            } else if (isF5()) {
            } else if (isF6()) {
            } else if (isF7()) {
            } else if (isF8()) {
            } else if (isF9()) {
            } else if (isF10()) {
            } else if (isF11()) {
            } else if (isF12()) {
            } else if (isEsc()) {
            } else if (isOrdinary()) {
                // Its result is ignored. Only the ensure check inside asOrdinary matters here.
                asOrdinary();
            } else {
                // Same outcome as in match for a code outside the known range.
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Names are lowercase, with camelCase for pageUp and pageDown. An ordinary key wraps its
        /// string, so createOrdinary("a") gives "ordinary(a)".
        /// </summary>
        public override string ToString() {
            string retVal;
            // Every branch that does not throw assigns retVal, so it is always set before the
            // return.
            if (isEnter()) {
                {
                    retVal = "enter";
                }
            }
            else if (isInsert()) {
                {
                    retVal = "insert";
                }
            }
            else if (isDelete()) {
                {
                    retVal = "delete";
                }
            }
            else if (isBackspace()) {
                {
                    retVal = "backspace";
                }
            }
            else if (isTab()) {
                {
                    retVal = "tab";
                }
            }
            else if (isHome()) {
                {
                    retVal = "home";
                }
            }
            else if (isEnd()) {
                {
                    retVal = "end";
                }
            }
            else if (isPageUp()) {
                {
                    retVal = "pageUp";
                }
            }
            else if (isPageDown()) {
                {
                    retVal = "pageDown";
                }
            }
            else if (isLeft()) {
                {
                    retVal = "left";
                }
            }
            else if (isRight()) {
                {
                    retVal = "right";
                }
            }
            else if (isUp()) {
                {
                    retVal = "up";
                }
            }
            else if (isDown()) {
                {
                    retVal = "down";
                }
            }
            else if (isSpacebar()) {
                {
                    retVal = "spacebar";
                }
            }
            else if (isF1()) {
                {
                    retVal = "f1";
                }
            }
            else if (isF2()) {
                {
                    retVal = "f2";
                }
            }
            else if (isF3()) {
                {
                    retVal = "f3";
                }
            }
            else if (isF4()) {
                {
                    retVal = "f4";
                }
            }
            else if (isF5()) {
                {
                    retVal = "f5";
                }
            }
            else if (isF6()) {
                {
                    retVal = "f6";
                }
            }
            else if (isF7()) {
                {
                    retVal = "f7";
                }
            }
            else if (isF8()) {
                {
                    retVal = "f8";
                }
            }
            else if (isF9()) {
                {
                    retVal = "f9";
                }
            }
            else if (isF10()) {
                {
                    retVal = "f10";
                }
            }
            else if (isF11()) {
                {
                    retVal = "f11";
                }
            }
            else if (isF12()) {
                {
                    retVal = "f12";
                }
            }
            else if (isEsc()) {
                {
                    retVal = "esc";
                }
            }
            else if (isOrdinary()) {
                {
                    // The string is inserted as it is, with no quoting or escaping, so
                    // createOrdinary("") prints "ordinary()" and any parentheses inside the string
                    // appear unchanged.
                    retVal = "ordinary(" + asOrdinary() + ")";
                }
            }
            else {
                // Reached only for a variant outside 0 to 27.
                throw SchemaException.err();
            }
            return retVal;
        }
        /// <summary>
        /// Accepts null and returns false for it rather than throwing, even though this instance is
        /// never null.
        /// </summary>
        public virtual bool eq(SpecialKey obj) {
            bool retVal;
            if (obj == null) {
                retVal = false;
            }
            else {
                // Two calls to the same data-less factory give the same object, so comparisons of
                // shared constants usually end here without reading fields.
                if (this == obj) {
                    retVal = true;
                }
                else {
                    // The variant must match, and either both values are null or value.Equals
                    // agrees. For data-less keys both values are null, so the variant alone
                    // decides.
                    retVal = (variant == obj.variant && ((value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))) ? 1 : 0) != 0;
                }
            }
            return retVal;
        }
        public override bool Equals(object obj) {
            // The is test is false for null and for objects of any other type, so those return
            // false without reaching eq.
            bool retVal = (obj is SpecialKey && eq((SpecialKey)obj) ? 1 : 0) != 0;
            return retVal;
        }
        public override int GetHashCode() {
            int h;
            // Later calls return the cached value without recomputing. Keys that are equal under
            // eq get the same number, because the seed and the mixed-in part depend only on
            // variant and value.
            if (hash == 0) {
                // Variant-dependent seed. Variant 0 gives 0*(0-79)+1601 = 1601, and variant 27
                // gives 27*(27-79)+1601 = -1404+1601 = 197.
                h = variant * (variant - 79) + 1601;
                // Worked example for a data-less key: spacebar has code 13, so the seed is
                // 13*(13-79)+1601 = -858+1601 = 743, and the stored hash is 743 XOR TYPE_HASH. The
                // seed falls strictly from 1601 at code 0 to 197 at code 27, so each code gets its
                // own seed.
                if (value != null) {
                    // Strings are hashed with the J# runtime's Java-style string hash instead of
                    // String.GetHashCode. Other values use their own GetHashCode.
                    h = h ^ (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode());
                }
                else {
                    // Data-less keys mix in TYPE_HASH, so the result depends only on the variant.
                    h = h ^ TYPE_HASH;
                }
                // 0 is reserved to mean "not computed", so a zero result is replaced.
                hash = (h != 0 ? h : TYPE_HASH);
            }
            // XOR with the single fixed TYPE_HASH keeps distinct seeds distinct, so every
            // data-less key has a different hash. No seed equals TYPE_HASH, so the zero fallback
            // never fires for data-less keys. It is taken only for an ordinary key whose string
            // hash equals that key's seed of 197.
            return hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // The ObjectImpl.clone result is discarded. The copy returned is shallow, so it shares
            // the value string and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Calls System.Object's protected MemberwiseClone through base, because this public
            // virtual method has the same name and hides it.
            return base.MemberwiseClone();
        }
    }
}
