/*
 * Holds an immutable three-way choice: a simple case carrying a DataType, or the value-less table
 * and unknown cases. The int variant selects the case (0 simple, 1 table, 2 unknown), and value
 * holds the DataType only for variant 0; table and unknown come from shared constants. Constr
 * builds an instance through ChoiceConstr, which accepts exactly one variant name — typed for
 * simple, untyped for the other two — and creates the result on done. ChoiceTraverser reads an
 * instance back as a variant name plus, for simple, the DataType.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ReturnType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ReturnType";

    static ReturnType() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// XORed into the hash of the value-less variants, and used in place of a computed 0.
    /// </summary>
    private const int TYPE_HASH = -964295510;

    /// <summary>
    /// 0 means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// table and unknown hold no data, so createTable and createUnknown return these shared
    /// instances instead of allocating.
    /// </summary>
    private static readonly ReturnType CONST_TABLE = new ReturnType(1);

    private static readonly ReturnType CONST_UNKNOWN = new ReturnType(2);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Leaves value null; used only for the value-less constants.
    /// </summary>
    private ReturnType(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Rejects a null value, so a simple instance always carries its DataType.
    /// </summary>
    private ReturnType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.erschema.ReturnType createSimple(elmevio.fileformat.types.datatypes.DataType value) {
      return new ReturnType(0, value);
    }

    public static elmevio.fileformat.types.erschema.ReturnType createTable() {
      return CONST_TABLE;
    }

    public static elmevio.fileformat.types.erschema.ReturnType createUnknown() {
      return CONST_UNKNOWN;
    }

    public virtual bool isSimple() {
      return variant == 0;
    }

    /// <summary>
    /// Fails unless the variant is simple; the cast holds because only createSimple makes variant
    /// 0, and it stores a DataType.
    /// </summary>
    public virtual elmevio.fileformat.types.datatypes.DataType asSimple() {
      schema.runtime.err.SchemaException.ensure(isSimple());
      return (elmevio.fileformat.types.datatypes.DataType) value;
    }

    public virtual bool isTable() {
      return variant == 1;
    }

    public virtual bool isUnknown() {
      return variant == 2;
    }

    /// <summary>
    /// Does nothing for the three known variants; for any other it throws what Err.errM returns.
    /// </summary>
    public virtual void match() {
      if (!isSimple() && !isTable() && !isUnknown()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Same check as match, except that a simple variant also runs asSimple, whose result is
    /// discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isSimple()) {
        asSimple();
      } else if (isTable()) {
      } else if (isUnknown()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Gives simple(...) with the DataType's text inside, or table, or unknown.
    /// </summary>
    public override string ToString() {
      string name;
      if (isSimple()) {
        name = new java.lang.StringBuffer().append("simple(").append((object) asSimple()).append(")").ToString();
      } else if (isTable()) {
        name = "table";
      } else if (isUnknown()) {
        name = "unknown";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Requires the same variant and, when a value is present, Equals between the two values. table
    /// and unknown have null values, so any two of the same kind are equal.
    /// </summary>
    public virtual bool eq(ReturnType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ReturnType && eq((ReturnType) obj);
    }

    /// <summary>
    /// Seeds h from the variant: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 2 gives
    /// 2*(2-79)+1601 = 1447. For simple the value's hash is XORed in, otherwise TYPE_HASH is. A 0
    /// result is replaced by TYPE_HASH so the lazy cache is not recomputed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ReturnType.ChoiceTraverser(this);
    }

    public static ReturnType.Constr constructor() {
      return new ReturnType.Constr();
    }

    /// <summary>
    /// chosen stays -1 until a variant is picked; simpleConstr is created only for simple;
    /// resultOrNull is filled by ChoiceConstr.done.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.datatypes.DataType.Constr simpleConstr;

      private elmevio.fileformat.types.erschema.ReturnType resultOrNull;

      public Constr() {
        chosen = -1;
        simpleConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ReturnType.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Applies errN to resultOrNull before returning it, so it is meant to follow done.
      /// </summary>
      public virtual ReturnType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.erschema.ReturnType.Constr owner;

        /// <summary>
        /// Only simple takes a payload: it records variant 0 and returns a fresh DataType builder
        /// to fill before done. Any other name throws, and so does a second choice, since chosen
        /// must still be -1.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "simple")) {
            owner.chosen = 0;
            owner.simpleConstr = elmevio.fileformat.types.datatypes.DataType.constructor();
            result = owner.simpleConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Accepts table or unknown, which need nothing built; any other name, or a variant already
        /// chosen, throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "table")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "unknown")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Creates the result once; a second call fails the ensure. If nothing was chosen, chosen
        /// is still -1, falls to default and throws. For simple, the DataType builder is disposed
        /// here, so it must be complete by now.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.erschema.ReturnType.createSimple(owner.simpleConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.erschema.ReturnType.createTable();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.erschema.ReturnType.createUnknown();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ReturnType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.erschema.ReturnType obj;

      /// <summary>
      /// Returns the DataType for simple, which also serves as its traverser, and null for table
      /// and unknown.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isSimple()) {
          value = obj.asSimple();
        } else if (obj.isTable()) {
          value = null;
        } else if (obj.isUnknown()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isSimple()) {
          name = "simple";
        } else if (obj.isTable()) {
          name = "table";
        } else if (obj.isUnknown()) {
          name = "unknown";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ReturnType obj) {
        this.obj = obj;
      }
    }
  }
}
