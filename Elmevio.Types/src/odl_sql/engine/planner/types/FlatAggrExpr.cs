/*
 * Holds a two-case tagged value. Variant 0 holds a ForExpr made by createCount, and variant 1
 * holds an AggregationExpr made by createAggr; both are kept in the shared object field value.
 * Callers test with isCount or isAggr and then call the matching as method, which checks the tag
 * before casting. Equality needs the same tag and values that are equal by object Equals. The hash
 * mixes a seed derived from the tag with the value's hash and is cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FlatAggrExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 148755423;

    private int hash;

    /// <summary>
    /// 0 for count and 1 for aggregation; only the two factories set it.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private FlatAggrExpr(int variant, object value) {
      hash = 0;
      // Both factories pass through this check.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl_sql.engine.planner.types.FlatAggrExpr createCount(elmevio.odl.intf.types.query.ForExpr value) {
      return new FlatAggrExpr(0, value);
    }

    public static elmevio.odl_sql.engine.planner.types.FlatAggrExpr createAggr(elmevio.odl.intf.types.query.AggregationExpr value) {
      return new FlatAggrExpr(1, value);
    }

    public virtual bool isCount() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.query.ForExpr asCount() {
      // Calling asCount on an aggregation fails here rather than at the cast.
      schema.runtime.err.SchemaException.ensure(isCount());
      return (elmevio.odl.intf.types.query.ForExpr) value;
    }

    public virtual bool isAggr() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.AggregationExpr asAggr() {
      // This tag check guards the cast on the next line.
      schema.runtime.err.SchemaException.ensure(isAggr());
      return (elmevio.odl.intf.types.query.AggregationExpr) value;
    }

    /// <summary>
    /// Passes for both variants that the factory methods produce.
    /// </summary>
    public virtual void match() {
      if (!isCount() && !isAggr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the accessor of whichever variant is set, so its tag check and cast are exercised.
    /// </summary>
    public virtual void matchUnpack() {
      if (isCount()) {
        asCount();
      } else if (isAggr()) {
        asAggr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isCount()) {
        // Prints count(...) or aggr(...) around the stored expression's own text.
        name = new java.lang.StringBuffer().append("count(").append((object) asCount()).append(")").ToString();
      } else if (isAggr()) {
        name = new java.lang.StringBuffer().append("aggr(").append((object) asAggr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(FlatAggrExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Needs the same tag and equal values; a count never equals an aggregation because their
      // tags differ.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is FlatAggrExpr && eq((FlatAggrExpr) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Tag seed: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives 1*(1-79)+1601 = 1523,
        // so the two variants start from different numbers.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A mixed 0 is stored as TYPE_HASH, so the cache test above skips the computation on later
        // calls.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
