/*
 * Holds a report schema together with its tree data, query arguments and server option, plus five
 * optional parts (dataLimits, oddl, oddlSchema, dataLimit, ufnFile), as one immutable value.
 * create requires the four other parts to be non-null and stores the optional ones as given. Each
 * set method returns a new instance with one part swapped and leaves the current one as it was. eq
 * compares the nine parts in field order with each part's own eq. GetHashCode folds the same nine
 * parts into a value cached on the instance.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.fileFormat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ElmevioGrs : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1303828619;

    /// <summary>
    /// Holds the cached hash, which stays 0 until first computed. Set methods never carry it over,
    /// because each one builds a new instance that starts at 0.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.ReportSchema rpt;

    private readonly elmevio.odl.intf.types.datatypes.TreeData data;

    /// <summary>
    /// Distinct from dataLimit further down. The two have different types and are stored, compared
    /// and hashed separately, so setting one leaves the other unchanged.
    /// </summary>
    private readonly elmevio.odl.intf.types.datatypes.TreeDataLimits dataLimits;

    private readonly elmevio.odl.intf.types.erschema.ODDLCompact oddl;

    private readonly elmevio.odl.intf.types.erschema.ODDLSchema oddlSchema;

    private readonly elmevio.odl.intf.types.query.RSQueryArgs args;

    private readonly elmevio.odl.intf.types.query.DataLimit dataLimit;

    private readonly elmevio.ufn.intf.types.DatabaseServerOption server;

    private readonly elmevio.reportschema.fileFormat.UFNFilePath ufnFile;

    /// <summary>
    /// Private, so instances come only from create and the set methods, which check the required
    /// parts before calling this.
    /// </summary>
    private ElmevioGrs(elmevio.reportschema.document.ReportSchema rpt, elmevio.odl.intf.types.datatypes.TreeData data, elmevio.odl.intf.types.datatypes.TreeDataLimits dataLimits, elmevio.odl.intf.types.erschema.ODDLCompact oddl, elmevio.odl.intf.types.erschema.ODDLSchema oddlSchema, elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.odl.intf.types.query.DataLimit dataLimit, elmevio.ufn.intf.types.DatabaseServerOption server, elmevio.reportschema.fileFormat.UFNFilePath ufnFile) {
      hash = 0;
      this.rpt = rpt;
      this.data = data;
      this.dataLimits = dataLimits;
      this.oddl = oddl;
      this.oddlSchema = oddlSchema;
      this.args = args;
      this.dataLimit = dataLimit;
      this.server = server;
      this.ufnFile = ufnFile;
    }

    /// <summary>
    /// The ensure checks require rpt, data, args and server to be non-null; the five OrNull
    /// parameters are stored unchanged, null included. Parameter order matches field order, and
    /// every set method passes its arguments in this same order. Adding a part therefore means
    /// updating the constructor, create, every set method, eq, ToString and GetHashCode together.
    /// </summary>
    public static elmevio.reportschema.fileFormat.ElmevioGrs create(elmevio.reportschema.document.ReportSchema rpt, elmevio.odl.intf.types.datatypes.TreeData data, elmevio.odl.intf.types.datatypes.TreeDataLimits dataLimitsOrNull, elmevio.odl.intf.types.erschema.ODDLCompact oddlOrNull, elmevio.odl.intf.types.erschema.ODDLSchema oddlSchemaOrNull, elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.odl.intf.types.query.DataLimit dataLimitOrNull, elmevio.ufn.intf.types.DatabaseServerOption server, elmevio.reportschema.fileFormat.UFNFilePath ufnFileOrNull) {
      schema.runtime.err.SchemaException.ensure(rpt != null);
      schema.runtime.err.SchemaException.ensure(data != null);
      schema.runtime.err.SchemaException.ensure(args != null);
      schema.runtime.err.SchemaException.ensure(server != null);
      return new ElmevioGrs(rpt, data, dataLimitsOrNull, oddlOrNull, oddlSchemaOrNull, args, dataLimitOrNull, server, ufnFileOrNull);
    }

    public virtual elmevio.reportschema.document.ReportSchema getRpt() {
      return rpt;
    }

    public virtual elmevio.odl.intf.types.datatypes.TreeData getData() {
      return data;
    }

    public virtual elmevio.odl.intf.types.datatypes.TreeDataLimits tryGetDataLimits() {
      return dataLimits;
    }

    public virtual elmevio.odl.intf.types.erschema.ODDLCompact tryGetOddl() {
      return oddl;
    }

    public virtual elmevio.odl.intf.types.erschema.ODDLSchema tryGetOddlSchema() {
      return oddlSchema;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryArgs getArgs() {
      return args;
    }

    public virtual elmevio.odl.intf.types.query.DataLimit tryGetDataLimit() {
      return dataLimit;
    }

    public virtual elmevio.ufn.intf.types.DatabaseServerOption getServer() {
      return server;
    }

    public virtual elmevio.reportschema.fileFormat.UFNFilePath tryGetUfnFile() {
      return ufnFile;
    }

    /// <summary>
    /// Returns a copy with rpt replaced and the same non-null check as create. This instance and
    /// its cached hash stay untouched.
    /// </summary>
    public virtual elmevio.reportschema.fileFormat.ElmevioGrs setRpt(elmevio.reportschema.document.ReportSchema rpt) {
      schema.runtime.err.SchemaException.ensure(rpt != null);
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFile);
    }

    public virtual elmevio.reportschema.fileFormat.ElmevioGrs setData(elmevio.odl.intf.types.datatypes.TreeData data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFile);
    }

    /// <summary>
    /// Optional parts have no check, so passing null removes the part from the copy. The same holds
    /// for setOddl, setOddlSchema, setDataLimit and setUfnFile.
    /// </summary>
    public virtual elmevio.reportschema.fileFormat.ElmevioGrs setDataLimits(elmevio.odl.intf.types.datatypes.TreeDataLimits dataLimitsOrNull) {
      return new ElmevioGrs(rpt, data, dataLimitsOrNull, oddl, oddlSchema, args, dataLimit, server, ufnFile);
    }

    public virtual elmevio.reportschema.fileFormat.ElmevioGrs setOddl(elmevio.odl.intf.types.erschema.ODDLCompact oddlOrNull) {
      return new ElmevioGrs(rpt, data, dataLimits, oddlOrNull, oddlSchema, args, dataLimit, server, ufnFile);
    }

    public virtual elmevio.reportschema.fileFormat.ElmevioGrs setOddlSchema(elmevio.odl.intf.types.erschema.ODDLSchema oddlSchemaOrNull) {
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchemaOrNull, args, dataLimit, server, ufnFile);
    }

    public virtual elmevio.reportschema.fileFormat.ElmevioGrs setArgs(elmevio.odl.intf.types.query.RSQueryArgs args) {
      schema.runtime.err.SchemaException.ensure(args != null);
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFile);
    }

    public virtual elmevio.reportschema.fileFormat.ElmevioGrs setDataLimit(elmevio.odl.intf.types.query.DataLimit dataLimitOrNull) {
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimitOrNull, server, ufnFile);
    }

    /// <summary>
    /// server is a required part, so it keeps the non-null check from create.
    /// </summary>
    public virtual elmevio.reportschema.fileFormat.ElmevioGrs setServer(elmevio.ufn.intf.types.DatabaseServerOption server) {
      schema.runtime.err.SchemaException.ensure(server != null);
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFile);
    }

    public virtual elmevio.reportschema.fileFormat.ElmevioGrs setUfnFile(elmevio.reportschema.fileFormat.UFNFilePath ufnFileOrNull) {
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFileOrNull);
    }

    public override bool Equals(object obj) {
      return obj is ElmevioGrs && eq((ElmevioGrs) obj);
    }

    /// <summary>
    /// The same reference returns true at once. Otherwise the nine helpers run in field order, and
    /// &amp;&amp; stops at the first part that differs.
    /// </summary>
    public virtual bool eq(ElmevioGrs obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRpt(this, obj) && eqData(this, obj) && eqDataLimits(this, obj) && eqOddl(this, obj) && eqOddlSchema(this, obj) && eqArgs(this, obj) && eqDataLimit(this, obj) && eqServer(this, obj) && eqUfnFile(this, obj);
    }

    /// <summary>
    /// Null on both sides counts as equal and null on one side as unequal, before rpt's own eq is
    /// called. Every helper below uses this same shape for its part.
    /// </summary>
    private static bool eqRpt(elmevio.reportschema.fileFormat.ElmevioGrs o1, elmevio.reportschema.fileFormat.ElmevioGrs o2) {
      elmevio.reportschema.document.ReportSchema rpt1 = o1.getRpt();
      elmevio.reportschema.document.ReportSchema rpt2 = o2.getRpt();
      if (rpt1 == null) {
        return rpt2 == null;
      }
      return rpt2 != null && rpt1.eq(rpt2);
    }

    private static bool eqData(elmevio.reportschema.fileFormat.ElmevioGrs o1, elmevio.reportschema.fileFormat.ElmevioGrs o2) {
      elmevio.odl.intf.types.datatypes.TreeData data1 = o1.getData();
      elmevio.odl.intf.types.datatypes.TreeData data2 = o2.getData();
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.eq(data2);
    }

    /// <summary>
    /// For example, a value with dataLimits null and another with dataLimits set are unequal, even
    /// when all eight other parts match.
    /// </summary>
    private static bool eqDataLimits(elmevio.reportschema.fileFormat.ElmevioGrs o1, elmevio.reportschema.fileFormat.ElmevioGrs o2) {
      elmevio.odl.intf.types.datatypes.TreeDataLimits dataLimits1 = o1.tryGetDataLimits();
      elmevio.odl.intf.types.datatypes.TreeDataLimits dataLimits2 = o2.tryGetDataLimits();
      if (dataLimits1 == null) {
        return dataLimits2 == null;
      }
      return dataLimits2 != null && dataLimits1.eq(dataLimits2);
    }

    private static bool eqOddl(elmevio.reportschema.fileFormat.ElmevioGrs o1, elmevio.reportschema.fileFormat.ElmevioGrs o2) {
      elmevio.odl.intf.types.erschema.ODDLCompact oddl1 = o1.tryGetOddl();
      elmevio.odl.intf.types.erschema.ODDLCompact oddl2 = o2.tryGetOddl();
      if (oddl1 == null) {
        return oddl2 == null;
      }
      return oddl2 != null && oddl1.eq(oddl2);
    }

    private static bool eqOddlSchema(elmevio.reportschema.fileFormat.ElmevioGrs o1, elmevio.reportschema.fileFormat.ElmevioGrs o2) {
      elmevio.odl.intf.types.erschema.ODDLSchema oddlSchema1 = o1.tryGetOddlSchema();
      elmevio.odl.intf.types.erschema.ODDLSchema oddlSchema2 = o2.tryGetOddlSchema();
      if (oddlSchema1 == null) {
        return oddlSchema2 == null;
      }
      return oddlSchema2 != null && oddlSchema1.eq(oddlSchema2);
    }

    private static bool eqArgs(elmevio.reportschema.fileFormat.ElmevioGrs o1, elmevio.reportschema.fileFormat.ElmevioGrs o2) {
      elmevio.odl.intf.types.query.RSQueryArgs args1 = o1.getArgs();
      elmevio.odl.intf.types.query.RSQueryArgs args2 = o2.getArgs();
      if (args1 == null) {
        return args2 == null;
      }
      return args2 != null && args1.eq(args2);
    }

    private static bool eqDataLimit(elmevio.reportschema.fileFormat.ElmevioGrs o1, elmevio.reportschema.fileFormat.ElmevioGrs o2) {
      elmevio.odl.intf.types.query.DataLimit dataLimit1 = o1.tryGetDataLimit();
      elmevio.odl.intf.types.query.DataLimit dataLimit2 = o2.tryGetDataLimit();
      if (dataLimit1 == null) {
        return dataLimit2 == null;
      }
      return dataLimit2 != null && dataLimit1.eq(dataLimit2);
    }

    private static bool eqServer(elmevio.reportschema.fileFormat.ElmevioGrs o1, elmevio.reportschema.fileFormat.ElmevioGrs o2) {
      elmevio.ufn.intf.types.DatabaseServerOption server1 = o1.getServer();
      elmevio.ufn.intf.types.DatabaseServerOption server2 = o2.getServer();
      if (server1 == null) {
        return server2 == null;
      }
      return server2 != null && server1.eq(server2);
    }

    private static bool eqUfnFile(elmevio.reportschema.fileFormat.ElmevioGrs o1, elmevio.reportschema.fileFormat.ElmevioGrs o2) {
      elmevio.reportschema.fileFormat.UFNFilePath ufnFile1 = o1.tryGetUfnFile();
      elmevio.reportschema.fileFormat.UFNFilePath ufnFile2 = o2.tryGetUfnFile();
      if (ufnFile1 == null) {
        return ufnFile2 == null;
      }
      return ufnFile2 != null && ufnFile1.eq(ufnFile2);
    }

    /// <summary>
    /// Lists all nine parts in field order through the getters. Each label is written even when its
    /// optional part is null.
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
      buffer.append("dataLimits=");
      buffer.append((object) tryGetDataLimits());
      buffer.append(", ");
      buffer.append("oddl=");
      buffer.append((object) tryGetOddl());
      buffer.append(", ");
      buffer.append("oddlSchema=");
      buffer.append((object) tryGetOddlSchema());
      buffer.append(", ");
      buffer.append("args=");
      buffer.append((object) getArgs());
      buffer.append(", ");
      buffer.append("dataLimit=");
      buffer.append((object) tryGetDataLimit());
      buffer.append(", ");
      buffer.append("server=");
      buffer.append((object) getServer());
      buffer.append(", ");
      buffer.append("ufnFile=");
      buffer.append((object) tryGetUfnFile());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each part's hash plus a fixed per-part offset. The fields
    /// are read directly, not through the getters. A null optional part contributes its offset
    /// alone.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // rpt, data, args and server are hashed without null tests, because create and the set
        // methods require them to be non-null.
        h ^= rpt.GetHashCode() + 1227387558;
        h ^= data.GetHashCode() + -606122758;
        h ^= dataLimits != null ? dataLimits.GetHashCode() + -1028177486 : -1028177486;
        h ^= oddl != null ? oddl.GetHashCode() + -605792659 : -605792659;
        h ^= oddlSchema != null ? oddlSchema.GetHashCode() + -770100626 : -770100626;
        h ^= args.GetHashCode() + -606196179;
        h ^= dataLimit != null ? dataLimit.GetHashCode() + 382474977 : 382474977;
        h ^= server.GetHashCode() + 2064677011;
        h ^= ufnFile != null ? ufnFile.GetHashCode() + 1378994121 : 1378994121;
        // Keeps 0 as the not-computed marker. A computed 0 is stored as TYPE_HASH, so later calls
        // read the cache instead of recomputing.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
