namespace elmevio.odl_sql.engine.planner {
    /// <summary>
    /// Collection de methodes utilitaires pour le
    /// traitement des plans de select-list.
    /// </summary>
    public class SelectListPlanUtils
    {
        /// <summary>
        /// Retourne un plan de select-list vide.
        /// </summary>
        public static elmevio.odl_sql.engine.planner.types.SelectListPlan mkEmptyPlan()
        {
            elmevio.odl_sql.engine.planner.types.SelectListPlan emptyPlan = elmevio.odl_sql.engine.planner.types.SelectListPlan.create(elmevio.odl_sql.sql.types.SelectList.EMPTY, elmevio.odl_sql.engine.sqlplan.PlanVars.EMPTY, elmevio.odl_sql.engine.sqlplan.PlanErrors.EMPTY, elmevio.odl_sql.engine.sqlplan.PlanIdentVars.EMPTY, elmevio.odl_sql.engine.sqlplan.PlanSortOrder.EMPTY);
            return emptyPlan;
        }

        /// <summary>
        /// Ajoute le tuple d'expressions specifie aux items du
        /// select-list, avec la cle specifiee.
        /// 
        /// pre : plan != null & exprs != null & key != null
        /// post : addIdentVar != null
        /// </summary>
        public static elmevio.odl_sql.engine.planner.types.SelectListPlan addIdentVar(elmevio.odl_sql.engine.planner.types.SelectListPlan plan, elmevio.odl_sql.sql.types.SqlExprs exprs, string key)
        {
            elmevio.odl_sql.sql.types.SelectList identItems = createSelectList(exprs);
            elmevio.odl_sql.sql.types.SelectList items = plan.getItems();
            // The new columns occupy positions from the old list size to the new size minus one.
            // For example, with 3 existing items and 2 expressions, first is 3 and last is 4, and
            // rows map the key to columns 3 through 4.
            int first = items.size();
            items = items.concat(identItems);
            // If exprs is empty, last is first minus one, so the recorded range is empty.
            int last = items.size() - 1;
            elmevio.odl_sql.engine.sqlplan.PlanIdentVars identVars = plan.getIdentVars();
            // The range must be computed before any later item is appended, because it depends on
            // the list length at this moment.
            identVars = identVars.add(elmevio.odl_sql.engine.sqlplan.PlanIdentVar.create(key, first, last));
            // Both the items and the ident vars come from the same plan and are set together, so
            // the recorded positions match the list they refer to.
            elmevio.odl_sql.engine.planner.types.SelectListPlan result = plan.setItems(items).setIdentVars(identVars);
            return result;
        }

        private static elmevio.odl_sql.sql.types.SelectList createSelectList(elmevio.odl_sql.sql.types.SqlExprs exprs)
        {
            // Each expression becomes one column item, in order, so that column i of the result
            // matches expression i.
            elmevio.odl_sql.sql.types.SelectList list = elmevio.odl_sql.sql.types.SelectList.EMPTY;
            for (int i = 0; i < exprs.size(); i++)
            {
                elmevio.odl_sql.sql.types.SqlExpr expr = exprs.get(i);
                list = list.add(elmevio.odl_sql.sql.types.SelectItem.createColumn(elmevio.odl_sql.sql.types.ColumnItem.createExpr(expr)));
            }
            return list;
        }
        /// <summary>
        /// Ajoute la liste d'items specifie aux items du select-list.
        /// 
        /// pre : plan != null & items != null
        /// post : addItems != null
        /// </summary>
        public static elmevio.odl_sql.engine.planner.types.SelectListPlan addItems(elmevio.odl_sql.engine.planner.types.SelectListPlan plan, elmevio.odl_sql.sql.types.SelectList items)
        {
            // No var, ident var or sort entry is recorded for these items, yet they shift the
            // positions of anything appended afterwards.
            elmevio.odl_sql.engine.planner.types.SelectListPlan result = plan.setItems(plan.getItems().concat(items));
            return result;
        }
        /// <summary>
        /// Ajoute l'item specifie aux items du select-list, avec la cle
        /// specifiee.
        /// 
        /// pre : plan != null & item != null & key != null
        /// post : addVar != null
        /// </summary>
        public static elmevio.odl_sql.engine.planner.types.SelectListPlan addVar(elmevio.odl_sql.engine.planner.types.SelectListPlan plan, elmevio.odl_sql.sql.types.SelectItem item, string key)
        {
            elmevio.odl_sql.sql.types.SelectList items = plan.getItems();
            elmevio.odl_sql.engine.sqlplan.PlanVars vars = plan.getVars();
            // The item's index is the list size before the add, which is the position the add
            // gives it. For example, 5 existing items give index 5.
            int index = items.size();
            items = items.add(item);
            vars = vars.add(elmevio.odl_sql.engine.sqlplan.PlanVar.create(key, index));
            elmevio.odl_sql.engine.planner.types.SelectListPlan result = plan.setItems(items).setVars(vars);
            return result;
        }

        /// <summary>
        /// Ajoute l'item specifie aux items du select-list, avec le sens
        /// et le key-kind specifie.
        /// 
        /// pre : plan != null & item != null
        /// post : addSortItem != null
        /// </summary>
        public static elmevio.odl_sql.engine.planner.types.SelectListPlan addSortItem(elmevio.odl_sql.engine.planner.types.SelectListPlan plan, elmevio.odl_sql.sql.types.SelectItem item, bool ascending, elmevio.odl.intf.types.query.SortKind kind)
        {
            elmevio.odl_sql.sql.types.SelectList items = plan.getItems();
            elmevio.odl_sql.engine.sqlplan.PlanSortOrder sortOrder = plan.getSortOrder();
            // The sort entry points at the column by its position, taken before the add, rather
            // than by the expression itself.
            int index = items.size();
            items = items.add(item);
            // Sort entries keep the order of calls, so the first call here gives the primary sort
            // key.
            sortOrder = sortOrder.add(elmevio.odl_sql.engine.sqlplan.PlanSortVar.create(index, ascending, kind));
            elmevio.odl_sql.engine.planner.types.SelectListPlan result = plan.setItems(items).setSortOrder(sortOrder);
            return result;
        }
    }
}
