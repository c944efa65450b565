/*
 * Rewrites local environment references inside expressions when the stack they were resolved
 * against changes depth by depthChange entries. Only local references whose stack index lies in
 * the top agrEnvSize entries of the environment's stack are shifted. Parameter references pass
 * through, and any other reference kind raises an inconsistent-schema error. Variable,
 * for-expression and simple references are rebuilt from their identifiers or returned as they are.
 * The ok flag records whether the latest EnvRef rewrite succeeded and is read through getResult.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.common.visitors {
    [JavaInterfaces("1;elmevio/manip/impl/common/visitors/ExprRefVisitor;")]
    public class EnvRefFixVisitor : ExprRefVisitor {
        
        public virtual ValueExpr visit(VarRef @ref, DataEnv env, EnvStack stack) {
            ValueExpr result = ValueExpr.createExprRef(@ref.getIdent());
            return result;
        }
        
        public virtual ValueExpr visit(AttrValueExpr expr, DataEnv env) {
            // ok is reset on each call, so getResult reflects only the reference handled by the
            // most recent visit.
            ok = true;
            expr = expr.setEnvRef(this.visit(expr.getEnvRef(), env));
            ValueExpr result = ValueExpr.createAttribute(expr);
            return result;
        }
        
        public virtual EnvRef visit(EnvRef @ref, DataEnv env) {
            ok = true;
            EnvRefKind kind = @ref.getRef();
            if (kind.isParam()) {
                // do nothing
            } else if (kind.isLocal()) {
                int ix = kind.asLocal().getStackIx();
                // Example: stack size 5 and agrEnvSize 2 give a threshold of 3, so indices 3 and 4
                // are shifted; with depthChange 1, index 4 becomes 5 and the item index is kept.
                if (ix >= DataEnvHelpers.getStackSize(env) - this.agrEnvSize) {
                    if (this.depthChange < 0) {
                        // A negative depthChange marks the rewrite as failed and leaves the index
                        // unchanged, yet a reference is still returned.
                        ok = false;
                    } else {
                        ok = true;
                        ix += this.depthChange;
                        kind = EnvRefKind.mkLocal(ix, kind.asLocal().getItemIx());
                    }
                }
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            EnvRef result = @ref.setRef(kind);
            return result;
        }
        
        public virtual ForExprVal visit(String id, ForExpr expr, DataEnv env, EnvStack stack) {
            ForExprVal result = ForExprVal.createRef(id);
            return result;
        }
        
        public virtual String visitSimpleExprRef(String id) {
            return id;
        }
        
        public virtual String visitSimpleBaseRef(String id) {
            return id;
        }
        
        public virtual bool getResult() {
            return ok;
        }
        
        readonly int depthChange;
        
        readonly int agrEnvSize;
        
        bool ok;
        
        public EnvRefFixVisitor(int depthChange, int agrEnvSize) {
            this.depthChange = depthChange;
            this.agrEnvSize = agrEnvSize;
            this.ok = true;
            // The fields are set before this check, but a negative size still aborts construction
            // with a wrong-data error.
            if (agrEnvSize < 0) {
                throw ManipErrors.wrongData();
            }
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            Object result = base.MemberwiseClone();
            return result;
        }
        
        [JavaFlags(4227073)]
        public override String ToString() {
            String result = ObjectImpl.jloToString(this);
            return result;
        }
    }
}
