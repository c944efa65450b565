/*
 * Holds an immutable pair of doubles, min and max, as a schema struct with two required fields in
 * that order. create and the setters build new instances, and the hash is cached after its first
 * computation. Constr assembles a range field by field from SimpleConstr values. FieldTraverser
 * exposes the two fields as simple double values at indexes 0 and 1.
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
  public class RSRange : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSRange";

    static RSRange() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -2079162500;

    /// <summary>
    /// Cached hash where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly double min;

    private readonly double max;

    private RSRange(double min, double max) {
      hash = 0;
      this.min = min;
      this.max = max;
    }

    /// <summary>
    /// No range rule is enforced: min may exceed max, and NaN or infinities are kept as given.
    /// </summary>
    public static elmevio.fileformat.types.document.RSRange create(double min, double max) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSRange(min, max);
    }

    public virtual double getMin() {
      return min;
    }

    public virtual double getMax() {
      return max;
    }

    /// <summary>
    /// Each setter returns a copy with one field replaced, leaving the receiver unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSRange setMin(double min) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSRange(min, max);
    }

    public virtual elmevio.fileformat.types.document.RSRange setMax(double max) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSRange(min, max);
    }

    public override bool Equals(object obj) {
      return obj is RSRange && eq((RSRange) obj);
    }

    /// <summary>
    /// Compares both fields with ==, so a range holding NaN equals only itself by reference, while
    /// 0.0 and -0.0 compare equal.
    /// </summary>
    public virtual bool eq(RSRange obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqMin(this, obj) && eqMax(this, obj);
    }

    private static bool eqMin(elmevio.fileformat.types.document.RSRange o1, elmevio.fileformat.types.document.RSRange o2) {
      return o1.getMin() == o2.getMin();
    }

    private static bool eqMax(elmevio.fileformat.types.document.RSRange o1, elmevio.fileformat.types.document.RSRange o2) {
      return o1.getMax() == o2.getMax();
    }

    /// <summary>
    /// Prints both fields in the form {min=..., max=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("min=");
      buffer.append(getMin());
      buffer.append(", ");
      buffer.append("max=");
      buffer.append(getMax());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and cached: each field adds its own mixed term, XORed into TYPE_HASH. A final
    /// 0 is replaced by TYPE_HASH so that 0 keeps meaning not yet computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(min) ^ com.ms.vjsharp.util.Utilities.doubleToInt(min * -2147483648.0)) + 1227382530;
        h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(max) ^ com.ms.vjsharp.util.Utilities.doubleToInt(max * -2147483648.0)) + 1227382292;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSRange.FieldTraverser(this);
    }

    public static RSRange.Constr constructor() {
      return new RSRange.Constr();
    }

    /// <summary>
    /// Builder: asUntyped returns a FieldConstr that must be given the min field, then the max
    /// field, then done; dispose works only after that.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Number of fields started so far, 0, 1 or 2; next - 1 is the index of the field whose
      /// SimpleConstr is still pending.
      /// </summary>
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr minConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr maxConstrOrNull;

      /// <summary>
      /// Values read out of the finished field constructors, from which dispose builds the range.
      /// </summary>
      private double minVal;

      private double maxVal;

      public Constr() {
        next = 0;
        isDone = false;
        minConstrOrNull = null;
        maxConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSRange.Constr.FieldConstr(this);
      }

      public virtual RSRange dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSRange.create(minVal, maxVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSRange.Constr owner;

        /// <summary>
        /// Reads the pending field into minVal or maxVal and clears its constructor. With next at 0
        /// nothing has started, at 1 min is pending and at 2 max is pending.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.minConstrOrNull);
              owner.minVal = owner.minConstrOrNull.dispose().asDouble();
              owner.minConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.maxConstrOrNull);
              owner.maxVal = owner.maxConstrOrNull.dispose().asDouble();
              owner.maxConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, then starts the field at index next. The first call
        /// disposes nothing, returns the min constructor and sets next to 1. The second stores
        /// minVal, returns the max constructor and sets next to 2. A third call raises
        /// SchemaException.err.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.minConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.minConstrOrNull;
              break;
            case 1 :
              owner.maxConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.maxConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so an attempt to skip one ends in SchemaException.err.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so skipping a default field is refused too.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires exactly two started fields and no earlier done; stores maxVal from the pending
        /// constructor and marks the builder finished.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSRange.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSRange obj;

      /// <summary>
      /// Index 0 is min and 1 is max, each wrapped in a fresh traverser; any other index raises
      /// SchemaException.err.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSRange.FieldTraverser.MinTraverser(this);
            break;
          case 1 :
            result = new RSRange.FieldTraverser.MaxTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default, so every field is reported as present.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSRange obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads min from the range on each call and presents it as a simple double; MaxTraverser
      /// does the same for max.
      /// </summary>
      public class MinTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSRange.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createDouble(owner.obj.getMin());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public MinTraverser(RSRange.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class MaxTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSRange.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createDouble(owner.obj.getMax());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public MaxTraverser(RSRange.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
