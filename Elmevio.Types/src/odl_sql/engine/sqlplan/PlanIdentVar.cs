/*
 * Immutable record of a string key and two integers, beg and end, which are stored and compared
 * exactly as given. No relation between beg and end is checked. The set* methods return copies
 * with one field changed, equality compares all three fields, and the hash code is computed once
 * and cached.
 */
namespace elmevio.odl_sql.engine.sqlplan {
    using System;
    using com.ms.vjsharp.lang;
    public class PlanIdentVar : schema.runtime.datatypes.ImmObject {
        const System.Int32 TYPE_HASH = 2029859200;
        /// <summary>
        /// Zero means not yet computed, and GetHashCode fills it.
        /// </summary>
        System.Int32 hash;
        readonly System.String key;
        readonly System.Int32 beg;
        readonly System.Int32 end;
        PlanIdentVar(System.String key, System.Int32 beg, System.Int32 end) {
            this.hash = 0;
            this.key = key;
            this.beg = beg;
            this.end = end;
        }
        /// <summary>
        /// Only the key is checked for null. beg and end take any Int32, so negative values, or a
        /// beg greater than end, are accepted.
        /// </summary>
        public static elmevio.odl_sql.engine.sqlplan.PlanIdentVar create(System.String key, System.Int32 beg, System.Int32 end) {
            schema.runtime.err.SchemaException.ensure(!(key == null));
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new elmevio.odl_sql.engine.sqlplan.PlanIdentVar(key, beg, end);
        }
        public virtual System.String getKey() {
            return this.key;
        }
        public virtual System.Int32 getBeg() {
            return this.beg;
        }
        public virtual System.Int32 getEnd() {
            return this.end;
        }
        /// <summary>
        /// Returns a copy with the new key. The new key must be non-null, as in create, and beg and
        /// end carry over.
        /// </summary>
        public virtual elmevio.odl_sql.engine.sqlplan.PlanIdentVar setKey(System.String key) {
            schema.runtime.err.SchemaException.ensure(!(key == null));
            return new elmevio.odl_sql.engine.sqlplan.PlanIdentVar(key, this.beg, this.end);
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanIdentVar setBeg(System.Int32 beg) {
            schema.runtime.err.SchemaException.ensure(true);
            return new elmevio.odl_sql.engine.sqlplan.PlanIdentVar(this.key, beg, this.end);
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanIdentVar setEnd(System.Int32 end) {
            schema.runtime.err.SchemaException.ensure(true);
            return new elmevio.odl_sql.engine.sqlplan.PlanIdentVar(this.key, this.beg, end);
        }
        public override System.Boolean Equals(System.Object obj) {
            return obj is elmevio.odl_sql.engine.sqlplan.PlanIdentVar && this.eq((elmevio.odl_sql.engine.sqlplan.PlanIdentVar)obj);
        }
        public virtual System.Boolean eq(elmevio.odl_sql.engine.sqlplan.PlanIdentVar obj) {
            // Null is unequal and the same reference is equal. Otherwise the key is compared by
            // ordinal String.Equals, then beg and end by ==, stopping at the first difference.
            return obj != null ? this != obj ? PlanIdentVar.eqKey(this, obj) && PlanIdentVar.eqBeg(this, obj) && PlanIdentVar.eqEnd(this, obj) : true : false;
        }
        static System.Boolean eqKey(elmevio.odl_sql.engine.sqlplan.PlanIdentVar o1, elmevio.odl_sql.engine.sqlplan.PlanIdentVar o2) {
            System.String key1 = o1.getKey();
            System.String key2 = o2.getKey();
            return key1 != null ? key2 != null && key1.Equals(key2) : key2 == null;
        }
        static System.Boolean eqBeg(elmevio.odl_sql.engine.sqlplan.PlanIdentVar o1, elmevio.odl_sql.engine.sqlplan.PlanIdentVar o2) {
            System.Int32 beg1 = o1.getBeg();
            System.Int32 beg2 = o2.getBeg();
            return beg1 == beg2;
        }
        static System.Boolean eqEnd(elmevio.odl_sql.engine.sqlplan.PlanIdentVar o1, elmevio.odl_sql.engine.sqlplan.PlanIdentVar o2) {
            System.Int32 end1 = o1.getEnd();
            System.Int32 end2 = o2.getEnd();
            return end1 == end2;
        }
        public override System.String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("key=");
            sb.Append(this.getKey());
            sb.Append(", ");
            sb.Append("beg=");
            // beg and end are appended as integers. For example, key k with beg 3 and end 7 prints
            // as {key=k, beg=3, end=7}.
            sb.Append(this.getBeg());
            sb.Append(", ");
            sb.Append("end=");
            sb.Append(this.getEnd());
            sb.Append("}");
            return sb.ToString();
        }
        public override System.Int32 GetHashCode() {
            if (this.hash == 0) {
                // Each field has its own constant added before the XOR. Int32 addition wraps in
                // C#'s default unchecked context: with beg = 1000000000, 1227371828 + 1000000000 =
                // 2227371828, which is stored as -2067595468.
                System.Int32 hash = 2029859200;
                hash ^= 1227380495 + StringImpl.hashCode(this.key);
                hash ^= 1227371828 + this.beg;
                hash ^= 1227374987 + this.end;
                // A result of exactly zero is replaced by the seed, since zero in the hash field
                // means not computed.
                this.hash = hash != 0 ? hash : 2029859200;
            }
            return this.hash;
        }
    }
}
