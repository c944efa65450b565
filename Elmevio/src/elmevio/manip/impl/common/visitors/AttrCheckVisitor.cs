/*
 * AttrCheckVisitor walks expression references and reports whether an attribute reference fails
 * validation against an ER schema. Each visit hands back a node equivalent to its input, so the
 * walk leaves the expression unchanged. The only side effect is in visit(AttrValueExpr), which
 * records the key of a failing attribute. After the walk, tryGetErrorAttrRef returns that key, or
 * null when no attribute has failed.
 */
using System;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
namespace elmevio.manip.impl.common.visitors
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/common/visitors/ExprRefVisitor;")]
    public class AttrCheckVisitor
        : ExprRefVisitor
    {
        private readonly ERSchema schema;
        /// <summary>
        /// Holds the key of the most recent failing attribute, so when several fail, the later key
        /// overwrites the earlier one. It stays null until a failure and is never reset, so reusing
        /// an instance keeps earlier results.
        /// </summary>
        private System.String errorAttrRef;

        public AttrCheckVisitor(ERSchema schema)
        {
            this.schema = schema;
            this.errorAttrRef = null;
        }

        virtual public ValueExpr visit(VarRef @ref, DataEnv env, EnvStack stack)
        {
            return ValueExpr.createExprRef(@ref.getIdent());
        }

        virtual public ValueExpr visit(AttrValueExpr expr, DataEnv env)
        {
            if (!DataValidator.validate(expr, schema, env))
                errorAttrRef = expr.getAttrRef().getKey();
            return ValueExpr.createAttribute(expr);
        }

        virtual public System.String tryGetErrorAttrRef()
        {
            return errorAttrRef;
        }

        virtual public ForExprVal visit(System.String id, ForExpr expr, DataEnv env, EnvStack stack)
        {
            return ForExprVal.createRef(id);
        }

        virtual public System.String visitSimpleExprRef(System.String id)
        {
            return id;
        }

        virtual public System.String visitSimpleBaseRef(System.String id)
        {
            return id;
        }

        virtual public EnvRef visit(EnvRef @ref, DataEnv env)
        {
            return @ref;
        }

		[com.ms.vjsharp.cor.JavaFlags(4227076)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object cloneResult = base.MemberwiseClone();
			return cloneResult;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]public override System.String ToString()
		{
			System.String toStringResult = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return toStringResult;
		}
	}
}
