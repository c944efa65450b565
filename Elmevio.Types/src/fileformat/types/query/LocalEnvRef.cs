/*
 * Represents an immutable pair of integers, stackIx and itemIx, as a schema struct with two
 * required simple fields. Instances come from create or from the copy-with setters, which each
 * return a new object rather than changing this one. Constr with its FieldConstr builds an
 * instance field by field in the fixed order stackIx then itemIx, reading each value from a
 * SimpleConstr as an int. FieldTraverser exposes the two fields by index as simple int values.
 * Equality compares both integers, and the hash is computed once from them and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LocalEnvRef : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "LocalEnvRef";

    static LocalEnvRef() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1616221295;

    /// <summary>
    /// Cached hash; zero means not computed yet, which GetHashCode relies on.
    /// </summary>
    private int hash;

    private readonly int stackIx;

    private readonly int itemIx;

    private LocalEnvRef(int stackIx, int itemIx) {
      hash = 0;
      this.stackIx = stackIx;
      this.itemIx = itemIx;
    }

    /// <summary>
    /// Accepts any int for either index, negative values included.
    /// </summary>
    public static elmevio.fileformat.types.query.LocalEnvRef create(int stackIx, int itemIx) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new LocalEnvRef(stackIx, itemIx);
    }

    public virtual int getStackIx() {
      return stackIx;
    }

    public virtual int getItemIx() {
      return itemIx;
    }

    /// <summary>
    /// Both setters keep the other field and return a new instance, so an existing reference never
    /// changes value.
    /// </summary>
    public virtual elmevio.fileformat.types.query.LocalEnvRef setStackIx(int stackIx) {
      schema.runtime.err.SchemaException.ensure(true);
      return new LocalEnvRef(stackIx, itemIx);
    }

    public virtual elmevio.fileformat.types.query.LocalEnvRef setItemIx(int itemIx) {
      schema.runtime.err.SchemaException.ensure(true);
      return new LocalEnvRef(stackIx, itemIx);
    }

    public override bool Equals(object obj) {
      return obj is LocalEnvRef && eq((LocalEnvRef) obj);
    }

    /// <summary>
    /// Compares field by field after a null check and a reference shortcut; two instances with the
    /// same stackIx and itemIx are equal.
    /// </summary>
    public virtual bool eq(LocalEnvRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqStackIx(this, obj) && eqItemIx(this, obj);
    }

    private static bool eqStackIx(elmevio.fileformat.types.query.LocalEnvRef o1, elmevio.fileformat.types.query.LocalEnvRef o2) {
      return o1.getStackIx() == o2.getStackIx();
    }

    private static bool eqItemIx(elmevio.fileformat.types.query.LocalEnvRef o1, elmevio.fileformat.types.query.LocalEnvRef o2) {
      return o1.getItemIx() == o2.getItemIx();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("stackIx=");
      buffer.append(getStackIx());
      buffer.append(", ");
      buffer.append("itemIx=");
      buffer.append(getItemIx());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Mixes both fields into the type constant. A result of zero is replaced by TYPE_HASH so the
    /// cache never stores zero and the value is not recomputed on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= stackIx + -6346105;
        h ^= itemIx + 1791841522;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new LocalEnvRef.FieldTraverser(this);
    }

    public static LocalEnvRef.Constr constructor() {
      return new LocalEnvRef.Constr();
    }

    /// <summary>
    /// next counts how many fields have been started (0, 1 or 2); the ConstrOrNull fields hold the
    /// SimpleConstr for the field in progress, and the Val fields hold finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr stackIxConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr itemIxConstrOrNull;

      private int stackIxVal;

      private int itemIxVal;

      public Constr() {
        next = 0;
        isDone = false;
        stackIxConstrOrNull = null;
        itemIxConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new LocalEnvRef.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run, which guarantees both values were read from their SimpleConstr
      /// instances.
      /// </summary>
      public virtual LocalEnvRef dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return LocalEnvRef.create(stackIxVal, itemIxVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.LocalEnvRef.Constr owner;

        /// <summary>
        /// Finishes field next-1: index 0 reads stackIx and index 1 reads itemIx as ints, then
        /// drops the SimpleConstr. With next at 0 nothing has been started, so there is nothing to
        /// finish.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.stackIxConstrOrNull);
              owner.stackIxVal = owner.stackIxConstrOrNull.dispose().asInt();
              owner.stackIxConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.itemIxConstrOrNull);
              owner.itemIxVal = owner.itemIxConstrOrNull.dispose().asInt();
              owner.itemIxConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fields must be requested in order. In a full build, the first call creates the stackIx
        /// constructor and sets next to 1. The second call reads stackIx, creates the itemIx
        /// constructor and sets next to 2. A third call fails in the default case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.stackIxConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.stackIxConstrOrNull;
              break;
            case 1 :
              owner.itemIxConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.itemIxConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so skipping a field always ends in an exception, whether
        /// optional or defaulted.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Demands that both fields were started (next == 2) before reading the last one, itemIx,
        /// and marking the build finished.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(LocalEnvRef.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.LocalEnvRef obj;

      /// <summary>
      /// Index 0 maps to stackIx and index 1 to itemIx, matching the order FieldConstr uses; any
      /// other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new LocalEnvRef.FieldTraverser.StackIxTraverser(this);
            break;
          case 1 :
            result = new LocalEnvRef.FieldTraverser.ItemIxTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default value, so no field is ever reported as defaulted.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(LocalEnvRef obj) {
        this.obj = obj;
      }

      public class StackIxTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.query.LocalEnvRef.FieldTraverser owner;

        /// <summary>
        /// Reads the value from the traversed object at call time and wraps it as a schema int.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getStackIx());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public StackIxTraverser(LocalEnvRef.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class ItemIxTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.query.LocalEnvRef.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getItemIx());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ItemIxTraverser(LocalEnvRef.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
