/*
 * Models the result kind an expression creator can produce as an immutable value holding one int
 * variant. Callers get one of eight shared instances from the create factories, ask which kind
 * they hold through the is methods, and get a lowercase name from ToString. match checks that the
 * variant is one the is methods recognise. Equals, eq and GetHashCode read only variant, so two
 * instances of the same kind behave the same as keys in hash-based collections.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator.types
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using java.util;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    /// <summary>
    /// Closed set of eight return kinds, told apart only by variant: 0 expr, 1 entity, 2 nonentity,
    /// 3 integer, 4 boolean, 5 decimal, 6 string, 7 datetime. The constructor is private, so only
    /// this class can create kinds.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExpressionCreatorReturnType : ImmObject
    {
        /// <summary>
        /// Every kind's hash is XORed with this same value, so it changes all hashes alike and
        /// cannot make two kinds collide or stop colliding.
        /// </summary>
        private const int TYPE_HASH = 1973310974;
        /// <summary>
        /// These eight instances are built once when the type initializes, and each factory returns
        /// one of them. Each construction shown passes a distinct value from 0 to 7.
        /// </summary>
        private static readonly ExpressionCreatorReturnType CONST_EXPR = new ExpressionCreatorReturnType(0);
        private static readonly ExpressionCreatorReturnType CONST_ENTITY = new ExpressionCreatorReturnType(1);
        private static readonly ExpressionCreatorReturnType CONST_NONENTITY = new ExpressionCreatorReturnType(2);
        private static readonly ExpressionCreatorReturnType CONST_INTEGER = new ExpressionCreatorReturnType(3);
        private static readonly ExpressionCreatorReturnType CONST_BOOLEAN = new ExpressionCreatorReturnType(4);
        private static readonly ExpressionCreatorReturnType CONST_DECIMAL = new ExpressionCreatorReturnType(5);
        private static readonly ExpressionCreatorReturnType CONST_STRING = new ExpressionCreatorReturnType(6);
        private static readonly ExpressionCreatorReturnType CONST_DATETIME = new ExpressionCreatorReturnType(7);
        /// <summary>
        /// This is the only state, and it is readonly, so an instance's kind is fixed for its
        /// lifetime.
        /// </summary>
        private readonly int variant;

        private ExpressionCreatorReturnType(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// The factories hand out shared instances. Equality goes by variant, so comparisons do not
        /// depend on callers holding the shared instance.
        /// </summary>
        public static ExpressionCreatorReturnType createExpr()
        {
            // The same object comes back on every call, so createExpr() == createExpr() holds even
            // by reference.
            ExpressionCreatorReturnType result = ExpressionCreatorReturnType.CONST_EXPR;
            return result;
        }
        
        public static ExpressionCreatorReturnType createEntity()
        {
            ExpressionCreatorReturnType result = ExpressionCreatorReturnType.CONST_ENTITY;
            return result;
        }
        
        public static ExpressionCreatorReturnType createNonentity()
        {
            ExpressionCreatorReturnType result = ExpressionCreatorReturnType.CONST_NONENTITY;
            return result;
        }
        
        public static ExpressionCreatorReturnType createInteger()
        {
            ExpressionCreatorReturnType result = ExpressionCreatorReturnType.CONST_INTEGER;
            return result;
        }
        
        public static ExpressionCreatorReturnType createBoolean()
        {
            ExpressionCreatorReturnType result = ExpressionCreatorReturnType.CONST_BOOLEAN;
            return result;
        }
        
        public static ExpressionCreatorReturnType createDecimal()
        {
            ExpressionCreatorReturnType result = ExpressionCreatorReturnType.CONST_DECIMAL;
            return result;
        }
        
        public static ExpressionCreatorReturnType createString()
        {
            ExpressionCreatorReturnType result = ExpressionCreatorReturnType.CONST_STRING;
            return result;
        }
        
        public static ExpressionCreatorReturnType createDatetime()
        {
            ExpressionCreatorReturnType result = ExpressionCreatorReturnType.CONST_DATETIME;
            return result;
        }
        
        /// <summary>
        /// Throws via Err.errM when variant is outside 0..7, and does nothing otherwise. Adding a
        /// kind means extending this check, the is tests and ToString together.
        /// </summary>
        public virtual void match()
        {
            // Each is test compares variant with one constant, so at most one of them is true. The
            // condition holds only when all eight are false. For example, variant 7 makes
            // isDatetime true, and no exception follows.
            if (!this.isExpr() && !this.isEntity() && !this.isNonentity() && !this.isInteger()
                && !this.isBoolean() && !this.isDecimal() && !this.isString() && !this.isDatetime())
            {
                // errM is given this instance, and whatever it returns is what gets thrown.
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// True only for variant 0.
        /// </summary>
        public virtual bool isExpr()
        {
            int val_;
            // The int flag gives the same answer as variant == 0.
            if (this.variant != 0)
            {
                val_ = 0;
            }
            else
            {
                val_ = 1;
            }
            bool result = val_ != 0;
            return result;
        }
        
        public virtual bool isEntity()
        {
            // Like the other is tests, this is a single equality against a fixed variant, with no
            // range check.
            bool result = (this.variant == 1);
            return result;
        }
        
        public virtual bool isNonentity()
        {
            bool result = (this.variant == 2);
            return result;
        }
        
        public virtual bool isInteger()
        {
            bool result = (this.variant == 3);
            return result;
        }
        
        public virtual bool isBoolean()
        {
            bool result = (this.variant == 4);
            return result;
        }
        
        public virtual bool isDecimal()
        {
            bool result = (this.variant == 5);
            return result;
        }
        
        public virtual bool isString()
        {
            bool result = (this.variant == 6);
            return result;
        }
        
        public virtual bool isDatetime()
        {
            bool result = (this.variant == 7);
            return result;
        }
        
        /// <summary>
        /// Tests run in variant order. A variant outside 0..7 throws SchemaException.err() instead
        /// of returning text.
        /// </summary>
        public override string ToString()
        {
            string result;
            
            // Exactly one branch fits each valid variant, so the order changes only how many tests
            // run. For example, datetime passes through eight tests before it matches.
            if (this.isExpr())
            {
                result = "expr";
            }
            else if (this.isEntity())
            {
                result = "entity";
            }
            else if (this.isNonentity())
            {
                result = "nonentity";
            }
            else if (this.isInteger())
            {
                result = "integer";
            }
            else if (this.isBoolean())
            {
                result = "boolean";
            }
            else if (this.isDecimal())
            {
                result = "decimal";
            }
            else if (this.isString())
            {
                result = "string";
            }
            else if (this.isDatetime())
            {
                result = "datetime";
            }
            else
            {
                throw SchemaException.err();
            }
            
            return result;
        }
        
        /// <summary>
        /// Only variant counts. A single int comparison needs no reference shortcut.
        /// </summary>
        public virtual bool eq(ExpressionCreatorReturnType obj)
        {
            bool result;
            // A null argument gives false instead of a NullReferenceException when variant is
            // read.
            if (obj == null)
            {
                result = false;
            }
            else
            {
                // For example, createEntity().eq(createEntity()) compares 1 with 1 and is true,
                // while entity against nonentity compares 1 with 2 and is false.
                result = (this.variant == obj.variant);
            }
            return result;
        }
        
        public override bool Equals(object obj)
        {
            int val_;
            // The type test runs before the cast, and && stops early. So null or an object of
            // another type returns false without an InvalidCastException.
            if (obj is ExpressionCreatorReturnType && this.eq((ExpressionCreatorReturnType)obj))
            {
                val_ = 1;
            }
            else
            {
                val_ = 0;
            }
            bool result = val_ != 0;
            return result;
        }
        
        public override int GetHashCode()
        {
            // Evaluates as ((variant * (variant - 79)) + 1601) ^ TYPE_HASH. Before the XOR,
            // variant 0 gives 1601, variant 1 gives 1523 and variant 3 gives 1373, so all eight
            // kinds get distinct values. The result is not cached, since it costs only a few
            // integer operations.
            int result = this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
            // Equal variants give equal hashes, which keeps this method consistent with Equals.
            return result;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone is called on this instance first. The object returned is the
            // shallow copy from base.MemberwiseClone. It carries the same variant, so it equals
            // the original under Equals but is a separate reference.
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
