/*
 * Represents a legend position that is either right or left, kept as an integer variant tag with
 * one shared instance per variant. The factories hand back those shared instances. Both the string
 * form and the variant traverser map tag 0 to "right" and tag 1 to "left", and the nested builder
 * maps the same names back to the shared instances. A value that is read out and rebuilt therefore
 * ends up as the same instance. Neither variant carries a payload, so typed construction and value
 * traversal have nothing to give.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartLegendPos : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartLegendPos";

    static RSChartLegendPos() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = 1240543594;

    /// <summary>
    /// The private constructor is called only for these two shared instances, so every value has
    /// tag 0 or 1.
    /// </summary>
    private static readonly RSChartLegendPos CONST_RIGHT = new RSChartLegendPos(0);

    private static readonly RSChartLegendPos CONST_LEFT = new RSChartLegendPos(1);

    private readonly int variant;

    private RSChartLegendPos(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.RSChartLegendPos createRight() {
      return CONST_RIGHT;
    }

    public static elmevio.reportschema.document.RSChartLegendPos createLeft() {
      return CONST_LEFT;
    }

    /// <summary>
    /// Throws when the tag matches neither variant; for the two shared instances it returns without
    /// effect.
    /// </summary>
    public virtual void match() {
      if (!isRight() && !isLeft()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isRight() {
      return variant == 0;
    }

    public virtual bool isLeft() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isRight()) {
        name = "right";
      } else if (isLeft()) {
        name = "left";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares tags only, so two right values are equal even when they are different objects.
    /// </summary>
    public virtual bool eq(RSChartLegendPos obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSChartLegendPos && eq((RSChartLegendPos) obj);
    }

    /// <summary>
    /// Computed directly, without a cache, as (variant * (variant - 79) + 1601) ^ TYPE_HASH, since
    /// XOR binds looser than the arithmetic. For right (0) that gives 1601 ^ TYPE_HASH. For left
    /// (1) it gives 1 * -78 + 1601 = 1523, then ^ TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSChartLegendPos.ChoiceTraverser(this);
    }

    public static RSChartLegendPos.Constr constructor() {
      return new RSChartLegendPos.Constr();
    }

    public class Constr {
      /// <summary>
      /// -1 until a variant name is accepted, then 0 for right or 1 for left.
      /// </summary>
      private int chosen;

      private elmevio.reportschema.document.RSChartLegendPos resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartLegendPos.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the instance chosen by done; resultOrNull stays null until done succeeds.
      /// </summary>
      public virtual RSChartLegendPos dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.document.RSChartLegendPos.Constr owner;

        /// <summary>
        /// Neither variant has a payload, so asking for a typed variant always throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// A name may be given only once, because the chosen check rejects a second call. Only the
        /// names right and left, the same ones getVariantName emits, are accepted; anything else
        /// throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "right")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "left")) {
            owner.chosen = 1;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Runs once, since resultOrNull must still be null, and needs a prior untypedVariantConstr
        /// call. With chosen still -1, the default branch throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.document.RSChartLegendPos.createRight();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.document.RSChartLegendPos.createLeft();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSChartLegendPos.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.document.RSChartLegendPos obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        // Neither variant has a payload, so there is no value traverser.
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isRight()) {
          name = "right";
        } else if (obj.isLeft()) {
          name = "left";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSChartLegendPos obj) {
        this.obj = obj;
      }
    }
  }
}
