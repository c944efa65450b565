/*
 * Represents a chart background as one of three alternatives, a color, a gradient or an image,
 * stored as an integer tag plus an untyped value. The three create methods set tags 0, 1 and 2;
 * the is methods test the tag, and the as methods check it before casting the value back.
 * ChoiceTraverser reports the variant name and value to the schema runtime. Constr rebuilds an
 * instance from a variant name plus a child constructor. Equality and the cached hash both combine
 * tag and value.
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
  public class RSVChartBackground : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSVChartBackground";

    static RSVChartBackground() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1759447881;

    private int hash;

    /// <summary>
    /// Tag selecting the alternative, with 0 for color, 1 for gradient and 2 for image; the is, as,
    /// ToString and traverser methods all branch on it.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Held as object and cast back by the as methods, so the tag and the value's runtime type must
    /// agree.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// The null check is made here rather than in the factories, so it covers all three create
    /// methods.
    /// </summary>
    private RSVChartBackground(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.document.RSVChartBackground createColor(elmevio.fileformat.types.@base.Color value) {
      return new RSVChartBackground(0, value);
    }

    public static elmevio.fileformat.types.document.RSVChartBackground createGradient(elmevio.fileformat.types.document.Gradient value) {
      return new RSVChartBackground(1, value);
    }

    public static elmevio.fileformat.types.document.RSVChartBackground createImage(elmevio.fileformat.types.document.RSChartImage value) {
      return new RSVChartBackground(2, value);
    }

    public virtual bool isColor() {
      return variant == 0;
    }

    /// <summary>
    /// Calling this on a non-color background fails the tag check before any cast happens;
    /// asGradient and asImage follow the same pattern.
    /// </summary>
    public virtual elmevio.fileformat.types.@base.Color asColor() {
      schema.runtime.err.SchemaException.ensure(isColor());
      return (elmevio.fileformat.types.@base.Color) value;
    }

    public virtual bool isGradient() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.document.Gradient asGradient() {
      schema.runtime.err.SchemaException.ensure(isGradient());
      return (elmevio.fileformat.types.document.Gradient) value;
    }

    public virtual bool isImage() {
      return variant == 2;
    }

    public virtual elmevio.fileformat.types.document.RSChartImage asImage() {
      schema.runtime.err.SchemaException.ensure(isImage());
      return (elmevio.fileformat.types.document.RSChartImage) value;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM only when the tag is outside 0 to 2. matchUnpack also
    /// calls the accessor of the matching alternative, so it runs that alternative's tag check and
    /// cast as well.
    /// </summary>
    public virtual void match() {
      if (!isColor() && !isGradient() && !isImage()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isColor()) {
        asColor();
      } else if (isGradient()) {
        asGradient();
      } else if (isImage()) {
        asImage();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Yields forms such as "color(&lt;value&gt;)": the alternative's name followed by the value's
    /// own string form.
    /// </summary>
    public override string ToString() {
      string name;
      if (isColor()) {
        name = new java.lang.StringBuffer().append("color(").append((object) asColor()).append(")").ToString();
      } else if (isGradient()) {
        name = new java.lang.StringBuffer().append("gradient(").append((object) asGradient()).append(")").ToString();
      } else if (isImage()) {
        name = new java.lang.StringBuffer().append("image(").append((object) asImage()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Tags are compared first, so values of different alternatives are never compared; matching
    /// tags then compare values with their own Equals.
    /// </summary>
    public virtual bool eq(RSVChartBackground obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSVChartBackground && eq((RSVChartBackground) obj);
    }

    /// <summary>
    /// The tag seeds the hash: tag 0 gives 0*(0-79)+1601 = 1601, tag 1 gives 1*(-78)+1601 = 1523,
    /// and tag 2 gives 2*(-77)+1601 = 1447. The value's hash is then XORed in, using
    /// StringImpl.hashCode for strings and GetHashCode for anything else. A zero result is replaced
    /// by TYPE_HASH so that zero keeps meaning not computed.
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
      return new RSVChartBackground.ChoiceTraverser(this);
    }

    public static RSVChartBackground.Constr constructor() {
      return new RSVChartBackground.Constr();
    }

    /// <summary>
    /// chosen stays -1 until a variant is named, the matching child constructor is kept in its
    /// slot, and resultOrNull is filled in by ChoiceConstr.done.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.@base.Color.Constr colorConstr;

      private elmevio.fileformat.types.document.Gradient.Constr gradientConstr;

      private elmevio.fileformat.types.document.RSChartImage.Constr imageConstr;

      private elmevio.fileformat.types.document.RSVChartBackground resultOrNull;

      public Constr() {
        chosen = -1;
        colorConstr = null;
        gradientConstr = null;
        imageConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSVChartBackground.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the instance built by ChoiceConstr.done, so it is meant to be called after done.
      /// </summary>
      public virtual RSVChartBackground dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSVChartBackground.Constr owner;

        /// <summary>
        /// Can succeed only once per Constr, because chosen must still be -1. The name must match
        /// "color", "gradient" or "image" exactly, and any other name throws. For example,
        /// "gradient" sets chosen to 1 and returns a Gradient constructor for the caller to fill.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "color")) {
            owner.chosen = 0;
            owner.colorConstr = elmevio.fileformat.types.@base.Color.constructor();
            result = owner.colorConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "gradient")) {
            owner.chosen = 1;
            owner.gradientConstr = elmevio.fileformat.types.document.Gradient.constructor();
            result = owner.gradientConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "image")) {
            owner.chosen = 2;
            owner.imageConstr = elmevio.fileformat.types.document.RSChartImage.constructor();
            result = owner.imageConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every alternative carries a value, so naming a variant without one always throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Disposes the chosen child constructor and wraps the result with the matching factory. It
        /// runs once, because resultOrNull must still be empty. If no variant was named, chosen is
        /// -1 and the default branch throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSVChartBackground.createColor(owner.colorConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSVChartBackground.createGradient(owner.gradientConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSVChartBackground.createImage(owner.imageConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSVChartBackground.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSVChartBackground obj;

      /// <summary>
      /// Returns the held value, already a traverser, for whichever alternative the tag selects.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isColor()) {
          value = obj.asColor();
        } else if (obj.isGradient()) {
          value = obj.asGradient();
        } else if (obj.isImage()) {
          value = obj.asImage();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// The names are the same strings that typedVariantConstr accepts, so a traversed instance
      /// can be rebuilt from its own variant name.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isColor()) {
          name = "color";
        } else if (obj.isGradient()) {
          name = "gradient";
        } else if (obj.isImage()) {
          name = "image";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSVChartBackground obj) {
        this.obj = obj;
      }
    }
  }
}
