/*
 * Holds an immutable triple of range values named min, max and unit, each an RSVRangeValue that is
 * either auto or a number. Objects come from create or from the copy-style setters, all of which
 * reject null. They can also come from Constr: the runtime requests builders for the three fields
 * in the fixed order min, max, unit, calls done, and dispose then builds the object via create.
 * FieldTraverser reads the fields back by the same indices, and the hash is computed lazily and
 * cached in hash.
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
  /// <summary>
  /// Immutable: setMin, setMax and setUnit each return a new range with one field replaced.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSVRange : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSVRange";

    static RSVRange() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Hash seed and fallback: if mixing yields 0, this is cached instead, so a 0 in hash still
    /// means not computed.
    /// </summary>
    private const int TYPE_HASH = 70755336;

    private int hash;

    private readonly elmevio.fileformat.types.document.RSVRangeValue min;

    private readonly elmevio.fileformat.types.document.RSVRangeValue max;

    private readonly elmevio.fileformat.types.document.RSVRangeValue unit;

    /// <summary>
    /// No checks here; create and the setters perform them before calling.
    /// </summary>
    private RSVRange(elmevio.fileformat.types.document.RSVRangeValue min, elmevio.fileformat.types.document.RSVRangeValue max, elmevio.fileformat.types.document.RSVRangeValue unit) {
      hash = 0;
      this.min = min;
      this.max = max;
      this.unit = unit;
    }

    /// <summary>
    /// All three values are required, so an open bound must be passed as
    /// RSVRangeValue.createAuto(), not as null.
    /// </summary>
    public static elmevio.fileformat.types.document.RSVRange create(elmevio.fileformat.types.document.RSVRangeValue min, elmevio.fileformat.types.document.RSVRangeValue max, elmevio.fileformat.types.document.RSVRangeValue unit) {
      schema.runtime.err.SchemaException.ensure(min != null);
      schema.runtime.err.SchemaException.ensure(max != null);
      schema.runtime.err.SchemaException.ensure(unit != null);
      return new RSVRange(min, max, unit);
    }

    public virtual elmevio.fileformat.types.document.RSVRangeValue getMin() {
      return min;
    }

    public virtual elmevio.fileformat.types.document.RSVRangeValue getMax() {
      return max;
    }

    public virtual elmevio.fileformat.types.document.RSVRangeValue getUnit() {
      return unit;
    }

    /// <summary>
    /// For example, r.setMin(RSVRangeValue.createValue(0)) yields a new range that shares r's max
    /// and unit objects, while r keeps its old min.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVRange setMin(elmevio.fileformat.types.document.RSVRangeValue min) {
      schema.runtime.err.SchemaException.ensure(min != null);
      return new RSVRange(min, max, unit);
    }

    public virtual elmevio.fileformat.types.document.RSVRange setMax(elmevio.fileformat.types.document.RSVRangeValue max) {
      schema.runtime.err.SchemaException.ensure(max != null);
      return new RSVRange(min, max, unit);
    }

    public virtual elmevio.fileformat.types.document.RSVRange setUnit(elmevio.fileformat.types.document.RSVRangeValue unit) {
      schema.runtime.err.SchemaException.ensure(unit != null);
      return new RSVRange(min, max, unit);
    }

    public override bool Equals(object obj) {
      return obj is RSVRange && eq((RSVRange) obj);
    }

    /// <summary>
    /// After the reference shortcut, min, max and unit are compared in turn with RSVRangeValue.eq,
    /// stopping at the first difference.
    /// </summary>
    public virtual bool eq(RSVRange obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqMin(this, obj) && eqMax(this, obj) && eqUnit(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal and one null as unequal; ranges built through create always reach
    /// the last line.
    /// </summary>
    private static bool eqMin(elmevio.fileformat.types.document.RSVRange o1, elmevio.fileformat.types.document.RSVRange o2) {
      elmevio.fileformat.types.document.RSVRangeValue min1 = o1.getMin();
      elmevio.fileformat.types.document.RSVRangeValue min2 = o2.getMin();
      if (min1 == null) {
        return min2 == null;
      }
      return min2 != null && min1.eq(min2);
    }

    private static bool eqMax(elmevio.fileformat.types.document.RSVRange o1, elmevio.fileformat.types.document.RSVRange o2) {
      elmevio.fileformat.types.document.RSVRangeValue max1 = o1.getMax();
      elmevio.fileformat.types.document.RSVRangeValue max2 = o2.getMax();
      if (max1 == null) {
        return max2 == null;
      }
      return max2 != null && max1.eq(max2);
    }

    private static bool eqUnit(elmevio.fileformat.types.document.RSVRange o1, elmevio.fileformat.types.document.RSVRange o2) {
      elmevio.fileformat.types.document.RSVRangeValue unit1 = o1.getUnit();
      elmevio.fileformat.types.document.RSVRangeValue unit2 = o2.getUnit();
      if (unit1 == null) {
        return unit2 == null;
      }
      return unit2 != null && unit1.eq(unit2);
    }

    /// <summary>
    /// Output has the form {min=auto, max=value(10.0), unit=auto}, since each part comes from
    /// RSVRangeValue.ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("min=");
      buffer.append((object) getMin());
      buffer.append(", ");
      buffer.append("max=");
      buffer.append((object) getMax());
      buffer.append(", ");
      buffer.append("unit=");
      buffer.append((object) getUnit());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The distinct constant added to each field's hash keeps fields holding the same value from
    /// cancelling under XOR. Two auto bounds with a shared constant would give x ^ x = 0.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= min.GetHashCode() + 1227382530;
        h ^= max.GetHashCode() + 1227382292;
        h ^= unit.GetHashCode() + -605604140;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSVRange.FieldTraverser(this);
    }

    public static RSVRange.Constr constructor() {
      return new RSVRange.Constr();
    }

    /// <summary>
    /// Builder state: next is the index of the next field to request, each ConstrOrNull field holds
    /// a child builder still in progress, and each Val field receives that child's disposed result.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSVRangeValue.Constr minConstrOrNull;

      private elmevio.fileformat.types.document.RSVRangeValue.Constr maxConstrOrNull;

      private elmevio.fileformat.types.document.RSVRangeValue.Constr unitConstrOrNull;

      private elmevio.fileformat.types.document.RSVRangeValue minVal;

      private elmevio.fileformat.types.document.RSVRangeValue maxVal;

      private elmevio.fileformat.types.document.RSVRangeValue unitVal;

      public Constr() {
        next = 0;
        isDone = false;
        minConstrOrNull = null;
        maxConstrOrNull = null;
        unitConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSVRange.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done has run; create repeats the non-null checks on the three collected
      /// values.
      /// </summary>
      public virtual RSVRange dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSVRange.create(minVal, maxVal, unitVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSVRange.Constr owner;

        /// <summary>
        /// Completes the field requested last, at index next - 1. For example, after min and max
        /// were requested next is 2, so case 1 disposes the max builder into maxVal and drops it.
        /// When next is 0 nothing is pending.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.minConstrOrNull);
              owner.minVal = owner.minConstrOrNull.dispose();
              owner.minConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.maxConstrOrNull);
              owner.maxVal = owner.maxConstrOrNull.dispose();
              owner.maxConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.unitConstrOrNull);
              owner.unitVal = owner.unitConstrOrNull.dispose();
              owner.unitConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Every field is a nested RSVRangeValue, so each request returns that type's variant
        /// builder in untyped form. Fields arrive in the order min, max, unit, and asking for a
        /// fourth throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.minConstrOrNull = elmevio.fileformat.types.document.RSVRangeValue.constructor();
              result = owner.minConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.maxConstrOrNull = elmevio.fileformat.types.document.RSVRangeValue.constructor();
              result = owner.maxConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.unitConstrOrNull = elmevio.fileformat.types.document.RSVRangeValue.constructor();
              result = owner.unitConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Rejected for this type: the call closes the pending field and then ends in a
        /// SchemaException.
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
        /// Needs exactly three fields requested and may run only once. It closes the unit field,
        /// which no later request would close, then sets isDone.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSVRange.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSVRange obj;

      /// <summary>
      /// Index 0 is min, 1 is max and 2 is unit, matching the builder; each value is itself a
      /// traverser and is returned directly.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getMin();
            break;
          case 1 :
            result = obj.getMax();
            break;
          case 2 :
            result = obj.getUnit();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field carries a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSVRange obj) {
        this.obj = obj;
      }
    }
  }
}
