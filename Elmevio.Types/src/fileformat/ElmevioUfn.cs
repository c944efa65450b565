/*
 * Holds one required UFSchemaCompact as an immutable struct value of the ElmevioGrs schema, and
 * shares that schema object with MetaSchemaElmevioGrs. Instances come from create, from setUfn, or
 * from the Constr builder. The builder's FieldConstr hands out a sub-builder for the single field,
 * finishes it on the next step or on done, and dispose then wraps the result. FieldTraverser
 * exposes the field by index to generic walkers. Equality and hashing follow the wrapped value,
 * and the hash is cached on first use.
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
  public class ElmevioUfn : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ElmevioUfn";

    static ElmevioUfn() {
      // Reads MetaSchemaElmevioGrs.SCHEMA, so the first use of this class also builds the whole
      // ElmevioGrs schema, and both classes then hold the same Schema object.
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1303841696;

    /// <summary>
    /// Cached hash code, where 0 means not computed yet; GetHashCode never stores 0, so this
    /// meaning holds.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.ufn.UFSchemaCompact ufn;

    private ElmevioUfn(elmevio.fileformat.types.ufn.UFSchemaCompact ufn) {
      hash = 0;
      this.ufn = ufn;
    }

    public static elmevio.fileformat.ElmevioUfn create(elmevio.fileformat.types.ufn.UFSchemaCompact ufn) {
      // A null value is refused here and in setUfn, and the constructor is private, so every
      // instance holds a non-null ufn; GetHashCode depends on that.
      schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ElmevioUfn(ufn);
    }

    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact getUfn() {
      return ufn;
    }

    /// <summary>
    /// Returns a new instance and leaves the receiver unchanged.
    /// </summary>
    public virtual elmevio.fileformat.ElmevioUfn setUfn(elmevio.fileformat.types.ufn.UFSchemaCompact ufn) {
      schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ElmevioUfn(ufn);
    }

    public override bool Equals(object obj) {
      return obj is ElmevioUfn && eq((ElmevioUfn) obj);
    }

    public virtual bool eq(ElmevioUfn obj) {
      if (obj == null) {
        return false;
      }
      // Identity shortcut; otherwise the two wrapped values are compared through
      // UFSchemaCompact.eq.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqUfn(this, obj);
    }

    private static bool eqUfn(elmevio.fileformat.ElmevioUfn o1, elmevio.fileformat.ElmevioUfn o2) {
      elmevio.fileformat.types.ufn.UFSchemaCompact ufn1 = o1.getUfn();
      elmevio.fileformat.types.ufn.UFSchemaCompact ufn2 = o2.getUfn();
      if (ufn1 == null) {
        return ufn2 == null;
      }
      return ufn2 != null && ufn1.eq(ufn2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ufn=");
      buffer.append((object) getUfn());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Worked form: h = TYPE_HASH ^ (ufn.GetHashCode() + 1227390125). If the XOR comes out 0,
    /// TYPE_HASH is stored instead, so the 0 sentinel is never cached and later calls return the
    /// stored value directly.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= ufn.GetHashCode() + 1227390125;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ElmevioUfn.FieldTraverser(this);
    }

    public static ElmevioUfn.Constr constructor() {
      return new ElmevioUfn.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to hand out; with a single field it moves from 0 to 1.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Open sub-builder for field 0, set by nextFieldConstr and cleared by the following
      /// disposePrevious.
      /// </summary>
      private elmevio.fileformat.types.ufn.UFSchemaCompact.Constr ufnConstrOrNull;

      private elmevio.fileformat.types.ufn.UFSchemaCompact ufnVal;

      public Constr() {
        next = 0;
        isDone = false;
        ufnConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ElmevioUfn.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done; before that, ensure fails because isDone is false.
      /// </summary>
      public virtual ElmevioUfn dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ElmevioUfn.create(ufnVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.ElmevioUfn.Constr owner;

        private void disposePrevious() {
          // owner.next - 1 is the field handed out last. It is -1 before any call, so there is
          // nothing to finish. It is 0 after the first nextFieldConstr, so the ufn sub-builder is
          // disposed into ufnVal and cleared.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.ufnConstrOrNull);
              owner.ufnVal = owner.ufnConstrOrNull.dispose();
              owner.ufnConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// First call: disposePrevious does nothing, next goes from 0 to 1, and a fresh
        /// UFSchemaCompact builder is returned. A second call first finishes that builder, then
        /// reaches field 1 and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.ufnConstrOrNull = elmevio.fileformat.types.ufn.UFSchemaCompact.constructor();
              result = owner.ufnConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// The only field is required, so this always throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          // Rejects a second done and requires that field 0 was started. It then finalizes that
          // field so that dispose can read ufnVal.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ElmevioUfn.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.ElmevioUfn obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        // Index 0 is the only field; any other index throws.
        switch (fieldIndex) {
          case 0 :
            result = obj.getUfn();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false; the single field is never reported as holding a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ElmevioUfn obj) {
        this.obj = obj;
      }
    }
  }
}
