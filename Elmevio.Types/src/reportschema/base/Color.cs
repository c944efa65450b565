/*
 * Represents a report colour as a two-way choice: variant 0 is transparent with no payload, and
 * variant 1 carries a colour string. Values come from the factory methods or from Constr, which
 * assembles one from a variant name and, for "color", a string produced by a SimpleConstr. They
 * are read back through ChoiceTraverser, which reports the variant name and exposes the string as
 * a simple value. Equality and the cached hash both depend on variant and value together.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.reportschema.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Color : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Color";

    static Color() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = 65290051;

    /// <summary>
    /// Lazily filled hash cache; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Single shared transparent instance; createTransparent always hands out this object.
    /// </summary>
    private static readonly Color CONST_TRANSPARENT = new Color(0);

    /// <summary>
    /// 0 for transparent, 1 for a colour string; only the two private constructors set it, and the
    /// factories pass only 0 and 1.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private Color(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used only for the colour variant, where a payload is required.
    /// </summary>
    private Color(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.@base.Color createTransparent() {
      return CONST_TRANSPARENT;
    }

    public static elmevio.reportschema.@base.Color createColor(string value) {
      return new Color(1, value);
    }

    public virtual bool isTransparent() {
      return variant == 0;
    }

    public virtual bool isColor() {
      return variant == 1;
    }

    public virtual string asColor() {
      schema.runtime.err.SchemaException.ensure(isColor());
      return (string) value;
    }

    /// <summary>
    /// The factories make only variants 0 and 1, so the throw is reached only if variant holds some
    /// other value.
    /// </summary>
    public virtual void match() {
      if (!isTransparent() && !isColor()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the same two cases as match, but for a colour also reads the string through asColor,
    /// which checks the variant again.
    /// </summary>
    public virtual void matchUnpack() {
      if (isTransparent()) {
      } else if (isColor()) {
        asColor();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isTransparent()) {
        name = "transparent";
      } else if (isColor()) {
        name = new java.lang.StringBuffer().append("color(").append(asColor()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Color obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Variants must match, and the values must either both be null (transparent) or be equal
      // strings; a transparent colour never equals a colour string.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Color && eq((Color) obj);
    }

    /// <summary>
    /// Worked example: transparent gives 0*(0-79)+1601 = 1601, XORed with TYPE_HASH since there is
    /// no value; a colour gives 1*(1-79)+1601 = 1523, XORed with the string's hash. A zero result
    /// is replaced by TYPE_HASH so the cache test above keeps working.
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
      return new Color.ChoiceTraverser(this);
    }

    public static Color.Constr constructor() {
      return new Color.Constr();
    }

    /// <summary>
    /// Builds a Color in a fixed order: pick exactly one variant through the ChoiceConstr from
    /// asUntyped, fill the colour string's SimpleConstr if "color" was picked, call done, then
    /// dispose. chosen starts at -1 (nothing picked), and resultOrNull stays null until done.
    /// </summary>
    public class Constr {
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr colorConstr;

      private elmevio.reportschema.@base.Color resultOrNull;

      public Constr() {
        chosen = -1;
        colorConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Color.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the Color made by done, after passing resultOrNull to SchemaException.errN.
      /// </summary>
      public virtual Color dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.@base.Color.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // A variant may be picked only once; a second call, typed or untyped, fails this check.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "color")) {
            owner.chosen = 1;
            owner.colorConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.colorConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          // "transparent" is the only variant without a payload, so it is the only name accepted
          // here; "color" must go through typedVariantConstr.
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "transparent")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // Guards against running done twice on the same Constr.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.@base.Color.createTransparent();
              break;
            case 1 :
              // The colour string is read from the SimpleConstr handed out earlier, so that
              // constructor must be complete by now.
              owner.resultOrNull = elmevio.reportschema.@base.Color.createColor(owner.colorConstr.dispose().asString());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(Color.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.@base.Color obj;

      /// <summary>
      /// Transparent has no payload and yields null; a colour yields a traverser over its string.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isTransparent()) {
          value = null;
        } else if (obj.isColor()) {
          value = new Color.ChoiceTraverser.ColorTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isTransparent()) {
          name = "transparent";
        } else if (obj.isColor()) {
          name = "color";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(Color obj) {
        this.obj = obj;
      }

      public class ColorTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.@base.Color.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asColor());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ColorTraverser(Color.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
