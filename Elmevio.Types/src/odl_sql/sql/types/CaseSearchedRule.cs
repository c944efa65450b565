/*
 * Immutable pair of a Predicate condition and the SqlExpr result it selects, one branch of a
 * searched CASE; CaseSearchedRules keeps these in order. create and each set method require both
 * parts to be non-null, and every change returns a new instance instead of editing this one.
 * Equality compares both parts through their eq methods, and the hash is computed once and cached
 * in the hash field.
 */
#pragma warning disable 109

using System;


using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.sql.types {
    
    [com.ms.vjsharp.cor.JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
    public class CaseSearchedRule : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Private, so every new rule passes the non-null checks in create or a set method.
        /// </summary>
        private CaseSearchedRule(Predicate when, SqlExpr result) {
            this.hash = 0;
            this.when = when;
            this.result = result;
        }
        public static CaseSearchedRule create(Predicate when, SqlExpr result) {
            SchemaException.ensure((when != null));
            SchemaException.ensure((result != null));
            CaseSearchedRule obj = new CaseSearchedRule(when, result);
            return obj;
        }
        public virtual Predicate getWhen() {
            Predicate out1;
            out1 = this.when;
            return out1;
        }
        public virtual SqlExpr getResult() {
            SqlExpr out1;
            out1 = this.result;
            return out1;
        }
        /// <summary>
        /// Keeps the current result and swaps in the new condition; this rule stays as it was.
        /// </summary>
        public virtual CaseSearchedRule setWhen(Predicate when) {
            SchemaException.ensure((when != null));
            CaseSearchedRule out1 = new CaseSearchedRule(when, result);
            return out1;
        }
        /// <summary>
        /// The returned rule shares the current when and starts with an uncomputed hash.
        /// </summary>
        public virtual CaseSearchedRule setResult(SqlExpr result) {
            SchemaException.ensure((result != null));
            CaseSearchedRule out1 = new CaseSearchedRule(when, result);
            return out1;
        }
        public override bool Equals(Object obj) {
            bool out1;
            out1 = (obj is CaseSearchedRule && eq(((CaseSearchedRule)(obj))));
            return out1;
        }
        public virtual bool eq(elmevio.odl_sql.sql.types.CaseSearchedRule obj) {
            bool out1;
            if ((obj == null)) {
                out1 = false;
                return out1;
            }
            if ((this == obj)) {
                out1 = true;
                return out1;
            }
            // when is compared before result, and a mismatch on when skips the result comparison.
            out1 = (eqWhen(this, obj) && eqResult(this, obj));
            return out1;
        }
        private static bool eqWhen(elmevio.odl_sql.sql.types.CaseSearchedRule o1, elmevio.odl_sql.sql.types.CaseSearchedRule o2) {
            bool out1;
            elmevio.odl_sql.sql.types.Predicate f1 = o1.getWhen();
            elmevio.odl_sql.sql.types.Predicate f2 = o2.getWhen();
            // Handles nulls although construction keeps both fields set: both null is equal, one
            // null is unequal.
            out1 = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return out1;
        }
        private static bool eqResult(elmevio.odl_sql.sql.types.CaseSearchedRule o1, elmevio.odl_sql.sql.types.CaseSearchedRule o2) {
            bool out1;
            elmevio.odl_sql.sql.types.SqlExpr f1 = o1.getResult();
            elmevio.odl_sql.sql.types.SqlExpr f2 = o2.getResult();
            out1 = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return out1;
        }
        public override String ToString() {
            String out1;
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            // Output looks like {when=..., result=...}, with each part printed by its own
            // ToString.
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
        private const int TYPE_HASH = - 731774125;
        public override int GetHashCode() {
            int out1;
            // Runs only while hash is 0; each field's hash plus its own offset is XORed into
            // TYPE_HASH.
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // No null checks are needed here, since both fields are required non-null wherever
                // a rule is built.
                h^=((int)((this.when.GetHashCode() + - 605550454)));
                h^=((int)((this.result.GetHashCode() + 2036076909)));
                // A zero XOR is stored as TYPE_HASH so that 0 keeps meaning not yet computed.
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
            // ObjectImpl.clone's result is dropped; the shallow copy from base.MemberwiseClone is
            // what callers get.
            out1 = base.MemberwiseClone();
            return out1;
        }
        /// <summary>
        /// Cached hash; a rule produced by a set method starts again at 0.
        /// </summary>
        private int hash;
        private readonly Predicate when;
        private readonly SqlExpr result;
    }
    
}
