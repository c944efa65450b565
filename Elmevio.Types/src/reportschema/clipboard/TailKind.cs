/*
 * Represents a closed set of five tail kinds as shared instances, each holding a variant number
 * from 0 to 4. Callers get an instance from one of the create methods and test it with the
 * is-methods. Because the factories return cached objects, equal kinds are normally the same
 * reference, but eq and Equals compare the variant number. The nested Constr builds a kind from a
 * variant name through the schema runtime's untyped constructor calls. ChoiceTraverser reports the
 * name back, so the names in ToString, untypedVariantConstr and getVariantName must stay in step.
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
  public class TailKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "TailKind";

    static TailKind() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -631136220;

    /// <summary>
    /// One cached instance per variant; the private constructor is only called in these five lines,
    /// so no other variant numbers can exist.
    /// </summary>
    private static readonly TailKind CONST_PARAM = new TailKind(0);

    private static readonly TailKind CONST_STACK = new TailKind(1);

    private static readonly TailKind CONST_ITERGROUP = new TailKind(2);

    private static readonly TailKind CONST_DOMAINALL = new TailKind(3);

    private static readonly TailKind CONST_FUNCTION = new TailKind(4);

    /// <summary>
    /// Variant number 0 to 4. The mapping param=0, stack=1, iterGroup=2, domainAll=3, function=4 is
    /// repeated in the is-methods, ToString, ChoiceConstr and ChoiceTraverser, and all of them must
    /// change together.
    /// </summary>
    private readonly int variant;

    private TailKind(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.clipboard.TailKind createParam() {
      return CONST_PARAM;
    }

    public static elmevio.reportschema.clipboard.TailKind createStack() {
      return CONST_STACK;
    }

    public static elmevio.reportschema.clipboard.TailKind createIterGroup() {
      return CONST_ITERGROUP;
    }

    public static elmevio.reportschema.clipboard.TailKind createDomainAll() {
      return CONST_DOMAINALL;
    }

    public static elmevio.reportschema.clipboard.TailKind createFunction() {
      return CONST_FUNCTION;
    }

    /// <summary>
    /// Checks that this instance is one of the five known variants and throws the exception built
    /// by ocean.common.Err.errM when it is not.
    /// </summary>
    public virtual void match() {
      if (!isParam() && !isStack() && !isIterGroup() && !isDomainAll() && !isFunction()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isParam() {
      return variant == 0;
    }

    public virtual bool isStack() {
      return variant == 1;
    }

    public virtual bool isIterGroup() {
      return variant == 2;
    }

    public virtual bool isDomainAll() {
      return variant == 3;
    }

    public virtual bool isFunction() {
      return variant == 4;
    }

    /// <summary>
    /// Produces the same variant names that ChoiceConstr accepts, so a name from ToString can be
    /// fed back to untypedVariantConstr.
    /// </summary>
    public override string ToString() {
      string name;
      if (isParam()) {
        name = "param";
      } else if (isStack()) {
        name = "stack";
      } else if (isIterGroup()) {
        name = "iterGroup";
      } else if (isDomainAll()) {
        name = "domainAll";
      } else if (isFunction()) {
        name = "function";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(TailKind obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is TailKind && eq((TailKind) obj);
    }

    /// <summary>
    /// Mixes the variant into the type constant; + binds tighter than ^, so variant 1 gives (1 *
    /// -78 + 1601) ^ TYPE_HASH = 1523 ^ TYPE_HASH and variant 2 gives 1447 ^ TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    /// <summary>
    /// A variant carries no payload, so the traverser only exposes the variant name.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new TailKind.ChoiceTraverser(this);
    }

    public static TailKind.Constr constructor() {
      return new TailKind.Constr();
    }

    /// <summary>
    /// Collects the chosen variant through ChoiceConstr: the caller names a variant, calls done,
    /// then calls dispose to get the cached instance.
    /// </summary>
    public class Constr {
      /// <summary>
      /// -1 means no variant has been named yet.
      /// </summary>
      private int chosen;

      private elmevio.reportschema.clipboard.TailKind resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new TailKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// resultOrNull stays null until ChoiceConstr.done runs, and errN is applied to it before it
      /// is returned.
      /// </summary>
      public virtual TailKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.clipboard.TailKind.Constr owner;

        /// <summary>
        /// Variants have no payload, so there is no typed sub-constructor to hand out and this
        /// always throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // A variant may be named only once per constructor; ensure requires that nothing was
          // chosen before.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "param")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "stack")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "iterGroup")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "domainAll")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "function")) {
            owner.chosen = 4;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Turns the chosen number into the shared instance. done may store a result only once, and
        /// if no name was given, chosen is still -1 and the default branch throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.clipboard.TailKind.createParam();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.clipboard.TailKind.createStack();
              break;
            case 2 :
              owner.resultOrNull = elmevio.reportschema.clipboard.TailKind.createIterGroup();
              break;
            case 3 :
              owner.resultOrNull = elmevio.reportschema.clipboard.TailKind.createDomainAll();
              break;
            case 4 :
              owner.resultOrNull = elmevio.reportschema.clipboard.TailKind.createFunction();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(TailKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.clipboard.TailKind obj;

      /// <summary>
      /// No payload, so there is no value to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isParam()) {
          name = "param";
        } else if (obj.isStack()) {
          name = "stack";
        } else if (obj.isIterGroup()) {
          name = "iterGroup";
        } else if (obj.isDomainAll()) {
          name = "domainAll";
        } else if (obj.isFunction()) {
          name = "function";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(TailKind obj) {
        this.obj = obj;
      }
    }
  }
}
