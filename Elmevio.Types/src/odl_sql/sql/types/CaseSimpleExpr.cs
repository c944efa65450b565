/*
 * Immutable value for a simple CASE expression: an input SqlExpr, an ordered CaseSimpleRules list
 * and an optional else result. create and the input and rules setters require non-null values,
 * while elseResult may be null and setElseResult can clear it. Each set method returns a fresh
 * instance through the private constructor, so the original and its cached hash stay valid.
 * Equality checks input, rules and else result in that order, each through its own eq, and the
 * hash is built on first use and cached.
 */
#pragma warning disable 109

using System;


using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.sql.types {
    
    [com.ms.vjsharp.cor.JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
    public class CaseSimpleExpr : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Starts hash at 0, meaning not computed; only create and the set methods call this, after
        /// their null checks.
        /// </summary>
        private CaseSimpleExpr(SqlExpr input, CaseSimpleRules rules, SqlExpr elseResult) {
            this.hash = 0;
            this.input = input;
            this.rules = rules;
            this.elseResult = elseResult;
        }
        /// <summary>
        /// elseResultOrNull may be null for a CASE without ELSE; input and rules may not.
        /// </summary>
        public static CaseSimpleExpr create(SqlExpr input, CaseSimpleRules rules, SqlExpr elseResultOrNull) {
            SchemaException.ensure((input != null));
            SchemaException.ensure((rules != null));
            CaseSimpleExpr obj = new CaseSimpleExpr(input, rules, elseResultOrNull);
            return obj;
        }
        public virtual SqlExpr getInput() {
            SqlExpr out1;
            out1 = this.input;
            return out1;
        }
        public virtual CaseSimpleRules getRules() {
            CaseSimpleRules out1;
            out1 = this.rules;
            return out1;
        }
        /// <summary>
        /// Null when there is no else branch.
        /// </summary>
        public virtual SqlExpr tryGetElseResult() {
            SqlExpr out1;
            out1 = this.elseResult;
            return out1;
        }
        /// <summary>
        /// Copy with a new input; rules and elseResult are shared with this instance.
        /// </summary>
        public virtual CaseSimpleExpr setInput(SqlExpr input) {
            SchemaException.ensure((input != null));
            CaseSimpleExpr out1 = new CaseSimpleExpr(input, rules, elseResult);
            return out1;
        }
        public virtual CaseSimpleExpr setRules(CaseSimpleRules rules) {
            SchemaException.ensure((rules != null));
            CaseSimpleExpr out1 = new CaseSimpleExpr(input, rules, elseResult);
            return out1;
        }
        /// <summary>
        /// Passing null yields a copy without an else branch.
        /// </summary>
        public virtual CaseSimpleExpr setElseResult(SqlExpr elseResultOrNull) {
            CaseSimpleExpr out1 = new CaseSimpleExpr(input, rules, elseResultOrNull);
            return out1;
        }
        public override bool Equals(Object obj) {
            bool out1;
            out1 = (obj is CaseSimpleExpr && eq(((CaseSimpleExpr)(obj))));
            return out1;
        }
        public virtual bool eq(elmevio.odl_sql.sql.types.CaseSimpleExpr obj) {
            bool out1;
            if ((obj == null)) {
                out1 = false;
                return out1;
            }
            if ((this == obj)) {
                out1 = true;
                return out1;
            }
            // The checks stop at the first differing field, in the order input, rules, else
            // result.
            out1 = (eqInput(this, obj) && eqRules(this, obj) && eqElseResult(this, obj));
            return out1;
        }
        private static bool eqInput(elmevio.odl_sql.sql.types.CaseSimpleExpr o1, elmevio.odl_sql.sql.types.CaseSimpleExpr o2) {
            bool out1;
            elmevio.odl_sql.sql.types.SqlExpr f1 = o1.getInput();
            elmevio.odl_sql.sql.types.SqlExpr f2 = o2.getInput();
            // Null-aware comparison: both null is equal, one null is unequal, otherwise the
            // field's eq decides.
            out1 = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return out1;
        }
        private static bool eqRules(elmevio.odl_sql.sql.types.CaseSimpleExpr o1, elmevio.odl_sql.sql.types.CaseSimpleExpr o2) {
            bool out1;
            elmevio.odl_sql.sql.types.CaseSimpleRules f1 = o1.getRules();
            elmevio.odl_sql.sql.types.CaseSimpleRules f2 = o2.getRules();
            out1 = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return out1;
        }
        private static bool eqElseResult(elmevio.odl_sql.sql.types.CaseSimpleExpr o1, elmevio.odl_sql.sql.types.CaseSimpleExpr o2) {
            bool out1;
            elmevio.odl_sql.sql.types.SqlExpr f1 = o1.tryGetElseResult();
            elmevio.odl_sql.sql.types.SqlExpr f2 = o2.tryGetElseResult();
            // Two instances that both lack an else branch match here.
            out1 = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return out1;
        }
        /// <summary>
        /// Example output: {input=..., rules=[...], elseResult=null}.
        /// </summary>
        public override String ToString() {
            String out1;
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("input=");
            sb.append((Object)(getInput()));
            sb.append(", ");
            sb.append("rules=");
            sb.append((Object)(getRules()));
            sb.append(", ");
            sb.append("elseResult=");
            sb.append((Object)(tryGetElseResult()));
            sb.append("}");
            out1 = sb.ToString();
            return out1;
        }
        private const int TYPE_HASH = - 785375689;
        public override int GetHashCode() {
            int out1;
            // Computed only while hash is 0; afterwards the cached value is returned without
            // touching the fields.
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // input and rules are dereferenced directly; the non-null requirement in create
                // and the set methods keeps this from throwing.
                h^=((int)((this.input.GetHashCode() + - 1604934534)));
                h^=((int)((this.rules.GetHashCode() + - 1596418649)));
                // A null else result still XORs in the constant offset, so h changes whether or
                // not ELSE is present.
                h^=((int)(((this.elseResult != null) ? (this.elseResult.GetHashCode() + - 1951345658) : - 1951345658)));
                // 0 is reserved for not computed, so a zero XOR is stored as TYPE_HASH.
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
            // Only base.MemberwiseClone's shallow copy is returned; ObjectImpl.clone's result is
            // not used.
            out1 = base.MemberwiseClone();
            return out1;
        }
        /// <summary>
        /// Lazy hash cache; a copy from a set method begins at 0 and computes its own.
        /// </summary>
        private int hash;
        private readonly SqlExpr input;
        private readonly CaseSimpleRules rules;
        private readonly SqlExpr elseResult;
    }
    
}
