/*
 * Immutable pair of EntityTails (params) and ValueTails (vparams) that the schema runtime can read
 * as a struct and build field by field. FieldTraverser returns params for index 0 and vparams for
 * index 1. Constr works through a fixed sequence: two nextFieldConstr calls on its FieldConstr,
 * filling each nested constructor in turn, then done, then dispose to get the instance. A nested
 * constructor is turned into its value only when the following field is requested or when done
 * runs. Instances are also built directly with create or derived with the set methods.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ClipboardDataContext : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ClipboardDataContext";

    /// <summary>
    /// Sets SCHEMA to the clipboard meta-schema on first use of the type.
    /// </summary>
    static ClipboardDataContext() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode and the fallback stored when the mixed hash comes out zero.
    /// </summary>
    private const int TYPE_HASH = -1376022705;

    /// <summary>
    /// Cached hash, with 0 meaning not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.clipboard.EntityTails @params;

    private readonly elmevio.reportschema.clipboard.ValueTails vparams;

    /// <summary>
    /// Does no null checks; every caller runs ensure on both arguments first.
    /// </summary>
    private ClipboardDataContext(elmevio.reportschema.clipboard.EntityTails @params, elmevio.reportschema.clipboard.ValueTails vparams) {
      hash = 0;
      this.@params = @params;
      this.vparams = vparams;
    }

    public static elmevio.reportschema.clipboard.ClipboardDataContext create(elmevio.reportschema.clipboard.EntityTails @params, elmevio.reportschema.clipboard.ValueTails vparams) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      schema.runtime.err.SchemaException.ensure(vparams != null);
      return new ClipboardDataContext(@params, vparams);
    }

    public virtual elmevio.reportschema.clipboard.EntityTails getParams() {
      return @params;
    }

    public virtual elmevio.reportschema.clipboard.ValueTails getVparams() {
      return vparams;
    }

    /// <summary>
    /// Returns a new context with the given params and the current vparams; the receiver stays
    /// unchanged.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.ClipboardDataContext setParams(elmevio.reportschema.clipboard.EntityTails @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new ClipboardDataContext(@params, vparams);
    }

    public virtual elmevio.reportschema.clipboard.ClipboardDataContext setVparams(elmevio.reportschema.clipboard.ValueTails vparams) {
      schema.runtime.err.SchemaException.ensure(vparams != null);
      return new ClipboardDataContext(@params, vparams);
    }

    public override bool Equals(object obj) {
      return obj is ClipboardDataContext && eq((ClipboardDataContext) obj);
    }

    public virtual bool eq(ClipboardDataContext obj) {
      if (obj == null) {
        return false;
      }
      // Same reference means equal without comparing the fields.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParams(this, obj) && eqVparams(this, obj);
    }

    private static bool eqParams(elmevio.reportschema.clipboard.ClipboardDataContext o1, elmevio.reportschema.clipboard.ClipboardDataContext o2) {
      elmevio.reportschema.clipboard.EntityTails params1 = o1.getParams();
      elmevio.reportschema.clipboard.EntityTails params2 = o2.getParams();
      // Not reachable for instances from create, which rejects null fields; this keeps the
      // comparison total.
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    private static bool eqVparams(elmevio.reportschema.clipboard.ClipboardDataContext o1, elmevio.reportschema.clipboard.ClipboardDataContext o2) {
      elmevio.reportschema.clipboard.ValueTails vparams1 = o1.getVparams();
      elmevio.reportschema.clipboard.ValueTails vparams2 = o2.getVparams();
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
    /// XORs the seed with each field's hash plus a fixed offset and caches the result. A zero
    /// result is swapped for the seed, so the cache test does not keep recomputing.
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

    /// <summary>
    /// Tells the runtime to read this value as a struct through the traverser from
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ClipboardDataContext.FieldTraverser(this);
    }

    public static ClipboardDataContext.Constr constructor() {
      return new ClipboardDataContext.Constr();
    }

    /// <summary>
    /// Builder with state across calls. next counts the fields handed out, from 0 up to 2. isDone
    /// is set by done. paramsConstrOrNull and vparamsConstrOrNull hold the constructor of the field
    /// being filled until disposePrevious stores its result in paramsVal or vparamsVal.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.clipboard.EntityTails.Constr paramsConstrOrNull;

      private elmevio.reportschema.clipboard.ValueTails.Constr vparamsConstrOrNull;

      private elmevio.reportschema.clipboard.EntityTails paramsVal;

      private elmevio.reportschema.clipboard.ValueTails vparamsVal;

      public Constr() {
        next = 0;
        isDone = false;
        paramsConstrOrNull = null;
        vparamsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ClipboardDataContext.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Refused until done has run; create then checks again that both finished values are
      /// non-null.
      /// </summary>
      public virtual ClipboardDataContext dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ClipboardDataContext.create(paramsVal, vparamsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.clipboard.ClipboardDataContext.Constr owner;

        /// <summary>
        /// Completes the last field handed out, at index next minus 1. With -1 nothing has been
        /// handed out yet. With 0 the params constructor becomes paramsVal, and with 1 the vparams
        /// constructor becomes vparamsVal; the constructor reference is then cleared. For example,
        /// next equal to 1 finishes params.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.paramsConstrOrNull);
              owner.paramsVal = owner.paramsConstrOrNull.dispose();
              owner.paramsConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.vparamsConstrOrNull);
              owner.vparamsVal = owner.vparamsConstrOrNull.dispose();
              owner.vparamsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Completes the earlier field first, then moves next forward and hands back an untyped
        /// view of a new constructor for that index. A third call finishes vparams and then throws
        /// on index 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.paramsConstrOrNull = elmevio.reportschema.clipboard.EntityTails.constructor();
              result = owner.paramsConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.vparamsConstrOrNull = elmevio.reportschema.clipboard.ValueTails.constructor();
              result = owner.vparamsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so after finishing the previous field and moving next on,
        /// this always throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Neither field has a default, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Runs once, and only after both fields were requested. Its disposePrevious finishes
        /// vparams, which dispose then needs.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ClipboardDataContext.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the struct view: index 0 gives params, 1 gives vparams, and any other index
    /// throws.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.clipboard.ClipboardDataContext obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getParams();
            break;
          case 1 :
            result = obj.getVparams();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default, so the answer is false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ClipboardDataContext obj) {
        this.obj = obj;
      }
    }
  }
}
