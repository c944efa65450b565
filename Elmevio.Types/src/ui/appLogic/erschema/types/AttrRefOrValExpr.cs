/*
 * Holds exactly one of two payloads: an AttrRef in the attr case (variant 0) or an ExprWithName in
 * the expr case (variant 1). Both factories go through the only constructor, which rejects a null
 * payload, so every instance carries a value and no instance is shared. Readers test isAttr or
 * isExpr and then call the matching as method, which checks the case with SchemaException.ensure
 * before casting. Equality, hashing and text combine the variant with the payload.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace elmevio.ui.appLogic.erschema.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AttrRefOrValExpr : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -1962434895;
        /// <summary>
        /// Lazy hash cache; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly int variant;
        private readonly System.Object value;
        
        /// <summary>
        /// This is the only constructor, so the null check here covers both cases.
        /// </summary>
        private AttrRefOrValExpr(int variant, System.Object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// Builds a new instance on each call; two instances with equal payloads still compare
        /// equal through eq.
        /// </summary>
        public static AttrRefOrValExpr createAttr(elmevio.odl.intf.types.erschema.AttrRef value) {
            return new AttrRefOrValExpr(0, value);
        }
        
        public static AttrRefOrValExpr createExpr(elmevio.ufn.intf.types.ExprWithName value) {
            return new AttrRefOrValExpr(1, value);
        }
        
        public virtual bool isAttr() {
            return variant == 0;
        }
        
        /// <summary>
        /// Fails via ensure on the expr case, so the cast below only runs on an attr payload.
        /// </summary>
        public virtual elmevio.odl.intf.types.erschema.AttrRef asAttr() {
            schema.runtime.err.SchemaException.ensure(isAttr());
            return ((elmevio.odl.intf.types.erschema.AttrRef)(value));
        }
        
        public virtual bool isExpr() {
            return variant == 1;
        }
        
        public virtual elmevio.ufn.intf.types.ExprWithName asExpr() {
            schema.runtime.err.SchemaException.ensure(isExpr());
            return ((elmevio.ufn.intf.types.ExprWithName)(value));
        }
        
        /// <summary>
        /// Does nothing for variants 0 and 1 and throws through Err.errM for any other.
        /// </summary>
        public virtual void match() {
            if (isAttr()) {
            }
            else {
                if (isExpr()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Calls the matching as method, which re-checks the variant; the payload it returns is not
        /// used.
        /// </summary>
        public virtual void matchUnpack() {
            if (isAttr()) {
                asAttr();
            }
            else {
                if (isExpr()) {
                    asExpr();
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Produces attr(...) or expr(...) around the payload's own text.
        /// </summary>
        public override System.String ToString() {
            if (isAttr()) {
                return new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("attr(").append(asAttr()).ToString()).append(")").ToString();
            }
            else {
                if (isExpr()) {
                    return new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("expr(").append(asExpr()).ToString()).append(")").ToString();
                }
                else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
        }
        
        /// <summary>
        /// Needs the same variant and payloads equal by Equals; with the shown constructor the
        /// value is never null, so only the last branch is taken.
        /// </summary>
        public virtual bool eq(AttrRefOrValExpr obj) {
            if (obj == null) {
                return false;
            }
            else {
                if (this == obj) {
                    return true;
                }
                else {
                    return ((variant == obj.variant) && 
                            ((value == null) ? 
                             (obj.value == null) : 
                             ((obj.value != null) && 
                              value.Equals(obj.value))));
                }
            }
        }
        
        public override bool Equals(System.Object obj) {
            return ((obj is AttrRefOrValExpr) && eq(((AttrRefOrValExpr)(obj))));
        }
        
        /// <summary>
        /// Starts at 1601 for attr and 1523 for expr (variant * (variant - 79) + 1601), XORs in the
        /// payload's hash (through StringImpl.hashCode if it is a string), and stores TYPE_HASH if
        /// the result is 0.
        /// </summary>
        public override int GetHashCode() {
            long acc;
            if ((hash == 0)) {
                acc = ((variant * (variant - 79)) + 1601);
                if ((value != null)) {
                    acc = (acc ^ 
                           ((value is System.String) ? StringImpl.hashCode((System.String)(value)) : value.GetHashCode()));
                }
                else {
                    acc = (acc ^ TYPE_HASH);
                }
                hash = ((int)(((acc != 0) ? acc : TYPE_HASH)));
            }
            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone before returning a shallow copy that shares the payload and the
        /// cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
