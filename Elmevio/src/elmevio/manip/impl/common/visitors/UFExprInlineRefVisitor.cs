/*
 * Replaces an attribute read with the UFN expression stored in the supplied collection for that
 * entity and attribute. Other kinds of reference are either passed through or rebuilt as a plain
 * reference by identifier. Only the attribute visit consults the stored expressions.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.types;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.ufn;
using elmevio.ufn.intf.types;

using com.ms.vjsharp.lang;

namespace elmevio.manip.impl.common.visitors {

	/// <summary>
	/// Visits expression references.
	///
	/// Attribute references are replaced with the associated UFN expression where one exists.
	/// </summary>

	public class UFExprInlineRefVisitor : elmevio.manip.impl.common.visitors.ExprRefVisitor {

		private readonly elmevio.ufn.intf.types.UFExprs exprs;

		private readonly elmevio.odl.intf.types.erschema.ERSchema schema;

		public UFExprInlineRefVisitor(elmevio.ufn.intf.types.UFExprs exprs, elmevio.odl.intf.types.erschema.ERSchema schema) {
			this.exprs = exprs;
			this.schema = schema;
		} // UFExprInlineRefVisitor

		/// <summary>
		/// A variable reference becomes an expression reference built from its identifier alone, so
		/// any query it carried is dropped.
		/// </summary>
		public virtual elmevio.odl.intf.types.query.ValueExpr visit(VarRef _ref, DataEnv env, EnvStack stack) {
			ValueExpr result = ValueExpr.createExprRef(_ref.getIdent());
			return result;
		} // visit

		/// <summary>
		/// The lookup has three steps, and any one of them can yield null: resolve the environment
		/// reference to an entity type, get that type's entity, then look up the attribute in
		/// exprs. For example, if the environment reference does not resolve, etype is null and the
		/// attribute expression is rebuilt instead.
		/// </summary>
		public virtual ValueExpr visit(AttrValueExpr expr, DataEnv env) {
			EntityType etype = DataEnvManip.tryResolveEnvRef(expr.getEnvRef(), env);
			EntityRef eref = etype != null ? EntityRefHelpers.tryGetEntity(etype) : null;
			UFExpr result = eref != null ? UFNFactory.createUFExprs().tryGetUFExpr(exprs, eref, expr.getAttrRef()) : null;
			return result != null ? result.getExpr() : ValueExpr.createAttribute(expr);
		} // visit

		/// <summary>
		/// A for-expression is reduced to a reference by its id; the expression body and
		/// environment are not consulted.
		/// </summary>
		public virtual ForExprVal visit(string id, ForExpr expr, DataEnv env, elmevio.odl.intf.types.query.EnvStack stack) {
			ForExprVal result = ForExprVal.createRef(id);
			return result;
		} // visit

		public virtual string visitSimpleExprRef(string id) {
			return id;
		} // visitSimpleExprRef

		public virtual string visitSimpleBaseRef(string id) {
			return id;
		} // visitSimpleBaseRef

		public virtual EnvRef visit(EnvRef _ref, DataEnv env) {
			return _ref;
		} // visit

		public virtual object MemberwiseClone() {
			// ObjectImpl.clone is called on this before the base shallow copy is taken.
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		} // MemberwiseClone

		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}

	} // UFExprInlineRefVisitor
} // package
