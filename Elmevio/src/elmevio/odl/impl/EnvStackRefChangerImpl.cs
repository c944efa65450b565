/*
 * Implements the stack-reference changer interface by forwarding each call to the static
 * EnvStackRefChanger.changeStackRefs overload for the argument's type, passing dx and lb through
 * unchanged. The class holds no state. The link-expression variant takes no outer for-expression,
 * unlike the node, for-expression and value-expression variants.
 */
using elmevio.odl.impl.utils;
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl.impl {
public class EnvStackRefChangerImpl
 : elmevio.odl.intf.EnvStackRefChangerIntf 
{
    // C# CLASS FIELDS

    // C# CONSTRUCTORS 

    // C# METHODS

    public virtual RSQueryNode changeNodeStackRefs(RSQueryNode node,

                           ForExpr outerForExprOrNull,

                           int dx,

                           int lb) {
        return EnvStackRefChanger.changeStackRefs(node, outerForExprOrNull, dx, lb);
    }

    public virtual ForExpr changeForExprStackRefs(ForExpr expr,

                          ForExpr outerForExprOrNull,

                          int dx,

                          int lb) {
        return EnvStackRefChanger.changeStackRefs(expr, outerForExprOrNull, dx, lb);
    }

    public virtual LinkExpr changeLinkExprStackRefs(LinkExpr expr,

                            int dx,

                            int lb) {
        // Unlike the other three methods, this overload has no outer for-expression to pass.
        return EnvStackRefChanger.changeStackRefs(expr, dx, lb);
    }

    public virtual ValueExpr changeValueExprStackRefs(ValueExpr expr,

                              ForExpr outerForExprOrNull,

                              int dx,

                              int lb) {
        return EnvStackRefChanger.changeStackRefs(expr, outerForExprOrNull, dx, lb);
    }
}
}
