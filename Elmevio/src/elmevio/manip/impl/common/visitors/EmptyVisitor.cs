/*
 * EmptyVisitor is an ExprRefVisitor that changes nothing: each visit rebuilds or returns the node
 * it was given, so walking an expression with it yields an equivalent expression. Variable
 * references become expression references by identifier, attribute expressions are rewrapped as
 * attributes, and for-expressions become references by id. Simple references and environment
 * references pass through as they are.
 */
using System;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.common.visitors
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/common/visitors/ExprRefVisitor;")]
	public class EmptyVisitor
		: ExprRefVisitor
	{
		virtual public ValueExpr visit(VarRef @ref, DataEnv env, EnvStack stack)
		{
			return ValueExpr.createExprRef(@ref.getIdent());
		}
		
		/// <summary>
		/// This matches AttrCheckVisitor's handling except that the attribute is not checked
		/// against any schema.
		/// </summary>
		virtual public ValueExpr visit(AttrValueExpr expr, DataEnv env)
		{
			return ValueExpr.createAttribute(expr);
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
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227076)]public new virtual System.Object MemberwiseClone()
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
