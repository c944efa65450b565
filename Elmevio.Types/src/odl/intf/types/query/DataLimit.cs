/*
 * A three-way choice of how many results to fetch: a row limit or a per-node maximum, each
 * carrying an int boxed as java.lang.Integer, or fetch-all, which has no value and is one shared
 * instance. The is-methods test the variant code, and the as-methods check that code before
 * unboxing. Equality and the cached hash combine the code with the boxed value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DataLimit : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Stands in for a value hash on fetch-all, and replaces a computed hash of zero.
    /// </summary>
    private const int TYPE_HASH = 1622722065;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    private static readonly DataLimit CONST_FETCHALL = new DataLimit(1);

    private readonly int variant;

    private readonly object value;

    private DataLimit(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private DataLimit(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.DataLimit createRowLimit(int value) {
      return new DataLimit(0, new java.lang.Integer(value));
    }

    public static elmevio.odl.intf.types.query.DataLimit createFetchAll() {
      return CONST_FETCHALL;
    }

    public static elmevio.odl.intf.types.query.DataLimit createMaxByNodeLimit(int value) {
      return new DataLimit(2, new java.lang.Integer(value));
    }

    public virtual bool isRowLimit() {
      return variant == 0;
    }

    /// <summary>
    /// On another variant the ensure check fails before the cast to Integer is reached.
    /// </summary>
    public virtual int asRowLimit() {
      schema.runtime.err.SchemaException.ensure(isRowLimit());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isFetchAll() {
      return variant == 1;
    }

    public virtual bool isMaxByNodeLimit() {
      return variant == 2;
    }

    public virtual int asMaxByNodeLimit() {
      schema.runtime.err.SchemaException.ensure(isMaxByNodeLimit());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual void match() {
      if (!isRowLimit() && !isFetchAll() && !isMaxByNodeLimit()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// The as-calls run only for their variant checks; their results are dropped.
    /// </summary>
    public virtual void matchUnpack() {
      if (isRowLimit()) {
        asRowLimit();
      } else if (isFetchAll()) {
      } else if (isMaxByNodeLimit()) {
        asMaxByNodeLimit();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isRowLimit()) {
        name = new java.lang.StringBuffer().append("rowLimit(").append(asRowLimit()).append(")").ToString();
      } else if (isFetchAll()) {
        name = "fetchAll";
      } else if (isMaxByNodeLimit()) {
        name = new java.lang.StringBuffer().append("maxByNodeLimit(").append(asMaxByNodeLimit()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(DataLimit obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two limits are equal when the codes match and the boxed ints are equal, so rowLimit(5) and
      // maxByNodeLimit(5) differ.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is DataLimit && eq((DataLimit) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seed per code: row limit gives 0*(0-79)+1601 = 1601, fetch-all gives 1*(1-79)+1601 =
        // 1523, and per-node maximum gives 2*(2-79)+1601 = 1447. The boxed value's hash, or
        // TYPE_HASH for fetch-all, is then XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of zero is stored as TYPE_HASH, so it is not taken for an empty cache and
        // computed again.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
