/*
 * Gives a mutable handle over a SelectListPlan. Each add method builds a new plan from the current
 * one and replaces the stored reference, so callers see the accumulated items through getPlan.
 */
using System;

using elmevio.odl_sql.sql.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

using elmevio.odl_sql.engine.sqlplan;
using elmevio.odl_sql.engine.planner.types;



namespace elmevio.odl_sql.engine.planner
{
	public class SelectListPlanObj {
		private SelectListPlan plan;


		private SelectListPlanObj(SelectListPlan plan) {
			this.plan = plan;			
		}
		
		public static SelectListPlanObj createEmpty() {
			SelectListPlanObj plan = new SelectListPlanObj(SelectListPlanUtils.mkEmptyPlan());

			return plan;
		}

		public virtual void addVar(SelectItem item, String key) {
			this.plan = SelectListPlanUtils.addVar(plan, item, key);
		}

		public virtual void addIdentVar(SqlExprs exprs, String key) {
			this.plan = SelectListPlanUtils.addIdentVar(plan, exprs, key);
		}

		public virtual void addSortItem(SelectItem item, bool asc, SortKind kind) {
			this.plan = SelectListPlanUtils.addSortItem(plan, item, asc, kind);
		}

		public virtual LevelId addItems(SelectList items) {
			int from = plan.getItems().size();

			this.plan = SelectListPlanUtils.addItems(plan, items);

			// The range is inclusive. Adding 3 items to a plan that already holds 2 gives
			// LevelId(2, 4). An empty list gives (from, from - 1).
			LevelId id = LevelId.create(from, from + items.size() - 1);

			return id;
		}

		public virtual SelectListPlan getPlan() {
			return this.plan;
		}

		public virtual void addItem(SelectItem item) {
			this.plan = this.plan.setItems(this.plan.getItems().add(item));
		}

		public virtual void addError(String key, DataErrorInfo info) {
			// Errors go only into the error list and leave the item list, and so every LevelId,
			// unchanged.
			this.plan = this.plan.setErrors(this.plan.getErrors().add(PlanError.create(key, info)));
		}
	}
}
