/*
 * Immutable record of six values: a ReportSchema, TreeData, StoreNodes and RSQueryArgs that must
 * be present, plus an ODDLCompact and a UFSchemaCompact that may be null. Instances come from
 * create, which rejects a null required part, or from the nested Constr builder. Generic code
 * fills that builder one field at a time through the untyped interface from asUntyped, then closes
 * it with done and dispose. Set methods return a new instance rather than altering this one.
 * Equality, hashing, ToString, builder indices and FieldTraverser all use one field order, indices
 * 0 to 5: rpt, data, store, oddl, args, ufs.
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
  public class DataReport : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Schema object shared with ElmevioGrs; both static constructors read the same
    /// MetaSchemaElmevioGrs.SCHEMA.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DataReport";

    /// <summary>
    /// Runs before the first use of the type, so SCHEMA is set before any member here can read it.
    /// </summary>
    static DataReport() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value of every hash mix, and the value stored instead when the mix comes out as
    /// zero, because zero marks an uncomputed hash.
    /// </summary>
    private const int TYPE_HASH = -1067047522;

    /// <summary>
    /// Lazily filled hash cache where 0 means not yet computed; once GetHashCode has run it is
    /// never 0 again, since TYPE_HASH is nonzero.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.ReportSchema rpt;

    private readonly elmevio.fileformat.types.datatypes.TreeData data;

    private readonly elmevio.fileformat.StoreNodes store;

    /// <summary>
    /// May be null; create and setOddl accept null here, and equality, hashing and the traverser
    /// all handle that case.
    /// </summary>
    private readonly elmevio.fileformat.types.erschema.ODDLCompact oddl;

    private readonly elmevio.fileformat.types.query.RSQueryArgs args;

    /// <summary>
    /// May be null, like oddl; it is set through create or setUfs.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.UFSchemaCompact ufs;

    /// <summary>
    /// Does no checking, so it is reached only through create and the set methods, which either
    /// check a required argument or copy parts from an instance that was already checked.
    /// </summary>
    private DataReport(elmevio.fileformat.types.document.ReportSchema rpt, elmevio.fileformat.types.datatypes.TreeData data, elmevio.fileformat.StoreNodes store, elmevio.fileformat.types.erschema.ODDLCompact oddl, elmevio.fileformat.types.query.RSQueryArgs args, elmevio.fileformat.types.ufn.UFSchemaCompact ufs) {
      hash = 0;
      this.rpt = rpt;
      this.data = data;
      this.store = store;
      this.oddl = oddl;
      this.args = args;
      this.ufs = ufs;
    }

    /// <summary>
    /// Public way to get an instance directly, also used by Constr.dispose. Each required part must
    /// be non-null, checked with SchemaException.ensure, while oddl and ufs pass through as given.
    /// </summary>
    public static elmevio.fileformat.DataReport create(elmevio.fileformat.types.document.ReportSchema rpt, elmevio.fileformat.types.datatypes.TreeData data, elmevio.fileformat.StoreNodes store, elmevio.fileformat.types.erschema.ODDLCompact oddlOrNull, elmevio.fileformat.types.query.RSQueryArgs args, elmevio.fileformat.types.ufn.UFSchemaCompact ufsOrNull) {
      schema.runtime.err.SchemaException.ensure(rpt != null);
      schema.runtime.err.SchemaException.ensure(data != null);
      schema.runtime.err.SchemaException.ensure(store != null);
      schema.runtime.err.SchemaException.ensure(args != null);
      return new DataReport(rpt, data, store, oddlOrNull, args, ufsOrNull);
    }

    public virtual elmevio.fileformat.types.document.ReportSchema getRpt() {
      return rpt;
    }

    public virtual elmevio.fileformat.types.datatypes.TreeData getData() {
      return data;
    }

    public virtual elmevio.fileformat.StoreNodes getStore() {
      return store;
    }

    /// <summary>
    /// Returns null when no ODDLCompact was given, so callers must check.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.ODDLCompact tryGetOddl() {
      return oddl;
    }

    public virtual elmevio.fileformat.types.query.RSQueryArgs getArgs() {
      return args;
    }

    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact tryGetUfs() {
      return ufs;
    }

    /// <summary>
    /// Returns a copy with rpt replaced and the other five parts shared; the copy starts with hash
    /// 0, so its hash is computed fresh on first request.
    /// </summary>
    public virtual elmevio.fileformat.DataReport setRpt(elmevio.fileformat.types.document.ReportSchema rpt) {
      schema.runtime.err.SchemaException.ensure(rpt != null);
      return new DataReport(rpt, data, store, oddl, args, ufs);
    }

    public virtual elmevio.fileformat.DataReport setData(elmevio.fileformat.types.datatypes.TreeData data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new DataReport(rpt, data, store, oddl, args, ufs);
    }

    public virtual elmevio.fileformat.DataReport setStore(elmevio.fileformat.StoreNodes store) {
      schema.runtime.err.SchemaException.ensure(store != null);
      return new DataReport(rpt, data, store, oddl, args, ufs);
    }

    /// <summary>
    /// Passing null clears this optional part, so no check is made.
    /// </summary>
    public virtual elmevio.fileformat.DataReport setOddl(elmevio.fileformat.types.erschema.ODDLCompact oddlOrNull) {
      return new DataReport(rpt, data, store, oddlOrNull, args, ufs);
    }

    public virtual elmevio.fileformat.DataReport setArgs(elmevio.fileformat.types.query.RSQueryArgs args) {
      schema.runtime.err.SchemaException.ensure(args != null);
      return new DataReport(rpt, data, store, oddl, args, ufs);
    }

    public virtual elmevio.fileformat.DataReport setUfs(elmevio.fileformat.types.ufn.UFSchemaCompact ufsOrNull) {
      return new DataReport(rpt, data, store, oddl, args, ufsOrNull);
    }

    /// <summary>
    /// Only another DataReport can be equal; anything else, including null, gives false before eq
    /// runs.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is DataReport && eq((DataReport) obj);
    }

    /// <summary>
    /// Compares identity first as a shortcut, then each field in index order, stopping at the first
    /// mismatch; the equality of each part is left to that part's own eq.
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
    /// Null-aware rule shared by every helper: two nulls are equal, exactly one null is unequal,
    /// and otherwise the part's eq decides. Required fields go through the same check even though
    /// create keeps them non-null.
    /// </summary>
    private static bool eqRpt(elmevio.fileformat.DataReport o1, elmevio.fileformat.DataReport o2) {
      elmevio.fileformat.types.document.ReportSchema rpt1 = o1.getRpt();
      elmevio.fileformat.types.document.ReportSchema rpt2 = o2.getRpt();
      if (rpt1 == null) {
        return rpt2 == null;
      }
      return rpt2 != null && rpt1.eq(rpt2);
    }

    private static bool eqData(elmevio.fileformat.DataReport o1, elmevio.fileformat.DataReport o2) {
      elmevio.fileformat.types.datatypes.TreeData data1 = o1.getData();
      elmevio.fileformat.types.datatypes.TreeData data2 = o2.getData();
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.eq(data2);
    }

    private static bool eqStore(elmevio.fileformat.DataReport o1, elmevio.fileformat.DataReport o2) {
      elmevio.fileformat.StoreNodes store1 = o1.getStore();
      elmevio.fileformat.StoreNodes store2 = o2.getStore();
      if (store1 == null) {
        return store2 == null;
      }
      return store2 != null && store1.eq(store2);
    }

    private static bool eqOddl(elmevio.fileformat.DataReport o1, elmevio.fileformat.DataReport o2) {
      elmevio.fileformat.types.erschema.ODDLCompact oddl1 = o1.tryGetOddl();
      elmevio.fileformat.types.erschema.ODDLCompact oddl2 = o2.tryGetOddl();
      if (oddl1 == null) {
        return oddl2 == null;
      }
      return oddl2 != null && oddl1.eq(oddl2);
    }

    private static bool eqArgs(elmevio.fileformat.DataReport o1, elmevio.fileformat.DataReport o2) {
      elmevio.fileformat.types.query.RSQueryArgs args1 = o1.getArgs();
      elmevio.fileformat.types.query.RSQueryArgs args2 = o2.getArgs();
      if (args1 == null) {
        return args2 == null;
      }
      return args2 != null && args1.eq(args2);
    }

    private static bool eqUfs(elmevio.fileformat.DataReport o1, elmevio.fileformat.DataReport o2) {
      elmevio.fileformat.types.ufn.UFSchemaCompact ufs1 = o1.tryGetUfs();
      elmevio.fileformat.types.ufn.UFSchemaCompact ufs2 = o2.tryGetUfs();
      if (ufs1 == null) {
        return ufs2 == null;
      }
      return ufs2 != null && ufs1.eq(ufs2);
    }

    /// <summary>
    /// Builds text of the form {rpt=..., data=..., store=..., oddl=..., args=..., ufs=...}, with
    /// each part passed to StringBuffer.append as an object.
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
    /// Computes the hash once and caches it. Starting from TYPE_HASH, each field XORs in its own
    /// hash plus a constant of its own, so the same part in a different field contributes a
    /// different amount.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Required fields are dereferenced without a null check, relying on create having rejected
        // null.
        h ^= rpt.GetHashCode() + 1227387558;
        h ^= data.GetHashCode() + -606122758;
        h ^= store.GetHashCode() + -1595521647;
        // A null optional part contributes only its constant.
        h ^= oddl != null ? oddl.GetHashCode() + -605792659 : -605792659;
        h ^= args.GetHashCode() + -606196179;
        h ^= ufs != null ? ufs.GetHashCode() + 1227390130 : 1227390130;
        // If the XOR lands on 0, TYPE_HASH is stored instead, so the cache never reads as unset
        // and the mix is not redone on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells generic traversal code to treat this value as a struct and read it through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Returns a new FieldTraverser on each call; it holds nothing but this instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new DataReport.FieldTraverser(this);
    }

    public static DataReport.Constr constructor() {
      return new DataReport.Constr();
    }

    /// <summary>
    /// Builder filled in strict field order. Each field is either opened with nextFieldConstr,
    /// which returns a sub-builder for it, or skipped with skipNextOptField. The sub-builder is
    /// closed and its value stored when the next field is opened or skipped, or when done is
    /// called.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to open or skip, from 0 to 6; the field at next-1 is the one whose
      /// sub-builder may still be open.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by done; dispose refuses to build until it is true, and done refuses to run a second
      /// time.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Open sub-builder for field 0, set by nextFieldConstr and cleared once disposePrevious
      /// turns it into rptVal; the other ConstrOrNull fields follow the same life cycle.
      /// </summary>
      private elmevio.fileformat.types.document.ReportSchema.Constr rptConstrOrNull;

      private elmevio.fileformat.types.datatypes.TreeData.Constr dataConstrOrNull;

      private elmevio.fileformat.StoreNodes.Constr storeConstrOrNull;

      private elmevio.fileformat.types.erschema.ODDLCompact.Constr oddlConstrOrNull;

      private elmevio.fileformat.types.query.RSQueryArgs.Constr argsConstrOrNull;

      private elmevio.fileformat.types.ufn.UFSchemaCompact.Constr ufsConstrOrNull;

      /// <summary>
      /// Finished field values gathered for dispose; optional ones stay null when skipped.
      /// </summary>
      private elmevio.fileformat.types.document.ReportSchema rptVal;

      private elmevio.fileformat.types.datatypes.TreeData dataVal;

      private elmevio.fileformat.StoreNodes storeVal;

      private elmevio.fileformat.types.erschema.ODDLCompact oddlVal;

      private elmevio.fileformat.types.query.RSQueryArgs argsVal;

      private elmevio.fileformat.types.ufn.UFSchemaCompact ufsVal;

      public Constr() {
        next = 0;
        isDone = false;
        rptConstrOrNull = null;
        dataConstrOrNull = null;
        storeConstrOrNull = null;
        oddlConstrOrNull = null;
        argsConstrOrNull = null;
        ufsConstrOrNull = null;
      }

      /// <summary>
      /// Each call wraps the same builder state, so several wrappers would advance one shared next
      /// counter.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DataReport.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Needs done to have run; it then hands the gathered values to create, whose required-part
      /// checks apply to them too.
      /// </summary>
      public virtual DataReport dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return DataReport.create(rptVal, dataVal, storeVal, oddlVal, argsVal, ufsVal);
      }

      /// <summary>
      /// Untyped view of the owning Constr; it keeps no state of its own and works only through the
      /// owner's fields.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.DataReport.Constr owner;

        /// <summary>
        /// Closes the sub-builder of the field opened last (index next-1) and stores its value.
        /// Required fields pass their sub-builder to errN before disposing it. For optional fields
        /// a null sub-builder means the field was skipped, so nothing is stored.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            // next is 0: no field has been opened yet, so there is nothing to close.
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
              schema.runtime.err.SchemaException.errN(owner.storeConstrOrNull);
              owner.storeVal = owner.storeConstrOrNull.dispose();
              owner.storeConstrOrNull = null;
              break;
            case 3 :
              // Field 3 may have been skipped, which leaves its sub-builder null and oddlVal as
              // skipNextOptField set it.
              if (owner.oddlConstrOrNull != null) {
                owner.oddlVal = owner.oddlConstrOrNull.dispose();
                owner.oddlConstrOrNull = null;
              }
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.argsConstrOrNull);
              owner.argsVal = owner.argsConstrOrNull.dispose();
              owner.argsConstrOrNull = null;
              break;
            case 5 :
              if (owner.ufsConstrOrNull != null) {
                owner.ufsVal = owner.ufsConstrOrNull.dispose();
                owner.ufsConstrOrNull = null;
              }
              break;
            // Any index past 5 means a call came after all six fields were used up.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then advances next and opens a fresh sub-builder for the
        /// field it pointed at. Example: after field 0 is opened, next is 1; the second call
        /// disposes the rpt builder into rptVal, sets next to 2 and returns a TreeData builder for
        /// field 1.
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
              owner.storeConstrOrNull = elmevio.fileformat.StoreNodes.constructor();
              result = owner.storeConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.oddlConstrOrNull = elmevio.fileformat.types.erschema.ODDLCompact.constructor();
              result = owner.oddlConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.argsConstrOrNull = elmevio.fileformat.types.query.RSQueryArgs.constructor();
              result = owner.argsConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.ufsConstrOrNull = elmevio.fileformat.types.ufn.UFSchemaCompact.constructor();
              result = owner.ufsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only the optional fields 3 (oddl) and 5 (ufs) may be skipped, and their value is set to
        /// null; the previous field is closed first, just as when opening.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 3 :
              owner.oddlVal = null;
              break;
            case 5 :
              owner.ufsVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field of this type has a default value, so skipping a field as defaulted is always an
        /// error, which matches isDefault returning false.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// All six fields must have been opened or skipped (next == 6). It then closes field 5,
        /// which no later call would reach, and sets isDone so dispose can run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 6);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(DataReport.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view used by generic traversal to fetch fields by index, in the same order the
    /// builder fills them.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.DataReport obj;

      /// <summary>
      /// Returns the stored part directly, which can be null for the optional indices 3 and 5; an
      /// index outside 0 to 5 throws the exception from SchemaException.err.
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
            result = obj.getStore();
            break;
          case 3 :
            result = obj.tryGetOddl();
            break;
          case 4 :
            result = obj.getArgs();
            break;
          case 5 :
            result = obj.tryGetUfs();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false: no field has a default, so nothing may be omitted as defaulted.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(DataReport obj) {
        this.obj = obj;
      }
    }
  }
}
