/*
 * Represents a clipboard entry as an immutable tagged union with four cases: empty, content,
 * entity part and value. Every case except empty carries one non-null payload. The static
 * factories set the integer tag 0–3 stored in variant, and each is/as pair reads that tag back and
 * casts the payload. Equality and the cached hash combine tag and payload. For the schema runtime,
 * ChoiceTraverser exposes the case name and payload for reading. Constr with its ChoiceConstr
 * builds an instance in steps: pick a case by name, fill the nested constructor, call done, then
 * call dispose.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSClipboard : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor from MetaSchemaRSClipboard.SCHEMA, the same object that
    /// SelectedAttrOrExpr and SelectedEntityField expose.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSClipboard";

    static RSClipboard() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Mixed into the hash of the empty case, which has no payload, and stored instead of a
    /// computed hash that comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -48305067;

    /// <summary>
    /// Lazily cached hash where 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Single shared instance for the empty case, returned by every createEmpty call, so empty
    /// clipboards are also equal by reference.
    /// </summary>
    private static readonly RSClipboard CONST_EMPTY = new RSClipboard(0);

    /// <summary>
    /// Case tag: 0 empty, 1 content, 2 entity part, 3 value. It is fixed by the factory that built
    /// the instance.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload of the case; null only for the empty case, because the two-argument constructor
    /// rejects null.
    /// </summary>
    private readonly object value;

    private RSClipboard(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Every non-empty factory goes through here, and the ensure check means a non-empty case can
    /// never hold null.
    /// </summary>
    private RSClipboard(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.clipboard.RSClipboard createEmpty() {
      return CONST_EMPTY;
    }

    public static elmevio.reportschema.clipboard.RSClipboard createContent(elmevio.reportschema.clipboard.ContentClipboardExt value) {
      return new RSClipboard(1, value);
    }

    public static elmevio.reportschema.clipboard.RSClipboard createEntityPart(elmevio.reportschema.clipboard.EntityPart value) {
      return new RSClipboard(2, value);
    }

    public static elmevio.reportschema.clipboard.RSClipboard createValue(elmevio.reportschema.clipboard.ValueClipboardExt value) {
      return new RSClipboard(3, value);
    }

    /// <summary>
    /// Builds the ContentClipboardExt from the document context, content, cut flag and optional
    /// title, then wraps it as case 1.
    /// </summary>
    public static elmevio.reportschema.clipboard.RSClipboard mkContent(elmevio.reportschema.clipboard.ClipboardDataContext context, elmevio.reportschema.document.RSContent content, bool cutPar, string titleOrNull) {
      return createContent(elmevio.reportschema.clipboard.ContentClipboardExt.create(context, content, cutPar, titleOrNull));
    }

    /// <summary>
    /// Builds a ValueClipboardExt from the tail and wraps it as case 3.
    /// </summary>
    public static elmevio.reportschema.clipboard.RSClipboard mkValue(elmevio.reportschema.clipboard.ValueTail tail) {
      return createValue(elmevio.reportschema.clipboard.ValueClipboardExt.create(tail));
    }

    public virtual bool isEmpty() {
      return variant == 0;
    }

    public virtual bool isContent() {
      return variant == 1;
    }

    /// <summary>
    /// Reading the payload as the wrong case fails the ensure check before the cast, so callers
    /// test isContent first; asEntityPart and asValue follow the same pattern.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.ContentClipboardExt asContent() {
      schema.runtime.err.SchemaException.ensure(isContent());
      return (elmevio.reportschema.clipboard.ContentClipboardExt) value;
    }

    public virtual bool isEntityPart() {
      return variant == 2;
    }

    public virtual elmevio.reportschema.clipboard.EntityPart asEntityPart() {
      schema.runtime.err.SchemaException.ensure(isEntityPart());
      return (elmevio.reportschema.clipboard.EntityPart) value;
    }

    public virtual bool isValue() {
      return variant == 3;
    }

    public virtual elmevio.reportschema.clipboard.ValueClipboardExt asValue() {
      schema.runtime.err.SchemaException.ensure(isValue());
      return (elmevio.reportschema.clipboard.ValueClipboardExt) value;
    }

    /// <summary>
    /// Throws only when variant is outside 0–3, which none of the factories here produce.
    /// </summary>
    public virtual void match() {
      if (!isEmpty() && !isContent() && !isEntityPart() && !isValue()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Besides checking the tag, calls the accessor for the current case so the payload cast
    /// actually runs; the returned payload is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEmpty()) {
      } else if (isContent()) {
        asContent();
      } else if (isEntityPart()) {
        asEntityPart();
      } else if (isValue()) {
        asValue();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders the case name followed by the payload's own text in parentheses, for example
    /// content(x) where x is the payload's text; the empty case is just empty.
    /// </summary>
    public override string ToString() {
      string name;
      if (isEmpty()) {
        name = "empty";
      } else if (isContent()) {
        name = new java.lang.StringBuffer().append("content(").append((object) asContent()).append(")").ToString();
      } else if (isEntityPart()) {
        name = new java.lang.StringBuffer().append("entityPart(").append((object) asEntityPart()).append(")").ToString();
      } else if (isValue()) {
        name = new java.lang.StringBuffer().append("value(").append((object) asValue()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal when both have the same tag and payloads that are both null or equal by Equals; a null
    /// argument gives false.
    /// </summary>
    public virtual bool eq(RSClipboard obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSClipboard && eq((RSClipboard) obj);
    }

    /// <summary>
    /// Seeds h from the tag: variant 3 gives 3 × (3 − 79) + 1601 = 1373, which is then XORed with
    /// the payload's hash, with strings hashed by StringImpl.hashCode. The empty case XORs 1601
    /// with TYPE_HASH instead. A zero result is replaced by TYPE_HASH so the hash == 0 check keeps
    /// meaning not computed.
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

    /// <summary>
    /// Tells the schema runtime to read this object as a choice through schemaVariantTrav.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSClipboard.ChoiceTraverser(this);
    }

    public static RSClipboard.Constr constructor() {
      return new RSClipboard.Constr();
    }

    /// <summary>
    /// Builder used by the schema runtime. chosen starts at -1 and is set once by ChoiceConstr to
    /// the tag of the picked case, and resultOrNull is filled by done.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.reportschema.clipboard.ContentClipboardExt.Constr contentConstr;

      private elmevio.reportschema.clipboard.EntityPart.Constr entityPartConstr;

      private elmevio.reportschema.clipboard.ValueClipboardExt.Constr valueConstr;

      private elmevio.reportschema.clipboard.RSClipboard resultOrNull;

      public Constr() {
        chosen = -1;
        contentConstr = null;
        entityPartConstr = null;
        valueConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSClipboard.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the instance built by ChoiceConstr.done; resultOrNull stays null until done has
      /// run and is passed through SchemaException.errN first.
      /// </summary>
      public virtual RSClipboard dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.clipboard.RSClipboard.Constr owner;

        /// <summary>
        /// Picks a case that carries a payload, by name, and returns the nested constructor the
        /// caller must fill. The ensure check allows only one pick per Constr, and an unknown name
        /// throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "content")) {
            owner.chosen = 1;
            owner.contentConstr = elmevio.reportschema.clipboard.ContentClipboardExt.constructor();
            result = owner.contentConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "entityPart")) {
            owner.chosen = 2;
            owner.entityPartConstr = elmevio.reportschema.clipboard.EntityPart.constructor();
            result = owner.entityPartConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "value")) {
            owner.chosen = 3;
            owner.valueConstr = elmevio.reportschema.clipboard.ValueClipboardExt.constructor();
            result = owner.valueConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Handles the single payload-less case, empty; any other name throws.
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
        /// Disposes the nested constructor for the chosen case and wraps its result through the
        /// matching factory. It can run only once, guarded by resultOrNull, and throws if no case
        /// was picked, which leaves chosen at -1.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.clipboard.RSClipboard.createEmpty();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.clipboard.RSClipboard.createContent(owner.contentConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.reportschema.clipboard.RSClipboard.createEntityPart(owner.entityPartConstr.dispose());
              break;
            case 3 :
              owner.resultOrNull = elmevio.reportschema.clipboard.RSClipboard.createValue(owner.valueConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSClipboard.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.clipboard.RSClipboard obj;

      /// <summary>
      /// Returns the payload as the traverser to walk into, or null for the empty case, which has
      /// no payload.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isEmpty()) {
          value = null;
        } else if (obj.isContent()) {
          value = obj.asContent();
        } else if (obj.isEntityPart()) {
          value = obj.asEntityPart();
        } else if (obj.isValue()) {
          value = obj.asValue();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Yields the same case names that ChoiceConstr accepts.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isEmpty()) {
          name = "empty";
        } else if (obj.isContent()) {
          name = "content";
        } else if (obj.isEntityPart()) {
          name = "entityPart";
        } else if (obj.isValue()) {
          name = "value";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSClipboard obj) {
        this.obj = obj;
      }
    }
  }
}
