/*
 * Represents a function-related fixer message as one of two cases, no function or incorrect number
 * of arguments, each carrying a non-null string. The case number sits in variant and the string in
 * value. asNoFunction and asIncorrectNumberOfArguments require their own case to be active. Constr
 * with ChoiceConstr builds an instance from a case name plus a string supplied through a
 * SimpleConstr. ChoiceTraverser exposes the case name and, through a nested traverser per case,
 * the string as a simple value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FunctionsFixerMsgType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FunctionsFixerMsgType";

    static FunctionsFixerMsgType() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = 266778516;

    /// <summary>
    /// Cached hash; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Both create methods pass through here, so value is required to be non-null for every
    /// instance.
    /// </summary>
    private FunctionsFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.FunctionsFixerMsgType createNoFunction(string value) {
      return new FunctionsFixerMsgType(0, value);
    }

    public static elmevio.odl.intf.types.fixer.FunctionsFixerMsgType createIncorrectNumberOfArguments(string value) {
      return new FunctionsFixerMsgType(1, value);
    }

    public virtual bool isNoFunction() {
      return variant == 0;
    }

    /// <summary>
    /// Requires the noFunction case; the cast holds because both create methods store a string.
    /// </summary>
    public virtual string asNoFunction() {
      schema.runtime.err.SchemaException.ensure(isNoFunction());
      return (string) value;
    }

    public virtual bool isIncorrectNumberOfArguments() {
      return variant == 1;
    }

    public virtual string asIncorrectNumberOfArguments() {
      schema.runtime.err.SchemaException.ensure(isIncorrectNumberOfArguments());
      return (string) value;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM when the variant is neither known case.
    /// </summary>
    public virtual void match() {
      if (!isNoFunction() && !isIncorrectNumberOfArguments()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor of the active case, which rechecks the case; the returned string is
    /// discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNoFunction()) {
        asNoFunction();
      } else if (isIncorrectNumberOfArguments()) {
        asIncorrectNumberOfArguments();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Yields the case name with its string in parentheses; for example, a value f in the first
    /// case prints noFunction(f).
    /// </summary>
    public override string ToString() {
      string name;
      if (isNoFunction()) {
        name = new java.lang.StringBuffer().append("noFunction(").append(asNoFunction()).append(")").ToString();
      } else if (isIncorrectNumberOfArguments()) {
        name = new java.lang.StringBuffer().append("incorrectNumberOfArguments(").append(asIncorrectNumberOfArguments()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal when the case numbers match and the strings are equal; identical references
    /// short-circuit to true.
    /// </summary>
    public virtual bool eq(FunctionsFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is FunctionsFixerMsgType && eq((FunctionsFixerMsgType) obj);
    }

    /// <summary>
    /// Starts from variant * (variant - 79) + 1601, which is 1601 for noFunction and 1523 for
    /// incorrectNumberOfArguments. It then XORs in the string's hash from StringImpl.hashCode. The
    /// result is cached, and a computed 0 is stored as TYPE_HASH so it is not recomputed on every
    /// call.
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
      return new FunctionsFixerMsgType.ChoiceTraverser(this);
    }

    public static FunctionsFixerMsgType.Constr constructor() {
      return new FunctionsFixerMsgType.Constr();
    }

    /// <summary>
    /// chosen is -1 until typedVariantConstr picks a case. Only that case's SimpleConstr is
    /// created, and done turns it into resultOrNull.
    /// </summary>
    public class Constr {
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr noFunctionConstr;

      private schema.runtime.accessors.constructors.SimpleConstr incorrectNumberOfArgumentsConstr;

      private elmevio.odl.intf.types.fixer.FunctionsFixerMsgType resultOrNull;

      public Constr() {
        chosen = -1;
        noFunctionConstr = null;
        incorrectNumberOfArgumentsConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FunctionsFixerMsgType.Constr.ChoiceConstr(this);
      }

      public virtual FunctionsFixerMsgType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.fixer.FunctionsFixerMsgType.Constr owner;

        /// <summary>
        /// Allowed once per builder, and the name must match a case exactly. The returned
        /// SimpleConstr is where the caller supplies the string, which must be filled before done
        /// reads it.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noFunction")) {
            owner.chosen = 0;
            owner.noFunctionConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.noFunctionConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "incorrectNumberOfArguments")) {
            owner.chosen = 1;
            owner.incorrectNumberOfArgumentsConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.incorrectNumberOfArgumentsConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both cases carry a string, so choosing a case without a value always throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Runs once; reads the string out of the chosen case's SimpleConstr and builds the
        /// instance through the matching create method. If no case was chosen, chosen is still -1
        /// and this throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.FunctionsFixerMsgType.createNoFunction(owner.noFunctionConstr.dispose().asString());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.FunctionsFixerMsgType.createIncorrectNumberOfArguments(owner.incorrectNumberOfArgumentsConstr.dispose().asString());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(FunctionsFixerMsgType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.fixer.FunctionsFixerMsgType obj;

      /// <summary>
      /// Returns a new nested traverser for the active case. It reads the string from this
      /// traverser's obj on each schemaSimpleTrav call.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNoFunction()) {
          value = new FunctionsFixerMsgType.ChoiceTraverser.NoFunctionTraverser(this);
        } else if (obj.isIncorrectNumberOfArguments()) {
          value = new FunctionsFixerMsgType.ChoiceTraverser.IncorrectNumberOfArgumentsTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isNoFunction()) {
          name = "noFunction";
        } else if (obj.isIncorrectNumberOfArguments()) {
          name = "incorrectNumberOfArguments";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(FunctionsFixerMsgType obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the noFunction string as a simple string value; asNoFunction rechecks the case on
      /// each read.
      /// </summary>
      public class NoFunctionTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.FunctionsFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asNoFunction());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NoFunctionTraverser(FunctionsFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Counterpart of NoFunctionTraverser for the incorrectNumberOfArguments case, with the same
      /// recheck through its accessor.
      /// </summary>
      public class IncorrectNumberOfArgumentsTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.FunctionsFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asIncorrectNumberOfArguments());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IncorrectNumberOfArgumentsTraverser(FunctionsFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
