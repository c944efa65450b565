/*
 * An immutable chart-legend value holding a visibility flag and an RSChartLegendPos, with the same
 * schema read and build hooks as the other chart types. create and setPos check pos with ensure,
 * and every setter returns a new instance. Hashing is lazy and cached in the hash field.
 * FieldTraverser serves field 0 (visible) as a simple bool and field 1 (pos) as the
 * RSChartLegendPos itself. Constr.FieldConstr rebuilds a legend in that order through
 * RSChartLegend.Constr, whose dispose passes the collected values to create.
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
  public class RSChartLegend : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartLegend";

    static RSChartLegend() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 171459722;

    /// <summary>
    /// Cached hash; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly bool visible;

    private readonly elmevio.fileformat.types.document.RSChartLegendPos pos;

    /// <summary>
    /// Private; callers go through create, the set methods or Constr.
    /// </summary>
    private RSChartLegend(bool visible, elmevio.fileformat.types.document.RSChartLegendPos pos) {
      hash = 0;
      this.visible = visible;
      this.pos = pos;
    }

    public static elmevio.fileformat.types.document.RSChartLegend create(bool visible, elmevio.fileformat.types.document.RSChartLegendPos pos) {
      // A bool cannot be null, so this check is always true and only pos gets a real check.
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new RSChartLegend(visible, pos);
    }

    public virtual bool getVisible() {
      return visible;
    }

    public virtual elmevio.fileformat.types.document.RSChartLegendPos getPos() {
      return pos;
    }

    /// <summary>
    /// Returns a new legend that keeps the current pos; the receiver does not change.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSChartLegend setVisible(bool visible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartLegend(visible, pos);
    }

    /// <summary>
    /// Rejects a null pos, just like create, so every legend built through the public methods has a
    /// position.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSChartLegend setPos(elmevio.fileformat.types.document.RSChartLegendPos pos) {
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new RSChartLegend(visible, pos);
    }

    public override bool Equals(object obj) {
      return obj is RSChartLegend && eq((RSChartLegend) obj);
    }

    public virtual bool eq(RSChartLegend obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Reference identity returns true early; otherwise visible is compared first, then pos
      // through RSChartLegendPos.eq.
      return eqVisible(this, obj) && eqPos(this, obj);
    }

    private static bool eqVisible(elmevio.fileformat.types.document.RSChartLegend o1, elmevio.fileformat.types.document.RSChartLegend o2) {
      return o1.getVisible() == o2.getVisible();
    }

    /// <summary>
    /// Null-tolerant: two nulls count as equal and one null as unequal; otherwise
    /// RSChartLegendPos.eq compares the variants.
    /// </summary>
    private static bool eqPos(elmevio.fileformat.types.document.RSChartLegend o1, elmevio.fileformat.types.document.RSChartLegend o2) {
      elmevio.fileformat.types.document.RSChartLegendPos pos1 = o1.getPos();
      elmevio.fileformat.types.document.RSChartLegendPos pos2 = o2.getPos();
      if (pos1 == null) {
        return pos2 == null;
      }
      return pos2 != null && pos1.eq(pos2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("visible=");
      buffer.append(getVisible());
      buffer.append(", ");
      buffer.append("pos=");
      buffer.append((object) getPos());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in a term for each field. A result of 0 is replaced by
    /// TYPE_HASH so the zero cache marker keeps its meaning.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The two constants are bitwise complements (~1936928477 == -1936928478), so switching
        // visible flips every bit of this term.
        h ^= !visible ? 1936928477 : -1936928478;
        // pos is dereferenced without a null test, relying on create and setPos having rejected
        // null.
        h ^= pos.GetHashCode() + 1227385604;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSChartLegend.FieldTraverser(this);
    }

    public static RSChartLegend.Constr constructor() {
      return new RSChartLegend.Constr();
    }

    /// <summary>
    /// Step-by-step builder: next counts the fields started, the OrNull slots hold the active
    /// sub-constructor, and visibleVal and posVal receive the finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr visibleConstrOrNull;

      private elmevio.fileformat.types.document.RSChartLegendPos.Constr posConstrOrNull;

      private bool visibleVal;

      private elmevio.fileformat.types.document.RSChartLegendPos posVal;

      public Constr() {
        next = 0;
        isDone = false;
        visibleConstrOrNull = null;
        posConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartLegend.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done; create then checks pos again.
      /// </summary>
      public virtual RSChartLegend dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChartLegend.create(visibleVal, posVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSChartLegend.Constr owner;

        /// <summary>
        /// Finishes field next - 1. Case 0 turns the SimpleConstr result into a bool with asBool.
        /// Case 1 disposes the RSChartLegendPos constructor, which yields one of its two shared
        /// instances.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.visibleConstrOrNull);
              owner.visibleVal = owner.visibleConstrOrNull.dispose().asBool();
              owner.visibleConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.posConstrOrNull);
              owner.posVal = owner.posConstrOrNull.dispose();
              owner.posConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call returns a SimpleConstr for visible and sets next to 1. The second
        /// stores visibleVal, returns the position constructor wrapped by asUntyped and sets next
        /// to 2. Any further call errors after finishing pos.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.visibleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.visibleConstrOrNull;
              break;
            case 1 :
              owner.posConstrOrNull = elmevio.fileformat.types.document.RSChartLegendPos.constructor();
              result = owner.posConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so this always ends in an error.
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
        /// Checks via ensure that both fields were started, then finishes pos, since no later call
        /// would dispose its constructor.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChartLegend.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSChartLegend obj;

      /// <summary>
      /// Index 0 needs VisibleTraverser because a bool is not a traverser; index 1 returns the
      /// position object, which is itself a SchemaTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSChartLegend.FieldTraverser.VisibleTraverser(this);
            break;
          case 1 :
            result = obj.getPos();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default, so this is always false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSChartLegend obj) {
        this.obj = obj;
      }

      public class VisibleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSChartLegend.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Reads visible from the traverser's object when asked and wraps it as a bool SimpleVal.
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getVisible());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public VisibleTraverser(RSChartLegend.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
