/*
 * Immutable pair of RSEntityParams (params) and RSQueryValueParams (vparams) with value equality.
 * create and the set methods reject null before the private constructor runs, so both fields are
 * always set. A set method returns a new pair with one field replaced. Unlike
 * ClipboardDataContext, this type has no traverser or builder, and only ImmObject is implemented.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ClipboardDataContextOld : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for GetHashCode and the value stored in place of a zero result.
    /// </summary>
    private const int TYPE_HASH = -1924452264;

    /// <summary>
    /// Cached hash; 0 means not computed yet, so 0 itself is never stored.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.RSEntityParams @params;

    private readonly elmevio.odl.intf.types.query.RSQueryValueParams vparams;

    /// <summary>
    /// Has no checks of its own; every caller runs ensure on both arguments first.
    /// </summary>
    private ClipboardDataContextOld(elmevio.reportschema.document.RSEntityParams @params, elmevio.odl.intf.types.query.RSQueryValueParams vparams) {
      hash = 0;
      this.@params = @params;
      this.vparams = vparams;
    }

    public static elmevio.reportschema.clipboard.ClipboardDataContextOld create(elmevio.reportschema.document.RSEntityParams @params, elmevio.odl.intf.types.query.RSQueryValueParams vparams) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      schema.runtime.err.SchemaException.ensure(vparams != null);
      return new ClipboardDataContextOld(@params, vparams);
    }

    public virtual elmevio.reportschema.document.RSEntityParams getParams() {
      return @params;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryValueParams getVparams() {
      return vparams;
    }

    /// <summary>
    /// Returns a new pair with the given params and the current vparams.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.ClipboardDataContextOld setParams(elmevio.reportschema.document.RSEntityParams @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new ClipboardDataContextOld(@params, vparams);
    }

    public virtual elmevio.reportschema.clipboard.ClipboardDataContextOld setVparams(elmevio.odl.intf.types.query.RSQueryValueParams vparams) {
      schema.runtime.err.SchemaException.ensure(vparams != null);
      return new ClipboardDataContextOld(@params, vparams);
    }

    public override bool Equals(object obj) {
      return obj is ClipboardDataContextOld && eq((ClipboardDataContextOld) obj);
    }

    public virtual bool eq(ClipboardDataContextOld obj) {
      if (obj == null) {
        return false;
      }
      // Same reference means equal without comparing the fields.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParams(this, obj) && eqVparams(this, obj);
    }

    private static bool eqParams(elmevio.reportschema.clipboard.ClipboardDataContextOld o1, elmevio.reportschema.clipboard.ClipboardDataContextOld o2) {
      elmevio.reportschema.document.RSEntityParams params1 = o1.getParams();
      elmevio.reportschema.document.RSEntityParams params2 = o2.getParams();
      // Not reachable for instances from create, since both fields are checked there.
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    private static bool eqVparams(elmevio.reportschema.clipboard.ClipboardDataContextOld o1, elmevio.reportschema.clipboard.ClipboardDataContextOld o2) {
      elmevio.odl.intf.types.query.RSQueryValueParams vparams1 = o1.getVparams();
      elmevio.odl.intf.types.query.RSQueryValueParams vparams2 = o2.getVparams();
      if (vparams1 == null) {
        return vparams2 == null;
      }
      return vparams2 != null && vparams1.eq(vparams2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("params=");
      buffer.append((object) getParams());
      buffer.append(", ");
      buffer.append("vparams=");
      buffer.append((object) getVparams());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on first call: the seed is XORed with each field's hash plus an offset. A zero
    /// result is replaced by the seed so the cache check does not keep recomputing.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= @params.GetHashCode() + 1975075542;
        h ^= vparams.GetHashCode() + -1752880596;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
