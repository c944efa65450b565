/*
 * Implements the UF-expression interface by passing each call to a static method of UFExpressions
 * and returning its result unchanged; the class holds no state. Most methods call the static
 * method of the same name. The exceptions are tryFindUnusedAttr, which calls findUnusedAttr, and
 * extractEntityAttrRefs, which calls extractAttrRefs. Schema-changing methods return the resulting
 * schema rather than storing it, so callers must keep the returned value.
 */
using com.ms.vjsharp.cor;
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.impl;
using elmevio.ufn.intf;
using elmevio.ufn.intf.types;

namespace elmevio.ufn.impl
{
    [JavaInterfaces("1;elmevio/ufn/intf/UFExprsIntf;")]
    public class UFExprsImpl: UFExprsIntf
    {
        public virtual UFExpr tryGetUFExpr(UFExprs exprs, EntityRef ent, AttrRef attr)
        {
            UFExpr result = UFExpressions.tryGetUFExpr(exprs, ent, attr);
            return result;
        }
        
        public virtual UFSchema removeUFExpr(UFSchema ufs, EntityAttrRef attr)
        {
            UFSchema result = UFExpressions.removeUFExpr(ufs, attr);
            return result;
        }
        
        public virtual UFSchema setUFExpr(UFSchema ufs, UFExpr ufe)
        {
            UFSchema result = UFExpressions.setUFExpr(ufs, ufe);
            return result;
        }
        
        public virtual bool checkDAG(UFExprs exprs, UFExpr ufe, ERSchema er)
        {
            bool result = UFExpressions.checkDAG(exprs, ufe, er);
            return result;
        }
        
        public virtual ERSchema addUFExprs(ERSchema er, UFExprs exprs)
        {
            ERSchema result = UFExpressions.addUFExprs(er, exprs);
            return result;
        }
        
        /// <summary>
        /// This overload takes a UFSchema and potential expressions and returns a UFSchema; the one
        /// above takes an ERSchema and returns an ERSchema. The compiler picks the overload from
        /// the static argument types.
        /// </summary>
        public virtual UFSchema addUFExprs(UFSchema ufs, UFPotExprs exprs)
        {
            UFSchema result = UFExpressions.addUFExprs(ufs, exprs);
            return result;
        }
        
        /// <summary>
        /// The try-prefix belongs to the interface; the result is returned exactly as
        /// findUnusedAttr gives it.
        /// </summary>
        public virtual AttrRef tryFindUnusedAttr(ERSchema er, EntityRef ent, string ufName)
        {
            AttrRef result = UFExpressions.findUnusedAttr(er, ent, ufName);
            return result;
        }
        
        public virtual UFSchema setUFExprFormat(UFSchema ufs, EntityAttrRef attr, ExprFormat format)
        {
            UFSchema result = UFExpressions.setUFExprFormat(ufs, attr, format);
            return result;
        }
        
        /// <summary>
        /// The static method takes its arguments in the opposite order, expression first and then
        /// schema, so they are swapped here.
        /// </summary>
        public virtual EntityAttrRefs extractEntityAttrRefs(ERSchema er, UFExpr expr)
        {
            EntityAttrRefs result = UFExpressions.extractAttrRefs(expr, er);
            return result;
        }
    }
}
