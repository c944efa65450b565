/*
 * Holds nine int counts, one per argument kind named by its fields, as an immutable value.
 * Instances come from create or from a set method. Each set method copies all nine fields into a
 * new object with one of them replaced, so a change is a chain such as setExpr(1).setBool(2) that
 * leaves the original intact. eq compares the nine counts one by one through private helpers, and
 * Equals delegates to it. GetHashCode mixes the same nine values and caches the result, which
 * keeps equal counters at equal hashes.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ArgTypeCounter : ImmObject {
        /// <summary>
        /// Any int is accepted, zero and negatives included, and nothing here enforces a range.
        /// </summary>
        private readonly int expr;
        private readonly int integer;
        private readonly int @bool;
        private readonly int @decimal;
        private readonly int @string;
        private readonly int datetime;
        private readonly int listing;
        private readonly int @field;
        private readonly int dataSet;
        /// <summary>
        /// Lazily filled hash cache, where 0 means not computed yet. It is the only field that
        /// changes after construction.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = 1878716748;
        /// <summary>
        /// Arguments are positional and all int, so swapping two of them gives no compile error.
        /// create and every set method pass them in this same order.
        /// </summary>
        private ArgTypeCounter(int expr, int integer, int @bool, int @decimal, int @string, int datetime, int listing, int @field, int dataSet) {
            hash = 0;
            this.expr = expr;
            this.integer = integer;
            this.@bool = @bool;
            this.@decimal = @decimal;
            this.@string = @string;
            this.datetime = datetime;
            this.listing = listing;
            this.@field = @field;
            this.dataSet = dataSet;
        }
        /// <summary>
        /// Every ensure call takes constant true, so create accepts every combination of values.
        /// </summary>
        public static ArgTypeCounter create(int expr, int integer, int @bool, int @decimal, int @string, int datetime, int listing, int @field, int dataSet) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            ArgTypeCounter result = new ArgTypeCounter(expr, integer, @bool, @decimal, @string, datetime, listing, @field, dataSet);
            return result;
        }
        /// <summary>
        /// Returns the stored count unchanged. eq and ToString read fields only through these
        /// getters.
        /// </summary>
        public virtual int getExpr() {
            int result = expr;
            return result;
        }
        public virtual int getInteger() {
            int result = integer;
            return result;
        }
        public virtual int getBool() {
            int result = @bool;
            return result;
        }
        public virtual int getDecimal() {
            int result = @decimal;
            return result;
        }
        public virtual int getString() {
            int result = @string;
            return result;
        }
        public virtual int getDatetime() {
            int result = datetime;
            return result;
        }
        public virtual int getListing() {
            int result = listing;
            return result;
        }
        public virtual int getField() {
            int result = @field;
            return result;
        }
        public virtual int getDataSet() {
            int result = dataSet;
            return result;
        }
        /// <summary>
        /// Builds a new counter with expr replaced and the other eight copied. For example, a
        /// counter with expr 0 and integer 2 gives expr 3 and integer 2 after setExpr(3), while the
        /// original still holds expr 0. The new object's hash cache starts at 0.
        /// </summary>
        public virtual ArgTypeCounter setExpr(int expr) {
            SchemaException.ensure(true);
            ArgTypeCounter result = new ArgTypeCounter(expr, integer, @bool, @decimal, @string, datetime, listing, @field, dataSet);
            return result;
        }
        /// <summary>
        /// Same pattern as setExpr, with only integer replaced in a fresh object.
        /// </summary>
        public virtual ArgTypeCounter setInteger(int integer) {
            SchemaException.ensure(true);
            ArgTypeCounter result = new ArgTypeCounter(expr, integer, @bool, @decimal, @string, datetime, listing, @field, dataSet);
            return result;
        }
        public virtual ArgTypeCounter setBool(int @bool) {
            SchemaException.ensure(true);
            ArgTypeCounter result = new ArgTypeCounter(expr, integer, @bool, @decimal, @string, datetime, listing, @field, dataSet);
            return result;
        }
        public virtual ArgTypeCounter setDecimal(int @decimal) {
            SchemaException.ensure(true);
            ArgTypeCounter result = new ArgTypeCounter(expr, integer, @bool, @decimal, @string, datetime, listing, @field, dataSet);
            return result;
        }
        public virtual ArgTypeCounter setString(int @string) {
            SchemaException.ensure(true);
            ArgTypeCounter result = new ArgTypeCounter(expr, integer, @bool, @decimal, @string, datetime, listing, @field, dataSet);
            return result;
        }
        public virtual ArgTypeCounter setDatetime(int datetime) {
            SchemaException.ensure(true);
            ArgTypeCounter result = new ArgTypeCounter(expr, integer, @bool, @decimal, @string, datetime, listing, @field, dataSet);
            return result;
        }
        public virtual ArgTypeCounter setListing(int listing) {
            SchemaException.ensure(true);
            ArgTypeCounter result = new ArgTypeCounter(expr, integer, @bool, @decimal, @string, datetime, listing, @field, dataSet);
            return result;
        }
        public virtual ArgTypeCounter setField(int @field) {
            SchemaException.ensure(true);
            ArgTypeCounter result = new ArgTypeCounter(expr, integer, @bool, @decimal, @string, datetime, listing, @field, dataSet);
            return result;
        }
        /// <summary>
        /// Last of the nine set methods. Each one differs only in which constructor argument comes
        /// from its parameter.
        /// </summary>
        public virtual ArgTypeCounter setDataSet(int dataSet) {
            SchemaException.ensure(true);
            ArgTypeCounter result = new ArgTypeCounter(expr, integer, @bool, @decimal, @string, datetime, listing, @field, dataSet);
            return result;
        }
        public override bool Equals(object obj) {
            int equal;
            // Null and objects of other types fail the is test and compare unequal.
            if (obj is ArgTypeCounter && eq((ArgTypeCounter) obj)) {
                equal = 1;
            } else {
                equal = 0;
            }
            bool result = equal != 0;
            return result;
        }
        public virtual bool eq(ArgTypeCounter obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else if (this == obj) {
                result = true;
            } else {
                int equal;
                // The && chain stops at the first differing count, so counters that differ in expr
                // return after one comparison.
                if (eqExpr(this, obj) && eqInteger(this, obj) && eqBool(this, obj) && eqDecimal(this, obj) && eqString(this, obj) && eqDatetime(this, obj) && eqListing(this, obj) && eqField(this, obj) && eqDataSet(this, obj)) {
                    equal = 1;
                } else {
                    equal = 0;
                }
                result = equal != 0;
            }
            return result;
        }
        /// <summary>
        /// Plain int comparison, so no null handling is needed.
        /// </summary>
        private static bool eqExpr(ArgTypeCounter o1, ArgTypeCounter o2) {
            int p1 = o1.getExpr();
            int p2 = o2.getExpr();
            bool result = p1 == p2;
            return result;
        }
        private static bool eqInteger(ArgTypeCounter o1, ArgTypeCounter o2) {
            int p1 = o1.getInteger();
            int p2 = o2.getInteger();
            bool result = p1 == p2;
            return result;
        }
        private static bool eqBool(ArgTypeCounter o1, ArgTypeCounter o2) {
            int p1 = o1.getBool();
            int p2 = o2.getBool();
            bool result = p1 == p2;
            return result;
        }
        private static bool eqDecimal(ArgTypeCounter o1, ArgTypeCounter o2) {
            int p1 = o1.getDecimal();
            int p2 = o2.getDecimal();
            bool result = p1 == p2;
            return result;
        }
        private static bool eqString(ArgTypeCounter o1, ArgTypeCounter o2) {
            int p1 = o1.getString();
            int p2 = o2.getString();
            bool result = p1 == p2;
            return result;
        }
        private static bool eqDatetime(ArgTypeCounter o1, ArgTypeCounter o2) {
            int p1 = o1.getDatetime();
            int p2 = o2.getDatetime();
            bool result = p1 == p2;
            return result;
        }
        private static bool eqListing(ArgTypeCounter o1, ArgTypeCounter o2) {
            int p1 = o1.getListing();
            int p2 = o2.getListing();
            bool result = p1 == p2;
            return result;
        }
        private static bool eqField(ArgTypeCounter o1, ArgTypeCounter o2) {
            int p1 = o1.getField();
            int p2 = o2.getField();
            bool result = p1 == p2;
            return result;
        }
        private static bool eqDataSet(ArgTypeCounter o1, ArgTypeCounter o2) {
            int p1 = o1.getDataSet();
            int p2 = o2.getDataSet();
            bool result = p1 == p2;
            return result;
        }
        /// <summary>
        /// Renders all nine counts, for example {expr=1, integer=0, bool=0, decimal=0, string=0,
        /// datetime=0, listing=0, field=0, dataSet=2}.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("expr=");
            buf.append(getExpr());
            buf.append(", ");
            buf.append("integer=");
            buf.append(getInteger());
            buf.append(", ");
            buf.append("bool=");
            buf.append(getBool());
            buf.append(", ");
            buf.append("decimal=");
            buf.append(getDecimal());
            buf.append(", ");
            buf.append("string=");
            buf.append(getString());
            buf.append(", ");
            buf.append("datetime=");
            buf.append(getDatetime());
            buf.append(", ");
            buf.append("listing=");
            buf.append(getListing());
            buf.append(", ");
            buf.append("field=");
            buf.append(getField());
            buf.append(", ");
            buf.append("dataSet=");
            buf.append(getDataSet());
            buf.append("}");
            string result = buf.ToString();
            return result;
        }
        public override int GetHashCode() {
            // Recomputed only while the cache reads 0. Repeated calls after that return the stored
            // value.
            if (hash == 0) {
                int acc = TYPE_HASH;
                // Each count is offset by its own constant before the XOR, so a count of 0 still
                // changes the accumulator. Equal counts in two fields also add different terms
                // instead of cancelling as a bare x ^ x would. The additions wrap on overflow in
                // C#'s default unchecked context.
                acc ^= expr + -606070971;
                acc ^= integer + -445619730;
                acc ^= @bool + -606169030;
                acc ^= @decimal + -861408255;
                acc ^= @string + 2078517601;
                acc ^= datetime + 294318283;
                acc ^= listing + 2073271092;
                acc ^= @field + -1607864918;
                acc ^= dataSet + -960488184;
                // A zero result is replaced by TYPE_HASH so the stored value never looks
                // uncomputed.
                hash = acc != 0 ? acc : TYPE_HASH;
            }
            int result = hash;
            return result;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
