/*
 * Pairs a required EntityRefOption with an optional ValueExpr as an immutable value. create and
 * setEro reject a null ero. The display expression may be null through both create and
 * setDisplExpr, which is why its getter is named tryGetDisplExpr. Each setter returns a new
 * instance. Equality compares both parts through their eq methods, treating two nulls as equal.
 * The cached hash gives a missing expression a fixed contribution, which keeps it consistent with
 * eq.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
namespace elmevio.ui.appLogic.mgrs.types {
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OddlEntityDispExpr : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -156100009;
        
        private int hash;
        
        /// <summary>
        /// Never null. This is guarded by create and setEro, and GetHashCode calls into it without
        /// a check.
        /// </summary>
        private readonly elmevio.odl.intf.types.query.EntityRefOption ero;
        
        /// <summary>
        /// May be null, meaning no display expression was given.
        /// </summary>
        private readonly elmevio.odl.intf.types.query.ValueExpr displExpr;
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/odl/intf/types/query/EntityRefOption;Lgenrap/odl/intf/types/qu" +
            "ery/ValueExpr;)V")]
        private OddlEntityDispExpr(elmevio.odl.intf.types.query.EntityRefOption ero, elmevio.odl.intf.types.query.ValueExpr displExpr) : 
                base() {
            this.hash = 0;
            this.ero = ero;
            this.displExpr = displExpr;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/odl/intf/types/query/EntityRefOption;Lgenrap/odl/intf/types/qu" +
            "ery/ValueExpr;)Lgenrap/ui/appLogic/mgrs/types/OddlEntityDispExpr;")]
        public static OddlEntityDispExpr create(elmevio.odl.intf.types.query.EntityRefOption ero, elmevio.odl.intf.types.query.ValueExpr displExprOrNull) {
            // Only ero is checked. displExprOrNull is stored as given.
            schema.runtime.err.SchemaException.ensure(ero != null);
            OddlEntityDispExpr result = new OddlEntityDispExpr(ero, displExprOrNull);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Lgenrap/odl/intf/types/query/EntityRefOption;")]
        public virtual elmevio.odl.intf.types.query.EntityRefOption getEro() {
            elmevio.odl.intf.types.query.EntityRefOption result = this.ero;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Lgenrap/odl/intf/types/query/ValueExpr;")]
        public virtual elmevio.odl.intf.types.query.ValueExpr tryGetDisplExpr() {
            elmevio.odl.intf.types.query.ValueExpr result = this.displExpr;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/odl/intf/types/query/EntityRefOption;)Lgenrap/ui/appLogic/mgr" +
            "s/types/OddlEntityDispExpr;")]
        public virtual OddlEntityDispExpr setEro(elmevio.odl.intf.types.query.EntityRefOption ero) {
            schema.runtime.err.SchemaException.ensure(ero != null);
            OddlEntityDispExpr result = new OddlEntityDispExpr(ero, this.displExpr);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/odl/intf/types/query/ValueExpr;)Lgenrap/ui/appLogic/mgrs/type" +
            "s/OddlEntityDispExpr;")]
        public virtual OddlEntityDispExpr setDisplExpr(elmevio.odl.intf.types.query.ValueExpr displExprOrNull) {
            // There is no null check, so passing null gives a new instance without a display
            // expression.
            OddlEntityDispExpr result = new OddlEntityDispExpr(this.ero, displExprOrNull);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Ljava/lang/Object;)Z")]
        public override bool Equals(object obj) {
            bool result = (obj is OddlEntityDispExpr) && this.eq(((OddlEntityDispExpr)(obj)));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/OddlEntityDispExpr;)Z")]
        public virtual bool eq(OddlEntityDispExpr obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else {
                if (this == obj) {
                    result = true;
                } else {
                    // ero is compared first, and the display expression only if the eros match.
                    result = elmevio.ui.appLogic.mgrs.types.OddlEntityDispExpr.eqEro(this, obj) && elmevio.ui.appLogic.mgrs.types.OddlEntityDispExpr.eqDisplExpr(this, obj);
                }
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/OddlEntityDispExpr;Lgenrap/ui/appLogic" +
            "/mgrs/types/OddlEntityDispExpr;)Z")]
        private static bool eqEro(OddlEntityDispExpr o1, OddlEntityDispExpr o2) {
            bool result;
            elmevio.odl.intf.types.query.EntityRefOption v1 = o1.getEro();
            elmevio.odl.intf.types.query.EntityRefOption v2 = o2.getEro();
            // Uses the same null-safe pattern as eqDisplExpr, where the null case actually occurs.
            if (v1 == null) {
                result = (v2 == null);
            } else {
                result = ((v2 != null) && v1.eq(v2));
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/OddlEntityDispExpr;Lgenrap/ui/appLogic" +
            "/mgrs/types/OddlEntityDispExpr;)Z")]
        private static bool eqDisplExpr(OddlEntityDispExpr o1, OddlEntityDispExpr o2) {
            bool result;
            elmevio.odl.intf.types.query.ValueExpr v1 = o1.tryGetDisplExpr();
            elmevio.odl.intf.types.query.ValueExpr v2 = o2.tryGetDisplExpr();
            // This branch makes two instances that both lack a display expression compare as
            // equal.
            if (v1 == null) {
                result = (v2 == null);
            } else {
                result = ((v2 != null) && v1.eq(v2));
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Ljava/lang/String;")]
        public override string ToString() {
            // Output has the form {ero=..., displExpr=...}, with each part in the field's own
            // string form.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("ero=");
            sb.append(((object)(this.getEro())));
            sb.append(", ");
            sb.append("displExpr=");
            sb.append(((object)(this.tryGetDisplExpr())));
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()I")]
        public override int GetHashCode() {
            int result;
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= this.ero.GetHashCode() + 1227375122;
                // A null expression contributes the bare offset, as if its hash were 0. This
                // avoids calling GetHashCode on null and still gives equal instances equal hashes.
                h ^= ((this.displExpr != null) ? (this.displExpr.GetHashCode() + 1010480335) : 1010480335);
                // A computed 0 is replaced by TYPE_HASH so the zero sentinel is never cached.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            result = this.hash;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
