/*
 * Immutable four-field record that pairs a title string with an Expr, an RSCondSel selection and
 * an RSStyleModifier. create and each setX method reject null fields, and each setter returns a
 * copy with one field replaced. For the schema runtime it acts as a struct: FieldTraverser exposes
 * the fields by index 0 to 3. Constr with FieldConstr builds an instance from those fields
 * supplied strictly in order, collecting each finished sub-value before the next one starts.
 * Equality compares all four fields, and the hash is computed on first use and then cached.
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
  public class RSContentModifier : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSContentModifier";

    static RSContentModifier() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, and also the substitute stored when the mixed hash would
    /// come out as zero.
    /// </summary>
    private const int TYPE_HASH = 688707055;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0 so that this marker
    /// stays unambiguous.
    /// </summary>
    private int hash;

    private readonly string title;

    private readonly elmevio.reportschema.document.Expr expr;

    private readonly elmevio.reportschema.document.RSCondSel selection;

    private readonly elmevio.reportschema.document.RSStyleModifier modifier;

    /// <summary>
    /// Performs no checks of its own; only create and the setters call it, and each does so after
    /// its null checks.
    /// </summary>
    private RSContentModifier(string title, elmevio.reportschema.document.Expr expr, elmevio.reportschema.document.RSCondSel selection, elmevio.reportschema.document.RSStyleModifier modifier) {
      hash = 0;
      this.title = title;
      this.expr = expr;
      this.selection = selection;
      this.modifier = modifier;
    }

    /// <summary>
    /// Public entry point, where each of the four values must be non-null or SchemaException.ensure
    /// fails; Constr.dispose also builds its result through here.
    /// </summary>
    public static elmevio.reportschema.document.RSContentModifier create(string title, elmevio.reportschema.document.Expr expr, elmevio.reportschema.document.RSCondSel selection, elmevio.reportschema.document.RSStyleModifier modifier) {
      schema.runtime.err.SchemaException.ensure(title != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(selection != null);
      schema.runtime.err.SchemaException.ensure(modifier != null);
      return new RSContentModifier(title, expr, selection, modifier);
    }

    public virtual string getTitle() {
      return title;
    }

    public virtual elmevio.reportschema.document.Expr getExpr() {
      return expr;
    }

    public virtual elmevio.reportschema.document.RSCondSel getSelection() {
      return selection;
    }

    public virtual elmevio.reportschema.document.RSStyleModifier getModifier() {
      return modifier;
    }

    /// <summary>
    /// Like the other setters, returns a new value and leaves this one untouched. The new instance
    /// starts with hash 0, so its hash is recomputed on first use.
    /// </summary>
    public virtual elmevio.reportschema.document.RSContentModifier setTitle(string title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new RSContentModifier(title, expr, selection, modifier);
    }

    public virtual elmevio.reportschema.document.RSContentModifier setExpr(elmevio.reportschema.document.Expr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSContentModifier(title, expr, selection, modifier);
    }

    public virtual elmevio.reportschema.document.RSContentModifier setSelection(elmevio.reportschema.document.RSCondSel selection) {
      schema.runtime.err.SchemaException.ensure(selection != null);
      return new RSContentModifier(title, expr, selection, modifier);
    }

    public virtual elmevio.reportschema.document.RSContentModifier setModifier(elmevio.reportschema.document.RSStyleModifier modifier) {
      schema.runtime.err.SchemaException.ensure(modifier != null);
      return new RSContentModifier(title, expr, selection, modifier);
    }

    public override bool Equals(object obj) {
      return obj is RSContentModifier && eq((RSContentModifier) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference without checking fields. Otherwise
    /// all four fields must match, compared in order and stopping at the first difference.
    /// </summary>
    public virtual bool eq(RSContentModifier obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTitle(this, obj) && eqExpr(this, obj) && eqSelection(this, obj) && eqModifier(this, obj);
    }

    /// <summary>
    /// Titles are compared by string content rather than by reference, and the null branch treats
    /// two null titles as equal.
    /// </summary>
    private static bool eqTitle(elmevio.reportschema.document.RSContentModifier o1, elmevio.reportschema.document.RSContentModifier o2) {
      string title1 = o1.getTitle();
      string title2 = o2.getTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && com.ms.vjsharp.lang.StringImpl.equals(title1, (object) title2);
    }

    /// <summary>
    /// Uses Expr's own eq for the comparison; the selection and modifier helpers below follow the
    /// same null-then-eq pattern.
    /// </summary>
    private static bool eqExpr(elmevio.reportschema.document.RSContentModifier o1, elmevio.reportschema.document.RSContentModifier o2) {
      elmevio.reportschema.document.Expr expr1 = o1.getExpr();
      elmevio.reportschema.document.Expr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqSelection(elmevio.reportschema.document.RSContentModifier o1, elmevio.reportschema.document.RSContentModifier o2) {
      elmevio.reportschema.document.RSCondSel selection1 = o1.getSelection();
      elmevio.reportschema.document.RSCondSel selection2 = o2.getSelection();
      if (selection1 == null) {
        return selection2 == null;
      }
      return selection2 != null && selection1.eq(selection2);
    }

    private static bool eqModifier(elmevio.reportschema.document.RSContentModifier o1, elmevio.reportschema.document.RSContentModifier o2) {
      elmevio.reportschema.document.RSStyleModifier modifier1 = o1.getModifier();
      elmevio.reportschema.document.RSStyleModifier modifier2 = o2.getModifier();
      if (modifier1 == null) {
        return modifier2 == null;
      }
      return modifier2 != null && modifier1.eq(modifier2);
    }

    /// <summary>
    /// Renders as "{title=..., expr=..., selection=..., modifier=...}", using each field's own
    /// ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("title=");
      buffer.append(getTitle());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("selection=");
      buffer.append((object) getSelection());
      buffer.append(", ");
      buffer.append("modifier=");
      buffer.append((object) getModifier());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each field's hash plus a fixed per-field offset, so a field contributes
    /// differently depending on its slot. A result of exactly 0 is replaced by TYPE_HASH, which
    /// keeps 0 free as the not-yet-computed marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208;
        h ^= expr.GetHashCode() + -606070971;
        h ^= selection.GetHashCode() + -952244676;
        h ^= modifier.GetHashCode() + -2114897881;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSContentModifier.FieldTraverser(this);
    }

    public static RSContentModifier.Constr constructor() {
      return new RSContentModifier.Constr();
    }

    /// <summary>
    /// Collects field values in order. next is the index of the next field to start, each
    /// *ConstrOrNull holds the sub-builder currently being filled, and each *Val holds a finished
    /// field value.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr titleConstrOrNull;

      private elmevio.reportschema.document.Expr.Constr exprConstrOrNull;

      private elmevio.reportschema.document.RSCondSel.Constr selectionConstrOrNull;

      private elmevio.reportschema.document.RSStyleModifier.Constr modifierConstrOrNull;

      private string titleVal;

      private elmevio.reportschema.document.Expr exprVal;

      private elmevio.reportschema.document.RSCondSel selectionVal;

      private elmevio.reportschema.document.RSStyleModifier modifierVal;

      public Constr() {
        next = 0;
        isDone = false;
        titleConstrOrNull = null;
        exprConstrOrNull = null;
        selectionConstrOrNull = null;
        modifierConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSContentModifier.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Only valid after done has run; create then re-checks that none of the four collected
      /// values is null.
      /// </summary>
      public virtual RSContentModifier dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSContentModifier.create(titleVal, exprVal, selectionVal, modifierVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSContentModifier.Constr owner;

        /// <summary>
        /// Finishes the sub-builder for field next - 1 and stores its value. With next still 0
        /// nothing has been started, so case -1 does nothing. For example, once the title builder
        /// has been handed out next is 1, so case 0 turns it into titleVal. Each sub-builder
        /// reference is cleared after its value is taken.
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
              schema.runtime.err.SchemaException.errN(owner.exprConstrOrNull);
              owner.exprVal = owner.exprConstrOrNull.dispose();
              owner.exprConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.selectionConstrOrNull);
              owner.selectionVal = owner.selectionConstrOrNull.dispose();
              owner.selectionConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.modifierConstrOrNull);
              owner.modifierVal = owner.modifierConstrOrNull.dispose();
              owner.modifierConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then hands out a builder for field next and advances the
        /// counter. Fields must be requested in the order 0 title, 1 expr, 2 selection, 3 modifier,
        /// and a fifth request throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              // The title is a plain string, so it gets a SimpleConstr, and disposePrevious reads
              // it back with asString.
              owner.titleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.titleConstrOrNull;
              break;
            case 1 :
              owner.exprConstrOrNull = elmevio.reportschema.document.Expr.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.selectionConstrOrNull = elmevio.reportschema.document.RSCondSel.constructor();
              result = owner.selectionConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.modifierConstrOrNull = elmevio.reportschema.document.RSStyleModifier.constructor();
              result = owner.modifierConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field of this struct has a default, since isDefault returns false for every index, so
        /// skipping a defaulted field is always rejected.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that all four fields have been started and that done has not already run.
        /// disposePrevious then collects the modifier, which is the last pending field, so dispose
        /// has all four values.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSContentModifier.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSContentModifier obj;

      /// <summary>
      /// Field 0 is wrapped in a TitleTraverser because a string is not itself a traverser. Fields
      /// 1 to 3 are returned as they are, since those values serve as SchemaTraversers directly,
      /// and any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSContentModifier.FieldTraverser.TitleTraverser(this);
            break;
          case 1 :
            result = obj.getExpr();
            break;
          case 2 :
            result = obj.getSelection();
            break;
          case 3 :
            result = obj.getModifier();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field of this struct carries a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSContentModifier obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the owning record's title to the schema runtime as a simple string value, read
      /// fresh on each call.
      /// </summary>
      public class TitleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSContentModifier.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getTitle());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TitleTraverser(RSContentModifier.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
