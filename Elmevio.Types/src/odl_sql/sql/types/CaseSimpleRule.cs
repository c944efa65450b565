/*
 * Immutable pair for one branch of a simple CASE: a when value and a result, both SqlExpr and both
 * required non-null. Instances are built only through create or the two set methods, each
 * returning a new object, and CaseSimpleRules keeps them in order. eq compares when and then
 * result by their own eq methods, and GetHashCode caches an XOR of both field hashes in the hash
 * field.
 */
#pragma warning disable 109

using System;


using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.sql.types {
    
    [com.ms.vjsharp.cor.JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
    public class CaseSimpleRule : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Reached only from create and the set methods, which have already rejected null fields.
        /// </summary>
        private CaseSimpleRule(SqlExpr when, SqlExpr result) {
            this.hash = 0;
            this.when = when;
            this.result = result;
        }
        public static CaseSimpleRule create(SqlExpr when, SqlExpr result) {
            SchemaException.ensure((when != null));
            SchemaException.ensure((result != null));
            CaseSimpleRule obj = new CaseSimpleRule(when, result);
            return obj;
        }
        public virtual SqlExpr getWhen() {
            SqlExpr out1;
            out1 = this.when;
            return out1;
        }
        public virtual SqlExpr getResult() {
            SqlExpr out1;
            out1 = this.result;
            return out1;
        }
        /// <summary>
        /// Returns a new rule with the same result; this one is unchanged and its cached hash stays
        /// correct.
        /// </summary>
        public virtual CaseSimpleRule setWhen(SqlExpr when) {
            SchemaException.ensure((when != null));
            CaseSimpleRule out1 = new CaseSimpleRule(when, result);
            return out1;
        }
        public virtual CaseSimpleRule setResult(SqlExpr result) {
            SchemaException.ensure((result != null));
            CaseSimpleRule out1 = new CaseSimpleRule(when, result);
            return out1;
        }
        public override bool Equals(Object obj) {
            bool out1;
            out1 = (obj is CaseSimpleRule && eq(((CaseSimpleRule)(obj))));
            return out1;
        }
        public virtual bool eq(elmevio.odl_sql.sql.types.CaseSimpleRule obj) {
            bool out1;
            if ((obj == null)) {
                out1 = false;
                return out1;
            }
            if ((this == obj)) {
                out1 = true;
                return out1;
            }
            // A mismatch on when skips the result comparison.
            out1 = (eqWhen(this, obj) && eqResult(this, obj));
            return out1;
        }
        private static bool eqWhen(elmevio.odl_sql.sql.types.CaseSimpleRule o1, elmevio.odl_sql.sql.types.CaseSimpleRule o2) {
            bool out1;
            elmevio.odl_sql.sql.types.SqlExpr f1 = o1.getWhen();
            elmevio.odl_sql.sql.types.SqlExpr f2 = o2.getWhen();
            // Both null counts as equal and one null as unequal, though construction keeps both
            // fields non-null.
            out1 = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return out1;
        }
        private static bool eqResult(elmevio.odl_sql.sql.types.CaseSimpleRule o1, elmevio.odl_sql.sql.types.CaseSimpleRule o2) {
            bool out1;
            elmevio.odl_sql.sql.types.SqlExpr f1 = o1.getResult();
            elmevio.odl_sql.sql.types.SqlExpr f2 = o2.getResult();
            out1 = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return out1;
        }
        public override String ToString() {
            String out1;
            // Prints as {when=..., result=...}, each part through its own ToString.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("when=");
            sb.append((Object)(getWhen()));
            sb.append(", ");
            sb.append("result=");
            sb.append((Object)(getResult()));
            sb.append("}");
            out1 = sb.ToString();
            return out1;
        }
        private const int TYPE_HASH = - 784991426;
        public override int GetHashCode() {
            int out1;
            // A hash of 0 means not yet computed, so this block runs on the first call only,
            // unless the result would be 0.
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // No null checks, since both fields are required non-null wherever a rule is
                // built.
                h^=((int)((this.when.GetHashCode() + - 605550454)));
                h^=((int)((this.result.GetHashCode() + 2036076909)));
                // A zero XOR becomes TYPE_HASH so the cache never holds the not-computed marker.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }
            out1 = this.hash;
            return out1;
        }
        [com.ms.vjsharp.cor.JavaFlags( 4227076 )]
        [com.ms.vjsharp.cor.JavaThrownExceptions( "1;java/lang/CloneNotSupportedException;" )]
        public virtual Object MemberwiseClone() {
            Object out1;
            com.ms.vjsharp.lang.ObjectImpl.clone(((Object)(this)));
            // The copy comes from base.MemberwiseClone; the value from ObjectImpl.clone is
            // discarded.
            out1 = base.MemberwiseClone();
            return out1;
        }
        /// <summary>
        /// Hash cache filled by GetHashCode; not readonly for that reason.
        /// </summary>
        private int hash;
        private readonly SqlExpr when;
        private readonly SqlExpr result;
    }
    
}
