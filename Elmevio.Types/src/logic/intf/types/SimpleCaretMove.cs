/*
 * Defines an immutable value type for twelve caret movements, each stored as a single int variant
 * from 0 to 11. Twelve shared instances are built once when the type is initialised, and the
 * create methods hand out those same instances instead of allocating new ones. The is-methods each
 * test one variant number, and match and ToString are chains of those tests, so they share one
 * numbering. Equality and hashing look only at the variant, so two instances with the same number
 * behave as one value whatever their identity.
 */
namespace elmevio.logic.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SimpleCaretMove : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Mixed by XOR into every result of GetHashCode; changing it shifts every hash together
        /// but leaves equality and the distinctness of the twelve hashes unchanged.
        /// </summary>
        private const int TYPE_HASH = 1320455234;
        
        /// <summary>
        /// Static readonly fields are initialised in textual order before the class is first used;
        /// the constructor only stores its argument, so that order has no effect on the values.
        /// </summary>
        private static readonly elmevio.logic.intf.types.SimpleCaretMove CONST_UP = new SimpleCaretMove(0);
        
        /// <summary>
        /// Each constant pairs one field with one variant number, and that number must match the
        /// test in the is-method of the same name, or create and is will disagree.
        /// </summary>
        private static readonly elmevio.logic.intf.types.SimpleCaretMove CONST_DOWN = new SimpleCaretMove(1);
        
        private static readonly elmevio.logic.intf.types.SimpleCaretMove CONST_LEFT = new SimpleCaretMove(2);
        
        private static readonly elmevio.logic.intf.types.SimpleCaretMove CONST_RIGHT = new SimpleCaretMove(3);
        
        private static readonly elmevio.logic.intf.types.SimpleCaretMove CONST_END = new SimpleCaretMove(4);
        
        private static readonly elmevio.logic.intf.types.SimpleCaretMove CONST_HOME = new SimpleCaretMove(5);
        
        private static readonly elmevio.logic.intf.types.SimpleCaretMove CONST_NEXTWORD = new SimpleCaretMove(6);
        
        private static readonly elmevio.logic.intf.types.SimpleCaretMove CONST_PREVWORD = new SimpleCaretMove(7);
        
        /// <summary>
        /// The constructor is private and called only from these twelve initialisers, so these are
        /// the only ways instances come into being.
        /// </summary>
        private static readonly elmevio.logic.intf.types.SimpleCaretMove CONST_DOCBEGIN = new SimpleCaretMove(8);
        
        private static readonly elmevio.logic.intf.types.SimpleCaretMove CONST_DOCEND = new SimpleCaretMove(9);
        
        private static readonly elmevio.logic.intf.types.SimpleCaretMove CONST_PAGEUP = new SimpleCaretMove(10);
        
        private static readonly elmevio.logic.intf.types.SimpleCaretMove CONST_PAGEDOWN = new SimpleCaretMove(11);
        
        /// <summary>
        /// Variant numbering: up 0, down 1, left 2, right 3, end 4, home 5, nextWord 6, prevWord 7,
        /// docBegin 8, docEnd 9, pageUp 10, pageDown 11. The is-methods, match, ToString and
        /// GetHashCode all depend on this numbering, so any change must be made in all of them
        /// together.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// The private constructor lets only this class choose variants.
        /// </summary>
        private SimpleCaretMove(int variant) : 
                base() {
            // The field is readonly and written only here, so an instance's variant, and with it
            // its hash, never changes; that keeps the shared instances usable as dictionary keys.
            this.variant = variant;
        }
        
        /// <summary>
        /// Returns the CONST_UP field instead of constructing a new object, so every call yields
        /// the same reference. The other create methods behave the same way with their own fields.
        /// </summary>
        public static SimpleCaretMove createUp() {
            SimpleCaretMove result;
            result = elmevio.logic.intf.types.SimpleCaretMove.CONST_UP;
            return result;
        }
        
        /// <summary>
        /// Like createUp, this returns a stored field, so two calls give objects that are equal
        /// both by reference and by eq.
        /// </summary>
        public static SimpleCaretMove createDown() {
            SimpleCaretMove result;
            result = elmevio.logic.intf.types.SimpleCaretMove.CONST_DOWN;
            return result;
        }
        
        public static SimpleCaretMove createLeft() {
            SimpleCaretMove result;
            result = elmevio.logic.intf.types.SimpleCaretMove.CONST_LEFT;
            return result;
        }
        
        public static SimpleCaretMove createRight() {
            SimpleCaretMove result;
            result = elmevio.logic.intf.types.SimpleCaretMove.CONST_RIGHT;
            return result;
        }
        
        public static SimpleCaretMove createEnd() {
            SimpleCaretMove result;
            result = elmevio.logic.intf.types.SimpleCaretMove.CONST_END;
            return result;
        }
        
        public static SimpleCaretMove createHome() {
            SimpleCaretMove result;
            result = elmevio.logic.intf.types.SimpleCaretMove.CONST_HOME;
            return result;
        }
        
        /// <summary>
        /// Returns the instance holding variant 6, which is the one whose ToString gives "nextWord"
        /// and for which only isNextWord is true.
        /// </summary>
        public static SimpleCaretMove createNextWord() {
            SimpleCaretMove result;
            result = elmevio.logic.intf.types.SimpleCaretMove.CONST_NEXTWORD;
            return result;
        }
        
        public static SimpleCaretMove createPrevWord() {
            SimpleCaretMove result;
            result = elmevio.logic.intf.types.SimpleCaretMove.CONST_PREVWORD;
            return result;
        }
        
        public static SimpleCaretMove createDocBegin() {
            SimpleCaretMove result;
            result = elmevio.logic.intf.types.SimpleCaretMove.CONST_DOCBEGIN;
            return result;
        }
        
        public static SimpleCaretMove createDocEnd() {
            SimpleCaretMove result;
            result = elmevio.logic.intf.types.SimpleCaretMove.CONST_DOCEND;
            return result;
        }
        
        public static SimpleCaretMove createPageUp() {
            SimpleCaretMove result;
            result = elmevio.logic.intf.types.SimpleCaretMove.CONST_PAGEUP;
            return result;
        }
        
        /// <summary>
        /// The last variant, 11; a new movement would need a new field, a create method, an
        /// is-method and a branch in match and ToString, each using one new number.
        /// </summary>
        public static SimpleCaretMove createPageDown() {
            SimpleCaretMove result;
            result = elmevio.logic.intf.types.SimpleCaretMove.CONST_PAGEDOWN;
            return result;
        }
        
        /// <summary>
        /// Checks that the variant is one of 0 to 11 and returns without doing anything else. Any
        /// other value falls through to the throw.
        /// </summary>
        public virtual void match() {
            // The tests run in numbering order, but they are mutually exclusive, so reordering
            // them would not change which variants return and which throw.
            if (this.isUp()) {
                return;
            }
            if (this.isDown()) {
                return;
            }
            if (this.isLeft()) {
                return;
            }
            if (this.isRight()) {
                return;
            }
            if (this.isEnd()) {
                return;
            }
            if (this.isHome()) {
                return;
            }
            if (this.isNextWord()) {
                return;
            }
            if (this.isPrevWord()) {
                return;
            }
            if (this.isDocBegin()) {
                return;
            }
            if (this.isDocEnd()) {
                return;
            }
            if (this.isPageUp()) {
                return;
            }
            if (this.isPageDown()) {
                // For pageDown all twelve tests run before this return, since each earlier check
                // has to fail first.
                return;
            }
            // The result of Err.errM, given this instance, is thrown for a variant outside 0 to
            // 11.
            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// Each is-method tests for exactly one variant number, so exactly one of them is true for
        /// a value between 0 and 11.
        /// </summary>
        public virtual bool isUp() {
            bool result;
            // Each is-method compares the stored int directly, so it costs one comparison and
            // reads no other state.
            if ((this.variant == 0)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        public virtual bool isDown() {
            bool result;
            if ((this.variant == 1)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        public virtual bool isLeft() {
            bool result;
            // Variant 2 only; for example the shared instance from createLeft gives true here and
            // false from every other is-method.
            if ((this.variant == 2)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        public virtual bool isRight() {
            bool result;
            if ((this.variant == 3)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        public virtual bool isEnd() {
            bool result;
            if ((this.variant == 4)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        public virtual bool isHome() {
            bool result;
            // Home is 5 and End is 4, so the numbering does not follow the order of the create
            // methods for these two.
            if ((this.variant == 5)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        public virtual bool isNextWord() {
            bool result;
            if ((this.variant == 6)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        public virtual bool isPrevWord() {
            bool result;
            if ((this.variant == 7)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        public virtual bool isDocBegin() {
            bool result;
            if ((this.variant == 8)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        public virtual bool isDocEnd() {
            bool result;
            if ((this.variant == 9)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        public virtual bool isPageUp() {
            bool result;
            // Page movements use 10 and 11, after docBegin 8 and docEnd 9, and ToString tests them
            // last.
            if ((this.variant == 10)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        public virtual bool isPageDown() {
            bool result;
            if ((this.variant == 11)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Maps each variant to its lowercase name, for example 6 to "nextWord". A variant outside
        /// 0 to 11 gets no name.
        /// </summary>
        public override string ToString() {
            string result;
            // The chain tests variants from 0 upward, so a lower variant returns after fewer
            // tests; for example "down" needs two tests and "pageDown" needs twelve.
            if (this.isUp()) {
                result = "up";
            }
            else {
                if (this.isDown()) {
                    result = "down";
                }
                else {
                    if (this.isLeft()) {
                        result = "left";
                    }
                    else {
                        if (this.isRight()) {
                            result = "right";
                        }
                        else {
                            if (this.isEnd()) {
                                result = "end";
                            }
                            else {
                                if (this.isHome()) {
                                    result = "home";
                                }
                                else {
                                    if (this.isNextWord()) {
                                        result = "nextWord";
                                    }
                                    else {
                                        if (this.isPrevWord()) {
                                            result = "prevWord";
                                        }
                                        else {
                                            if (this.isDocBegin()) {
                                                result = "docBegin";
                                            }
                                            else {
                                                if (this.isDocEnd()) {
                                                    result = "docEnd";
                                                }
                                                else {
                                                    if (this.isPageUp()) {
                                                        result = "pageUp";
                                                    }
                                                    else {
                                                        if (this.isPageDown()) {
                                                            result = "pageDown";
                                                        }
                                                        else {
                                                            // Reached only when the variant is outside 0 to 11.
                                                            throw schema.runtime.err.SchemaException.err();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // result is assigned on every branch that does not throw, so the method never returns
            // null.
            return result;
        }
        
        /// <summary>
        /// Compares variants only, with no reference shortcut. Equality therefore does not depend
        /// on instances being shared.
        /// </summary>
        public virtual bool eq(SimpleCaretMove obj) {
            bool result;
            // The null check comes before the field read, so a null argument returns false instead
            // of raising a NullReferenceException on obj.variant.
            if ((obj == null)) {
                result = false;
            }
            else {
                // Two different instances with the same variant compare as equal here, so callers
                // may use eq or Equals whether or not the create methods were used.
                if ((this.variant == obj.variant)) {
                    result = true;
                }
                else {
                    result = false;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Values of other types, and null, are never equal to a SimpleCaretMove.
        /// </summary>
        public override bool Equals(object obj) {
            bool result;
            // The is test is false for null, and && stops before the cast, so eq is reached only
            // with a non-null SimpleCaretMove and the cast cannot fail.
            if (((obj is SimpleCaretMove) 
                        && this.eq(((SimpleCaretMove)(obj))))) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// No cache is needed because the hash is recomputed from variant on each call.
        /// </summary>
        public override int GetHashCode() {
            // Worked example for variant 4 (end): 4 * (4 - 79) is -300, plus 1601 gives 1301,
            // which is then XORed with TYPE_HASH; equal variants therefore always give equal
            // hashes, matching eq and Equals.
            int result;
            // variant * (variant - 79) + 1601 decreases strictly from 1601 at 0 through 1523 at 1
            // and 1447 at 2 down to 853 at 11. XOR with TYPE_HASH keeps the values distinct, so
            // each variant has its own hash.
            result = ((((this.variant * (this.variant - 79)) 
                        + 1601) 
                        ^ TYPE_HASH));
            // The hash depends only on variant, so it stays the same for a given instance
            // throughout its life.
            return result;
        }
    }
}
