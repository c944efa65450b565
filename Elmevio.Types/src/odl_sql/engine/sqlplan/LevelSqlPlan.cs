/*
 * Holds one level of a SQL plan as an immutable value: an optional SelectStmt, the level's
 * LevelId, an optional parent LevelId, and the plan's variables, errors, identifier variables and
 * sort order. Instances come only from create or from the set* methods. Each of these builds a
 * fresh object with one field replaced, so the null checks they make keep the five required fields
 * non-null in every instance. Equality compares all seven fields through their own eq methods, and
 * GetHashCode mixes the same seven fields into a value cached in the hash field.
 */
namespace elmevio.odl_sql.engine.sqlplan {
    using System;
    public class LevelSqlPlan : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the hash mix. GetHashCode starts from this same value and falls back to it when
        /// the mix comes out as zero.
        /// </summary>
        const System.Int32 TYPE_HASH = -530499053;
        /// <summary>
        /// Cached hash code, where zero means not yet computed. It is not readonly because
        /// GetHashCode fills it on the first call, and the constructor sets it to zero so each new
        /// instance computes its own.
        /// </summary>
        System.Int32 hash;
        /// <summary>
        /// May be null: create and setStmt accept null here, and eqStmt, ToString and GetHashCode
        /// each have a null branch for it.
        /// </summary>
        readonly elmevio.odl_sql.sql.types.SelectStmt stmt;
        readonly elmevio.odl_sql.engine.sqlplan.LevelId levelId;
        /// <summary>
        /// May be null, like stmt, unlike levelId, which create and setLevelId keep non-null.
        /// </summary>
        readonly elmevio.odl_sql.engine.sqlplan.LevelId parentId;
        readonly elmevio.odl_sql.engine.sqlplan.PlanVars vars;
        readonly elmevio.odl_sql.engine.sqlplan.PlanErrors errors;
        readonly elmevio.odl_sql.engine.sqlplan.PlanIdentVars identVars;
        readonly elmevio.odl_sql.engine.sqlplan.PlanSortOrder sortOrder;
        /// <summary>
        /// Private, and checks nothing. Every caller in this class either passes each required
        /// argument to SchemaException.ensure first or copies it from an existing instance.
        /// </summary>
        LevelSqlPlan(elmevio.odl_sql.sql.types.SelectStmt stmt, elmevio.odl_sql.engine.sqlplan.LevelId levelId, elmevio.odl_sql.engine.sqlplan.LevelId parentId, elmevio.odl_sql.engine.sqlplan.PlanVars vars, elmevio.odl_sql.engine.sqlplan.PlanErrors errors, elmevio.odl_sql.engine.sqlplan.PlanIdentVars identVars, elmevio.odl_sql.engine.sqlplan.PlanSortOrder sortOrder) {
            this.hash = 0;
            this.stmt = stmt;
            this.levelId = levelId;
            this.parentId = parentId;
            this.vars = vars;
            this.errors = errors;
            this.identVars = identVars;
            this.sortOrder = sortOrder;
        }
        /// <summary>
        /// The only public way to build a plan. Each required argument is passed as a non-null
        /// condition to SchemaException.ensure before the object is built. stmtOrNull and
        /// parentIdOrNull go through unchecked, so null is valid for both.
        /// </summary>
        public static elmevio.odl_sql.engine.sqlplan.LevelSqlPlan create(elmevio.odl_sql.sql.types.SelectStmt stmtOrNull, elmevio.odl_sql.engine.sqlplan.LevelId levelId, elmevio.odl_sql.engine.sqlplan.LevelId parentIdOrNull, elmevio.odl_sql.engine.sqlplan.PlanVars vars, elmevio.odl_sql.engine.sqlplan.PlanErrors errors, elmevio.odl_sql.engine.sqlplan.PlanIdentVars identVars, elmevio.odl_sql.engine.sqlplan.PlanSortOrder sortOrder) {
            schema.runtime.err.SchemaException.ensure(!(levelId == null));
            schema.runtime.err.SchemaException.ensure(!(vars == null));
            schema.runtime.err.SchemaException.ensure(!(errors == null));
            schema.runtime.err.SchemaException.ensure(!(identVars == null));
            schema.runtime.err.SchemaException.ensure(!(sortOrder == null));
            return new elmevio.odl_sql.engine.sqlplan.LevelSqlPlan(stmtOrNull, levelId, parentIdOrNull, vars, errors, identVars, sortOrder);
        }
        /// <summary>
        /// Callers must handle a null result, since create and setStmt both accept a null
        /// statement.
        /// </summary>
        public virtual elmevio.odl_sql.sql.types.SelectStmt tryGetStmt() {
            return this.stmt;
        }
        public virtual elmevio.odl_sql.engine.sqlplan.LevelId getLevelId() {
            return this.levelId;
        }
        public virtual elmevio.odl_sql.engine.sqlplan.LevelId tryGetParentId() {
            return this.parentId;
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanVars getVars() {
            return this.vars;
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanErrors getErrors() {
            return this.errors;
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanIdentVars getIdentVars() {
            return this.identVars;
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanSortOrder getSortOrder() {
            return this.sortOrder;
        }
        /// <summary>
        /// Returns a new plan with only stmt replaced, and the receiver's readonly fields stay as
        /// they were. Null is accepted, so this is also how a statement is cleared. The copy starts
        /// with hash 0 and computes its own code.
        /// </summary>
        public virtual elmevio.odl_sql.engine.sqlplan.LevelSqlPlan setStmt(elmevio.odl_sql.sql.types.SelectStmt stmtOrNull) {
            return new elmevio.odl_sql.engine.sqlplan.LevelSqlPlan(stmtOrNull, this.levelId, this.parentId, this.vars, this.errors, this.identVars, this.sortOrder);
        }
        public virtual elmevio.odl_sql.engine.sqlplan.LevelSqlPlan setLevelId(elmevio.odl_sql.engine.sqlplan.LevelId levelId) {
            // Same guard as create, so no setter can produce a plan whose levelId is null.
            schema.runtime.err.SchemaException.ensure(!(levelId == null));
            return new elmevio.odl_sql.engine.sqlplan.LevelSqlPlan(this.stmt, levelId, this.parentId, this.vars, this.errors, this.identVars, this.sortOrder);
        }
        /// <summary>
        /// Like setStmt, accepts null, which drops the parent link.
        /// </summary>
        public virtual elmevio.odl_sql.engine.sqlplan.LevelSqlPlan setParentId(elmevio.odl_sql.engine.sqlplan.LevelId parentIdOrNull) {
            return new elmevio.odl_sql.engine.sqlplan.LevelSqlPlan(this.stmt, this.levelId, parentIdOrNull, this.vars, this.errors, this.identVars, this.sortOrder);
        }
        public virtual elmevio.odl_sql.engine.sqlplan.LevelSqlPlan setVars(elmevio.odl_sql.engine.sqlplan.PlanVars vars) {
            schema.runtime.err.SchemaException.ensure(!(vars == null));
            return new elmevio.odl_sql.engine.sqlplan.LevelSqlPlan(this.stmt, this.levelId, this.parentId, vars, this.errors, this.identVars, this.sortOrder);
        }
        public virtual elmevio.odl_sql.engine.sqlplan.LevelSqlPlan setErrors(elmevio.odl_sql.engine.sqlplan.PlanErrors errors) {
            schema.runtime.err.SchemaException.ensure(!(errors == null));
            return new elmevio.odl_sql.engine.sqlplan.LevelSqlPlan(this.stmt, this.levelId, this.parentId, this.vars, errors, this.identVars, this.sortOrder);
        }
        public virtual elmevio.odl_sql.engine.sqlplan.LevelSqlPlan setIdentVars(elmevio.odl_sql.engine.sqlplan.PlanIdentVars identVars) {
            schema.runtime.err.SchemaException.ensure(!(identVars == null));
            return new elmevio.odl_sql.engine.sqlplan.LevelSqlPlan(this.stmt, this.levelId, this.parentId, this.vars, this.errors, identVars, this.sortOrder);
        }
        public virtual elmevio.odl_sql.engine.sqlplan.LevelSqlPlan setSortOrder(elmevio.odl_sql.engine.sqlplan.PlanSortOrder sortOrder) {
            schema.runtime.err.SchemaException.ensure(!(sortOrder == null));
            return new elmevio.odl_sql.engine.sqlplan.LevelSqlPlan(this.stmt, this.levelId, this.parentId, this.vars, this.errors, this.identVars, sortOrder);
        }
        /// <summary>
        /// The is test fails for null and for any other type, giving false. Only a LevelSqlPlan
        /// reaches eq.
        /// </summary>
        public override System.Boolean Equals(System.Object obj) {
            return obj is elmevio.odl_sql.engine.sqlplan.LevelSqlPlan && this.eq((elmevio.odl_sql.engine.sqlplan.LevelSqlPlan)obj);
        }
        public virtual System.Boolean eq(elmevio.odl_sql.engine.sqlplan.LevelSqlPlan obj) {
            // Null gives false, and the same reference gives true without comparing fields.
            // Otherwise the seven checks run in declaration order and stop at the first mismatch,
            // so two plans are equal only when every field matches.
            return obj != null ? this != obj ? LevelSqlPlan.eqStmt(this, obj) && LevelSqlPlan.eqLevelId(this, obj) && LevelSqlPlan.eqParentId(this, obj) && LevelSqlPlan.eqVars(this, obj) && LevelSqlPlan.eqErrors(this, obj) && LevelSqlPlan.eqIdentVars(this, obj) && LevelSqlPlan.eqSortOrder(this, obj) : true : false;
        }
        static System.Boolean eqStmt(elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o1, elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o2) {
            elmevio.odl_sql.sql.types.SelectStmt stmt1 = o1.tryGetStmt();
            elmevio.odl_sql.sql.types.SelectStmt stmt2 = o2.tryGetStmt();
            // Two null statements count as equal, and null against non-null as unequal.
            // SelectStmt.eq is called only when both are present. The other eq helpers follow the
            // same pattern.
            return stmt1 != null ? stmt2 != null && stmt1.eq(stmt2) : stmt2 == null;
        }
        static System.Boolean eqLevelId(elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o1, elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o2) {
            elmevio.odl_sql.engine.sqlplan.LevelId levelId1 = o1.getLevelId();
            elmevio.odl_sql.engine.sqlplan.LevelId levelId2 = o2.getLevelId();
            return levelId1 != null ? levelId2 != null && levelId1.eq(levelId2) : levelId2 == null;
        }
        static System.Boolean eqParentId(elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o1, elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o2) {
            elmevio.odl_sql.engine.sqlplan.LevelId parentId1 = o1.tryGetParentId();
            elmevio.odl_sql.engine.sqlplan.LevelId parentId2 = o2.tryGetParentId();
            return parentId1 != null ? parentId2 != null && parentId1.eq(parentId2) : parentId2 == null;
        }
        static System.Boolean eqVars(elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o1, elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o2) {
            elmevio.odl_sql.engine.sqlplan.PlanVars vars1 = o1.getVars();
            elmevio.odl_sql.engine.sqlplan.PlanVars vars2 = o2.getVars();
            return vars1 != null ? vars2 != null && vars1.eq(vars2) : vars2 == null;
        }
        static System.Boolean eqErrors(elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o1, elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o2) {
            elmevio.odl_sql.engine.sqlplan.PlanErrors errors1 = o1.getErrors();
            elmevio.odl_sql.engine.sqlplan.PlanErrors errors2 = o2.getErrors();
            return errors1 != null ? errors2 != null && errors1.eq(errors2) : errors2 == null;
        }
        static System.Boolean eqIdentVars(elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o1, elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o2) {
            elmevio.odl_sql.engine.sqlplan.PlanIdentVars identVars1 = o1.getIdentVars();
            elmevio.odl_sql.engine.sqlplan.PlanIdentVars identVars2 = o2.getIdentVars();
            return identVars1 != null ? identVars2 != null && identVars1.eq(identVars2) : identVars2 == null;
        }
        static System.Boolean eqSortOrder(elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o1, elmevio.odl_sql.engine.sqlplan.LevelSqlPlan o2) {
            elmevio.odl_sql.engine.sqlplan.PlanSortOrder sortOrder1 = o1.getSortOrder();
            elmevio.odl_sql.engine.sqlplan.PlanSortOrder sortOrder2 = o2.getSortOrder();
            return sortOrder1 != null ? sortOrder2 != null && sortOrder1.eq(sortOrder2) : sortOrder2 == null;
        }
        public override System.String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("stmt=");
            // The cast to object lets ?? combine a SelectStmt with a string, so a missing
            // statement prints as null. The required fields below are appended directly because
            // they are never null.
            sb.Append((System.Object)this.tryGetStmt() ?? "null");
            sb.Append(", ");
            sb.Append("levelId=");
            sb.Append(this.getLevelId());
            sb.Append(", ");
            sb.Append("parentId=");
            sb.Append((System.Object)this.tryGetParentId() ?? "null");
            sb.Append(", ");
            sb.Append("vars=");
            sb.Append(this.getVars());
            sb.Append(", ");
            sb.Append("errors=");
            sb.Append(this.getErrors());
            sb.Append(", ");
            sb.Append("identVars=");
            sb.Append(this.getIdentVars());
            sb.Append(", ");
            sb.Append("sortOrder=");
            sb.Append(this.getSortOrder());
            sb.Append("}");
            return sb.ToString();
        }
        /// <summary>
        /// The first call mixes the fields and stores the result, and later calls return the stored
        /// value. Because every field is readonly, the cached value stays correct for the object's
        /// lifetime. Equal plans get equal codes only as far as each field type's GetHashCode
        /// agrees with its eq.
        /// </summary>
        public override System.Int32 GetHashCode() {
            if (this.hash == 0) {
                System.Int32 hash = -530499053;
                // Each field's hash has its own constant added before the XOR. Without the
                // constants, two fields with the same hash would cancel to zero. A null stmt
                // contributes the constant alone, -605657832.
                hash ^= (this.stmt != null ? -605657832 + this.stmt.GetHashCode() : -605657832);
                // levelId is dereferenced with no null test, which relies on the non-null rule
                // kept by create and setLevelId. The same holds for vars, errors, identVars and
                // sortOrder below.
                hash ^= 1961079919 + this.levelId.GetHashCode();
                hash ^= (this.parentId != null ? -324221771 + this.parentId.GetHashCode() : -324221771);
                hash ^= -605586564 + this.vars.GetHashCode();
                hash ^= 1675868347 + this.errors.GetHashCode();
                hash ^= 849490156 + this.identVars.GetHashCode();
                hash ^= 736946432 + this.sortOrder.GetHashCode();
                // Zero is reserved to mean not computed, so a mix that lands on exactly zero is
                // stored as the seed. Otherwise such a plan would redo the mix on every call.
                this.hash = hash != 0 ? hash : -530499053;
            }
            return this.hash;
        }
    }
}
