/*
 * Holds an immutable bundle of five planner parts: a select list plus its plan variables, errors,
 * identifier variables and sort order. Instances are built only through create, which rejects any
 * null part. Each set method returns a new instance with one part replaced and the other four
 * carried over, so callers must keep the returned value because the receiver never changes.
 * Equality compares all five parts through each part's own eq. GetHashCode folds the five parts'
 * hashes into one value, computed once and cached in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SelectListPlan : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for GetHashCode, and also the value stored in place of a computed zero so that zero can
    /// keep meaning "not yet computed".
    /// </summary>
    private const int TYPE_HASH = 1295833635;

    /// <summary>
    /// Cached hash, where zero means it has not been computed yet; it is not readonly because
    /// GetHashCode fills it in on the first call.
    /// </summary>
    private int hash;

    private readonly elmevio.odl_sql.sql.types.SelectList items;

    private readonly elmevio.odl_sql.engine.sqlplan.PlanVars vars;

    private readonly elmevio.odl_sql.engine.sqlplan.PlanErrors errors;

    private readonly elmevio.odl_sql.engine.sqlplan.PlanIdentVars identVars;

    private readonly elmevio.odl_sql.engine.sqlplan.PlanSortOrder sortOrder;

    /// <summary>
    /// The constructor is private and checks nothing itself, so every instance comes through create
    /// or a set method, and those check their argument for null first.
    /// </summary>
    private SelectListPlan(elmevio.odl_sql.sql.types.SelectList items, elmevio.odl_sql.engine.sqlplan.PlanVars vars, elmevio.odl_sql.engine.sqlplan.PlanErrors errors, elmevio.odl_sql.engine.sqlplan.PlanIdentVars identVars, elmevio.odl_sql.engine.sqlplan.PlanSortOrder sortOrder) {
      hash = 0;
      this.items = items;
      this.vars = vars;
      this.errors = errors;
      this.identVars = identVars;
      this.sortOrder = sortOrder;
    }

    /// <summary>
    /// Each ensure runs in parameter order, so the first null argument fails the call before any
    /// object is built.
    /// </summary>
    public static elmevio.odl_sql.engine.planner.types.SelectListPlan create(elmevio.odl_sql.sql.types.SelectList items, elmevio.odl_sql.engine.sqlplan.PlanVars vars, elmevio.odl_sql.engine.sqlplan.PlanErrors errors, elmevio.odl_sql.engine.sqlplan.PlanIdentVars identVars, elmevio.odl_sql.engine.sqlplan.PlanSortOrder sortOrder) {
      schema.runtime.err.SchemaException.ensure(items != null);
      schema.runtime.err.SchemaException.ensure(vars != null);
      schema.runtime.err.SchemaException.ensure(errors != null);
      schema.runtime.err.SchemaException.ensure(identVars != null);
      schema.runtime.err.SchemaException.ensure(sortOrder != null);
      return new SelectListPlan(items, vars, errors, identVars, sortOrder);
    }

    public virtual elmevio.odl_sql.sql.types.SelectList getItems() {
      return items;
    }

    public virtual elmevio.odl_sql.engine.sqlplan.PlanVars getVars() {
      return vars;
    }

    public virtual elmevio.odl_sql.engine.sqlplan.PlanErrors getErrors() {
      return errors;
    }

    public virtual elmevio.odl_sql.engine.sqlplan.PlanIdentVars getIdentVars() {
      return identVars;
    }

    public virtual elmevio.odl_sql.engine.sqlplan.PlanSortOrder getSortOrder() {
      return sortOrder;
    }

    /// <summary>
    /// Like the other set methods, this checks only the new value and then copies the four
    /// unchanged references into a fresh instance. The new instance starts with hash zero and
    /// computes its own hash.
    /// </summary>
    public virtual elmevio.odl_sql.engine.planner.types.SelectListPlan setItems(elmevio.odl_sql.sql.types.SelectList items) {
      schema.runtime.err.SchemaException.ensure(items != null);
      return new SelectListPlan(items, vars, errors, identVars, sortOrder);
    }

    public virtual elmevio.odl_sql.engine.planner.types.SelectListPlan setVars(elmevio.odl_sql.engine.sqlplan.PlanVars vars) {
      schema.runtime.err.SchemaException.ensure(vars != null);
      return new SelectListPlan(items, vars, errors, identVars, sortOrder);
    }

    public virtual elmevio.odl_sql.engine.planner.types.SelectListPlan setErrors(elmevio.odl_sql.engine.sqlplan.PlanErrors errors) {
      schema.runtime.err.SchemaException.ensure(errors != null);
      return new SelectListPlan(items, vars, errors, identVars, sortOrder);
    }

    public virtual elmevio.odl_sql.engine.planner.types.SelectListPlan setIdentVars(elmevio.odl_sql.engine.sqlplan.PlanIdentVars identVars) {
      schema.runtime.err.SchemaException.ensure(identVars != null);
      return new SelectListPlan(items, vars, errors, identVars, sortOrder);
    }

    public virtual elmevio.odl_sql.engine.planner.types.SelectListPlan setSortOrder(elmevio.odl_sql.engine.sqlplan.PlanSortOrder sortOrder) {
      schema.runtime.err.SchemaException.ensure(sortOrder != null);
      return new SelectListPlan(items, vars, errors, identVars, sortOrder);
    }

    public override bool Equals(object obj) {
      return obj is SelectListPlan && eq((SelectListPlan) obj);
    }

    /// <summary>
    /// Reference identity skips the part-by-part comparison. Otherwise the &amp;&amp; chain stops
    /// at the first unequal part, so the eq of later parts is not called.
    /// </summary>
    public virtual bool eq(SelectListPlan obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqItems(this, obj) && eqVars(this, obj) && eqErrors(this, obj) && eqIdentVars(this, obj) && eqSortOrder(this, obj);
    }

    /// <summary>
    /// Two null parts count as equal and a single null as unequal; two non-null parts are judged by
    /// the part type's own eq rather than Equals. eqVars, eqErrors, eqIdentVars and eqSortOrder
    /// follow the same pattern.
    /// </summary>
    private static bool eqItems(elmevio.odl_sql.engine.planner.types.SelectListPlan o1, elmevio.odl_sql.engine.planner.types.SelectListPlan o2) {
      elmevio.odl_sql.sql.types.SelectList items1 = o1.getItems();
      elmevio.odl_sql.sql.types.SelectList items2 = o2.getItems();
      if (items1 == null) {
        return items2 == null;
      }
      return items2 != null && items1.eq(items2);
    }

    private static bool eqVars(elmevio.odl_sql.engine.planner.types.SelectListPlan o1, elmevio.odl_sql.engine.planner.types.SelectListPlan o2) {
      elmevio.odl_sql.engine.sqlplan.PlanVars vars1 = o1.getVars();
      elmevio.odl_sql.engine.sqlplan.PlanVars vars2 = o2.getVars();
      if (vars1 == null) {
        return vars2 == null;
      }
      return vars2 != null && vars1.eq(vars2);
    }

    private static bool eqErrors(elmevio.odl_sql.engine.planner.types.SelectListPlan o1, elmevio.odl_sql.engine.planner.types.SelectListPlan o2) {
      elmevio.odl_sql.engine.sqlplan.PlanErrors errors1 = o1.getErrors();
      elmevio.odl_sql.engine.sqlplan.PlanErrors errors2 = o2.getErrors();
      if (errors1 == null) {
        return errors2 == null;
      }
      return errors2 != null && errors1.eq(errors2);
    }

    private static bool eqIdentVars(elmevio.odl_sql.engine.planner.types.SelectListPlan o1, elmevio.odl_sql.engine.planner.types.SelectListPlan o2) {
      elmevio.odl_sql.engine.sqlplan.PlanIdentVars identVars1 = o1.getIdentVars();
      elmevio.odl_sql.engine.sqlplan.PlanIdentVars identVars2 = o2.getIdentVars();
      if (identVars1 == null) {
        return identVars2 == null;
      }
      return identVars2 != null && identVars1.eq(identVars2);
    }

    private static bool eqSortOrder(elmevio.odl_sql.engine.planner.types.SelectListPlan o1, elmevio.odl_sql.engine.planner.types.SelectListPlan o2) {
      elmevio.odl_sql.engine.sqlplan.PlanSortOrder sortOrder1 = o1.getSortOrder();
      elmevio.odl_sql.engine.sqlplan.PlanSortOrder sortOrder2 = o2.getSortOrder();
      if (sortOrder1 == null) {
        return sortOrder2 == null;
      }
      return sortOrder2 != null && sortOrder1.eq(sortOrder2);
    }

    /// <summary>
    /// Renders as {items=..., vars=..., errors=..., identVars=..., sortOrder=...}, with each part
    /// in its own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("items=");
      buffer.append((object) getItems());
      buffer.append(", ");
      buffer.append("vars=");
      buffer.append((object) getVars());
      buffer.append(", ");
      buffer.append("errors=");
      buffer.append((object) getErrors());
      buffer.append(", ");
      buffer.append("identVars=");
      buffer.append((object) getIdentVars());
      buffer.append(", ");
      buffer.append("sortOrder=");
      buffer.append((object) getSortOrder());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Runs the computation only while hash is zero. It starts from TYPE_HASH and XORs in each
    /// part's hash, each offset by its own constant so that equal hashes in two positions do not
    /// simply cancel out. Equal instances get equal hashes only if each part's GetHashCode agrees
    /// with its eq. The fields are read directly, which relies on create and the set methods having
    /// rejected nulls.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= items.GetHashCode() + -1604766608;
        h ^= vars.GetHashCode() + -605586564;
        h ^= errors.GetHashCode() + 1675868347;
        h ^= identVars.GetHashCode() + 849490156;
        h ^= sortOrder.GetHashCode() + 736946432;
        // If the XOR comes out exactly 0, the code stores 1295833635 (TYPE_HASH) instead, so the
        // cache still counts as filled and the next call returns it without recomputing.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
