/*
 * Models a clipboard entry as a tagged union with six cases: empty, which has no payload, and
 * content, cutPar, entity, attribute and value, each carrying one non-null object. The variant
 * number selects the case. Every isX/asX pair, ToString, equality, the hash code and both schema
 * adapters branch on it. Construction from the schema runtime goes through Constr and its
 * ChoiceConstr: one variant name is chosen, the nested constructor for its payload is filled, and
 * done() assembles the result that dispose() returns. ChoiceTraverser works the other way,
 * reporting the variant name and payload so that a reader can walk an existing value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSClipboardOld : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set in the static constructor from MetaSchemaElmevioGrs.SCHEMA, the same schema
    /// CutParClipboard uses.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSClipboardOld";

    static RSClipboardOld() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -242127470;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Single shared instance for the empty case. Both createEmpty and the empty branch of
    /// ChoiceConstr.done return it, so every empty value built through them is the same reference.
    /// </summary>
    private static readonly RSClipboardOld CONST_EMPTY = new RSClipboardOld(0);

    /// <summary>
    /// Case tag: 0 empty, 1 content, 2 cutPar, 3 entity, 4 attribute, 5 value. The factory methods
    /// below are where each number is fixed.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload of the chosen case, typed as object and cast back by the matching asX method. It is
    /// null only in the empty case.
    /// </summary>
    private readonly object value;

    private RSClipboardOld(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Rejects a null payload, so a null passed to any of the five payload factories fails here.
    /// </summary>
    private RSClipboardOld(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Returns the shared CONST_EMPTY rather than a new object.
    /// </summary>
    public static elmevio.fileformat.types.clipboard.RSClipboardOld createEmpty() {
      return CONST_EMPTY;
    }

    public static elmevio.fileformat.types.clipboard.RSClipboardOld createContent(elmevio.fileformat.types.clipboard.ContentClipboard value) {
      return new RSClipboardOld(1, value);
    }

    public static elmevio.fileformat.types.clipboard.RSClipboardOld createCutPar(elmevio.fileformat.types.clipboard.CutParClipboard value) {
      return new RSClipboardOld(2, value);
    }

    public static elmevio.fileformat.types.clipboard.RSClipboardOld createEntity(elmevio.fileformat.types.erschema.EntityRef value) {
      return new RSClipboardOld(3, value);
    }

    public static elmevio.fileformat.types.clipboard.RSClipboardOld createAttribute(elmevio.fileformat.types.clipboard.AttributeClipboard value) {
      return new RSClipboardOld(4, value);
    }

    public static elmevio.fileformat.types.clipboard.RSClipboardOld createValue(elmevio.fileformat.types.datatypes.DataType value) {
      return new RSClipboardOld(5, value);
    }

    public virtual bool isEmpty() {
      return variant == 0;
    }

    public virtual bool isContent() {
      return variant == 1;
    }

    /// <summary>
    /// Each asX accessor checks the tag first, so asking for the wrong case fails the ensure
    /// instead of producing a bad cast.
    /// </summary>
    public virtual elmevio.fileformat.types.clipboard.ContentClipboard asContent() {
      schema.runtime.err.SchemaException.ensure(isContent());
      return (elmevio.fileformat.types.clipboard.ContentClipboard) value;
    }

    public virtual bool isCutPar() {
      return variant == 2;
    }

    public virtual elmevio.fileformat.types.clipboard.CutParClipboard asCutPar() {
      schema.runtime.err.SchemaException.ensure(isCutPar());
      return (elmevio.fileformat.types.clipboard.CutParClipboard) value;
    }

    public virtual bool isEntity() {
      return variant == 3;
    }

    public virtual elmevio.fileformat.types.erschema.EntityRef asEntity() {
      schema.runtime.err.SchemaException.ensure(isEntity());
      return (elmevio.fileformat.types.erschema.EntityRef) value;
    }

    public virtual bool isAttribute() {
      return variant == 4;
    }

    public virtual elmevio.fileformat.types.clipboard.AttributeClipboard asAttribute() {
      schema.runtime.err.SchemaException.ensure(isAttribute());
      return (elmevio.fileformat.types.clipboard.AttributeClipboard) value;
    }

    public virtual bool isValue() {
      return variant == 5;
    }

    public virtual elmevio.fileformat.types.datatypes.DataType asValue() {
      schema.runtime.err.SchemaException.ensure(isValue());
      return (elmevio.fileformat.types.datatypes.DataType) value;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM when the tag is outside 0 to 5, and does nothing
    /// otherwise.
    /// </summary>
    public virtual void match() {
      if (!isEmpty() && !isContent() && !isCutPar() && !isEntity() && !isAttribute() && !isValue()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Applies the same tag check as match. For a payload case, it also calls the matching
    /// accessor, which repeats the tag check before the cast; the returned value is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEmpty()) {
      } else if (isContent()) {
        asContent();
      } else if (isCutPar()) {
        asCutPar();
      } else if (isEntity()) {
        asEntity();
      } else if (isAttribute()) {
        asAttribute();
      } else if (isValue()) {
        asValue();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Writes the lowercase case name, followed by the payload's text in parentheses for the five
    /// payload cases, for example cutPar({context=..., content=...}). These names are the same ones
    /// that ChoiceConstr accepts and ChoiceTraverser reports.
    /// </summary>
    public override string ToString() {
      string name;
      if (isEmpty()) {
        name = "empty";
      } else if (isContent()) {
        name = new java.lang.StringBuffer().append("content(").append((object) asContent()).append(")").ToString();
      } else if (isCutPar()) {
        name = new java.lang.StringBuffer().append("cutPar(").append((object) asCutPar()).append(")").ToString();
      } else if (isEntity()) {
        name = new java.lang.StringBuffer().append("entity(").append((object) asEntity()).append(")").ToString();
      } else if (isAttribute()) {
        name = new java.lang.StringBuffer().append("attribute(").append((object) asAttribute()).append(")").ToString();
      } else if (isValue()) {
        name = new java.lang.StringBuffer().append("value(").append((object) asValue()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Two values are equal when their tags match and their payloads are equal by Equals. Two empty
    /// values compare equal through the null branch, and an identical reference short-circuits to
    /// true.
    /// </summary>
    public virtual bool eq(RSClipboardOld obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSClipboardOld && eq((RSClipboardOld) obj);
    }

    /// <summary>
    /// Combines a tag term, variant * (variant - 79) + 1601, with the payload hash, or with
    /// TYPE_HASH in the empty case. Trace: for cutPar the tag term is 2 * -77 + 1601 = 1447, which
    /// is then XORed with the CutParClipboard hash. A string payload is hashed with
    /// StringImpl.hashCode, and any other payload with GetHashCode. A final 0 becomes TYPE_HASH so
    /// that the cache above stays filled.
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

    /// <summary>
    /// Returns a fresh ChoiceTraverser on each call.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSClipboardOld.ChoiceTraverser(this);
    }

    public static RSClipboardOld.Constr constructor() {
      return new RSClipboardOld.Constr();
    }

    /// <summary>
    /// Builder state. chosen stays -1 until a variant name is accepted, then holds the same tag
    /// numbers as the outer class. Only the nested constructor for that tag is set, and
    /// resultOrNull is filled once by ChoiceConstr.done.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.clipboard.ContentClipboard.Constr contentConstr;

      private elmevio.fileformat.types.clipboard.CutParClipboard.Constr cutParConstr;

      private elmevio.fileformat.types.erschema.EntityRef.Constr entityConstr;

      private elmevio.fileformat.types.clipboard.AttributeClipboard.Constr attributeConstr;

      private elmevio.fileformat.types.datatypes.DataType.Constr valueConstr;

      private elmevio.fileformat.types.clipboard.RSClipboardOld resultOrNull;

      public Constr() {
        chosen = -1;
        contentConstr = null;
        cutParConstr = null;
        entityConstr = null;
        attributeConstr = null;
        valueConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSClipboardOld.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value assembled by done. Before done runs, resultOrNull is still null, and
      /// errN is called with it.
      /// </summary>
      public virtual RSClipboardOld dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.clipboard.RSClipboardOld.Constr owner;

        /// <summary>
        /// Selects a case that carries a payload and returns that payload type's own constructor
        /// for the caller to fill. A variant can be chosen only once per builder, and unknown
        /// names, including empty, throw. The nested constructor is kept here and disposed later in
        /// done.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "content")) {
            owner.chosen = 1;
            owner.contentConstr = elmevio.fileformat.types.clipboard.ContentClipboard.constructor();
            result = owner.contentConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "cutPar")) {
            owner.chosen = 2;
            owner.cutParConstr = elmevio.fileformat.types.clipboard.CutParClipboard.constructor();
            result = owner.cutParConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "entity")) {
            owner.chosen = 3;
            owner.entityConstr = elmevio.fileformat.types.erschema.EntityRef.constructor();
            result = owner.entityConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "attribute")) {
            owner.chosen = 4;
            owner.attributeConstr = elmevio.fileformat.types.clipboard.AttributeClipboard.constructor();
            result = owner.attributeConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "value")) {
            owner.chosen = 5;
            owner.valueConstr = elmevio.fileformat.types.datatypes.DataType.constructor();
            result = owner.valueConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Selects the case without a payload. Only the name empty is accepted here, and only while
        /// no variant has been chosen.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "empty")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Runs once per builder. It disposes the nested constructor of the chosen case and wraps
        /// its value with the matching factory. If no variant was chosen, chosen is still -1 and
        /// the default branch throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.clipboard.RSClipboardOld.createEmpty();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.clipboard.RSClipboardOld.createContent(owner.contentConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.clipboard.RSClipboardOld.createCutPar(owner.cutParConstr.dispose());
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.clipboard.RSClipboardOld.createEntity(owner.entityConstr.dispose());
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.clipboard.RSClipboardOld.createAttribute(owner.attributeConstr.dispose());
              break;
            case 5 :
              owner.resultOrNull = elmevio.fileformat.types.clipboard.RSClipboardOld.createValue(owner.valueConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSClipboardOld.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.clipboard.RSClipboardOld obj;

      /// <summary>
      /// Returns the payload of the current case, or null for empty, which has nothing to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isEmpty()) {
          value = null;
        } else if (obj.isContent()) {
          value = obj.asContent();
        } else if (obj.isCutPar()) {
          value = obj.asCutPar();
        } else if (obj.isEntity()) {
          value = obj.asEntity();
        } else if (obj.isAttribute()) {
          value = obj.asAttribute();
        } else if (obj.isValue()) {
          value = obj.asValue();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the name that ChoiceConstr expects for the same case, so a value read here can be
      /// rebuilt through Constr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isEmpty()) {
          name = "empty";
        } else if (obj.isContent()) {
          name = "content";
        } else if (obj.isCutPar()) {
          name = "cutPar";
        } else if (obj.isEntity()) {
          name = "entity";
        } else if (obj.isAttribute()) {
          name = "attribute";
        } else if (obj.isValue()) {
          name = "value";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSClipboardOld obj) {
        this.obj = obj;
      }
    }
  }
}
