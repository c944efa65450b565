/*
 * Holds an immutable record of four values: a report schema, tree data, an optional ODDL schema
 * and query arguments. Instances come only from create, which rejects null for every field but the
 * ODDL schema, and each set method returns a new record instead of changing this one. Equality
 * compares the fields one by one, and the hash is computed once and cached. For the schema
 * runtime, Constr and its FieldConstr build a record field by field in the fixed order 0 to 3, and
 * FieldTraverser reads the fields back by the same indexes.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.repository {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ReposedReport : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Taken from MetaSchemaElmevioGrs in the static constructor, so this type reports that schema
    /// as its own.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ReposedReport";

    static ReposedReport() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and the value stored instead of a computed 0, because 0 in hash means
    /// the hash has not been computed yet.
    /// </summary>
    private const int TYPE_HASH = 1361677524;

    /// <summary>
    /// Lazily filled cache for GetHashCode; it is not readonly so the first call can store the
    /// result.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.ReportSchema rpt;

    private readonly elmevio.fileformat.types.datatypes.TreeData data;

    /// <summary>
    /// The only field allowed to be null; its accessor is named tryGet, and equality and hashing
    /// treat null as a value of its own.
    /// </summary>
    private readonly elmevio.fileformat.types.erschema.ODDLSchema oddlSchema;

    private readonly elmevio.fileformat.types.query.RSQueryArgs args;

    /// <summary>
    /// Does no checks itself; create and the set methods apply the null rules before calling it.
    /// </summary>
    private ReposedReport(elmevio.fileformat.types.document.ReportSchema rpt, elmevio.fileformat.types.datatypes.TreeData data, elmevio.fileformat.types.erschema.ODDLSchema oddlSchema, elmevio.fileformat.types.query.RSQueryArgs args) {
      hash = 0;
      this.rpt = rpt;
      this.data = data;
      this.oddlSchema = oddlSchema;
      this.args = args;
    }

    /// <summary>
    /// rpt, data and args must be non-null or ensure rejects the call; a null oddlSchemaOrNull is
    /// stored as "no ODDL schema".
    /// </summary>
    public static elmevio.fileformat.types.repository.ReposedReport create(elmevio.fileformat.types.document.ReportSchema rpt, elmevio.fileformat.types.datatypes.TreeData data, elmevio.fileformat.types.erschema.ODDLSchema oddlSchemaOrNull, elmevio.fileformat.types.query.RSQueryArgs args) {
      schema.runtime.err.SchemaException.ensure(rpt != null);
      schema.runtime.err.SchemaException.ensure(data != null);
      schema.runtime.err.SchemaException.ensure(args != null);
      return new ReposedReport(rpt, data, oddlSchemaOrNull, args);
    }

    public virtual elmevio.fileformat.types.document.ReportSchema getRpt() {
      return rpt;
    }

    public virtual elmevio.fileformat.types.datatypes.TreeData getData() {
      return data;
    }

    public virtual elmevio.fileformat.types.erschema.ODDLSchema tryGetOddlSchema() {
      return oddlSchema;
    }

    public virtual elmevio.fileformat.types.query.RSQueryArgs getArgs() {
      return args;
    }

    /// <summary>
    /// Like every set method here, this returns a new record with one field replaced and the other
    /// references reused, so this record and its cached hash stay valid.
    /// </summary>
    public virtual elmevio.fileformat.types.repository.ReposedReport setRpt(elmevio.fileformat.types.document.ReportSchema rpt) {
      schema.runtime.err.SchemaException.ensure(rpt != null);
      return new ReposedReport(rpt, data, oddlSchema, args);
    }

    public virtual elmevio.fileformat.types.repository.ReposedReport setData(elmevio.fileformat.types.datatypes.TreeData data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new ReposedReport(rpt, data, oddlSchema, args);
    }

    /// <summary>
    /// Has no null check, so passing null gives a copy with no ODDL schema.
    /// </summary>
    public virtual elmevio.fileformat.types.repository.ReposedReport setOddlSchema(elmevio.fileformat.types.erschema.ODDLSchema oddlSchemaOrNull) {
      return new ReposedReport(rpt, data, oddlSchemaOrNull, args);
    }

    public virtual elmevio.fileformat.types.repository.ReposedReport setArgs(elmevio.fileformat.types.query.RSQueryArgs args) {
      schema.runtime.err.SchemaException.ensure(args != null);
      return new ReposedReport(rpt, data, oddlSchema, args);
    }

    public override bool Equals(object obj) {
      return obj is ReposedReport && eq((ReposedReport) obj);
    }

    /// <summary>
    /// The reference check settles the same-object case at once; otherwise the fields are compared
    /// in declaration order, stopping at the first mismatch, each by its own type's eq.
    /// </summary>
    public virtual bool eq(ReposedReport obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRpt(this, obj) && eqData(this, obj) && eqOddlSchema(this, obj) && eqArgs(this, obj);
    }

    /// <summary>
    /// The four helpers share one shape: two nulls match, one null does not, and otherwise the
    /// field type's eq decides; only the ODDL schema can be null on a record made through create or
    /// the set methods.
    /// </summary>
    private static bool eqRpt(elmevio.fileformat.types.repository.ReposedReport o1, elmevio.fileformat.types.repository.ReposedReport o2) {
      elmevio.fileformat.types.document.ReportSchema rpt1 = o1.getRpt();
      elmevio.fileformat.types.document.ReportSchema rpt2 = o2.getRpt();
      if (rpt1 == null) {
        return rpt2 == null;
      }
      return rpt2 != null && rpt1.eq(rpt2);
    }

    private static bool eqData(elmevio.fileformat.types.repository.ReposedReport o1, elmevio.fileformat.types.repository.ReposedReport o2) {
      elmevio.fileformat.types.datatypes.TreeData data1 = o1.getData();
      elmevio.fileformat.types.datatypes.TreeData data2 = o2.getData();
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.eq(data2);
    }

    private static bool eqOddlSchema(elmevio.fileformat.types.repository.ReposedReport o1, elmevio.fileformat.types.repository.ReposedReport o2) {
      elmevio.fileformat.types.erschema.ODDLSchema oddlSchema1 = o1.tryGetOddlSchema();
      elmevio.fileformat.types.erschema.ODDLSchema oddlSchema2 = o2.tryGetOddlSchema();
      if (oddlSchema1 == null) {
        return oddlSchema2 == null;
      }
      return oddlSchema2 != null && oddlSchema1.eq(oddlSchema2);
    }

    private static bool eqArgs(elmevio.fileformat.types.repository.ReposedReport o1, elmevio.fileformat.types.repository.ReposedReport o2) {
      elmevio.fileformat.types.query.RSQueryArgs args1 = o1.getArgs();
      elmevio.fileformat.types.query.RSQueryArgs args2 = o2.getArgs();
      if (args1 == null) {
        return args2 == null;
      }
      return args2 != null && args1.eq(args2);
    }

    /// <summary>
    /// Renders as {rpt=..., data=..., oddlSchema=..., args=...}, each field in its own string form;
    /// the cast to object selects the general append overload.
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
      buffer.append("oddlSchema=");
      buffer.append((object) tryGetOddlSchema());
      buffer.append(", ");
      buffer.append("args=");
      buffer.append((object) getArgs());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus its own constant, so equal values
    /// in different fields change the result differently; a missing ODDL schema adds only its
    /// constant. If the XOR lands on 0, TYPE_HASH is stored instead, so the cache check does not
    /// see the hash as uncomputed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= rpt.GetHashCode() + 1227387558;
        h ^= data.GetHashCode() + -606122758;
        h ^= oddlSchema != null ? oddlSchema.GetHashCode() + -770100626 : -770100626;
        h ^= args.GetHashCode() + -606196179;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this object as a struct through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ReposedReport.FieldTraverser(this);
    }

    /// <summary>
    /// Starts an empty builder; hand asUntyped() to the runtime, and call dispose only after the
    /// runtime has called done.
    /// </summary>
    public static ReposedReport.Constr constructor() {
      return new ReposedReport.Constr();
    }

    /// <summary>
    /// Builder state that FieldConstr reads and changes: next counts the fields started, each
    /// ...ConstrOrNull slot holds the sub-constructor of a field still open, and each ...Val slot
    /// holds a finished value until dispose.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.ReportSchema.Constr rptConstrOrNull;

      private elmevio.fileformat.types.datatypes.TreeData.Constr dataConstrOrNull;

      private elmevio.fileformat.types.erschema.ODDLSchema.Constr oddlSchemaConstrOrNull;

      private elmevio.fileformat.types.query.RSQueryArgs.Constr argsConstrOrNull;

      private elmevio.fileformat.types.document.ReportSchema rptVal;

      private elmevio.fileformat.types.datatypes.TreeData dataVal;

      private elmevio.fileformat.types.erschema.ODDLSchema oddlSchemaVal;

      private elmevio.fileformat.types.query.RSQueryArgs argsVal;

      public Constr() {
        next = 0;
        isDone = false;
        rptConstrOrNull = null;
        dataConstrOrNull = null;
        oddlSchemaConstrOrNull = null;
        argsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ReposedReport.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run; create then applies its null rules to the collected values.
      /// </summary>
      public virtual ReposedReport dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ReposedReport.create(rptVal, dataVal, oddlSchemaVal, argsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.repository.ReposedReport.Constr owner;

        /// <summary>
        /// Finishes the field opened by the previous call, whose index is next-1, where -1 means no
        /// field has been opened. Required fields use errN to reject a missing sub-constructor.
        /// Field 2 checks for null instead, because skipNextOptField leaves no builder to finish.
        /// Each slot is cleared after dispose so the same builder is not finished twice.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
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
              if (owner.oddlSchemaConstrOrNull != null) {
                owner.oddlSchemaVal = owner.oddlSchemaConstrOrNull.dispose();
                owner.oddlSchemaConstrOrNull = null;
              }
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.argsConstrOrNull);
              owner.argsVal = owner.argsConstrOrNull.dispose();
              owner.argsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fields must be opened in order. Trace: the first call finishes nothing because next is
        /// 0, sets next to 1 and returns the rpt builder; the second call turns that builder into
        /// rptVal before returning the data builder. A fifth call finishes args and then throws at
        /// the default case.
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
              owner.oddlSchemaConstrOrNull = elmevio.fileformat.types.erschema.ODDLSchema.constructor();
              result = owner.oddlSchemaConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.argsConstrOrNull = elmevio.fileformat.types.query.RSQueryArgs.constructor();
              result = owner.argsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only position 2, the ODDL schema, may be skipped; any other position throws. Trace: rpt,
        /// data, skip, args and then done give a record with a null oddlSchemaVal.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 2 :
              owner.oddlSchemaVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field of this type has a default value, so skipping to one always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Accepts one call only, and only after all four fields have been opened (next == 4). It
        /// finishes args, the last field still open, and marks the builder ready for dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ReposedReport.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view of the fields by index, using the same numbering as FieldConstr; every field
    /// type is itself a SchemaTraverser, so the values are returned as they are.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.repository.ReposedReport obj;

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
            // Null when the record has no ODDL schema.
            result = obj.tryGetOddlSchema();
            break;
          case 3 :
            result = obj.getArgs();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false because no field of this type has a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ReposedReport obj) {
        this.obj = obj;
      }
    }
  }
}
