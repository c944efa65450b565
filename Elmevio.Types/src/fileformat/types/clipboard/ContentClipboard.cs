/*
 * Combines a ClipboardDataContextOld with an RSContent in one immutable value, and both parts must
 * be non-null. setContext and setContent return new instances, and equality, ToString and the
 * cached hash work over context first and content second. Reading one nests two levels: field 0 is
 * filled by a ClipboardDataContextOld.Constr, whose own params and vparams fields must be finished
 * before field 1, RSContent, is opened. Writing walks the same two fields by index through
 * FieldTraverser.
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
  public class ContentClipboard : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ContentClipboard";

    static ContentClipboard() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -324270787;

    /// <summary>
    /// Lazily filled hash; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.clipboard.ClipboardDataContextOld context;

    private readonly elmevio.fileformat.types.document.RSContent content;

    /// <summary>
    /// Trusts its arguments; only create and the setters check for null.
    /// </summary>
    private ContentClipboard(elmevio.fileformat.types.clipboard.ClipboardDataContextOld context, elmevio.fileformat.types.document.RSContent content) {
      hash = 0;
      this.context = context;
      this.content = content;
    }

    public static elmevio.fileformat.types.clipboard.ContentClipboard create(elmevio.fileformat.types.clipboard.ClipboardDataContextOld context, elmevio.fileformat.types.document.RSContent content) {
      schema.runtime.err.SchemaException.ensure(context != null);
      schema.runtime.err.SchemaException.ensure(content != null);
      return new ContentClipboard(context, content);
    }

    public virtual elmevio.fileformat.types.clipboard.ClipboardDataContextOld getContext() {
      return context;
    }

    public virtual elmevio.fileformat.types.document.RSContent getContent() {
      return content;
    }

    /// <summary>
    /// Builds a new value with the replacement context and keeps the current content reference.
    /// </summary>
    public virtual elmevio.fileformat.types.clipboard.ContentClipboard setContext(elmevio.fileformat.types.clipboard.ClipboardDataContextOld context) {
      schema.runtime.err.SchemaException.ensure(context != null);
      return new ContentClipboard(context, content);
    }

    public virtual elmevio.fileformat.types.clipboard.ContentClipboard setContent(elmevio.fileformat.types.document.RSContent content) {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new ContentClipboard(context, content);
    }

    public override bool Equals(object obj) {
      return obj is ContentClipboard && eq((ContentClipboard) obj);
    }

    /// <summary>
    /// Null gives false, the same reference gives true, and otherwise the contexts are compared
    /// through ClipboardDataContextOld.eq, which compares their params and vparams.
    /// </summary>
    public virtual bool eq(ContentClipboard obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqContext(this, obj) && eqContent(this, obj);
    }

    private static bool eqContext(elmevio.fileformat.types.clipboard.ContentClipboard o1, elmevio.fileformat.types.clipboard.ContentClipboard o2) {
      elmevio.fileformat.types.clipboard.ClipboardDataContextOld context1 = o1.getContext();
      elmevio.fileformat.types.clipboard.ClipboardDataContextOld context2 = o2.getContext();
      if (context1 == null) {
        return context2 == null;
      }
      return context2 != null && context1.eq(context2);
    }

    /// <summary>
    /// A null on one side only is unequal, and nulls on both sides are equal; otherwise
    /// RSContent.eq decides.
    /// </summary>
    private static bool eqContent(elmevio.fileformat.types.clipboard.ContentClipboard o1, elmevio.fileformat.types.clipboard.ContentClipboard o2) {
      elmevio.fileformat.types.document.RSContent content1 = o1.getContent();
      elmevio.fileformat.types.document.RSContent content2 = o2.getContent();
      if (content1 == null) {
        return content2 == null;
      }
      return content2 != null && content1.eq(content2);
    }

    /// <summary>
    /// Nests the context's own {params=..., vparams=...} text inside {context=..., content=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("context=");
      buffer.append((object) getContext());
      buffer.append(", ");
      buffer.append("content=");
      buffer.append((object) getContent());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The context hash is itself cached inside the context, so the first call here may compute
    /// both. If the XOR of TYPE_HASH and both offset field hashes is 0, TYPE_HASH is stored instead
    /// so the cache is not treated as empty.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= context.GetHashCode() + -1452140961;
        h ^= content.GetHashCode() + -1452141271;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ContentClipboard.FieldTraverser(this);
    }

    public static ContentClipboard.Constr constructor() {
      return new ContentClipboard.Constr();
    }

    /// <summary>
    /// Reading state. next is how many fields have been opened, the ConstrOrNull fields hold the
    /// unfinished nested builder, and contextVal and contentVal receive finished parts.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.clipboard.ClipboardDataContextOld.Constr contextConstrOrNull;

      private elmevio.fileformat.types.document.RSContent.Constr contentConstrOrNull;

      private elmevio.fileformat.types.clipboard.ClipboardDataContextOld contextVal;

      private elmevio.fileformat.types.document.RSContent contentVal;

      public Constr() {
        next = 0;
        isDone = false;
        contextConstrOrNull = null;
        contentConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ContentClipboard.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done; create then checks both finished parts for null.
      /// </summary>
      public virtual ContentClipboard dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ContentClipboard.create(contextVal, contentVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.clipboard.ContentClipboard.Constr owner;

        /// <summary>
        /// Disposes the builder of field next - 1. At next 1 this calls
        /// ClipboardDataContextOld.Constr.dispose, which in turn requires that its own done already
        /// ran.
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
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then opens field next and advances it. Opening field 0 gives
        /// a ClipboardDataContextOld builder and field 1 an RSContent builder; a third call throws
        /// after closing content.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.contextConstrOrNull = elmevio.fileformat.types.clipboard.ClipboardDataContextOld.constructor();
              result = owner.contextConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.contentConstrOrNull = elmevio.fileformat.types.document.RSContent.constructor();
              result = owner.contentConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so this always throws after closing the open field and
        /// advancing next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Allowed once and only when both fields were opened. It disposes the content builder,
        /// which nothing else would close.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ContentClipboard.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.clipboard.ContentClipboard obj;

      /// <summary>
      /// Returns the stored parts directly as traversers: 0 is context, 1 is content, and other
      /// indices throw.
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
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so this is false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ContentClipboard obj) {
        this.obj = obj;
      }
    }
  }
}
