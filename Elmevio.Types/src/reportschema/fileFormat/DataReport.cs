/*
 * Bundles a report schema with its tree data, stored nodes and query arguments, plus the optional
 * oddl and ufs parts, into one immutable value. create requires the four other parts to be
 * non-null and stores oddl and ufs as given. Each set method builds a fresh instance with one part
 * replaced and leaves the current one unchanged. eq walks the six parts in field order with each
 * part's own eq, and GetHashCode folds the same six parts into a value cached per instance.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.fileFormat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DataReport : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1067047522;

    /// <summary>
    /// Holds the cached hash, with 0 meaning not computed yet. This is the only field written after
    /// construction.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.ReportSchema rpt;

    private readonly elmevio.odl.intf.types.datatypes.TreeData data;

    private readonly elmevio.reportschema.fileFormat.StoreNodes store;

    private readonly elmevio.odl.intf.types.erschema.ODDLCompact oddl;

    private readonly elmevio.odl.intf.types.query.RSQueryArgs args;

    private readonly elmevio.ufn.intf.types.UFSchemaCompact ufs;

    /// <summary>
    /// Private, so instances come only from create and the set methods, which check the required
    /// parts first.
    /// </summary>
    private DataReport(elmevio.reportschema.document.ReportSchema rpt, elmevio.odl.intf.types.datatypes.TreeData data, elmevio.reportschema.fileFormat.StoreNodes store, elmevio.odl.intf.types.erschema.ODDLCompact oddl, elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.ufn.intf.types.UFSchemaCompact ufs) {
      hash = 0;
      this.rpt = rpt;
      this.data = data;
      this.store = store;
      this.oddl = oddl;
      this.args = args;
      this.ufs = ufs;
    }

    /// <summary>
    /// The ensure checks require rpt, data, store and args to be non-null. oddlOrNull and ufsOrNull
    /// are stored unchanged, null included.
    /// </summary>
    public static elmevio.reportschema.fileFormat.DataReport create(elmevio.reportschema.document.ReportSchema rpt, elmevio.odl.intf.types.datatypes.TreeData data, elmevio.reportschema.fileFormat.StoreNodes store, elmevio.odl.intf.types.erschema.ODDLCompact oddlOrNull, elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.ufn.intf.types.UFSchemaCompact ufsOrNull) {
      schema.runtime.err.SchemaException.ensure(rpt != null);
      schema.runtime.err.SchemaException.ensure(data != null);
      schema.runtime.err.SchemaException.ensure(store != null);
      schema.runtime.err.SchemaException.ensure(args != null);
      return new DataReport(rpt, data, store, oddlOrNull, args, ufsOrNull);
    }

    public virtual elmevio.reportschema.document.ReportSchema getRpt() {
      return rpt;
    }

    public virtual elmevio.odl.intf.types.datatypes.TreeData getData() {
      return data;
    }

    public virtual elmevio.reportschema.fileFormat.StoreNodes getStore() {
      return store;
    }

    public virtual elmevio.odl.intf.types.erschema.ODDLCompact tryGetOddl() {
      return oddl;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryArgs getArgs() {
      return args;
    }

    public virtual elmevio.ufn.intf.types.UFSchemaCompact tryGetUfs() {
      return ufs;
    }

    /// <summary>
    /// Like every set method, this returns a new instance with the same required-part check as
    /// create. The copy starts with hash 0 and computes its hash on first use.
    /// </summary>
    public virtual elmevio.reportschema.fileFormat.DataReport setRpt(elmevio.reportschema.document.ReportSchema rpt) {
      schema.runtime.err.SchemaException.ensure(rpt != null);
      return new DataReport(rpt, data, store, oddl, args, ufs);
    }

    public virtual elmevio.reportschema.fileFormat.DataReport setData(elmevio.odl.intf.types.datatypes.TreeData data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new DataReport(rpt, data, store, oddl, args, ufs);
    }

    public virtual elmevio.reportschema.fileFormat.DataReport setStore(elmevio.reportschema.fileFormat.StoreNodes store) {
      schema.runtime.err.SchemaException.ensure(store != null);
      return new DataReport(rpt, data, store, oddl, args, ufs);
    }

    /// <summary>
    /// There is no check here, so passing null removes the optional part from the copy.
    /// </summary>
    public virtual elmevio.reportschema.fileFormat.DataReport setOddl(elmevio.odl.intf.types.erschema.ODDLCompact oddlOrNull) {
      return new DataReport(rpt, data, store, oddlOrNull, args, ufs);
    }

    public virtual elmevio.reportschema.fileFormat.DataReport setArgs(elmevio.odl.intf.types.query.RSQueryArgs args) {
      schema.runtime.err.SchemaException.ensure(args != null);
      return new DataReport(rpt, data, store, oddl, args, ufs);
    }

    public virtual elmevio.reportschema.fileFormat.DataReport setUfs(elmevio.ufn.intf.types.UFSchemaCompact ufsOrNull) {
      return new DataReport(rpt, data, store, oddl, args, ufsOrNull);
    }

    public override bool Equals(object obj) {
      return obj is DataReport && eq((DataReport) obj);
    }

    /// <summary>
    /// The reference test skips the part-by-part walk. Otherwise &amp;&amp; stops at the first of
    /// the six parts that differs.
    /// </summary>
    public virtual bool eq(DataReport obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRpt(this, obj) && eqData(this, obj) && eqStore(this, obj) && eqOddl(this, obj) && eqArgs(this, obj) && eqUfs(this, obj);
    }

    /// <summary>
    /// Null on both sides counts as equal and null on one side as unequal; otherwise rpt's own eq
    /// decides. The other five helpers follow this same shape.
    /// </summary>
    private static bool eqRpt(elmevio.reportschema.fileFormat.DataReport o1, elmevio.reportschema.fileFormat.DataReport o2) {
      elmevio.reportschema.document.ReportSchema rpt1 = o1.getRpt();
      elmevio.reportschema.document.ReportSchema rpt2 = o2.getRpt();
      if (rpt1 == null) {
        return rpt2 == null;
      }
      return rpt2 != null && rpt1.eq(rpt2);
    }

    private static bool eqData(elmevio.reportschema.fileFormat.DataReport o1, elmevio.reportschema.fileFormat.DataReport o2) {
      elmevio.odl.intf.types.datatypes.TreeData data1 = o1.getData();
      elmevio.odl.intf.types.datatypes.TreeData data2 = o2.getData();
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.eq(data2);
    }

    private static bool eqStore(elmevio.reportschema.fileFormat.DataReport o1, elmevio.reportschema.fileFormat.DataReport o2) {
      elmevio.reportschema.fileFormat.StoreNodes store1 = o1.getStore();
      elmevio.reportschema.fileFormat.StoreNodes store2 = o2.getStore();
      if (store1 == null) {
        return store2 == null;
      }
      return store2 != null && store1.eq(store2);
    }

    private static bool eqOddl(elmevio.reportschema.fileFormat.DataReport o1, elmevio.reportschema.fileFormat.DataReport o2) {
      elmevio.odl.intf.types.erschema.ODDLCompact oddl1 = o1.tryGetOddl();
      elmevio.odl.intf.types.erschema.ODDLCompact oddl2 = o2.tryGetOddl();
      if (oddl1 == null) {
        return oddl2 == null;
      }
      return oddl2 != null && oddl1.eq(oddl2);
    }

    private static bool eqArgs(elmevio.reportschema.fileFormat.DataReport o1, elmevio.reportschema.fileFormat.DataReport o2) {
      elmevio.odl.intf.types.query.RSQueryArgs args1 = o1.getArgs();
      elmevio.odl.intf.types.query.RSQueryArgs args2 = o2.getArgs();
      if (args1 == null) {
        return args2 == null;
      }
      return args2 != null && args1.eq(args2);
    }

    private static bool eqUfs(elmevio.reportschema.fileFormat.DataReport o1, elmevio.reportschema.fileFormat.DataReport o2) {
      elmevio.ufn.intf.types.UFSchemaCompact ufs1 = o1.tryGetUfs();
      elmevio.ufn.intf.types.UFSchemaCompact ufs2 = o2.tryGetUfs();
      if (ufs1 == null) {
        return ufs2 == null;
      }
      return ufs2 != null && ufs1.eq(ufs2);
    }

    /// <summary>
    /// Writes every part in field order as {rpt=..., data=..., ...}. Each label is written even
    /// when its optional part is null.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rpt=");
      buffer.append((object) getRpt());
      buffer.append(", ");
      buffer.append("data=");
      buffer.append((object) getData());
      buffer.append(", ");
      buffer.append("store=");
      buffer.append((object) getStore());
      buffer.append(", ");
      buffer.append("oddl=");
      buffer.append((object) tryGetOddl());
      buffer.append(", ");
      buffer.append("args=");
      buffer.append((object) getArgs());
      buffer.append(", ");
      buffer.append("ufs=");
      buffer.append((object) tryGetUfs());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each part's hash plus a fixed per-part offset. A null oddl
    /// or ufs contributes only its offset.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // rpt, data, store and args are hashed without null tests, because create and the set
        // methods require them to be non-null.
        h ^= rpt.GetHashCode() + 1227387558;
        h ^= data.GetHashCode() + -606122758;
        h ^= store.GetHashCode() + -1595521647;
        h ^= oddl != null ? oddl.GetHashCode() + -605792659 : -605792659;
        h ^= args.GetHashCode() + -606196179;
        h ^= ufs != null ? ufs.GetHashCode() + 1227390130 : 1227390130;
        // A computed 0 would look uncomputed and be rebuilt on every call, so it is stored as
        // TYPE_HASH instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
