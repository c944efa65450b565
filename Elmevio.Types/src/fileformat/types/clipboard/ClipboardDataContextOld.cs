/*
 * Pairs RSEntityParams with RSQueryValueParams in one immutable value, and both fields must be
 * non-null. setParams and setVparams each return a fresh instance that reuses the untouched field
 * reference. Equality, ToString and the lazily cached hash all take params first and vparams
 * second. That order also fixes the field indices 0 and 1 used by FieldConstr when reading and by
 * FieldTraverser when writing. A reader must open and finish params, open and finish vparams, then
 * call done and dispose on the builder.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ClipboardDataContextOld : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ClipboardDataContextOld";

    static ClipboardDataContextOld() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1924452264;

    /// <summary>
    /// Holds 0 until the first GetHashCode call, and never 0 after it.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSEntityParams @params;

    private readonly elmevio.fileformat.types.query.RSQueryValueParams vparams;

    /// <summary>
    /// Stores the arguments unchecked; create and the setters do the null checks.
    /// </summary>
    private ClipboardDataContextOld(elmevio.fileformat.types.document.RSEntityParams @params, elmevio.fileformat.types.query.RSQueryValueParams vparams) {
      hash = 0;
      this.@params = @params;
      this.vparams = vparams;
    }

    public static elmevio.fileformat.types.clipboard.ClipboardDataContextOld create(elmevio.fileformat.types.document.RSEntityParams @params, elmevio.fileformat.types.query.RSQueryValueParams vparams) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      schema.runtime.err.SchemaException.ensure(vparams != null);
      return new ClipboardDataContextOld(@params, vparams);
    }

    public virtual elmevio.fileformat.types.document.RSEntityParams getParams() {
      return @params;
    }

    public virtual elmevio.fileformat.types.query.RSQueryValueParams getVparams() {
      return vparams;
    }

    /// <summary>
    /// Leaves this instance untouched and returns a new one whose hash cache starts empty.
    /// </summary>
    public virtual elmevio.fileformat.types.clipboard.ClipboardDataContextOld setParams(elmevio.fileformat.types.document.RSEntityParams @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new ClipboardDataContextOld(@params, vparams);
    }

    public virtual elmevio.fileformat.types.clipboard.ClipboardDataContextOld setVparams(elmevio.fileformat.types.query.RSQueryValueParams vparams) {
      schema.runtime.err.SchemaException.ensure(vparams != null);
      return new ClipboardDataContextOld(@params, vparams);
    }

    public override bool Equals(object obj) {
      return obj is ClipboardDataContextOld && eq((ClipboardDataContextOld) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise params are compared first, and
    /// because of &amp;&amp; vparams is compared only when params match.
    /// </summary>
    public virtual bool eq(ClipboardDataContextOld obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParams(this, obj) && eqVparams(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal and a single null as unequal; two non-null values defer to
    /// RSEntityParams.eq.
    /// </summary>
    private static bool eqParams(elmevio.fileformat.types.clipboard.ClipboardDataContextOld o1, elmevio.fileformat.types.clipboard.ClipboardDataContextOld o2) {
      elmevio.fileformat.types.document.RSEntityParams params1 = o1.getParams();
      elmevio.fileformat.types.document.RSEntityParams params2 = o2.getParams();
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    private static bool eqVparams(elmevio.fileformat.types.clipboard.ClipboardDataContextOld o1, elmevio.fileformat.types.clipboard.ClipboardDataContextOld o2) {
      elmevio.fileformat.types.query.RSQueryValueParams vparams1 = o1.getVparams();
      elmevio.fileformat.types.query.RSQueryValueParams vparams2 = o2.getVparams();
      if (vparams1 == null) {
        return vparams2 == null;
      }
      return vparams2 != null && vparams1.eq(vparams2);
    }

    /// <summary>
    /// Produces text of the form {params=..., vparams=...}, using each field's own string form.
    /// </summary>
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
    /// XORs each field hash, offset by its own constant, into TYPE_HASH. A zero result is replaced
    /// by TYPE_HASH so the cache test on 0 stays meaningful.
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

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ClipboardDataContextOld.FieldTraverser(this);
    }

    public static ClipboardDataContextOld.Constr constructor() {
      return new ClipboardDataContextOld.Constr();
    }

    /// <summary>
    /// Reading state: next counts opened fields, the ConstrOrNull fields hold the nested builder
    /// still being filled, and paramsVal and vparamsVal receive the finished parts.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSEntityParams.Constr paramsConstrOrNull;

      private elmevio.fileformat.types.query.RSQueryValueParams.Constr vparamsConstrOrNull;

      private elmevio.fileformat.types.document.RSEntityParams paramsVal;

      private elmevio.fileformat.types.query.RSQueryValueParams vparamsVal;

      public Constr() {
        next = 0;
        isDone = false;
        paramsConstrOrNull = null;
        vparamsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ClipboardDataContextOld.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run; create then checks that both parts are non-null.
      /// </summary>
      public virtual ClipboardDataContextOld dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ClipboardDataContextOld.create(paramsVal, vparamsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.clipboard.ClipboardDataContextOld.Constr owner;

        /// <summary>
        /// Closes the nested builder at index next - 1. With next 2, for example, the case is 1:
        /// the vparams builder is disposed into vparamsVal and then cleared. With next 0 there is
        /// nothing to close.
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
        /// The nested builder of the previous field must be complete before this call, because it
        /// is disposed here. Then the builder for index next is opened and next is incremented, so
        /// the calls must come in field order.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.paramsConstrOrNull = elmevio.fileformat.types.document.RSEntityParams.constructor();
              result = owner.paramsConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.vparamsConstrOrNull = elmevio.fileformat.types.query.RSQueryValueParams.constructor();
              result = owner.vparamsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// There are no optional fields, so this advances past the current one and then always
        /// throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// There are no defaulted fields, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Valid once, and only after both fields are opened (next is 2). It closes the vparams
        /// builder that no further nextFieldConstr would close.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ClipboardDataContextOld.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.clipboard.ClipboardDataContextOld obj;

      /// <summary>
      /// Index 0 yields params and 1 yields vparams, which are used directly as traversers. Any
      /// other index throws.
      /// </summary>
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
      /// Reports false for every index because no field has a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ClipboardDataContextOld obj) {
        this.obj = obj;
      }
    }
  }
}
