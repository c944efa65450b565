/*
 * Holds an immutable record of three required values, an RSVAlign, a Color and an RSContent,
 * numbered 0, 1 and 2 for the schema runtime. Callers build one with create or derive variants
 * through the setters, which carry the other two values into a new record. Equality and the cached
 * hash cover all three values. The runtime fills a record through Constr and FieldConstr strictly
 * in index order and reads it back through FieldTraverser with the same numbering.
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
  public class RSCell : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSCell";

    static RSCell() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode; it is also stored in place of a computed hash that comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -1868628157;

    /// <summary>
    /// Lazily computed hash, where 0 means not yet computed. It is the only field that is not
    /// readonly, because GetHashCode fills it on first use.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSVAlign vAlign;

    private readonly elmevio.fileformat.types.@base.Color bgColor;

    private readonly elmevio.fileformat.types.document.RSContent content;

    /// <summary>
    /// Performs no checks of its own. create and each setter reject nulls before calling it, and
    /// every new record starts with an empty hash cache.
    /// </summary>
    private RSCell(elmevio.fileformat.types.document.RSVAlign vAlign, elmevio.fileformat.types.@base.Color bgColor, elmevio.fileformat.types.document.RSContent content) {
      hash = 0;
      this.vAlign = vAlign;
      this.bgColor = bgColor;
      this.content = content;
    }

    /// <summary>
    /// Any null argument fails its ensure check before a record exists, so a record built here
    /// holds three non-null values.
    /// </summary>
    public static elmevio.fileformat.types.document.RSCell create(elmevio.fileformat.types.document.RSVAlign vAlign, elmevio.fileformat.types.@base.Color bgColor, elmevio.fileformat.types.document.RSContent content) {
      schema.runtime.err.SchemaException.ensure(vAlign != null);
      schema.runtime.err.SchemaException.ensure(bgColor != null);
      schema.runtime.err.SchemaException.ensure(content != null);
      return new RSCell(vAlign, bgColor, content);
    }

    public virtual elmevio.fileformat.types.document.RSVAlign getVAlign() {
      return vAlign;
    }

    public virtual elmevio.fileformat.types.@base.Color getBgColor() {
      return bgColor;
    }

    public virtual elmevio.fileformat.types.document.RSContent getContent() {
      return content;
    }

    /// <summary>
    /// Returns a new record with vAlign replaced and bgColor and content carried over. The receiver
    /// is unchanged, and the new record computes its own hash when first asked. The other two
    /// setters work the same way for their field.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSCell setVAlign(elmevio.fileformat.types.document.RSVAlign vAlign) {
      schema.runtime.err.SchemaException.ensure(vAlign != null);
      return new RSCell(vAlign, bgColor, content);
    }

    public virtual elmevio.fileformat.types.document.RSCell setBgColor(elmevio.fileformat.types.@base.Color bgColor) {
      schema.runtime.err.SchemaException.ensure(bgColor != null);
      return new RSCell(vAlign, bgColor, content);
    }

    public virtual elmevio.fileformat.types.document.RSCell setContent(elmevio.fileformat.types.document.RSContent content) {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new RSCell(vAlign, bgColor, content);
    }

    public override bool Equals(object obj) {
      return obj is RSCell && eq((RSCell) obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true without looking at any field.
    /// Otherwise the three helpers run in field order, and &amp;&amp; stops at the first mismatch.
    /// </summary>
    public virtual bool eq(RSCell obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqVAlign(this, obj) && eqBgColor(this, obj) && eqContent(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal, one null as unequal, and two values defer to RSVAlign.eq.
    /// eqBgColor and eqContent follow the same pattern with Color.eq and RSContent.eq.
    /// </summary>
    private static bool eqVAlign(elmevio.fileformat.types.document.RSCell o1, elmevio.fileformat.types.document.RSCell o2) {
      elmevio.fileformat.types.document.RSVAlign vAlign1 = o1.getVAlign();
      elmevio.fileformat.types.document.RSVAlign vAlign2 = o2.getVAlign();
      if (vAlign1 == null) {
        return vAlign2 == null;
      }
      return vAlign2 != null && vAlign1.eq(vAlign2);
    }

    private static bool eqBgColor(elmevio.fileformat.types.document.RSCell o1, elmevio.fileformat.types.document.RSCell o2) {
      elmevio.fileformat.types.@base.Color bgColor1 = o1.getBgColor();
      elmevio.fileformat.types.@base.Color bgColor2 = o2.getBgColor();
      if (bgColor1 == null) {
        return bgColor2 == null;
      }
      return bgColor2 != null && bgColor1.eq(bgColor2);
    }

    private static bool eqContent(elmevio.fileformat.types.document.RSCell o1, elmevio.fileformat.types.document.RSCell o2) {
      elmevio.fileformat.types.document.RSContent content1 = o1.getContent();
      elmevio.fileformat.types.document.RSContent content2 = o2.getContent();
      if (content1 == null) {
        return content2 == null;
      }
      return content2 != null && content1.eq(content2);
    }

    /// <summary>
    /// Produces "{vAlign=..., bgColor=..., content=...}", where each part comes from the value's
    /// own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("vAlign=");
      buffer.append((object) getVAlign());
      buffer.append(", ");
      buffer.append("bgColor=");
      buffer.append((object) getBgColor());
      buffer.append(", ");
      buffer.append("content=");
      buffer.append((object) getContent());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus its own per-field constant, then
    /// caches the result. If the mix is exactly 0, TYPE_HASH is stored instead, so the zero marker
    /// is never cached and the mixing is not repeated on later calls.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= vAlign.GetHashCode() + 2117126527;
        h ^= bgColor.GetHashCode() + 1686435534;
        h ^= content.GetHashCode() + -1452141271;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call gives a new FieldTraverser over this record; the traverser holds only the record,
    /// not a position.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSCell.FieldTraverser(this);
    }

    public static RSCell.Constr constructor() {
      return new RSCell.Constr();
    }

    /// <summary>
    /// Holds the state of one incremental build. next counts the fields started so far. Each
    /// ...ConstrOrNull field holds the sub-constructor for a field while it is being built, and
    /// each ...Val field holds the finished value until dispose.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSVAlign.Constr vAlignConstrOrNull;

      private elmevio.fileformat.types.@base.Color.Constr bgColorConstrOrNull;

      private elmevio.fileformat.types.document.RSContent.Constr contentConstrOrNull;

      private elmevio.fileformat.types.document.RSVAlign vAlignVal;

      private elmevio.fileformat.types.@base.Color bgColorVal;

      private elmevio.fileformat.types.document.RSContent contentVal;

      public Constr() {
        next = 0;
        isDone = false;
        vAlignConstrOrNull = null;
        bgColorConstrOrNull = null;
        contentConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSCell.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run first. The collected values then pass through create, so the
      /// null checks apply once more.
      /// </summary>
      public virtual RSCell dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSCell.create(vAlignVal, bgColorVal, contentVal);
      }

      /// <summary>
      /// Implements the StructConstr protocol on top of Constr. It keeps only a reference to the
      /// owner, so all progress lives in the owner's fields.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSCell.Constr owner;

        /// <summary>
        /// Finishes the field at index next - 1: it stores the disposed value in that field's
        /// ...Val slot and clears its sub-constructor. When next is 0, the switch takes case -1
        /// because no field has been started yet.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.vAlignConstrOrNull);
              owner.vAlignVal = owner.vAlignConstrOrNull.dispose();
              owner.vAlignConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.bgColorConstrOrNull);
              owner.bgColorVal = owner.bgColorConstrOrNull.dispose();
              owner.bgColorConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.contentConstrOrNull);
              owner.contentVal = owner.contentConstrOrNull.dispose();
              owner.contentConstrOrNull = null;
              break;
            // Reached when next has passed 3, for example after a fourth nextFieldConstr call
            // advanced it to 4 before throwing.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field before opening the next one, so each sub-constructor must be
        /// complete when the following call arrives. In a full build, calls at next 0, 1 and 2
        /// return constructors for vAlign, bgColor and content. The second and third calls also
        /// fold in vAlign and bgColor, and done folds in content.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.vAlignConstrOrNull = elmevio.fileformat.types.document.RSVAlign.constructor();
              result = owner.vAlignConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.bgColorConstrOrNull = elmevio.fileformat.types.@base.Color.constructor();
              result = owner.bgColorConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.contentConstrOrNull = elmevio.fileformat.types.document.RSContent.constructor();
              result = owner.contentConstrOrNull.asUntyped();
              break;
            // An index of 3 or more has no field. By this point next has already been advanced.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every field is required. After folding in the previous field and advancing next, this
        /// still ends with the exception built by SchemaException.err.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Skipping a field with a default is refused straight away by throwing.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Succeeds once, and only with exactly three fields started. Calling it after two fields
        /// fails the next == 3 check, and calling it a second time fails the isDone check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSCell.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Maps indexes 0, 1 and 2 to vAlign, bgColor and content, matching the order FieldConstr uses.
    /// Each value is itself a SchemaTraverser, so it is returned directly.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSCell obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getVAlign();
            break;
          case 1 :
            result = obj.getBgColor();
            break;
          case 2 :
            result = obj.getContent();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports false for every index, including indexes that tryGetField rejects.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSCell obj) {
        this.obj = obj;
      }
    }
  }
}
