/*
 * Holds an immutable clipboard record of four fields: a ClipboardDataContext, an RSContent, a
 * cutPar flag and an optional title. The class plugs into the schema runtime in two directions.
 * FieldTraverser exposes the fields by index for reading, and Constr rebuilds an instance from a
 * field-by-field stream driven through its FieldConstr adapter. Both sides use the same field
 * order (0 context, 1 content, 2 cutPar, 3 title), and only the title may be absent. Setters copy
 * into new instances, and equality and hashing cover all four fields.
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
  public class ContentClipboardExt : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Schema shared with the other clipboard types, taken from MetaSchemaRSClipboard in the static
    /// constructor.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ContentClipboardExt";

    static ContentClipboardExt() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -969496668;

    /// <summary>
    /// Lazily computed hash, where 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.clipboard.ClipboardDataContext context;

    private readonly elmevio.reportschema.document.RSContent content;

    /// <summary>
    /// Required boolean field, field index 2 in traversal and construction.
    /// </summary>
    private readonly bool cutPar;

    /// <summary>
    /// Optional field. Null means no title, which FieldTraverser reports as a missing field and
    /// Constr produces through skipNextOptField.
    /// </summary>
    private readonly string title;

    private ContentClipboardExt(elmevio.reportschema.clipboard.ClipboardDataContext context, elmevio.reportschema.document.RSContent content, bool cutPar, string title) {
      hash = 0;
      this.context = context;
      this.content = content;
      this.cutPar = cutPar;
      this.title = title;
    }

    /// <summary>
    /// Sole public factory. It requires non-null context and content, while titleOrNull may be
    /// null.
    /// </summary>
    public static elmevio.reportschema.clipboard.ContentClipboardExt create(elmevio.reportschema.clipboard.ClipboardDataContext context, elmevio.reportschema.document.RSContent content, bool cutPar, string titleOrNull) {
      schema.runtime.err.SchemaException.ensure(context != null);
      schema.runtime.err.SchemaException.ensure(content != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ContentClipboardExt(context, content, cutPar, titleOrNull);
    }

    public virtual elmevio.reportschema.clipboard.ClipboardDataContext getContext() {
      return context;
    }

    public virtual elmevio.reportschema.document.RSContent getContent() {
      return content;
    }

    public virtual bool getCutPar() {
      return cutPar;
    }

    public virtual string tryGetTitle() {
      return title;
    }

    public virtual elmevio.reportschema.clipboard.ContentClipboardExt setContext(elmevio.reportschema.clipboard.ClipboardDataContext context) {
      schema.runtime.err.SchemaException.ensure(context != null);
      return new ContentClipboardExt(context, content, cutPar, title);
    }

    public virtual elmevio.reportschema.clipboard.ContentClipboardExt setContent(elmevio.reportschema.document.RSContent content) {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new ContentClipboardExt(context, content, cutPar, title);
    }

    public virtual elmevio.reportschema.clipboard.ContentClipboardExt setCutPar(bool cutPar) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ContentClipboardExt(context, content, cutPar, title);
    }

    /// <summary>
    /// No check here, because the title is the one optional field and null clears it.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.ContentClipboardExt setTitle(string titleOrNull) {
      return new ContentClipboardExt(context, content, cutPar, titleOrNull);
    }

    public override bool Equals(object obj) {
      return obj is ContentClipboardExt && eq((ContentClipboardExt) obj);
    }

    /// <summary>
    /// Compares all four fields in order and stops at the first mismatch; the same reference or a
    /// null argument is settled before any field is read.
    /// </summary>
    public virtual bool eq(ContentClipboardExt obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqContext(this, obj) && eqContent(this, obj) && eqCutPar(this, obj) && eqTitle(this, obj);
    }

    private static bool eqContext(elmevio.reportschema.clipboard.ContentClipboardExt o1, elmevio.reportschema.clipboard.ContentClipboardExt o2) {
      elmevio.reportschema.clipboard.ClipboardDataContext context1 = o1.getContext();
      elmevio.reportschema.clipboard.ClipboardDataContext context2 = o2.getContext();
      if (context1 == null) {
        return context2 == null;
      }
      return context2 != null && context1.eq(context2);
    }

    private static bool eqContent(elmevio.reportschema.clipboard.ContentClipboardExt o1, elmevio.reportschema.clipboard.ContentClipboardExt o2) {
      elmevio.reportschema.document.RSContent content1 = o1.getContent();
      elmevio.reportschema.document.RSContent content2 = o2.getContent();
      if (content1 == null) {
        return content2 == null;
      }
      return content2 != null && content1.eq(content2);
    }

    private static bool eqCutPar(elmevio.reportschema.clipboard.ContentClipboardExt o1, elmevio.reportschema.clipboard.ContentClipboardExt o2) {
      return o1.getCutPar() == o2.getCutPar();
    }

    /// <summary>
    /// Titles are equal when both are null or both hold equal strings. One null title makes the
    /// records unequal.
    /// </summary>
    private static bool eqTitle(elmevio.reportschema.clipboard.ContentClipboardExt o1, elmevio.reportschema.clipboard.ContentClipboardExt o2) {
      string title1 = o1.tryGetTitle();
      string title2 = o2.tryGetTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && com.ms.vjsharp.lang.StringImpl.equals(title1, (object) title2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("context=");
      buffer.append((object) getContext());
      buffer.append(", ");
      buffer.append("content=");
      buffer.append((object) getContent());
      buffer.append(", ");
      buffer.append("cutPar=");
      buffer.append(getCutPar());
      buffer.append(", ");
      buffer.append("title=");
      buffer.append(tryGetTitle());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Folds each field into TYPE_HASH with XOR, each with its own fixed offset. cutPar adds one of
    /// two constants depending on its value, and a null title adds only its offset, so a null title
    /// and an empty title can hash differently. A zero result is stored as TYPE_HASH so that the
    /// cache stays non-zero.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= context.GetHashCode() + -1452140961;
        h ^= content.GetHashCode() + -1452141271;
        h ^= !cutPar ? -1621409872 : 1621409871;
        h ^= title != null ? com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208 : -1594921208;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this value as a struct through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ContentClipboardExt.FieldTraverser(this);
    }

    public static ContentClipboardExt.Constr constructor() {
      return new ContentClipboardExt.Constr();
    }

    /// <summary>
    /// Mutable builder filled by the schema runtime through the StructConstr returned by asUntyped.
    /// next is the index of the field to be opened next. Each field's sub-constructor is kept in
    /// its *ConstrOrNull slot until the following step disposes it into the matching *Val slot.
    /// isDone becomes true only after FieldConstr.done has checked that all four fields were
    /// visited.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.clipboard.ClipboardDataContext.Constr contextConstrOrNull;

      private elmevio.reportschema.document.RSContent.Constr contentConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr cutParConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr titleConstrOrNull;

      private elmevio.reportschema.clipboard.ClipboardDataContext contextVal;

      private elmevio.reportschema.document.RSContent contentVal;

      private bool cutParVal;

      /// <summary>
      /// Stays null unless a title sub-constructor was opened and disposed. skipNextOptField also
      /// sets it to null.
      /// </summary>
      private string titleVal;

      public Constr() {
        next = 0;
        isDone = false;
        contextConstrOrNull = null;
        contentConstrOrNull = null;
        cutParConstrOrNull = null;
        titleConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ContentClipboardExt.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires that done has run. create then re-checks that context and content are non-null,
      /// so a stream that visited every field can still fail here.
      /// </summary>
      public virtual ContentClipboardExt dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ContentClipboardExt.create(contextVal, contentVal, cutParVal, titleVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.clipboard.ContentClipboardExt.Constr owner;

        /// <summary>
        /// Finalizes the field opened by the previous step (index next-1). For example, with next =
        /// 3 it disposes the cutPar SimpleConstr, reads it as a bool into cutParVal and clears the
        /// slot. Index -1 means nothing has been opened yet. For the title, the slot is null when
        /// that field was skipped, so there is nothing to dispose.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.contextConstrOrNull);
              owner.contextVal = owner.contextConstrOrNull.dispose();
              owner.contextConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.contentConstrOrNull);
              owner.contentVal = owner.contentConstrOrNull.dispose();
              owner.contentConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.cutParConstrOrNull);
              owner.cutParVal = owner.cutParConstrOrNull.dispose().asBool();
              owner.cutParConstrOrNull = null;
              break;
            case 3 :
              if (owner.titleConstrOrNull != null) {
                owner.titleVal = owner.titleConstrOrNull.dispose().asString();
                owner.titleConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, advances next, and returns a fresh sub-constructor for the
        /// field at the old index. Context and content get their own typed Constr, while the two
        /// primitive fields get a SimpleConstr. A fifth call throws, because only indices 0 to 3
        /// exist.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.contextConstrOrNull = elmevio.reportschema.clipboard.ClipboardDataContext.constructor();
              result = owner.contextConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.contentConstrOrNull = elmevio.reportschema.document.RSContent.constructor();
              result = owner.contentConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.cutParConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.cutParConstrOrNull;
              break;
            case 3 :
              owner.titleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.titleConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only field 3, the title, may be skipped. Skipping any other index throws after next has
        /// already advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 3 :
              owner.titleVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// This record has no fields with default values, so the default-skip path is rejected.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Valid once, after exactly four fields were opened or skipped (next == 4). It then
        /// disposes the last pending field. For example, three nextFieldConstr calls plus one
        /// skipNextOptField leave next at 4 and titleVal null.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ContentClipboardExt.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side counterpart to FieldConstr, answering field lookups by the same indices.
    /// Struct-typed fields are returned directly, since they are SchemaTraversers themselves, and
    /// the primitive fields are wrapped in small nested traversers.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.clipboard.ContentClipboardExt obj;

      /// <summary>
      /// Returns null for index 3 when there is no title, which marks the optional field as absent.
      /// Any index outside 0 to 3 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getContext();
            break;
          case 1 :
            result = obj.getContent();
            break;
          case 2 :
            result = new ContentClipboardExt.FieldTraverser.CutParTraverser(this);
            break;
          case 3 :
            if (obj.tryGetTitle() == null) {
              result = null;
            } else {
              result = new ContentClipboardExt.FieldTraverser.TitleTraverser(this);
            }
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, matching a schema with no default-valued fields.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ContentClipboardExt obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reports cutPar as a simple bool value, read from the owning traverser's record on each
      /// call.
      /// </summary>
      public class CutParTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.clipboard.ContentClipboardExt.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getCutPar());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public CutParTraverser(ContentClipboardExt.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Created only when the title is non-null, so the SimpleVal here wraps an actual string.
      /// </summary>
      public class TitleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.clipboard.ContentClipboardExt.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.tryGetTitle());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TitleTraverser(ContentClipboardExt.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
