/*
 * Tagged value with two cases: stProc, which carries nothing, and userQuery, which carries a
 * string. The case is held as an int variant (0 for stProc, 1 for userQuery) plus an object
 * payload that is null for stProc. Constr builds a value from a case name through ChoiceConstr.
 * ChoiceTraverser reports the case name and, for userQuery, a traverser over the string.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntKind";

    static EntKind() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 71918335;

    private int hash;

    /// <summary>
    /// Single shared stProc instance; createStProc returns it, so stProc values built that way are
    /// the same reference.
    /// </summary>
    private static readonly EntKind CONST_STPROC = new EntKind(0);

    private readonly int variant;

    private readonly object value;

    private EntKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload constructor; the value is checked with ensure to be non-null.
    /// </summary>
    private EntKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.ufn.EntKind createStProc() {
      return CONST_STPROC;
    }

    /// <summary>
    /// Creates a new instance on each call, so two values with the same text are equal by eq but
    /// are different references.
    /// </summary>
    public static elmevio.fileformat.types.ufn.EntKind createUserQuery(string value) {
      return new EntKind(1, value);
    }

    public virtual bool isStProc() {
      return variant == 0;
    }

    public virtual bool isUserQuery() {
      return variant == 1;
    }

    /// <summary>
    /// Reading the payload requires the userQuery case; calling it on stProc fails the ensure
    /// check.
    /// </summary>
    public virtual string asUserQuery() {
      schema.runtime.err.SchemaException.ensure(isUserQuery());
      return (string) value;
    }

    /// <summary>
    /// Throws what ocean.common.Err.errM returns for this object when variant is neither 0 nor 1.
    /// </summary>
    public virtual void match() {
      if (!isStProc() && !isUserQuery()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Makes the same check as match, and for userQuery also reads the payload through asUserQuery,
    /// discarding the result.
    /// </summary>
    public virtual void matchUnpack() {
      if (isStProc()) {
      } else if (isUserQuery()) {
        asUserQuery();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Gives stProc, or userQuery(text) with the payload in parentheses, so createUserQuery("q")
    /// prints as userQuery(q).
    /// </summary>
    public override string ToString() {
      string name;
      if (isStProc()) {
        name = "stProc";
      } else if (isUserQuery()) {
        name = new java.lang.StringBuffer().append("userQuery(").append(asUserQuery()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(EntKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The case numbers must match, and the payloads then compare by Equals, with null matching
      // only null.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EntKind && eq((EntKind) obj);
    }

    /// <summary>
    /// The start value depends only on the case. stProc gives 0 * (0 - 79) + 1601 = 1601, XORed
    /// with TYPE_HASH because it has no payload. userQuery gives 1 * (1 - 79) + 1601 = 1523, XORed
    /// with the string's StringImpl.hashCode.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of 0 is replaced by TYPE_HASH because hash == 0 marks the cache as empty.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new EntKind.ChoiceTraverser(this);
    }

    public static EntKind.Constr constructor() {
      return new EntKind.Constr();
    }

    public class Constr {
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr userQueryConstr;

      private elmevio.fileformat.types.ufn.EntKind resultOrNull;

      public Constr() {
        chosen = -1;
        userQueryConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Yields the value that done stored; done must come first, since resultOrNull stays null
      /// until then.
      /// </summary>
      public virtual EntKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.ufn.EntKind.Constr owner;

        /// <summary>
        /// Picks userQuery by name and returns the SimpleConstr through which its text is filled;
        /// any other name, or a second pick, throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "userQuery")) {
            owner.chosen = 1;
            owner.userQueryConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.userQueryConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Picks stProc, which needs no constructor; as with the typed call, only one case may be
        /// picked per builder.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "stProc")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the result from the picked case: stProc reuses the shared instance and userQuery
        /// reads the filled SimpleConstr as a string. With no case picked the default branch
        /// throws, and a second done fails the null check on resultOrNull.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.EntKind.createStProc();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.EntKind.createUserQuery(owner.userQueryConstr.dispose().asString());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(EntKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.ufn.EntKind obj;

      /// <summary>
      /// Returns null for stProc, since that case has no payload to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isStProc()) {
          value = null;
        } else if (obj.isUserQuery()) {
          value = new EntKind.ChoiceTraverser.UserQueryTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isStProc()) {
          name = "stProc";
        } else if (obj.isUserQuery()) {
          name = "userQuery";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(EntKind obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the string through owner.obj each time schemaSimpleTrav is called and wraps it in a
      /// new SimpleVal.
      /// </summary>
      public class UserQueryTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.EntKind.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asUserQuery());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UserQueryTraverser(EntKind.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
