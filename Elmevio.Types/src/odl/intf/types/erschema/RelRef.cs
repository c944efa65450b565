/*
 * Immutable reference to a relation by name, holding one required string. It shows that string to
 * the schema runtime as a one-field struct. For field 0, FieldTraverser returns a RelNameTraverser
 * that yields the name as a simple string value. Constr works in reverse: FieldConstr hands out a
 * SimpleConstr for field 0, and once done has run, dispose builds the RelRef with create, which
 * rejects a null name. Equality compares names by content, and the hash is cached in a mutable
 * field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RelRef : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RelRef";

    static RelRef() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = -1850801830;

    /// <summary>
    /// Hash cache. 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly string relName;

    private RelRef(string relName) {
      hash = 0;
      this.relName = relName;
    }

    public static elmevio.odl.intf.types.erschema.RelRef create(string relName) {
      schema.runtime.err.SchemaException.ensure(relName != null);
      return new RelRef(relName);
    }

    public virtual string getRelName() {
      return relName;
    }

    /// <summary>
    /// relName is the only field, so the result does not depend on this instance's own value.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.RelRef setRelName(string relName) {
      schema.runtime.err.SchemaException.ensure(relName != null);
      return new RelRef(relName);
    }

    public override bool Equals(object obj) {
      return obj is RelRef && eq((RelRef) obj);
    }

    public virtual bool eq(RelRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRelName(this, obj);
    }

    private static bool eqRelName(elmevio.odl.intf.types.erschema.RelRef o1, elmevio.odl.intf.types.erschema.RelRef o2) {
      string relName1 = o1.getRelName();
      string relName2 = o2.getRelName();
      if (relName1 == null) {
        return relName2 == null;
      }
      // Compares names by content through StringImpl.equals.
      return relName2 != null && com.ms.vjsharp.lang.StringImpl.equals(relName1, (object) relName2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("relName=");
      buffer.append(getRelName());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(relName) + -1313762444;
        // A zero result is replaced by TYPE_HASH so that 0 still means uncached.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RelRef.FieldTraverser(this);
    }

    public static RelRef.Constr constructor() {
      return new RelRef.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to hand out. It becomes 1 once the single field has been handed
      /// out.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Constructor of the field handed out last, held until disposePrevious reads its value.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr relNameConstrOrNull;

      private string relNameVal;

      public Constr() {
        next = 0;
        isDone = false;
        relNameConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RelRef.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Expected call order: asUntyped, nextFieldConstr, fill the returned SimpleConstr, done,
      /// then dispose. dispose fails until done has run.
      /// </summary>
      public virtual RelRef dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        // create re-checks that the collected name is non-null.
        return RelRef.create(relNameVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.erschema.RelRef.Constr owner;

        /// <summary>
        /// Finalises the field constructor handed out before the current step. A next-1 of -1 means
        /// nothing was handed out yet. A next-1 of 0 means the relName constructor: its string is
        /// copied into relNameVal and the reference is cleared.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.relNameConstrOrNull);
              owner.relNameVal = owner.relNameConstrOrNull.dispose().asString();
              owner.relNameConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          // The previous field is finalised before a new one is handed out, so at most one field
          // constructor is pending.
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.relNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.relNameConstrOrNull;
              break;
            default :
              // A second nextFieldConstr call (field 1) first disposes field 0 and then lands
              // here, because RelRef has a single field.
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          // relName is required, so skipping it always fails. The counter still advances before
          // the throw.
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // Requires exactly one nextFieldConstr call. With next still 0, done fails before
          // anything is disposed.
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          // Trace: after one nextFieldConstr, next is 1, so disposePrevious takes case 0 and
          // stores the name.
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RelRef.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.erschema.RelRef obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            // Field 0 is relName. Each call creates a new RelNameTraverser.
            result = new RelRef.FieldTraverser.RelNameTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        // relName has no default value, so no field index is reported as default.
        return false;
      }

      public FieldTraverser(RelRef obj) {
        this.obj = obj;
      }

      public class RelNameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.erschema.RelRef.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Reads the name through the RelRef held by the enclosing FieldTraverser.
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getRelName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public RelNameTraverser(RelRef.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
