namespace elmevio.manip.impl.types {
    /// <summary>
    /// !Immutable!
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DatePartWithPos : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// A date part paired with an int index. Setters return new instances and leave this one as
        /// it is.
        /// </summary>
        private const int TYPE_HASH = 1938976653;
        private int hash;
        private readonly elmevio.odl.intf.types.query.DatePart datePart;
        private readonly int ix;
        private DatePartWithPos(elmevio.odl.intf.types.query.DatePart datePart, int ix) {
            this.hash = 0;
            this.datePart = datePart;
            this.ix = ix;
        }
        public static DatePartWithPos create(elmevio.odl.intf.types.query.DatePart datePart, int ix) {
            schema.runtime.err.SchemaException.ensure(datePart != null);
            // No constraint applies to ix; any int, negative included, is accepted.
            schema.runtime.err.SchemaException.ensure(true);
            DatePartWithPos obj = new DatePartWithPos(datePart, ix);
            return obj;
        }
        public virtual elmevio.odl.intf.types.query.DatePart getDatePart() {
            elmevio.odl.intf.types.query.DatePart ret__ = this.datePart;
            return ret__;
        }
        public virtual int getIx() {
            int ret__ = this.ix;
            return ret__;
        }
        /// <summary>
        /// Keeps ix and replaces only the date part, which must be non-null.
        /// </summary>
        public virtual DatePartWithPos setDatePart(elmevio.odl.intf.types.query.DatePart datePart) {
            schema.runtime.err.SchemaException.ensure(datePart != null);
            DatePartWithPos obj = new DatePartWithPos(datePart, this.ix);
            return obj;
        }
        public virtual DatePartWithPos setIx(int ix) {
            schema.runtime.err.SchemaException.ensure(true);
            DatePartWithPos obj = new DatePartWithPos(this.datePart, ix);
            return obj;
        }
        public override bool Equals(object obj) {
            bool ret__ = obj is DatePartWithPos && this.eq((DatePartWithPos)obj);
            return ret__;
        }
        public virtual bool eq(DatePartWithPos obj) {
            bool ret__;
            if (obj == null) {
                ret__ = false;
            }
            else {
                if (this == obj) {
                    ret__ = true;
                }
                else {
                    // Both fields must match. The date part compares through its own eq, and ix
                    // compares by value.
                    ret__ = DatePartWithPos.eqDatePart(this, obj) && DatePartWithPos.eqIx(this, obj);
                }
            }
            return ret__;
        }
        private static bool eqDatePart(DatePartWithPos o1, DatePartWithPos o2) {
            elmevio.odl.intf.types.query.DatePart a = o1.getDatePart();
            elmevio.odl.intf.types.query.DatePart b = o2.getDatePart();
            bool ret__;
            if (a == null) {
                ret__ = b == null;
            }
            else {
                ret__ = b != null && a.eq(b);
            }
            return ret__;
        }
        private static bool eqIx(DatePartWithPos o1, DatePartWithPos o2) {
            int a = o1.getIx();
            int b = o2.getIx();
            bool ret__ = a == b;
            return ret__;
        }
        public override string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("datePart=");
            buf.Append((object)this.getDatePart());
            buf.Append(", ");
            buf.Append("ix=");
            buf.Append(this.getIx());
            buf.Append("}");
            string ret__ = buf.ToString();
            return ret__;
        }
        /// <summary>
        /// Computed once and cached. datePart is non-null by construction, so it is hashed without
        /// a null guard.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int result = TYPE_HASH;
                result ^= this.datePart.GetHashCode() + 293238289;
                // In C#'s default unchecked context this addition wraps instead of throwing. For
                // example, ix = 0 contributes -1345880449 to the XOR.
                result ^= this.ix + -1345880449;
                // Zero marks an uncomputed hash, so a zero result is stored as TYPE_HASH.
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            int ret__ = this.hash;
            return ret__;
        }
    }
}
