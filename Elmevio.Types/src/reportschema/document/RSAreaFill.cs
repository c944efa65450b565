/*
 * Holds an immutable area fill made of two required parts, a chart background and a border line,
 * with field-wise value equality, a cached hash and a string form. Changes go through
 * setBackground and setBorderLine, which return new instances that keep the other part.
 * FieldTraverser exposes the parts for generic reading as field 0 (background) and field 1 (border
 * line), returning the part objects themselves since they are traversers too. Constr and its
 * FieldConstr rebuild an instance from a generic stream: call nextFieldConstr twice, fill each
 * returned nested constructor, then call done and finally Constr.dispose.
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
  public class RSAreaFill : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSAreaFill";

    static RSAreaFill() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -231028463;

    /// <summary>
    /// Lazily computed hash; 0 marks it as not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.RSChartBackground background;

    private readonly elmevio.reportschema.@base.RSBorderLine borderLine;

    private RSAreaFill(elmevio.reportschema.document.RSChartBackground background, elmevio.reportschema.@base.RSBorderLine borderLine) {
      hash = 0;
      this.background = background;
      this.borderLine = borderLine;
    }

    /// <summary>
    /// Both parts must be non-null. The private constructor is reached only from here and from the
    /// setters, which also check their argument and reuse the other field, so the fields are never
    /// null afterwards.
    /// </summary>
    public static elmevio.reportschema.document.RSAreaFill create(elmevio.reportschema.document.RSChartBackground background, elmevio.reportschema.@base.RSBorderLine borderLine) {
      schema.runtime.err.SchemaException.ensure(background != null);
      schema.runtime.err.SchemaException.ensure(borderLine != null);
      return new RSAreaFill(background, borderLine);
    }

    public virtual elmevio.reportschema.document.RSChartBackground getBackground() {
      return background;
    }

    public virtual elmevio.reportschema.@base.RSBorderLine getBorderLine() {
      return borderLine;
    }

    public virtual elmevio.reportschema.document.RSAreaFill setBackground(elmevio.reportschema.document.RSChartBackground background) {
      schema.runtime.err.SchemaException.ensure(background != null);
      return new RSAreaFill(background, borderLine);
    }

    public virtual elmevio.reportschema.document.RSAreaFill setBorderLine(elmevio.reportschema.@base.RSBorderLine borderLine) {
      schema.runtime.err.SchemaException.ensure(borderLine != null);
      return new RSAreaFill(background, borderLine);
    }

    public override bool Equals(object obj) {
      return obj is RSAreaFill && eq((RSAreaFill) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true; otherwise both parts must match by their
    /// own eq. The background is compared first, and the border line is not compared if that
    /// already fails.
    /// </summary>
    public virtual bool eq(RSAreaFill obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqBackground(this, obj) && eqBorderLine(this, obj);
    }

    /// <summary>
    /// Two null backgrounds count as equal and one null as unequal; otherwise RSChartBackground.eq
    /// decides.
    /// </summary>
    private static bool eqBackground(elmevio.reportschema.document.RSAreaFill o1, elmevio.reportschema.document.RSAreaFill o2) {
      elmevio.reportschema.document.RSChartBackground background1 = o1.getBackground();
      elmevio.reportschema.document.RSChartBackground background2 = o2.getBackground();
      if (background1 == null) {
        return background2 == null;
      }
      return background2 != null && background1.eq(background2);
    }

    private static bool eqBorderLine(elmevio.reportschema.document.RSAreaFill o1, elmevio.reportschema.document.RSAreaFill o2) {
      elmevio.reportschema.@base.RSBorderLine borderLine1 = o1.getBorderLine();
      elmevio.reportschema.@base.RSBorderLine borderLine2 = o2.getBorderLine();
      if (borderLine1 == null) {
        return borderLine2 == null;
      }
      return borderLine2 != null && borderLine1.eq(borderLine2);
    }

    /// <summary>
    /// Produces {background=..., borderLine=...} from each part's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("background=");
      buffer.append((object) getBackground());
      buffer.append(", ");
      buffer.append("borderLine=");
      buffer.append((object) getBorderLine());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each part's hash, each offset by its own constant, so the
    /// result depends on both parts. Equal parts give an equal hash, consistent with eq. A result
    /// of 0 is replaced by TYPE_HASH because 0 is the not-yet-computed marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= background.GetHashCode() + 868316798;
        h ^= borderLine.GetHashCode() + -269761648;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSAreaFill.FieldTraverser(this);
    }

    public static RSAreaFill.Constr constructor() {
      return new RSAreaFill.Constr();
    }

    /// <summary>
    /// Keeps the progress of one generic construction run: next is how many fields were handed out,
    /// each ConstrOrNull field holds the nested constructor currently being filled, and each Val
    /// field receives its finished part.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.document.RSChartBackground.Constr backgroundConstrOrNull;

      private elmevio.reportschema.@base.RSBorderLine.Constr borderLineConstrOrNull;

      private elmevio.reportschema.document.RSChartBackground backgroundVal;

      private elmevio.reportschema.@base.RSBorderLine borderLineVal;

      public Constr() {
        next = 0;
        isDone = false;
        backgroundConstrOrNull = null;
        borderLineConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSAreaFill.Constr.FieldConstr(this);
      }

      public virtual RSAreaFill dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSAreaFill.create(backgroundVal, borderLineVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSAreaFill.Constr owner;

        /// <summary>
        /// Finalizes the nested constructor handed out by the previous nextFieldConstr call, chosen
        /// by next - 1: -1 nothing yet, 0 the background, 1 the border line. Clearing the
        /// ConstrOrNull field afterwards marks that part as finished.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.backgroundConstrOrNull);
              owner.backgroundVal = owner.backgroundConstrOrNull.dispose();
              owner.backgroundConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.borderLineConstrOrNull);
              owner.borderLineVal = owner.borderLineConstrOrNull.dispose();
              owner.borderLineConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace of a full run: with next 0 the background constructor is handed out and next
        /// becomes 1; with next 1 the background is finalized into backgroundVal, the border line
        /// constructor is handed out and next becomes 2; done then finalizes the border line. A
        /// third call would finalize the border line and then throw for field 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.backgroundConstrOrNull = elmevio.reportschema.document.RSChartBackground.constructor();
              result = owner.backgroundConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.borderLineConstrOrNull = elmevio.reportschema.@base.RSBorderLine.constructor();
              result = owner.borderLineConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither part can be skipped, so this always ends in the thrown exception, after
        /// finalizing the pending part and advancing next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires exactly two fields to have been handed out and rejects a second call. It
        /// finalizes the border line so dispose can pass both values to create, which checks them
        /// for null again.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSAreaFill.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSAreaFill obj;

      /// <summary>
      /// Returns the stored part objects directly as traversers: index 0 is the background, 1 the
      /// border line, and any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getBackground();
            break;
          case 1 :
            result = obj.getBorderLine();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field is ever reported as holding a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSAreaFill obj) {
        this.obj = obj;
      }
    }
  }
}
