/*
 * Represents one of six comparison variants (eq, neq, gt, lt, geq, leq) as an integer tag carried
 * by a fixed set of shared instances. The create* factories return those instances, the is* tests
 * and ToString read the tag, and eq compares tags. ChoiceConstr builds a value from a variant name
 * and ChoiceTraverser reports the name back, using the same six strings as ToString, so a value
 * that is read out can be rebuilt from its name.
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
  public class CmpExprKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "CmpExprKind";

    static CmpExprKind() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1781943919;

    /// <summary>
    /// One preallocated instance per variant, with tags 0 to 5; the private constructor is called
    /// only here, so any two values of the same variant are the same object.
    /// </summary>
    private static readonly CmpExprKind CONST_EQ = new CmpExprKind(0);

    private static readonly CmpExprKind CONST_NEQ = new CmpExprKind(1);

    private static readonly CmpExprKind CONST_GT = new CmpExprKind(2);

    private static readonly CmpExprKind CONST_LT = new CmpExprKind(3);

    private static readonly CmpExprKind CONST_GEQ = new CmpExprKind(4);

    private static readonly CmpExprKind CONST_LEQ = new CmpExprKind(5);

    private readonly int variant;

    private CmpExprKind(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.query.CmpExprKind createEq() {
      return CONST_EQ;
    }

    public static elmevio.fileformat.types.query.CmpExprKind createNeq() {
      return CONST_NEQ;
    }

    public static elmevio.fileformat.types.query.CmpExprKind createGt() {
      return CONST_GT;
    }

    public static elmevio.fileformat.types.query.CmpExprKind createLt() {
      return CONST_LT;
    }

    public static elmevio.fileformat.types.query.CmpExprKind createGeq() {
      return CONST_GEQ;
    }

    public static elmevio.fileformat.types.query.CmpExprKind createLeq() {
      return CONST_LEQ;
    }

    /// <summary>
    /// Returns quietly for tags 0 to 5 and otherwise throws what ocean.common.Err.errM returns for
    /// this value.
    /// </summary>
    public virtual void match() {
      if (!isEq() && !isNeq() && !isGt() && !isLt() && !isGeq() && !isLeq()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isEq() {
      return variant == 0;
    }

    public virtual bool isNeq() {
      return variant == 1;
    }

    public virtual bool isGt() {
      return variant == 2;
    }

    public virtual bool isLt() {
      return variant == 3;
    }

    public virtual bool isGeq() {
      return variant == 4;
    }

    public virtual bool isLeq() {
      return variant == 5;
    }

    public override string ToString() {
      string name;
      if (isEq()) {
        name = "eq";
      } else if (isNeq()) {
        name = "neq";
      } else if (isGt()) {
        name = "gt";
      } else if (isLt()) {
        name = "lt";
      } else if (isGeq()) {
        name = "geq";
      } else if (isLeq()) {
        name = "leq";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares tags rather than references, which agrees with the shared instances, and returns
    /// false for null.
    /// </summary>
    public virtual bool eq(CmpExprKind obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is CmpExprKind && eq((CmpExprKind) obj);
    }

    /// <summary>
    /// Addition binds tighter than ^, so the tag goes through variant*(variant-79)+1601 before the
    /// XOR with TYPE_HASH. Tags 0 to 5 give 1601, 1523, 1447, 1373, 1301 and 1231, all distinct, so
    /// the six variants hash apart.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new CmpExprKind.ChoiceTraverser(this);
    }

    public static CmpExprKind.Constr constructor() {
      return new CmpExprKind.Constr();
    }

    /// <summary>
    /// chosen is -1 until a variant is named; resultOrNull stays null until ChoiceConstr.done picks
    /// the shared instance, and dispose returns it after passing it to SchemaException.errN.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.query.CmpExprKind resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new CmpExprKind.Constr.ChoiceConstr(this);
      }

      public virtual CmpExprKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.query.CmpExprKind.Constr owner;

        /// <summary>
        /// No variant carries a payload, so typed construction is refused for every name.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Only one name may be given, because ensure requires chosen to still be -1; each name
        /// maps to the tag order of the create* methods, and an unknown name throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "eq")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "neq")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "gt")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "lt")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "geq")) {
            owner.chosen = 4;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "leq")) {
            owner.chosen = 5;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Requires that done has not run yet; chosen still at -1, because no name was given,
        /// reaches the default branch and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.query.CmpExprKind.createEq();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.query.CmpExprKind.createNeq();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.query.CmpExprKind.createGt();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.query.CmpExprKind.createLt();
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.query.CmpExprKind.createGeq();
              break;
            case 5 :
              owner.resultOrNull = elmevio.fileformat.types.query.CmpExprKind.createLeq();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(CmpExprKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.query.CmpExprKind obj;

      /// <summary>
      /// No variant has a value attached, so there is nothing to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      /// <summary>
      /// These names must match untypedVariantConstr's strings so that a traversed value can be fed
      /// back into the builder.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isEq()) {
          name = "eq";
        } else if (obj.isNeq()) {
          name = "neq";
        } else if (obj.isGt()) {
          name = "gt";
        } else if (obj.isLt()) {
          name = "lt";
        } else if (obj.isGeq()) {
          name = "geq";
        } else if (obj.isLeq()) {
          name = "leq";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(CmpExprKind obj) {
        this.obj = obj;
      }
    }
  }
}
