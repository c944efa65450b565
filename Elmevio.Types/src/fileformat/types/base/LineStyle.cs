/*
 * Models a five-way choice of line style as an int variant from 0 to 4. The constructor is
 * private, so instances come only from the five shared constants that the create methods return.
 * The is-methods, ToString and ChoiceTraverser all map that int to the names none, solid, dotted,
 * dashed and dotdash. For schema-driven reading, constructor() returns a Constr: its ChoiceConstr
 * must receive one name through untypedVariantConstr and then done(), after which dispose() yields
 * the matching shared instance.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LineStyle : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "LineStyle";

    static LineStyle() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 196834813;

    private static readonly LineStyle CONST_NONE = new LineStyle(0);

    private static readonly LineStyle CONST_SOLID = new LineStyle(1);

    private static readonly LineStyle CONST_DOTTED = new LineStyle(2);

    private static readonly LineStyle CONST_DASHED = new LineStyle(3);

    private static readonly LineStyle CONST_DOTDASH = new LineStyle(4);

    private readonly int variant;

    private LineStyle(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.@base.LineStyle createNone() {
      return CONST_NONE;
    }

    public static elmevio.fileformat.types.@base.LineStyle createSolid() {
      return CONST_SOLID;
    }

    public static elmevio.fileformat.types.@base.LineStyle createDotted() {
      return CONST_DOTTED;
    }

    public static elmevio.fileformat.types.@base.LineStyle createDashed() {
      return CONST_DASHED;
    }

    public static elmevio.fileformat.types.@base.LineStyle createDotdash() {
      return CONST_DOTDASH;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM when variant is outside 0 to 4. All five shared
    /// instances pass this check.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isSolid() && !isDotted() && !isDashed() && !isDotdash()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isSolid() {
      return variant == 1;
    }

    public virtual bool isDotted() {
      return variant == 2;
    }

    public virtual bool isDashed() {
      return variant == 3;
    }

    public virtual bool isDotdash() {
      return variant == 4;
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isSolid()) {
        name = "solid";
      } else if (isDotted()) {
        name = "dotted";
      } else if (isDashed()) {
        name = "dashed";
      } else if (isDotdash()) {
        name = "dotdash";
      } else {
        // Reached only if variant lies outside 0 to 4, which the five constants built in this
        // class never produce.
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares variant numbers, so any two instances of the same variant are equal. A null
    /// argument gives false.
    /// </summary>
    public virtual bool eq(LineStyle obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is LineStyle && eq((LineStyle) obj);
    }

    public override int GetHashCode() {
      // + binds tighter than ^, so this is (variant*(variant-79)+1601) ^ TYPE_HASH. For example,
      // solid (1) gives 1*(-78)+1601 = 1523 before the XOR, and dotdash (4) gives -300+1601 =
      // 1301.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new LineStyle.ChoiceTraverser(this);
    }

    public static LineStyle.Constr constructor() {
      return new LineStyle.Constr();
    }

    public class Constr {
      /// <summary>
      /// Holds -1 until untypedVariantConstr records a variant index from 0 to 4.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.@base.LineStyle resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new LineStyle.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// errN is handed the result, which stays null until done() has run on the ChoiceConstr.
      /// </summary>
      public virtual LineStyle dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.@base.LineStyle.Constr owner;

        /// <summary>
        /// Every line style is payload-free, so the typed path is refused and callers must use
        /// untypedVariantConstr.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // A second variant name for the same Constr fails this check, because chosen is no
          // longer -1.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "none")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "solid")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "dotted")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "dashed")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "dotdash")) {
            owner.chosen = 4;
          } else {
            // Names must match exactly, including case. Any other string raises a SchemaException.
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // done() may run only once per Constr, since a second call finds resultOrNull already
          // set. If no name was chosen, chosen is still -1 and the default branch throws.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.@base.LineStyle.createNone();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.@base.LineStyle.createSolid();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.@base.LineStyle.createDotted();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.@base.LineStyle.createDashed();
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.@base.LineStyle.createDotdash();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(LineStyle.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.@base.LineStyle obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        // Variants carry no value, so there is nothing to traverse beneath the name.
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isSolid()) {
          name = "solid";
        } else if (obj.isDotted()) {
          name = "dotted";
        } else if (obj.isDashed()) {
          name = "dashed";
        } else if (obj.isDotdash()) {
          name = "dotdash";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(LineStyle obj) {
        this.obj = obj;
      }
    }
  }
}
