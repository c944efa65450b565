/*
 * Represents an immutable content link with four required fields (title, selection, destRep,
 * params) and an optional externalLink. Links are made through create, or copied with one field
 * replaced through the set methods. They compare field by field and cache their hash. The schema
 * runtime reads a link through FieldTraverser, which exposes the five fields by index 0 to 4, and
 * builds one through Constr. Its FieldConstr receives the fields strictly in that order, allows
 * skipping only the external link, and passes the collected values to create once done has been
 * called.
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
  public class RSContentLink : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared schema object, assigned from MetaSchemaElmevioGrs by the static constructor.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSContentLink";

    static RSContentLink() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, and the value stored instead when the combined hash comes
    /// out as zero.
    /// </summary>
    private const int TYPE_HASH = 818204434;

    /// <summary>
    /// Cached hash, where 0 means it has not been computed yet. It is not readonly because
    /// GetHashCode fills it in on first use.
    /// </summary>
    private int hash;

    private readonly string title;

    private readonly elmevio.fileformat.types.document.RSCondSel selection;

    private readonly elmevio.fileformat.types.document.ReposedReportPath destRep;

    private readonly elmevio.fileformat.types.document.RSLinkParams @params;

    private readonly elmevio.fileformat.types.document.ExprWithId externalLink;

    /// <summary>
    /// Performs no checks. Create and the set methods do the null checks before calling it, and
    /// every link it makes starts with an empty hash cache.
    /// </summary>
    private RSContentLink(string title, elmevio.fileformat.types.document.RSCondSel selection, elmevio.fileformat.types.document.ReposedReportPath destRep, elmevio.fileformat.types.document.RSLinkParams @params, elmevio.fileformat.types.document.ExprWithId externalLink) {
      hash = 0;
      this.title = title;
      this.selection = selection;
      this.destRep = destRep;
      this.@params = @params;
      this.externalLink = externalLink;
    }

    /// <summary>
    /// The checked factory: the four required fields must be non-null, while externalLinkOrNull may
    /// be null. Constr.dispose also goes through here, so links built by the schema runtime get the
    /// same checks.
    /// </summary>
    public static elmevio.fileformat.types.document.RSContentLink create(string title, elmevio.fileformat.types.document.RSCondSel selection, elmevio.fileformat.types.document.ReposedReportPath destRep, elmevio.fileformat.types.document.RSLinkParams @params, elmevio.fileformat.types.document.ExprWithId externalLinkOrNull) {
      schema.runtime.err.SchemaException.ensure(title != null);
      schema.runtime.err.SchemaException.ensure(selection != null);
      schema.runtime.err.SchemaException.ensure(destRep != null);
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new RSContentLink(title, selection, destRep, @params, externalLinkOrNull);
    }

    public virtual string getTitle() {
      return title;
    }

    public virtual elmevio.fileformat.types.document.RSCondSel getSelection() {
      return selection;
    }

    public virtual elmevio.fileformat.types.document.ReposedReportPath getDestRep() {
      return destRep;
    }

    public virtual elmevio.fileformat.types.document.RSLinkParams getParams() {
      return @params;
    }

    public virtual elmevio.fileformat.types.document.ExprWithId tryGetExternalLink() {
      return externalLink;
    }

    /// <summary>
    /// Each set method returns a new link with one field replaced and the other fields carried
    /// over, leaving this link unchanged. The new link computes its own hash.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSContentLink setTitle(string title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new RSContentLink(title, selection, destRep, @params, externalLink);
    }

    public virtual elmevio.fileformat.types.document.RSContentLink setSelection(elmevio.fileformat.types.document.RSCondSel selection) {
      schema.runtime.err.SchemaException.ensure(selection != null);
      return new RSContentLink(title, selection, destRep, @params, externalLink);
    }

    public virtual elmevio.fileformat.types.document.RSContentLink setDestRep(elmevio.fileformat.types.document.ReposedReportPath destRep) {
      schema.runtime.err.SchemaException.ensure(destRep != null);
      return new RSContentLink(title, selection, destRep, @params, externalLink);
    }

    public virtual elmevio.fileformat.types.document.RSContentLink setParams(elmevio.fileformat.types.document.RSLinkParams @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new RSContentLink(title, selection, destRep, @params, externalLink);
    }

    /// <summary>
    /// The only setter without a null check, because a null external link means the link has none.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSContentLink setExternalLink(elmevio.fileformat.types.document.ExprWithId externalLinkOrNull) {
      return new RSContentLink(title, selection, destRep, @params, externalLinkOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RSContentLink && eq((RSContentLink) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference without comparing fields. Otherwise
    /// it compares the five fields in order, and the first mismatch ends the check.
    /// </summary>
    public virtual bool eq(RSContentLink obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTitle(this, obj) && eqSelection(this, obj) && eqDestRep(this, obj) && eqParams(this, obj) && eqExternalLink(this, obj);
    }

    /// <summary>
    /// These helpers accept null on either side and treat two nulls as equal. Title is compared by
    /// string content, and the other fields through their own eq.
    /// </summary>
    private static bool eqTitle(elmevio.fileformat.types.document.RSContentLink o1, elmevio.fileformat.types.document.RSContentLink o2) {
      string title1 = o1.getTitle();
      string title2 = o2.getTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && com.ms.vjsharp.lang.StringImpl.equals(title1, (object) title2);
    }

    private static bool eqSelection(elmevio.fileformat.types.document.RSContentLink o1, elmevio.fileformat.types.document.RSContentLink o2) {
      elmevio.fileformat.types.document.RSCondSel selection1 = o1.getSelection();
      elmevio.fileformat.types.document.RSCondSel selection2 = o2.getSelection();
      if (selection1 == null) {
        return selection2 == null;
      }
      return selection2 != null && selection1.eq(selection2);
    }

    private static bool eqDestRep(elmevio.fileformat.types.document.RSContentLink o1, elmevio.fileformat.types.document.RSContentLink o2) {
      elmevio.fileformat.types.document.ReposedReportPath destRep1 = o1.getDestRep();
      elmevio.fileformat.types.document.ReposedReportPath destRep2 = o2.getDestRep();
      if (destRep1 == null) {
        return destRep2 == null;
      }
      return destRep2 != null && destRep1.eq(destRep2);
    }

    private static bool eqParams(elmevio.fileformat.types.document.RSContentLink o1, elmevio.fileformat.types.document.RSContentLink o2) {
      elmevio.fileformat.types.document.RSLinkParams params1 = o1.getParams();
      elmevio.fileformat.types.document.RSLinkParams params2 = o2.getParams();
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    /// <summary>
    /// For links made by create, this is the only helper whose null branch can be reached, since
    /// externalLink is the only field allowed to be null.
    /// </summary>
    private static bool eqExternalLink(elmevio.fileformat.types.document.RSContentLink o1, elmevio.fileformat.types.document.RSContentLink o2) {
      elmevio.fileformat.types.document.ExprWithId externalLink1 = o1.tryGetExternalLink();
      elmevio.fileformat.types.document.ExprWithId externalLink2 = o2.tryGetExternalLink();
      if (externalLink1 == null) {
        return externalLink2 == null;
      }
      return externalLink2 != null && externalLink1.eq(externalLink2);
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
      buffer.append("destRep=");
      buffer.append((object) getDestRep());
      buffer.append(", ");
      buffer.append("params=");
      buffer.append((object) getParams());
      buffer.append(", ");
      buffer.append("externalLink=");
      buffer.append((object) tryGetExternalLink());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and then cached. Each field's hash is offset by its own constant before being
    /// XORed into TYPE_HASH, and a missing externalLink contributes only its constant. If the
    /// result is 0, TYPE_HASH is stored instead, so 0 keeps meaning "not computed" and the work is
    /// not repeated on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208;
        h ^= selection.GetHashCode() + -952244676;
        h ^= destRep.GetHashCode() + -846330037;
        h ^= @params.GetHashCode() + 1975075542;
        h ^= externalLink != null ? externalLink.GetHashCode() + 180795317 : 180795317;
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
    /// Builder state for one link. next counts the fields started or skipped so far, from 0 to 5.
    /// The ...ConstrOrNull fields hold the constructor of the field in progress, and the ...Val
    /// fields hold finished values until dispose.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr titleConstrOrNull;

      private elmevio.fileformat.types.document.RSCondSel.Constr selectionConstrOrNull;

      private elmevio.fileformat.types.document.ReposedReportPath.Constr destRepConstrOrNull;

      private elmevio.fileformat.types.document.RSLinkParams.Constr paramsConstrOrNull;

      private elmevio.fileformat.types.document.ExprWithId.Constr externalLinkConstrOrNull;

      private string titleVal;

      private elmevio.fileformat.types.document.RSCondSel selectionVal;

      private elmevio.fileformat.types.document.ReposedReportPath destRepVal;

      private elmevio.fileformat.types.document.RSLinkParams paramsVal;

      private elmevio.fileformat.types.document.ExprWithId externalLinkVal;

      public Constr() {
        next = 0;
        isDone = false;
        titleConstrOrNull = null;
        selectionConstrOrNull = null;
        destRepConstrOrNull = null;
        paramsConstrOrNull = null;
        externalLinkConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSContentLink.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have been called. The collected values then go through create, so its
      /// null checks apply to built links too.
      /// </summary>
      public virtual RSContentLink dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSContentLink.create(titleVal, selectionVal, destRepVal, paramsVal, externalLinkVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSContentLink.Constr owner;

        /// <summary>
        /// Finishes the field started last, whose index is next - 1, and moves its value into the
        /// matching Val field, where -1 means no field has been started yet. The external link case
        /// allows a null constructor because skipNextOptField moves past that field without
        /// creating one.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.titleConstrOrNull);
              // The title comes from a generic simple-value constructor and is read back as a
              // string. The constructor reference is then cleared once its value has been taken.
              owner.titleVal = owner.titleConstrOrNull.dispose().asString();
              owner.titleConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.selectionConstrOrNull);
              owner.selectionVal = owner.selectionConstrOrNull.dispose();
              owner.selectionConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.destRepConstrOrNull);
              owner.destRepVal = owner.destRepConstrOrNull.dispose();
              owner.destRepConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.paramsConstrOrNull);
              owner.paramsVal = owner.paramsConstrOrNull.dispose();
              owner.paramsConstrOrNull = null;
              break;
            case 4 :
              if (owner.externalLinkConstrOrNull != null) {
                owner.externalLinkVal = owner.externalLinkConstrOrNull.dispose();
                owner.externalLinkConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, then opens the field at index next and advances next. On a
        /// fresh builder, the first call finishes nothing, returns the title constructor and leaves
        /// next at 1. The fifth call finishes params, returns the external link constructor and
        /// leaves next at 5. A sixth call finishes the external link, then reaches the default case
        /// and throws.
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
              owner.selectionConstrOrNull = elmevio.fileformat.types.document.RSCondSel.constructor();
              result = owner.selectionConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.destRepConstrOrNull = elmevio.fileformat.types.document.ReposedReportPath.constructor();
              result = owner.destRepConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.paramsConstrOrNull = elmevio.fileformat.types.document.RSLinkParams.constructor();
              result = owner.paramsConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.externalLinkConstrOrNull = elmevio.fileformat.types.document.ExprWithId.constructor();
              result = owner.externalLinkConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only field 4, the external link, is optional, so skipping is accepted only when next is
        /// 4. It finishes params, advances next to 5 and leaves externalLinkVal null.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 4 :
              owner.externalLinkVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field of this type has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// All five fields must have been started or skipped (next is 5) before the last one is
        /// finished, and a second done is rejected. After this, the owner's dispose can build the
        /// link.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSContentLink.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Gives read access to one link by field index, using the same 0 to 4 order that FieldConstr
    /// uses for building.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSContentLink obj;

      /// <summary>
      /// The structured fields are returned as they are, since each is a traverser itself, while
      /// the plain string title is wrapped in a TitleTraverser. Index 4 returns null when the link
      /// has no external link, and any index outside 0 to 4 throws.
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
            result = obj.getDestRep();
            break;
          case 3 :
            result = obj.getParams();
            break;
          case 4 :
            result = obj.tryGetExternalLink();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, which matches skipNextDefField accepting no default fields.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSContentLink obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the title as a simple string value, reading it from the traversed link each time
      /// schemaSimpleTrav is called.
      /// </summary>
      public class TitleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSContentLink.FieldTraverser owner;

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
