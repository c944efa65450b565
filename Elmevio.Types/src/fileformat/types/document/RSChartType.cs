/*
 * Models a chart type as one of four payload-free choices (pie, bar, stacked bar and line), each a
 * shared singleton selected by an integer variant from 0 to 3. The variant drives the is-queries,
 * equality, the hash code, ToString and the traverser's name. ToString and the traverser throw for
 * any other variant value. Constr with ChoiceConstr rebuilds a value for the schema runtime from
 * its variant name. ChoiceTraverser reports that name with no payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartType";

    static RSChartType() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1161573641;

    /// <summary>
    /// One instance per choice. Every create method returns the same object, and the private
    /// constructor is only called for these four fields.
    /// </summary>
    private static readonly RSChartType CONST_PIE = new RSChartType(0);

    private static readonly RSChartType CONST_BAR = new RSChartType(1);

    private static readonly RSChartType CONST_STACKEDBAR = new RSChartType(2);

    private static readonly RSChartType CONST_LINE = new RSChartType(3);

    private readonly int variant;

    private RSChartType(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.document.RSChartType createPie() {
      return CONST_PIE;
    }

    public static elmevio.fileformat.types.document.RSChartType createBar() {
      return CONST_BAR;
    }

    public static elmevio.fileformat.types.document.RSChartType createStackedBar() {
      return CONST_STACKEDBAR;
    }

    public static elmevio.fileformat.types.document.RSChartType createLine() {
      return CONST_LINE;
    }

    /// <summary>
    /// Only checks that the variant is one of the four known choices, and throws otherwise.
    /// </summary>
    public virtual void match() {
      if (!isPie() && !isBar() && !isStackedBar() && !isLine()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isPie() {
      return variant == 0;
    }

    public virtual bool isBar() {
      return variant == 1;
    }

    public virtual bool isStackedBar() {
      return variant == 2;
    }

    public virtual bool isLine() {
      return variant == 3;
    }

    /// <summary>
    /// The names produced here are the same ones ChoiceConstr accepts and ChoiceTraverser reports.
    /// </summary>
    public override string ToString() {
      string name;
      if (isPie()) {
        name = "pie";
      } else if (isBar()) {
        name = "bar";
      } else if (isStackedBar()) {
        name = "stackedBar";
      } else if (isLine()) {
        name = "line";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares variants only. Because the create methods return the singletons, equal values are
    /// also the same instance.
    /// </summary>
    public virtual bool eq(RSChartType obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSChartType && eq((RSChartType) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSChartType.ChoiceTraverser(this);
    }

    public static RSChartType.Constr constructor() {
      return new RSChartType.Constr();
    }

    public class Constr {
      /// <summary>
      /// Holds -1 until untypedVariantConstr maps a name to an index from 0 to 3.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.document.RSChartType resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartType.Constr.ChoiceConstr(this);
      }

      public virtual RSChartType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSChartType.Constr owner;

        /// <summary>
        /// No choice carries a payload, so every name sent here throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Maps the name to the variant index. Names must match the ToString forms exactly,
        /// including case, and a second choice fails the chosen == -1 check.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "pie")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "bar")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "stackedBar")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "line")) {
            owner.chosen = 3;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Turns the chosen index into its singleton. Calling before any choice leaves chosen at -1
        /// and throws, and a second call fails the null check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSChartType.createPie();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSChartType.createBar();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSChartType.createStackedBar();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSChartType.createLine();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSChartType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSChartType obj;

      /// <summary>
      /// Always null because none of the four choices has a value to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isPie()) {
          name = "pie";
        } else if (obj.isBar()) {
          name = "bar";
        } else if (obj.isStackedBar()) {
          name = "stackedBar";
        } else if (obj.isLine()) {
          name = "line";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSChartType obj) {
        this.obj = obj;
      }
    }
  }
}
