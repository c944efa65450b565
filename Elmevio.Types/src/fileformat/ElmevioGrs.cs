/*
 * Immutable record of nine parts, in index order rpt, data, dataLimits, oddl, oddlSchema, args,
 * dataLimit, server, ufnFile; rpt, data, args and server must be non-null, and the other five may
 * be null. It has the same shape as DataReport: a checked create factory, copy-on-set methods,
 * null-aware equality field by field, a lazily cached hash, a Constr builder filled one field at a
 * time, and a FieldTraverser that reads by index. Because required and optional fields interleave,
 * the builder switches between checked handling at indices 0, 1, 5 and 7 and null-tolerant
 * handling at 2, 3, 4, 6 and 8.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ElmevioGrs : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// The same schema object DataReport exposes; both come from MetaSchemaElmevioGrs.SCHEMA.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ElmevioGrs";

    /// <summary>
    /// Fills SCHEMA before the type is first used.
    /// </summary>
    static ElmevioGrs() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode and the value kept if the mix comes out as 0; it is not the seed
    /// DataReport uses.
    /// </summary>
    private const int TYPE_HASH = 1303828619;

    /// <summary>
    /// Hash cache, 0 until GetHashCode first runs.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.ReportSchema rpt;

    private readonly elmevio.fileformat.types.datatypes.TreeData data;

    /// <summary>
    /// Optional TreeDataLimits at index 2, separate from dataLimit at index 6, which has type
    /// DataLimit.
    /// </summary>
    private readonly elmevio.fileformat.types.datatypes.TreeDataLimits dataLimits;

    private readonly elmevio.fileformat.types.erschema.ODDLCompact oddl;

    /// <summary>
    /// Optional and independent of oddl: either, both or neither may be null.
    /// </summary>
    private readonly elmevio.fileformat.types.erschema.ODDLSchema oddlSchema;

    private readonly elmevio.fileformat.types.query.RSQueryArgs args;

    /// <summary>
    /// Optional DataLimit at index 6, between the required args and server.
    /// </summary>
    private readonly elmevio.fileformat.types.query.DataLimit dataLimit;

    /// <summary>
    /// Required; checked in create and setServer.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.DatabaseServerOption server;

    /// <summary>
    /// Optional last field, index 8.
    /// </summary>
    private readonly elmevio.fileformat.UFNFilePath ufnFile;

    /// <summary>
    /// Unchecked, so it is reached only through create and the set methods, which either check a
    /// required argument or copy parts from an instance that was already checked.
    /// </summary>
    private ElmevioGrs(elmevio.fileformat.types.document.ReportSchema rpt, elmevio.fileformat.types.datatypes.TreeData data, elmevio.fileformat.types.datatypes.TreeDataLimits dataLimits, elmevio.fileformat.types.erschema.ODDLCompact oddl, elmevio.fileformat.types.erschema.ODDLSchema oddlSchema, elmevio.fileformat.types.query.RSQueryArgs args, elmevio.fileformat.types.query.DataLimit dataLimit, elmevio.fileformat.types.ufn.DatabaseServerOption server, elmevio.fileformat.UFNFilePath ufnFile) {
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
    /// Takes nine parameters in field order. The four required ones are checked with
    /// SchemaException.ensure, and the five OrNull ones are stored as given, null included.
    /// </summary>
    public static elmevio.fileformat.ElmevioGrs create(elmevio.fileformat.types.document.ReportSchema rpt, elmevio.fileformat.types.datatypes.TreeData data, elmevio.fileformat.types.datatypes.TreeDataLimits dataLimitsOrNull, elmevio.fileformat.types.erschema.ODDLCompact oddlOrNull, elmevio.fileformat.types.erschema.ODDLSchema oddlSchemaOrNull, elmevio.fileformat.types.query.RSQueryArgs args, elmevio.fileformat.types.query.DataLimit dataLimitOrNull, elmevio.fileformat.types.ufn.DatabaseServerOption server, elmevio.fileformat.UFNFilePath ufnFileOrNull) {
      schema.runtime.err.SchemaException.ensure(rpt != null);
      schema.runtime.err.SchemaException.ensure(data != null);
      schema.runtime.err.SchemaException.ensure(args != null);
      schema.runtime.err.SchemaException.ensure(server != null);
      return new ElmevioGrs(rpt, data, dataLimitsOrNull, oddlOrNull, oddlSchemaOrNull, args, dataLimitOrNull, server, ufnFileOrNull);
    }

    public virtual elmevio.fileformat.types.document.ReportSchema getRpt() {
      return rpt;
    }

    public virtual elmevio.fileformat.types.datatypes.TreeData getData() {
      return data;
    }

    /// <summary>
    /// Null when not set; every getter for an optional field carries the tryGet prefix.
    /// </summary>
    public virtual elmevio.fileformat.types.datatypes.TreeDataLimits tryGetDataLimits() {
      return dataLimits;
    }

    public virtual elmevio.fileformat.types.erschema.ODDLCompact tryGetOddl() {
      return oddl;
    }

    public virtual elmevio.fileformat.types.erschema.ODDLSchema tryGetOddlSchema() {
      return oddlSchema;
    }

    public virtual elmevio.fileformat.types.query.RSQueryArgs getArgs() {
      return args;
    }

    public virtual elmevio.fileformat.types.query.DataLimit tryGetDataLimit() {
      return dataLimit;
    }

    public virtual elmevio.fileformat.types.ufn.DatabaseServerOption getServer() {
      return server;
    }

    public virtual elmevio.fileformat.UFNFilePath tryGetUfnFile() {
      return ufnFile;
    }

    /// <summary>
    /// Each set method builds a new instance with one part swapped and the other eight shared; the
    /// original is untouched, and the new instance computes its own hash later.
    /// </summary>
    public virtual elmevio.fileformat.ElmevioGrs setRpt(elmevio.fileformat.types.document.ReportSchema rpt) {
      schema.runtime.err.SchemaException.ensure(rpt != null);
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFile);
    }

    public virtual elmevio.fileformat.ElmevioGrs setData(elmevio.fileformat.types.datatypes.TreeData data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFile);
    }

    /// <summary>
    /// No null check: null removes the optional dataLimits.
    /// </summary>
    public virtual elmevio.fileformat.ElmevioGrs setDataLimits(elmevio.fileformat.types.datatypes.TreeDataLimits dataLimitsOrNull) {
      return new ElmevioGrs(rpt, data, dataLimitsOrNull, oddl, oddlSchema, args, dataLimit, server, ufnFile);
    }

    public virtual elmevio.fileformat.ElmevioGrs setOddl(elmevio.fileformat.types.erschema.ODDLCompact oddlOrNull) {
      return new ElmevioGrs(rpt, data, dataLimits, oddlOrNull, oddlSchema, args, dataLimit, server, ufnFile);
    }

    public virtual elmevio.fileformat.ElmevioGrs setOddlSchema(elmevio.fileformat.types.erschema.ODDLSchema oddlSchemaOrNull) {
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchemaOrNull, args, dataLimit, server, ufnFile);
    }

    public virtual elmevio.fileformat.ElmevioGrs setArgs(elmevio.fileformat.types.query.RSQueryArgs args) {
      schema.runtime.err.SchemaException.ensure(args != null);
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFile);
    }

    public virtual elmevio.fileformat.ElmevioGrs setDataLimit(elmevio.fileformat.types.query.DataLimit dataLimitOrNull) {
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimitOrNull, server, ufnFile);
    }

    /// <summary>
    /// server is required, so null is rejected here as it is in create.
    /// </summary>
    public virtual elmevio.fileformat.ElmevioGrs setServer(elmevio.fileformat.types.ufn.DatabaseServerOption server) {
      schema.runtime.err.SchemaException.ensure(server != null);
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFile);
    }

    public virtual elmevio.fileformat.ElmevioGrs setUfnFile(elmevio.fileformat.UFNFilePath ufnFileOrNull) {
      return new ElmevioGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFileOrNull);
    }

    /// <summary>
    /// Type test first: anything that is not an ElmevioGrs is never equal, even a DataReport with
    /// the same parts.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ElmevioGrs && eq((ElmevioGrs) obj);
    }

    /// <summary>
    /// Reference equality short-circuits. Otherwise fields are compared in index order with
    /// &amp;&amp;, so the first field that differs ends the work.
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

    private static bool eqRpt(elmevio.fileformat.ElmevioGrs o1, elmevio.fileformat.ElmevioGrs o2) {
      elmevio.fileformat.types.document.ReportSchema rpt1 = o1.getRpt();
      elmevio.fileformat.types.document.ReportSchema rpt2 = o2.getRpt();
      if (rpt1 == null) {
        return rpt2 == null;
      }
      return rpt2 != null && rpt1.eq(rpt2);
    }

    private static bool eqData(elmevio.fileformat.ElmevioGrs o1, elmevio.fileformat.ElmevioGrs o2) {
      elmevio.fileformat.types.datatypes.TreeData data1 = o1.getData();
      elmevio.fileformat.types.datatypes.TreeData data2 = o2.getData();
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.eq(data2);
    }

    /// <summary>
    /// Same null-aware rule as the other helpers: both null is equal, exactly one null is not, and
    /// otherwise TreeDataLimits.eq decides.
    /// </summary>
    private static bool eqDataLimits(elmevio.fileformat.ElmevioGrs o1, elmevio.fileformat.ElmevioGrs o2) {
      elmevio.fileformat.types.datatypes.TreeDataLimits dataLimits1 = o1.tryGetDataLimits();
      elmevio.fileformat.types.datatypes.TreeDataLimits dataLimits2 = o2.tryGetDataLimits();
      if (dataLimits1 == null) {
        return dataLimits2 == null;
      }
      return dataLimits2 != null && dataLimits1.eq(dataLimits2);
    }

    private static bool eqOddl(elmevio.fileformat.ElmevioGrs o1, elmevio.fileformat.ElmevioGrs o2) {
      elmevio.fileformat.types.erschema.ODDLCompact oddl1 = o1.tryGetOddl();
      elmevio.fileformat.types.erschema.ODDLCompact oddl2 = o2.tryGetOddl();
      if (oddl1 == null) {
        return oddl2 == null;
      }
      return oddl2 != null && oddl1.eq(oddl2);
    }

    private static bool eqOddlSchema(elmevio.fileformat.ElmevioGrs o1, elmevio.fileformat.ElmevioGrs o2) {
      elmevio.fileformat.types.erschema.ODDLSchema oddlSchema1 = o1.tryGetOddlSchema();
      elmevio.fileformat.types.erschema.ODDLSchema oddlSchema2 = o2.tryGetOddlSchema();
      if (oddlSchema1 == null) {
        return oddlSchema2 == null;
      }
      return oddlSchema2 != null && oddlSchema1.eq(oddlSchema2);
    }

    private static bool eqArgs(elmevio.fileformat.ElmevioGrs o1, elmevio.fileformat.ElmevioGrs o2) {
      elmevio.fileformat.types.query.RSQueryArgs args1 = o1.getArgs();
      elmevio.fileformat.types.query.RSQueryArgs args2 = o2.getArgs();
      if (args1 == null) {
        return args2 == null;
      }
      return args2 != null && args1.eq(args2);
    }

    private static bool eqDataLimit(elmevio.fileformat.ElmevioGrs o1, elmevio.fileformat.ElmevioGrs o2) {
      elmevio.fileformat.types.query.DataLimit dataLimit1 = o1.tryGetDataLimit();
      elmevio.fileformat.types.query.DataLimit dataLimit2 = o2.tryGetDataLimit();
      if (dataLimit1 == null) {
        return dataLimit2 == null;
      }
      return dataLimit2 != null && dataLimit1.eq(dataLimit2);
    }

    /// <summary>
    /// server is required, yet this helper handles null the same way as the rest.
    /// </summary>
    private static bool eqServer(elmevio.fileformat.ElmevioGrs o1, elmevio.fileformat.ElmevioGrs o2) {
      elmevio.fileformat.types.ufn.DatabaseServerOption server1 = o1.getServer();
      elmevio.fileformat.types.ufn.DatabaseServerOption server2 = o2.getServer();
      if (server1 == null) {
        return server2 == null;
      }
      return server2 != null && server1.eq(server2);
    }

    private static bool eqUfnFile(elmevio.fileformat.ElmevioGrs o1, elmevio.fileformat.ElmevioGrs o2) {
      elmevio.fileformat.UFNFilePath ufnFile1 = o1.tryGetUfnFile();
      elmevio.fileformat.UFNFilePath ufnFile2 = o2.tryGetUfnFile();
      if (ufnFile1 == null) {
        return ufnFile2 == null;
      }
      return ufnFile2 != null && ufnFile1.eq(ufnFile2);
    }

    /// <summary>
    /// The text lists all nine parts in index order, for example {rpt=..., data=...,
    /// dataLimits=..., ..., ufnFile=...}, each appended as an object whether present or null.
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
    /// Same lazy scheme as DataReport: start from the seed, then for each field XOR in its hash
    /// plus that field's own constant. The fields both types share (rpt, data, oddl, args) use the
    /// same constants in both.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // rpt, data, args and server are dereferenced directly, relying on the non-null checks in
        // create.
        h ^= rpt.GetHashCode() + 1227387558;
        h ^= data.GetHashCode() + -606122758;
        // Each optional field contributes only its constant when null, so an absent part still
        // changes the hash.
        h ^= dataLimits != null ? dataLimits.GetHashCode() + -1028177486 : -1028177486;
        h ^= oddl != null ? oddl.GetHashCode() + -605792659 : -605792659;
        h ^= oddlSchema != null ? oddlSchema.GetHashCode() + -770100626 : -770100626;
        h ^= args.GetHashCode() + -606196179;
        h ^= dataLimit != null ? dataLimit.GetHashCode() + 382474977 : 382474977;
        h ^= server.GetHashCode() + 2064677011;
        h ^= ufnFile != null ? ufnFile.GetHashCode() + 1378994121 : 1378994121;
        // A zero result becomes TYPE_HASH, so the cache never reads as unset.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Marks the value as a struct for generic traversal, which then reads fields through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ElmevioGrs.FieldTraverser(this);
    }

    /// <summary>
    /// Starts an empty builder; see Constr for the call order.
    /// </summary>
    public static ElmevioGrs.Constr constructor() {
      return new ElmevioGrs.Constr();
    }

    /// <summary>
    /// Builder driven in fixed order: for each index 0 to 8, call nextFieldConstr and fill the
    /// returned sub-builder, or, for indices 2, 3, 4, 6 and 8 only, call skipNextOptField; then
    /// call done and dispose. Example: to leave out dataLimits, call nextFieldConstr twice (rpt,
    /// data), then skipNextOptField, which closes the data builder and nulls dataLimitsVal, then
    /// carry on from index 3.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Count of fields opened or skipped so far, from 0 to 9; disposePrevious works on index
      /// next-1.
      /// </summary>
      private int next;

      /// <summary>
      /// Guards against building before done and against a second call to done.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Open sub-builder for rpt; each of the nine ConstrOrNull fields holds a builder only
      /// between the opening of its field and the next step.
      /// </summary>
      private elmevio.fileformat.types.document.ReportSchema.Constr rptConstrOrNull;

      private elmevio.fileformat.types.datatypes.TreeData.Constr dataConstrOrNull;

      private elmevio.fileformat.types.datatypes.TreeDataLimits.Constr dataLimitsConstrOrNull;

      private elmevio.fileformat.types.erschema.ODDLCompact.Constr oddlConstrOrNull;

      private elmevio.fileformat.types.erschema.ODDLSchema.Constr oddlSchemaConstrOrNull;

      private elmevio.fileformat.types.query.RSQueryArgs.Constr argsConstrOrNull;

      private elmevio.fileformat.types.query.DataLimit.Constr dataLimitConstrOrNull;

      private elmevio.fileformat.types.ufn.DatabaseServerOption.Constr serverConstrOrNull;

      private elmevio.fileformat.UFNFilePath.Constr ufnFileConstrOrNull;

      /// <summary>
      /// Finished values; optional ones stay null when skipped.
      /// </summary>
      private elmevio.fileformat.types.document.ReportSchema rptVal;

      private elmevio.fileformat.types.datatypes.TreeData dataVal;

      private elmevio.fileformat.types.datatypes.TreeDataLimits dataLimitsVal;

      private elmevio.fileformat.types.erschema.ODDLCompact oddlVal;

      private elmevio.fileformat.types.erschema.ODDLSchema oddlSchemaVal;

      private elmevio.fileformat.types.query.RSQueryArgs argsVal;

      private elmevio.fileformat.types.query.DataLimit dataLimitVal;

      private elmevio.fileformat.types.ufn.DatabaseServerOption serverVal;

      private elmevio.fileformat.UFNFilePath ufnFileVal;

      /// <summary>
      /// Sub-builders start null; the Val fields keep their default null until filled.
      /// </summary>
      public Constr() {
        next = 0;
        isDone = false;
        rptConstrOrNull = null;
        dataConstrOrNull = null;
        dataLimitsConstrOrNull = null;
        oddlConstrOrNull = null;
        oddlSchemaConstrOrNull = null;
        argsConstrOrNull = null;
        dataLimitConstrOrNull = null;
        serverConstrOrNull = null;
        ufnFileConstrOrNull = null;
      }

      /// <summary>
      /// Wraps this builder, and all wrappers share its counters.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ElmevioGrs.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Refuses to build until done has run; create then applies its required-field checks to the
      /// gathered values.
      /// </summary>
      public virtual ElmevioGrs dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ElmevioGrs.create(rptVal, dataVal, dataLimitsVal, oddlVal, oddlSchemaVal, argsVal, dataLimitVal, serverVal, ufnFileVal);
      }

      /// <summary>
      /// Stateless adapter: every operation reads and writes the owner's fields.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.ElmevioGrs.Constr owner;

        /// <summary>
        /// Finishes the field at index next-1. Required indices 0, 1, 5 and 7 pass their
        /// sub-builder to errN and then dispose it. Optional indices 2, 3, 4, 6 and 8 dispose only
        /// if a sub-builder exists, since a skipped field never got one.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            // Nothing has been opened yet when next is 0.
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.rptConstrOrNull);
              owner.rptVal = owner.rptConstrOrNull.dispose();
              owner.rptConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.dataConstrOrNull);
              owner.dataVal = owner.dataConstrOrNull.dispose();
              owner.dataConstrOrNull = null;
              break;
            case 2 :
              // A skipped dataLimits has no sub-builder, and dataLimitsVal already holds the null
              // that skipNextOptField set.
              if (owner.dataLimitsConstrOrNull != null) {
                owner.dataLimitsVal = owner.dataLimitsConstrOrNull.dispose();
                owner.dataLimitsConstrOrNull = null;
              }
              break;
            case 3 :
              if (owner.oddlConstrOrNull != null) {
                owner.oddlVal = owner.oddlConstrOrNull.dispose();
                owner.oddlConstrOrNull = null;
              }
              break;
            case 4 :
              if (owner.oddlSchemaConstrOrNull != null) {
                owner.oddlSchemaVal = owner.oddlSchemaConstrOrNull.dispose();
                owner.oddlSchemaConstrOrNull = null;
              }
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.argsConstrOrNull);
              owner.argsVal = owner.argsConstrOrNull.dispose();
              owner.argsConstrOrNull = null;
              break;
            case 6 :
              if (owner.dataLimitConstrOrNull != null) {
                owner.dataLimitVal = owner.dataLimitConstrOrNull.dispose();
                owner.dataLimitConstrOrNull = null;
              }
              break;
            case 7 :
              schema.runtime.err.SchemaException.errN(owner.serverConstrOrNull);
              owner.serverVal = owner.serverConstrOrNull.dispose();
              owner.serverConstrOrNull = null;
              break;
            case 8 :
              if (owner.ufnFileConstrOrNull != null) {
                owner.ufnFileVal = owner.ufnFileConstrOrNull.dispose();
                owner.ufnFileConstrOrNull = null;
              }
              break;
            // Indices beyond 8 only arise after all nine fields are used up.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the last field, then opens the one at next and returns its sub-builder as an
        /// UntypedConstr. Example: with next at 5, it closes field 4 (oddlSchema, if opened), sets
        /// next to 6 and returns a new RSQueryArgs builder for args.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.rptConstrOrNull = elmevio.fileformat.types.document.ReportSchema.constructor();
              result = owner.rptConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.dataConstrOrNull = elmevio.fileformat.types.datatypes.TreeData.constructor();
              result = owner.dataConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.dataLimitsConstrOrNull = elmevio.fileformat.types.datatypes.TreeDataLimits.constructor();
              result = owner.dataLimitsConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.oddlConstrOrNull = elmevio.fileformat.types.erschema.ODDLCompact.constructor();
              result = owner.oddlConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.oddlSchemaConstrOrNull = elmevio.fileformat.types.erschema.ODDLSchema.constructor();
              result = owner.oddlSchemaConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.argsConstrOrNull = elmevio.fileformat.types.query.RSQueryArgs.constructor();
              result = owner.argsConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.dataLimitConstrOrNull = elmevio.fileformat.types.query.DataLimit.constructor();
              result = owner.dataLimitConstrOrNull.asUntyped();
              break;
            case 7 :
              owner.serverConstrOrNull = elmevio.fileformat.types.ufn.DatabaseServerOption.constructor();
              result = owner.serverConstrOrNull.asUntyped();
              break;
            case 8 :
              owner.ufnFileConstrOrNull = elmevio.fileformat.UFNFilePath.constructor();
              result = owner.ufnFileConstrOrNull.asUntyped();
              break;
            // Calling again after field 8 throws; done must come next instead.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Closes the prior field, then consumes index next as absent. Only optional indices may be
        /// skipped; trying to skip a required field such as server at 7 throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 2 :
              owner.dataLimitsVal = null;
              break;
            case 3 :
              owner.oddlVal = null;
              break;
            case 4 :
              owner.oddlSchemaVal = null;
              break;
            case 6 :
              owner.dataLimitVal = null;
              break;
            case 8 :
              owner.ufnFileVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all nine indices to be used (next == 9). The final disposePrevious closes field
        /// 8, ufnFile, which no later call would reach, and then isDone is set so dispose can run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 9);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ElmevioGrs.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Reads fields by the same indices the builder uses, so generic code can walk the value in
    /// that order.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.ElmevioGrs obj;

      /// <summary>
      /// Returns the stored part, which may be null for indices 2, 3, 4, 6 and 8; any index outside
      /// 0 to 8 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getRpt();
            break;
          case 1 :
            result = obj.getData();
            break;
          case 2 :
            result = obj.tryGetDataLimits();
            break;
          case 3 :
            result = obj.tryGetOddl();
            break;
          case 4 :
            result = obj.tryGetOddlSchema();
            break;
          case 5 :
            result = obj.getArgs();
            break;
          case 6 :
            result = obj.tryGetDataLimit();
            break;
          case 7 :
            result = obj.getServer();
            break;
          case 8 :
            result = obj.tryGetUfnFile();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, matching skipNextDefField, since no field carries a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ElmevioGrs obj) {
        this.obj = obj;
      }
    }
  }
}
