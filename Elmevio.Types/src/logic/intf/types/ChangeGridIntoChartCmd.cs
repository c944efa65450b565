/*
 * Holds an immutable command value that carries a user id, an ERSchema, a ChartDesc and a UFNames
 * value, all four required non-null by create and the setters. Each setter copies the other three
 * fields into a new instance. Equality compares the fields in declaration order and stops at the
 * first mismatch. The hash mixes all four and is cached after the first request.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;
using elmevio.sybelia.intf.types;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChangeGridIntoChartCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value for the hash; the userId and ufn constants below are also used by other
    /// commands, so this value keeps their hashes apart.
    /// </summary>
    private const int TYPE_HASH = 1124856146;

    /// <summary>
    /// Hash cache, where 0 means not computed yet; everything else is fixed at construction.
    /// </summary>
    private int hash;

    private readonly string userId;

    /// <summary>
    /// The field is named erschema rather than schema, so the schema namespace stays reachable in
    /// this class without global::.
    /// </summary>
    private readonly ERSchema erschema;

    private readonly ChartDesc desc;

    private readonly UFNames ufn;

    /// <summary>
    /// Private, so all instances pass through create or a setter, which check each argument first.
    /// </summary>
    private ChangeGridIntoChartCmd(string userId, ERSchema erschema, ChartDesc desc, UFNames ufn) {
      hash = 0;
      this.userId = userId;
      this.erschema = erschema;
      this.desc = desc;
      this.ufn = ufn;
    }

    /// <summary>
    /// All four arguments are checked before construction, in the same order as the fields.
    /// </summary>
    public static elmevio.logic.intf.types.ChangeGridIntoChartCmd create(string userId, ERSchema erschema, ChartDesc desc, UFNames ufn) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      schema.runtime.err.SchemaException.ensure(erschema != null);
      schema.runtime.err.SchemaException.ensure(desc != null);
      schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ChangeGridIntoChartCmd(userId, erschema, desc, ufn);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual ERSchema getErschema() {
      return erschema;
    }

    public virtual ChartDesc getDesc() {
      return desc;
    }

    public virtual UFNames getUfn() {
      return ufn;
    }

    public virtual elmevio.logic.intf.types.ChangeGridIntoChartCmd setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new ChangeGridIntoChartCmd(userId, erschema, desc, ufn);
    }

    /// <summary>
    /// Returns a copy with the schema replaced; its hash is computed fresh when first needed.
    /// </summary>
    public virtual elmevio.logic.intf.types.ChangeGridIntoChartCmd setErschema(ERSchema erschema) {
      schema.runtime.err.SchemaException.ensure(erschema != null);
      return new ChangeGridIntoChartCmd(userId, erschema, desc, ufn);
    }

    public virtual elmevio.logic.intf.types.ChangeGridIntoChartCmd setDesc(ChartDesc desc) {
      schema.runtime.err.SchemaException.ensure(desc != null);
      return new ChangeGridIntoChartCmd(userId, erschema, desc, ufn);
    }

    public virtual elmevio.logic.intf.types.ChangeGridIntoChartCmd setUfn(UFNames ufn) {
      schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ChangeGridIntoChartCmd(userId, erschema, desc, ufn);
    }

    public override bool Equals(object obj) {
      return obj is ChangeGridIntoChartCmd && eq((ChangeGridIntoChartCmd) obj);
    }

    public virtual bool eq(ChangeGridIntoChartCmd obj) {
      if (obj == null) {
        return false;
      }
      // The object casts force a reference comparison, so an instance equals itself without
      // comparing its fields.
      if ((object) this == (object) obj) {
        return true;
      }
      // The && chain stops at the first differing field, in the order userId, erschema, desc, ufn.
      return eqUserId(this, obj) && eqErschema(this, obj) && eqDesc(this, obj) && eqUfn(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.ChangeGridIntoChartCmd o1, elmevio.logic.intf.types.ChangeGridIntoChartCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqErschema(elmevio.logic.intf.types.ChangeGridIntoChartCmd o1, elmevio.logic.intf.types.ChangeGridIntoChartCmd o2) {
      ERSchema erschema1 = o1.getErschema();
      ERSchema erschema2 = o2.getErschema();
      if (erschema1 == null) {
        return erschema2 == null;
      }
      return erschema2 != null && erschema1.eq(erschema2);
    }

    private static bool eqDesc(elmevio.logic.intf.types.ChangeGridIntoChartCmd o1, elmevio.logic.intf.types.ChangeGridIntoChartCmd o2) {
      ChartDesc desc1 = o1.getDesc();
      ChartDesc desc2 = o2.getDesc();
      if (desc1 == null) {
        return desc2 == null;
      }
      // Uses ChartDesc.eq, so distinct but equal descriptions count as the same.
      return desc2 != null && desc1.eq(desc2);
    }

    private static bool eqUfn(elmevio.logic.intf.types.ChangeGridIntoChartCmd o1, elmevio.logic.intf.types.ChangeGridIntoChartCmd o2) {
      UFNames ufn1 = o1.getUfn();
      UFNames ufn2 = o2.getUfn();
      if (ufn1 == null) {
        return ufn2 == null;
      }
      return ufn2 != null && ufn1.eq(ufn2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("erschema=");
      buffer.append((object) getErschema());
      buffer.append(", ");
      buffer.append("desc=");
      buffer.append((object) getDesc());
      buffer.append(", ");
      buffer.append("ufn=");
      buffer.append((object) getUfn());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// h starts at TYPE_HASH, and each field's hash plus its own constant is XORed in. Equal
    /// commands hash alike only if ERSchema, ChartDesc and UFNames keep GetHashCode in line with
    /// eq.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        h ^= erschema.GetHashCode() + -86015522;
        h ^= desc.GetHashCode() + -606118943;
        h ^= ufn.GetHashCode() + 1227390125;
        // An exactly-zero result is replaced by TYPE_HASH, so the cache never holds the
        // not-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
