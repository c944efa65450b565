/*
 * Models an immutable link made of a title string, an RSCondSel selection and an RSContentLinkDest
 * destination; create requires all three to be non-null and each set method returns a copy with
 * one field replaced. Equality compares the three fields, and the hash is computed once and
 * cached. Constr, through its FieldConstr, rebuilds a link from a schema construction stream that
 * must open the fields in the order title, selection, linkDest. FieldTraverser exposes the same
 * three fields by index and wraps the title as a simple string value.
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
  public class RSContentLink : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSContentLink";

    static RSContentLink() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and the value cached instead whenever the mixed hash comes out as
    /// zero.
    /// </summary>
    private const int TYPE_HASH = 818204434;

    /// <summary>
    /// Lazily filled hash cache; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly string title;

    private readonly elmevio.reportschema.document.RSCondSel selection;

    private readonly elmevio.reportschema.document.RSContentLinkDest linkDest;

    /// <summary>
    /// Called only from create and the set methods, and each of these has checked the argument it
    /// supplies for null first.
    /// </summary>
    private RSContentLink(string title, elmevio.reportschema.document.RSCondSel selection, elmevio.reportschema.document.RSContentLinkDest linkDest) {
      hash = 0;
      this.title = title;
      this.selection = selection;
      this.linkDest = linkDest;
    }

    public static elmevio.reportschema.document.RSContentLink create(string title, elmevio.reportschema.document.RSCondSel selection, elmevio.reportschema.document.RSContentLinkDest linkDest) {
      schema.runtime.err.SchemaException.ensure(title != null);
      schema.runtime.err.SchemaException.ensure(selection != null);
      schema.runtime.err.SchemaException.ensure(linkDest != null);
      return new RSContentLink(title, selection, linkDest);
    }

    public virtual string getTitle() {
      return title;
    }

    public virtual elmevio.reportschema.document.RSCondSel getSelection() {
      return selection;
    }

    public virtual elmevio.reportschema.document.RSContentLinkDest getLinkDest() {
      return linkDest;
    }

    /// <summary>
    /// Returns a copy with only the title replaced while the receiver keeps its own; setSelection
    /// and setLinkDest work the same way for their field.
    /// </summary>
    public virtual elmevio.reportschema.document.RSContentLink setTitle(string title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new RSContentLink(title, selection, linkDest);
    }

    public virtual elmevio.reportschema.document.RSContentLink setSelection(elmevio.reportschema.document.RSCondSel selection) {
      schema.runtime.err.SchemaException.ensure(selection != null);
      return new RSContentLink(title, selection, linkDest);
    }

    public virtual elmevio.reportschema.document.RSContentLink setLinkDest(elmevio.reportschema.document.RSContentLinkDest linkDest) {
      schema.runtime.err.SchemaException.ensure(linkDest != null);
      return new RSContentLink(title, selection, linkDest);
    }

    public override bool Equals(object obj) {
      return obj is RSContentLink && eq((RSContentLink) obj);
    }

    /// <summary>
    /// Short-circuits on null and on identity, then requires all three fields to match: the title
    /// by string equality and the other two by their own eq methods.
    /// </summary>
    public virtual bool eq(RSContentLink obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTitle(this, obj) && eqSelection(this, obj) && eqLinkDest(this, obj);
    }

    /// <summary>
    /// Two null titles count as equal and null never equals non-null; eqSelection and eqLinkDest
    /// apply the same rule.
    /// </summary>
    private static bool eqTitle(elmevio.reportschema.document.RSContentLink o1, elmevio.reportschema.document.RSContentLink o2) {
      string title1 = o1.getTitle();
      string title2 = o2.getTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && com.ms.vjsharp.lang.StringImpl.equals(title1, (object) title2);
    }

    private static bool eqSelection(elmevio.reportschema.document.RSContentLink o1, elmevio.reportschema.document.RSContentLink o2) {
      elmevio.reportschema.document.RSCondSel selection1 = o1.getSelection();
      elmevio.reportschema.document.RSCondSel selection2 = o2.getSelection();
      if (selection1 == null) {
        return selection2 == null;
      }
      return selection2 != null && selection1.eq(selection2);
    }

    private static bool eqLinkDest(elmevio.reportschema.document.RSContentLink o1, elmevio.reportschema.document.RSContentLink o2) {
      elmevio.reportschema.document.RSContentLinkDest linkDest1 = o1.getLinkDest();
      elmevio.reportschema.document.RSContentLinkDest linkDest2 = o2.getLinkDest();
      if (linkDest1 == null) {
        return linkDest2 == null;
      }
      return linkDest2 != null && linkDest1.eq(linkDest2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("title=");
      buffer.append(getTitle());
      buffer.append(", ");
      buffer.append("selection=");
      buffer.append((object) getSelection());
      buffer.append(", ");
      buffer.append("linkDest=");
      buffer.append((object) getLinkDest());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on the first call and kept in hash. Each field's hash is offset by its own constant
    /// before being xored into TYPE_HASH. A result of 0 would look like an empty cache and be
    /// recomputed on every call, so TYPE_HASH is stored instead.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208;
        h ^= selection.GetHashCode() + -952244676;
        h ^= linkDest.GetHashCode() + -305673460;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSContentLink.FieldTraverser(this);
    }

    public static RSContentLink.Constr constructor() {
      return new RSContentLink.Constr();
    }

    /// <summary>
    /// Collects field values in a fixed order: next is the index of the next field to open (0
    /// title, 1 selection, 2 linkDest), each ConstrOrNull field holds the constructor of the field
    /// that is currently open, and the Val fields hold finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr titleConstrOrNull;

      private elmevio.reportschema.document.RSCondSel.Constr selectionConstrOrNull;

      private elmevio.reportschema.document.RSContentLinkDest.Constr linkDestConstrOrNull;

      private string titleVal;

      private elmevio.reportschema.document.RSCondSel selectionVal;

      private elmevio.reportschema.document.RSContentLinkDest linkDestVal;

      public Constr() {
        next = 0;
        isDone = false;
        titleConstrOrNull = null;
        selectionConstrOrNull = null;
        linkDestConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSContentLink.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Goes through create, so a construction that left any field value null is rejected by its
      /// non-null checks instead of producing a link.
      /// </summary>
      public virtual RSContentLink dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSContentLink.create(titleVal, selectionVal, linkDestVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSContentLink.Constr owner;

        /// <summary>
        /// Finishes the field opened last, found as next - 1: -1 means no field has been opened
        /// yet, and 0 to 2 store that field's disposed value and clear its constructor. After two
        /// nextFieldConstr calls next is 2, so the selection constructor is disposed into
        /// selectionVal.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.titleConstrOrNull);
              owner.titleVal = owner.titleConstrOrNull.dispose().asString();
              owner.titleConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.selectionConstrOrNull);
              owner.selectionVal = owner.selectionConstrOrNull.dispose();
              owner.selectionConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.linkDestConstrOrNull);
              owner.linkDestVal = owner.linkDestConstrOrNull.dispose();
              owner.linkDestConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the current field before opening the next and then advances next; a fourth call,
        /// after linkDest, matches no case and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.titleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.titleConstrOrNull;
              break;
            case 1 :
              owner.selectionConstrOrNull = elmevio.reportschema.document.RSCondSel.constructor();
              result = owner.selectionConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.linkDestConstrOrNull = elmevio.reportschema.document.RSContentLinkDest.constructor();
              result = owner.linkDestConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// All three fields are required, so this call ends in an error.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, which matches isDefault returning false for every index.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all three fields to have been opened, so calling done before linkDest fails;
        /// the final disposePrevious stores linkDest, and the isDone check makes a second done
        /// fail.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSContentLink.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSContentLink obj;

      /// <summary>
      /// Indexes follow the constructor's field order. The selection and destination are traversers
      /// themselves and are returned directly, while the title string is wrapped in a
      /// TitleTraverser; any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSContentLink.FieldTraverser.TitleTraverser(this);
            break;
          case 1 :
            result = obj.getSelection();
            break;
          case 2 :
            result = obj.getLinkDest();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSContentLink obj) {
        this.obj = obj;
      }

      public class TitleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSContentLink.FieldTraverser owner;

        /// <summary>
        /// Reads the title through the owner's link on each call and returns it as a string
        /// SimpleVal.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getTitle());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TitleTraverser(RSContentLink.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
