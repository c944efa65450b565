/*
 * Pairs a DatePart with an integer index as an immutable value. create and setDatePart reject a
 * null DatePart, while ix accepts any int, negatives included. The set methods return a new
 * instance that keeps the other field. Equality needs both fields to match, the DatePart through
 * its eq method and the index by value, and the hash mixes both fields into a cached value.
 */
namespace elmevio.manip.impl.types {
    /// <summary>
    /// !Immutable!
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DatePartWithPos : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1938976653;
        private int hash;
        /// <summary>
        /// Never null: each constructor call is guarded by an ensure in create or setDatePart, or
        /// reuses a value that was already checked.
        /// </summary>
        private readonly elmevio.odl.intf.types.query.DatePart datePart;
        private readonly int ix;
        private DatePartWithPos(elmevio.odl.intf.types.query.DatePart datePart, int ix) {
            this.hash = 0;
            this.datePart = datePart;
            this.ix = ix;
        }
        public static DatePartWithPos create(elmevio.odl.intf.types.query.DatePart datePart, int ix) {
            schema.runtime.err.SchemaException.ensure(datePart != null);
            schema.runtime.err.SchemaException.ensure(true);
            DatePartWithPos obj = new DatePartWithPos(datePart, ix);
            return obj;
        }
        public virtual elmevio.odl.intf.types.query.DatePart getDatePart() {
            elmevio.odl.intf.types.query.DatePart result = this.datePart;
            return result;
        }
        public virtual int getIx() {
            int result = this.ix;
            return result;
        }
        public virtual DatePartWithPos setDatePart(elmevio.odl.intf.types.query.DatePart datePart) {
            schema.runtime.err.SchemaException.ensure(datePart != null);
            DatePartWithPos obj = new DatePartWithPos(datePart, this.ix);
            return obj;
        }
        /// <summary>
        /// Returns a copy with the new index; ix gets no range check.
        /// </summary>
        public virtual DatePartWithPos setIx(int ix) {
            schema.runtime.err.SchemaException.ensure(true);
            DatePartWithPos obj = new DatePartWithPos(this.datePart, ix);
            return obj;
        }
        public override bool Equals(object obj) {
            bool result = obj is DatePartWithPos && this.eq((DatePartWithPos)obj);
            return result;
        }
        public virtual bool eq(DatePartWithPos obj) {
            bool result;
            if (obj == null) {
                result = false;
            }
            else {
                if (this == obj) {
                    result = true;
                }
                else {
                    // The DatePart comparison runs first, and && skips the index check when it
                    // already fails.
                    result = DatePartWithPos.eqDatePart(this, obj) && DatePartWithPos.eqIx(this, obj);
                }
            }
            return result;
        }
        /// <summary>
        /// Null handling matches the other eq helpers: both null is equal, one null is not, and
        /// otherwise DatePart.eq decides.
        /// </summary>
        private static bool eqDatePart(DatePartWithPos o1, DatePartWithPos o2) {
            elmevio.odl.intf.types.query.DatePart a = o1.getDatePart();
            elmevio.odl.intf.types.query.DatePart b = o2.getDatePart();
            bool result;
            if (a == null) {
                result = b == null;
            }
            else {
                result = b != null && a.eq(b);
            }
            return result;
        }
        private static bool eqIx(DatePartWithPos o1, DatePartWithPos o2) {
            int a = o1.getIx();
            int b = o2.getIx();
            bool result = a == b;
            return result;
        }
        /// <summary>
        /// Produces text such as {datePart=..., ix=2}, using the DatePart's ToString for the first
        /// field.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("datePart=");
            buf.Append((object)this.getDatePart());
            buf.Append(", ");
            buf.Append("ix=");
            buf.Append(this.getIx());
            buf.Append("}");
            string result = buf.ToString();
            return result;
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                // Starts from TYPE_HASH and XORs in the DatePart hash and then the index, each
                // offset by its own constant. A final 0 is replaced by TYPE_HASH so the cache
                // check above does not recompute it.
                int h = TYPE_HASH;
                h ^= this.datePart.GetHashCode() + 293238289;
                h ^= this.ix + -1345880449;
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            int result = this.hash;
            return result;
        }
    }
}
