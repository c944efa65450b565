/*
 * Immutable value holding an ordered CaseSearchedRules list and an optional else result, the parts
 * of an SQL searched CASE expression. New instances are built only by create or a set method
 * through the private constructor, so rules is non-null while elseResult may be null. Each set
 * method returns a new object and leaves the current one unchanged. Equality is structural: Equals
 * narrows the type and calls eq, which compares both fields through their own eq methods. The hash
 * is computed on first use and cached in the hash field.
 */
#pragma warning disable 109

using System;


using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.sql.types {
    
    [com.ms.vjsharp.cor.JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
    public class CaseSearchedExpr : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Leaves hash at 0, the marker for a hash not yet computed; only create and the set
        /// methods call this, after their checks on rules.
        /// </summary>
        private CaseSearchedExpr(CaseSearchedRules rules, SqlExpr elseResult) {
            this.hash = 0;
            this.rules = rules;
            this.elseResult = elseResult;
        }
        public static CaseSearchedExpr create(CaseSearchedRules rules, SqlExpr elseResultOrNull) {
            SchemaException.ensure((rules != null));
            CaseSearchedExpr obj = new CaseSearchedExpr(rules, elseResultOrNull);
            return obj;
        }
        public virtual CaseSearchedRules getRules() {
            CaseSearchedRules out1;
            out1 = this.rules;
            return out1;
        }
        /// <summary>
        /// Returns null when the expression has no else branch.
        /// </summary>
        public virtual SqlExpr tryGetElseResult() {
            SqlExpr out1;
            out1 = this.elseResult;
            return out1;
        }
        /// <summary>
        /// The copy shares the current elseResult and starts with hash 0, so it computes its own
        /// hash.
        /// </summary>
        public virtual CaseSearchedExpr setRules(CaseSearchedRules rules) {
            SchemaException.ensure((rules != null));
            CaseSearchedExpr out1 = new CaseSearchedExpr(rules, elseResult);
            return out1;
        }
        /// <summary>
        /// Null is accepted here and gives a copy without an else branch.
        /// </summary>
        public virtual CaseSearchedExpr setElseResult(SqlExpr elseResultOrNull) {
            CaseSearchedExpr out1 = new CaseSearchedExpr(rules, elseResultOrNull);
            return out1;
        }
        public override bool Equals(Object obj) {
            bool out1;
            // The is test also admits subclasses, which then go through the same field-by-field
            // eq.
            out1 = (obj is CaseSearchedExpr && eq(((CaseSearchedExpr)(obj))));
            return out1;
        }
        public virtual bool eq(elmevio.odl_sql.sql.types.CaseSearchedExpr obj) {
            bool out1;
            if ((obj == null)) {
                out1 = false;
                return out1;
            }
            if ((this == obj)) {
                out1 = true;
                return out1;
            }
            // rules is compared first, and a mismatch there skips the else comparison.
            out1 = (eqRules(this, obj) && eqElseResult(this, obj));
            return out1;
        }
        private static bool eqRules(elmevio.odl_sql.sql.types.CaseSearchedExpr o1, elmevio.odl_sql.sql.types.CaseSearchedExpr o2) {
            bool out1;
            elmevio.odl_sql.sql.types.CaseSearchedRules f1 = o1.getRules();
            elmevio.odl_sql.sql.types.CaseSearchedRules f2 = o2.getRules();
            // Both null counts as equal, exactly one null as unequal; otherwise the field's own eq
            // decides.
            out1 = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return out1;
        }
        private static bool eqElseResult(elmevio.odl_sql.sql.types.CaseSearchedExpr o1, elmevio.odl_sql.sql.types.CaseSearchedExpr o2) {
            bool out1;
            elmevio.odl_sql.sql.types.SqlExpr f1 = o1.tryGetElseResult();
            elmevio.odl_sql.sql.types.SqlExpr f2 = o2.tryGetElseResult();
            // Two expressions that both lack an else branch match on this field.
            out1 = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return out1;
        }
        /// <summary>
        /// Prints nested values through their own ToString, e.g. {rules=[...], elseResult=null}
        /// when there is no else branch.
        /// </summary>
        public override String ToString() {
            String out1;
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("rules=");
            sb.append((Object)(getRules()));
            sb.append(", ");
            sb.append("elseResult=");
            sb.append((Object)(tryGetElseResult()));
            sb.append("}");
            out1 = sb.ToString();
            return out1;
        }
        private const int TYPE_HASH = - 732158388;
        public override int GetHashCode() {
            int out1;
            // Zero means not yet computed, so the XOR of the fields is built on the first call and
            // reused afterwards.
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // rules is dereferenced without a check because create and setRules both require
                // it to be non-null.
                h^=((int)((this.rules.GetHashCode() + - 1596418649)));
                // A missing else result contributes only the constant, so it still changes h; a
                // null else and one whose hash is 0 add the same amount.
                h^=((int)(((this.elseResult != null) ? (this.elseResult.GetHashCode() + - 1951345658) : - 1951345658)));
                // If the XOR comes out 0, TYPE_HASH is stored instead, so the cache stays non-zero
                // and is not rebuilt on every call.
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
            // The value returned by ObjectImpl.clone is discarded; only base.MemberwiseClone's
            // result is returned.
            out1 = base.MemberwiseClone();
            return out1;
        }
        /// <summary>
        /// Lazy hash cache filled by GetHashCode, which is why it is not readonly.
        /// </summary>
        private int hash;
        private readonly CaseSearchedRules rules;
        private readonly SqlExpr elseResult;
    }
    
}
