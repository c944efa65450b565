/*
 * Immutable pairing of an SqlExpr with the name of the type it is cast to, held as a plain string.
 * create and both set methods require non-null values, and each set method returns a new instance
 * while this one stays unchanged. The type name is compared and hashed through StringImpl by
 * content, so two casts to equal names held in different string objects are equal. The hash is
 * computed lazily and cached in the hash field.
 */
#pragma warning disable 109

using System;


using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.sql.types {
    
    [com.ms.vjsharp.cor.JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
    public class CastExpr : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Private; create and the set methods run the null checks before calling it, and hash
        /// starts at 0 meaning not computed.
        /// </summary>
        private CastExpr(SqlExpr expr, String dataType) {
            this.hash = 0;
            this.expr = expr;
            this.dataType = dataType;
        }
        public static CastExpr create(SqlExpr expr, String dataType) {
            SchemaException.ensure((expr != null));
            SchemaException.ensure((dataType != null));
            CastExpr obj = new CastExpr(expr, dataType);
            return obj;
        }
        public virtual SqlExpr getExpr() {
            SqlExpr out1;
            out1 = this.expr;
            return out1;
        }
        public virtual String getDataType() {
            String out1;
            out1 = this.dataType;
            return out1;
        }
        public virtual CastExpr setExpr(SqlExpr expr) {
            SchemaException.ensure((expr != null));
            CastExpr out1 = new CastExpr(expr, dataType);
            return out1;
        }
        /// <summary>
        /// Keeps the current expr and returns a copy with the new type name.
        /// </summary>
        public virtual CastExpr setDataType(String dataType) {
            SchemaException.ensure((dataType != null));
            CastExpr out1 = new CastExpr(expr, dataType);
            return out1;
        }
        public override bool Equals(Object obj) {
            bool out1;
            out1 = (obj is CastExpr && eq(((CastExpr)(obj))));
            return out1;
        }
        public virtual bool eq(elmevio.odl_sql.sql.types.CastExpr obj) {
            bool out1;
            if ((obj == null)) {
                out1 = false;
                return out1;
            }
            if ((this == obj)) {
                out1 = true;
                return out1;
            }
            // expr is compared first; the type-name comparison runs only if the expressions match.
            out1 = (eqExpr(this, obj) && eqDataType(this, obj));
            return out1;
        }
        private static bool eqExpr(elmevio.odl_sql.sql.types.CastExpr o1, elmevio.odl_sql.sql.types.CastExpr o2) {
            bool out1;
            elmevio.odl_sql.sql.types.SqlExpr f1 = o1.getExpr();
            elmevio.odl_sql.sql.types.SqlExpr f2 = o2.getExpr();
            out1 = (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
            return out1;
        }
        private static bool eqDataType(elmevio.odl_sql.sql.types.CastExpr o1, elmevio.odl_sql.sql.types.CastExpr o2) {
            bool out1;
            String f1 = o1.getDataType();
            String f2 = o2.getDataType();
            // Compared by content through StringImpl.equals rather than by reference.
            out1 = (f1 == null) ? (f2 == null) : (f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, ((Object)(f2))));
            return out1;
        }
        public override String ToString() {
            String out1;
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("expr=");
            sb.append((Object)(getExpr()));
            sb.append(", ");
            sb.append("dataType=");
            // Appended as a string, so the output reads e.g. {expr=..., dataType=...} with the
            // name unquoted.
            sb.append(getDataType());
            sb.append("}");
            out1 = sb.ToString();
            return out1;
        }
        private const int TYPE_HASH = 99374580;
        public override int GetHashCode() {
            int out1;
            // Runs only while hash is 0; later calls return the cached value.
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h^=((int)((this.expr.GetHashCode() + - 606070971)));
                // The string hash comes from StringImpl.hashCode, matching the content-based
                // equality in eqDataType.
                h^=((int)((com.ms.vjsharp.lang.StringImpl.hashCode(this.dataType) + 289686356)));
                // A zero XOR is replaced by TYPE_HASH so 0 stays the not-computed marker.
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
            // ObjectImpl.clone's return value is discarded; base.MemberwiseClone supplies the
            // copy.
            out1 = base.MemberwiseClone();
            return out1;
        }
        /// <summary>
        /// Hash cache written by GetHashCode; a cast built by a set method starts again at 0.
        /// </summary>
        private int hash;
        private readonly SqlExpr expr;
        private readonly String dataType;
    }
    
}
