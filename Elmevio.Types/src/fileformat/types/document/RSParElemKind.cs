/*
 * Represents one paragraph-element kind as a tagged union: an integer variant selects text, expr,
 * br, hTab, nbsp, image or anchor, and one object field carries the payload for text, expr, image
 * and anchor. Values come from the create* factories or from the Constr builder. The builder's
 * ChoiceConstr is told a variant name, fills a sub-constructor for a payload variant, and
 * assembles the value in done before dispose hands it out. ChoiceTraverser goes the other way,
 * giving schema readers the variant name and a traverser over the payload.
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
  public class RSParElemKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSParElemKind";

    static RSParElemKind() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 94706307;

    /// <summary>
    /// Cached hash where 0 means not yet computed, which is why GetHashCode replaces a computed 0
    /// with TYPE_HASH.
    /// </summary>
    private int hash;

    /// <summary>
    /// Variants 2, 3 and 4 have no payload and one shared instance each, so createBr, createHTab
    /// and createNbsp never allocate.
    /// </summary>
    private static readonly RSParElemKind CONST_BR = new RSParElemKind(2);

    private static readonly RSParElemKind CONST_HTAB = new RSParElemKind(3);

    private static readonly RSParElemKind CONST_NBSP = new RSParElemKind(4);

    /// <summary>
    /// Tag numbering shared by every is*, as*, ToString, hash and Constr switch: 0 text, 1 expr, 2
    /// br, 3 hTab, 4 nbsp, 5 image, 6 anchor.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload for variants 0, 1, 5 and 6, cast back by the matching as* accessor; null only for
    /// the payload-free variants.
    /// </summary>
    private readonly object value;

    private RSParElemKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used by every factory that carries a payload; the ensure on value refuses a null string,
    /// expression, image or anchor at creation rather than later in as* or GetHashCode.
    /// </summary>
    private RSParElemKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.document.RSParElemKind createText(string value) {
      return new RSParElemKind(0, value);
    }

    public static elmevio.fileformat.types.document.RSParElemKind createExpr(elmevio.fileformat.types.document.FormatExpr value) {
      return new RSParElemKind(1, value);
    }

    public static elmevio.fileformat.types.document.RSParElemKind createBr() {
      return CONST_BR;
    }

    public static elmevio.fileformat.types.document.RSParElemKind createHTab() {
      return CONST_HTAB;
    }

    public static elmevio.fileformat.types.document.RSParElemKind createNbsp() {
      return CONST_NBSP;
    }

    public static elmevio.fileformat.types.document.RSParElemKind createImage(elmevio.fileformat.types.@base.RSImage value) {
      return new RSParElemKind(5, value);
    }

    public static elmevio.fileformat.types.document.RSParElemKind createAnchor(elmevio.fileformat.types.document.RSAnchorData value) {
      return new RSParElemKind(6, value);
    }

    public virtual bool isText() {
      return variant == 0;
    }

    /// <summary>
    /// Each as* accessor checks its matching is* first, so asking for the payload of the wrong
    /// variant fails in SchemaException.ensure before the cast.
    /// </summary>
    public virtual string asText() {
      schema.runtime.err.SchemaException.ensure(isText());
      return (string) value;
    }

    public virtual bool isExpr() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.document.FormatExpr asExpr() {
      schema.runtime.err.SchemaException.ensure(isExpr());
      return (elmevio.fileformat.types.document.FormatExpr) value;
    }

    public virtual bool isBr() {
      return variant == 2;
    }

    public virtual bool isHTab() {
      return variant == 3;
    }

    public virtual bool isNbsp() {
      return variant == 4;
    }

    public virtual bool isImage() {
      return variant == 5;
    }

    public virtual elmevio.fileformat.types.@base.RSImage asImage() {
      schema.runtime.err.SchemaException.ensure(isImage());
      return (elmevio.fileformat.types.@base.RSImage) value;
    }

    public virtual bool isAnchor() {
      return variant == 6;
    }

    public virtual elmevio.fileformat.types.document.RSAnchorData asAnchor() {
      schema.runtime.err.SchemaException.ensure(isAnchor());
      return (elmevio.fileformat.types.document.RSAnchorData) value;
    }

    /// <summary>
    /// Checks that the tag is one of the seven known variants and fails through
    /// ocean.common.Err.errM otherwise.
    /// </summary>
    public virtual void match() {
      if (!isText() && !isExpr() && !isBr() && !isHTab() && !isNbsp() && !isImage() && !isAnchor()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Reads the payload of the current variant through its as* accessor and discards it; br, hTab
    /// and nbsp have nothing to unpack.
    /// </summary>
    public virtual void matchUnpack() {
      if (isText()) {
        asText();
      } else if (isExpr()) {
        asExpr();
      } else if (isBr()) {
      } else if (isHTab()) {
      } else if (isNbsp()) {
      } else if (isImage()) {
        asImage();
      } else if (isAnchor()) {
        asAnchor();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Payload variants print as name(payload), such as text(abc) for createText("abc");
    /// payload-free ones print their bare name, such as br.
    /// </summary>
    public override string ToString() {
      string name;
      if (isText()) {
        name = new java.lang.StringBuffer().append("text(").append(asText()).append(")").ToString();
      } else if (isExpr()) {
        name = new java.lang.StringBuffer().append("expr(").append((object) asExpr()).append(")").ToString();
      } else if (isBr()) {
        name = "br";
      } else if (isHTab()) {
        name = "hTab";
      } else if (isNbsp()) {
        name = "nbsp";
      } else if (isImage()) {
        name = new java.lang.StringBuffer().append("image(").append((object) asImage()).append(")").ToString();
      } else if (isAnchor()) {
        name = new java.lang.StringBuffer().append("anchor(").append((object) asAnchor()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal when the tags match and the payloads are both null or equal by Equals; a null obj
    /// gives false and the same instance gives true at once.
    /// </summary>
    public virtual bool eq(RSParElemKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSParElemKind && eq((RSParElemKind) obj);
    }

    /// <summary>
    /// Computed once and cached. The tag seeds h as variant*(variant-79)+1601, which is then XORed
    /// with the payload hash (strings through StringImpl.hashCode, others through GetHashCode) or
    /// with TYPE_HASH when there is no payload. For createBr, variant 2 gives 2*(2-79)+1601 = 1447,
    /// then 1447 ^ TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of 0 becomes TYPE_HASH so that 0 keeps meaning not yet computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSParElemKind.ChoiceTraverser(this);
    }

    public static RSParElemKind.Constr constructor() {
      return new RSParElemKind.Constr();
    }

    /// <summary>
    /// Builder for schema readers: call asUntyped, pick exactly one variant on the returned
    /// ChoiceConstr, fill any payload sub-constructor, call done, then dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Chosen tag, -1 until a variant name is given, using the same numbering as variant.
      /// </summary>
      private int chosen;

      /// <summary>
      /// Only the sub-constructor of the chosen payload variant gets set; the others stay null.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr textConstr;

      private elmevio.fileformat.types.document.FormatExpr.Constr exprConstr;

      private elmevio.fileformat.types.@base.RSImage.Constr imageConstr;

      private elmevio.fileformat.types.document.RSAnchorData.Constr anchorConstr;

      private elmevio.fileformat.types.document.RSParElemKind resultOrNull;

      public Constr() {
        chosen = -1;
        textConstr = null;
        exprConstr = null;
        imageConstr = null;
        anchorConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSParElemKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value assembled by done; before done it is still null, and it goes through
      /// SchemaException.errN before being returned.
      /// </summary>
      public virtual RSParElemKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSParElemKind.Constr owner;

        /// <summary>
        /// Handles the payload variants text, expr, image and anchor. It records the tag and
        /// returns a fresh sub-constructor: a SimpleConstr for text, or the payload type's own
        /// Constr otherwise. The ensure on chosen allows one choice per builder, and an unknown
        /// name raises SchemaException.err.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "text")) {
            owner.chosen = 0;
            owner.textConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.textConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "expr")) {
            owner.chosen = 1;
            owner.exprConstr = elmevio.fileformat.types.document.FormatExpr.constructor();
            result = owner.exprConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "image")) {
            owner.chosen = 5;
            owner.imageConstr = elmevio.fileformat.types.@base.RSImage.constructor();
            result = owner.imageConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "anchor")) {
            owner.chosen = 6;
            owner.anchorConstr = elmevio.fileformat.types.document.RSAnchorData.constructor();
            result = owner.anchorConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Handles br, hTab and nbsp, which need no sub-constructor, so only the tag is recorded;
        /// any other name raises SchemaException.err.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "br")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "hTab")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "nbsp")) {
            owner.chosen = 4;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the result by disposing the chosen variant's sub-constructor and passing its
        /// value to the matching factory. It runs once, while resultOrNull is still null; if no
        /// variant was chosen, chosen is -1 and the default branch raises SchemaException.err.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSParElemKind.createText(owner.textConstr.dispose().asString());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSParElemKind.createExpr(owner.exprConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSParElemKind.createBr();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSParElemKind.createHTab();
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSParElemKind.createNbsp();
              break;
            case 5 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSParElemKind.createImage(owner.imageConstr.dispose());
              break;
            case 6 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSParElemKind.createAnchor(owner.anchorConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSParElemKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSParElemKind obj;

      /// <summary>
      /// Text is wrapped in TextTraverser because a string is not a SchemaTraverser; expr, image
      /// and anchor payloads are traversers themselves and are returned as they are. Payload-free
      /// variants yield null.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isText()) {
          value = new RSParElemKind.ChoiceTraverser.TextTraverser(this);
        } else if (obj.isExpr()) {
          value = obj.asExpr();
        } else if (obj.isBr()) {
          value = null;
        } else if (obj.isHTab()) {
          value = null;
        } else if (obj.isNbsp()) {
          value = null;
        } else if (obj.isImage()) {
          value = obj.asImage();
        } else if (obj.isAnchor()) {
          value = obj.asAnchor();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Gives the same variant names that ChoiceConstr accepts, so a traversed value can be
      /// rebuilt through Constr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isText()) {
          name = "text";
        } else if (obj.isExpr()) {
          name = "expr";
        } else if (obj.isBr()) {
          name = "br";
        } else if (obj.isHTab()) {
          name = "hTab";
        } else if (obj.isNbsp()) {
          name = "nbsp";
        } else if (obj.isImage()) {
          name = "image";
        } else if (obj.isAnchor()) {
          name = "anchor";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSParElemKind obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Exposes the text payload as a simple string value, read from the owning traverser's object
      /// on each call.
      /// </summary>
      public class TextTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSParElemKind.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asText());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TextTraverser(RSParElemKind.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
