/*
 * Models a chart background as a choice between two payload variants, a color string or an
 * RSChartImage. Both variants need a non-null payload, and the private constructor checks this, so
 * no background exists without one. Equality and hashing compare the variant first and then the
 * payload, and image payloads defer to RSChartImage. ChoiceTraverser exposes the variant name and
 * payload to the schema runtime. Constr with ChoiceConstr rebuilds a background from a variant
 * name, where each choice is typed and supplies a constructor for its payload.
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
  public class RSChartBackground : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartBackground";

    static RSChartBackground() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1425600725;

    private int hash;

    /// <summary>
    /// 0 for color and 1 for image, the only values the two factories set.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Every variant carries a payload, so a null color or image is rejected here, whichever
    /// factory passed it.
    /// </summary>
    private RSChartBackground(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.document.RSChartBackground createColor(string value) {
      return new RSChartBackground(0, value);
    }

    public static elmevio.fileformat.types.document.RSChartBackground createImage(elmevio.fileformat.types.document.RSChartImage value) {
      return new RSChartBackground(1, value);
    }

    public virtual bool isColor() {
      return variant == 0;
    }

    /// <summary>
    /// Fails unless the variant is color. The cast holds because only createColor sets variant 0.
    /// </summary>
    public virtual string asColor() {
      schema.runtime.err.SchemaException.ensure(isColor());
      return (string) value;
    }

    public virtual bool isImage() {
      return variant == 1;
    }

    /// <summary>
    /// The same check for the image variant; the cast holds because only createImage sets variant
    /// 1.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSChartImage asImage() {
      schema.runtime.err.SchemaException.ensure(isImage());
      return (elmevio.fileformat.types.document.RSChartImage) value;
    }

    /// <summary>
    /// Raises the ocean.common.Err error for a variant outside the two known ones. matchUnpack also
    /// reads the payload through the checked accessor.
    /// </summary>
    public virtual void match() {
      if (!isColor() && !isImage()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isColor()) {
        asColor();
      } else if (isImage()) {
        asImage();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders as color(...) with the color string, or as image(...) with the image's own brace
    /// form, for example image({width=640, heigth=480, data=...}).
    /// </summary>
    public override string ToString() {
      string name;
      if (isColor()) {
        name = new java.lang.StringBuffer().append("color(").append(asColor()).append(")").ToString();
      } else if (isImage()) {
        name = new java.lang.StringBuffer().append("image(").append((object) asImage()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Two backgrounds are equal when their variants match and their payloads are equal. Image
    /// payloads go through RSChartImage.Equals, which compares width, heigth and data.
    /// </summary>
    public virtual bool eq(RSChartBackground obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSChartBackground && eq((RSChartBackground) obj);
    }

    /// <summary>
    /// The seed is 1601 for color and 1523 for image, from variant times (variant minus 79) plus
    /// 1601. A color string is hashed with StringImpl.hashCode and an image through
    /// RSChartImage.GetHashCode. A zero result is stored as TYPE_HASH.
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
      return new RSChartBackground.ChoiceTraverser(this);
    }

    public static RSChartBackground.Constr constructor() {
      return new RSChartBackground.Constr();
    }

    /// <summary>
    /// Builder state. chosen is -1 until a variant is picked, and the constructor of the chosen
    /// payload is kept until done.
    /// </summary>
    public class Constr {
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr colorConstr;

      private elmevio.fileformat.types.document.RSChartImage.Constr imageConstr;

      private elmevio.fileformat.types.document.RSChartBackground resultOrNull;

      public Constr() {
        chosen = -1;
        colorConstr = null;
        imageConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartBackground.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Hands back the background that done made; before done the result is still null.
      /// </summary>
      public virtual RSChartBackground dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      /// <summary>
      /// Both variants carry payloads, so every choice goes through typedVariantConstr. Fill the
      /// returned constructor, then call done once.
      /// </summary>
      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSChartBackground.Constr owner;

        /// <summary>
        /// Accepts color, which returns a string constructor, or image, which returns the untyped
        /// view of a new RSChartImage builder. A second choice or any other name throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "color")) {
            owner.chosen = 0;
            owner.colorConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.colorConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "image")) {
            owner.chosen = 1;
            owner.imageConstr = elmevio.fileformat.types.document.RSChartImage.constructor();
            result = owner.imageConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// There is no payload-free variant, so this always throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Disposes the chosen payload constructor and passes its value to the matching factory. An
        /// image builder whose own done was not called fails the isDone check in
        /// RSChartImage.Constr.dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSChartBackground.createColor(owner.colorConstr.dispose().asString());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSChartBackground.createImage(owner.imageConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSChartBackground.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSChartBackground obj;

      /// <summary>
      /// A color becomes a string SimpleVal through ColorTraverser. An image is returned directly
      /// because RSChartImage is itself a SchemaTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isColor()) {
          value = new RSChartBackground.ChoiceTraverser.ColorTraverser(this);
        } else if (obj.isImage()) {
          value = obj.asImage();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// The names match the ones ChoiceConstr accepts, so a traversed background can be rebuilt
      /// through the builder.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isColor()) {
          name = "color";
        } else if (obj.isImage()) {
          name = "image";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSChartBackground obj) {
        this.obj = obj;
      }

      public class ColorTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSChartBackground.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asColor());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ColorTraverser(RSChartBackground.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
