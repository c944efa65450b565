/*
 * Holds a two-case value: a path case carrying a PathCExpr, built by createPath, and a level case
 * with no payload. createLevel always returns the single CONST_LEVEL instance. eq also treats any
 * two level values as equal, because both have variant 1 and a null value. The hash combines a
 * variant seed with either the path's hash or, for the level case, TYPE_HASH, and is cached in
 * hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HierarchyCExpr : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Stands in for the missing payload in the level case's hash, and is the fallback when the mix
    /// is zero.
    /// </summary>
    private const int TYPE_HASH = -1019107357;

    /// <summary>
    /// 0 until GetHashCode first runs.
    /// </summary>
    private int hash;

    /// <summary>
    /// Built with the payload-free constructor, so its value is null; the non-null check in the
    /// other constructor does not apply.
    /// </summary>
    private static readonly HierarchyCExpr CONST_LEVEL = new HierarchyCExpr(1);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Used only for the level case, and leaves value null.
    /// </summary>
    private HierarchyCExpr(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private HierarchyCExpr(int variant, object value) {
      hash = 0;
      // The path case always carries a PathCExpr.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl_sql.engine.planner.types.HierarchyCExpr createPath(PathCExpr value) {
      return new HierarchyCExpr(0, value);
    }

    public static elmevio.odl_sql.engine.planner.types.HierarchyCExpr createLevel() {
      return CONST_LEVEL;
    }

    public virtual bool isPath() {
      return variant == 0;
    }

    public virtual PathCExpr asPath() {
      // This tag check runs before the cast.
      schema.runtime.err.SchemaException.ensure(isPath());
      return (PathCExpr) value;
    }

    /// <summary>
    /// The level case has no accessor because it carries no payload.
    /// </summary>
    public virtual bool isLevel() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isPath() && !isLevel()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isPath()) {
        asPath();
      } else if (isLevel()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isPath()) {
        name = new java.lang.StringBuffer().append("path(").append((object) asPath()).append(")").ToString();
      } else if (isLevel()) {
        // Level prints as the bare word "level"; path prints as path(...) with the PathCExpr's own
        // text.
        name = "level";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(HierarchyCExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // For two level values both sides are null, so equality rests on the variant alone.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is HierarchyCExpr && eq((HierarchyCExpr) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Level: variant 1 gives the seed 1*(1-79)+1601 = 1523, and TYPE_HASH is XORed in below
        // because value is null. Path: the seed is 1601, XORed with the PathCExpr hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A mixed 0 is stored as TYPE_HASH, so the cache is never left at 0 after a call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
