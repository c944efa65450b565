/*
 * Represents a three-way choice of where a fixer error sits: expression, filter or sort order,
 * none of which carries a value. Each choice is a shared instance held in a static field, so the
 * create methods hand out the same object and equality reduces to comparing the variant number 0,
 * 1 or 2. Constr with ChoiceConstr rebuilds a location from its variant name, and ChoiceTraverser
 * reports that name back using the same three strings that ToString prints.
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
  public class FixerErrorLocation : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FixerErrorLocation";

    static FixerErrorLocation() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = 100930971;

    /// <summary>
    /// Shared instances returned by the create methods, with variant 0, 1 and 2 respectively.
    /// </summary>
    private static readonly FixerErrorLocation CONST_EXPRESSION = new FixerErrorLocation(0);

    private static readonly FixerErrorLocation CONST_FILTER = new FixerErrorLocation(1);

    private static readonly FixerErrorLocation CONST_SORTORDER = new FixerErrorLocation(2);

    private readonly int variant;

    private FixerErrorLocation(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.fixer.FixerErrorLocation createExpression() {
      return CONST_EXPRESSION;
    }

    public static elmevio.odl.intf.types.fixer.FixerErrorLocation createFilter() {
      return CONST_FILTER;
    }

    public static elmevio.odl.intf.types.fixer.FixerErrorLocation createSortOrder() {
      return CONST_SORTORDER;
    }

    /// <summary>
    /// Checks that the variant is one of the three known ones; otherwise it throws the error built
    /// by ocean.common.Err.errM.
    /// </summary>
    public virtual void match() {
      if (!isExpression() && !isFilter() && !isSortOrder()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isExpression() {
      return variant == 0;
    }

    public virtual bool isFilter() {
      return variant == 1;
    }

    public virtual bool isSortOrder() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isExpression()) {
        name = "expression";
      } else if (isFilter()) {
        name = "filter";
      } else if (isSortOrder()) {
        name = "sortOrder";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equality compares the variant number, so it holds whether or not both sides are the same
    /// shared instance.
    /// </summary>
    public virtual bool eq(FixerErrorLocation obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is FixerErrorLocation && eq((FixerErrorLocation) obj);
    }

    /// <summary>
    /// Because + binds tighter than ^, this is (variant * (variant - 79) + 1601) ^ TYPE_HASH.
    /// Expression gives 1601; filter gives 1 * -78 + 1601 = 1523; sort order gives 2 * -77 + 1601 =
    /// 1449, each then XORed with TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new FixerErrorLocation.ChoiceTraverser(this);
    }

    public static FixerErrorLocation.Constr constructor() {
      return new FixerErrorLocation.Constr();
    }

    /// <summary>
    /// chosen stays -1 until a variant name is accepted; resultOrNull is filled by done and
    /// returned by dispose.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.odl.intf.types.fixer.FixerErrorLocation resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FixerErrorLocation.Constr.ChoiceConstr(this);
      }

      public virtual FixerErrorLocation dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.fixer.FixerErrorLocation.Constr owner;

        /// <summary>
        /// No variant carries a payload, so the typed path, which would hand back a builder for a
        /// value, always throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Accepts a variant name once per builder. The match is case-sensitive, and only the three
        /// names that ToString prints are recognised.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "expression")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "filter")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "sortOrder")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Runs once and maps the chosen number to its shared instance. If no name was accepted,
        /// chosen is still -1 and this throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.FixerErrorLocation.createExpression();
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.FixerErrorLocation.createFilter();
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.FixerErrorLocation.createSortOrder();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(FixerErrorLocation.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.fixer.FixerErrorLocation obj;

      /// <summary>
      /// Returns null because the variants have no value to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isExpression()) {
          name = "expression";
        } else if (obj.isFilter()) {
          name = "filter";
        } else if (obj.isSortOrder()) {
          name = "sortOrder";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(FixerErrorLocation obj) {
        this.obj = obj;
      }
    }
  }
}
