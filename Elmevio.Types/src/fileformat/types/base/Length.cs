/*
 * Holds an immutable measurement: a double value and a non-null unit string. It connects that
 * measurement to the schema runtime as a two-field struct. Values come from create, from setters
 * that return new instances, or from Constr. Constr's FieldConstr receives the fields strictly in
 * order, value at index 0 and then unit at index 1, and must get done before dispose calls create.
 * FieldTraverser reads the same two fields back by index as simple double and string values.
 * Equality compares the value with == and the unit by string content, and the hash is computed
 * once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.@base {
  /// <summary>
  /// Field order value then unit, as indexes 0 and 1, is shared by FieldConstr, FieldTraverser,
  /// ToString and GetHashCode.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Length : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Length";

    static Length() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -2022496506;

    /// <summary>
    /// Cached hash code; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly double value;

    private readonly string unit;

    private Length(double value, string unit) {
      hash = 0;
      this.value = value;
      this.unit = unit;
    }

    /// <summary>
    /// Only the unit is checked; any double is accepted for value, including NaN and infinities.
    /// </summary>
    public static elmevio.fileformat.types.@base.Length create(double value, string unit) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(unit != null);
      return new Length(value, unit);
    }

    public virtual double getValue() {
      return value;
    }

    public virtual string getUnit() {
      return unit;
    }

    /// <summary>
    /// Returns a new Length that keeps the current unit; the receiver is unchanged. setUnit works
    /// the same way and also rejects a null unit.
    /// </summary>
    public virtual elmevio.fileformat.types.@base.Length setValue(double value) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Length(value, unit);
    }

    public virtual elmevio.fileformat.types.@base.Length setUnit(string unit) {
      schema.runtime.err.SchemaException.ensure(unit != null);
      return new Length(value, unit);
    }

    public override bool Equals(object obj) {
      return obj is Length && eq((Length) obj);
    }

    public virtual bool eq(Length obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqValue(this, obj) && eqUnit(this, obj);
    }

    /// <summary>
    /// Uses ==, so 0.0 equals -0.0, and NaN never equals NaN. A Length holding NaN is therefore eq
    /// only to its own reference.
    /// </summary>
    private static bool eqValue(elmevio.fileformat.types.@base.Length o1, elmevio.fileformat.types.@base.Length o2) {
      return o1.getValue() == o2.getValue();
    }

    /// <summary>
    /// Compares units by content through StringImpl.equals; two null units count as equal, and one
    /// null unit does not.
    /// </summary>
    private static bool eqUnit(elmevio.fileformat.types.@base.Length o1, elmevio.fileformat.types.@base.Length o2) {
      string unit1 = o1.getUnit();
      string unit2 = o2.getUnit();
      if (unit1 == null) {
        return unit2 == null;
      }
      return unit2 != null && com.ms.vjsharp.lang.StringImpl.equals(unit1, (object) unit2);
    }

    /// <summary>
    /// For value 1.5 and unit "cm" this gives {value=1.5, unit=cm}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("value=");
      buffer.append(getValue());
      buffer.append(", ");
      buffer.append("unit=");
      buffer.append(getUnit());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Mixes the value in twice, once as is and once multiplied by -2147483648.0, each
        // converted by Utilities.doubleToInt and XORed together. The result is offset and XORed
        // into h.
        h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(value) ^ com.ms.vjsharp.util.Utilities.doubleToInt(value * -2147483648.0)) + -1593319903;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(unit) + -605604140;
        // A computed 0 becomes TYPE_HASH so that the cache field's 0 keeps meaning not computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the runtime to read Length as a struct through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new Length.FieldTraverser(this);
    }

    public static Length.Constr constructor() {
      return new Length.Constr();
    }

    /// <summary>
    /// next counts the fields started so far. The ...ConstrOrNull fields hold the builder for the
    /// field in progress, and valueVal and unitVal collect the finished results.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr valueConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr unitConstrOrNull;

      private double valueVal;

      private string unitVal;

      public Constr() {
        next = 0;
        isDone = false;
        valueConstrOrNull = null;
        unitConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Length.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. Building goes through create, so a unit that was never set still
      /// fails create's null check.
      /// </summary>
      public virtual Length dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return Length.create(valueVal, unitVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.@base.Length.Constr owner;

        /// <summary>
        /// Finishes the field started by the previous call, using next - 1 as that field's index;
        /// -1 means nothing has been started. Example: after the value field was opened, next is 1,
        /// so case 0 disposes its SimpleConstr, stores asDouble in valueVal and clears the
        /// reference. Indexes past 1 throw.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.valueConstrOrNull);
              owner.valueVal = owner.valueConstrOrNull.dispose().asDouble();
              owner.valueConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.unitConstrOrNull);
              owner.unitVal = owner.unitConstrOrNull.dispose().asString();
              owner.unitConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before opening the next, so each returned builder must be
        /// filled before the next call. A third call throws after next has already moved on.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.valueConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.valueConstrOrNull;
              break;
            case 1 :
              owner.unitConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.unitConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Length has no optional field. This closes the previous field and advances next, then
        /// always throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires exactly two fields started and no earlier done. It then closes the unit field,
        /// which is why dispose may only follow done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(Length.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Index 0 is value and 1 is unit, matching FieldConstr. Each call returns a new small
    /// traverser that reads from obj only when asked for its simple value.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.@base.Length obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new Length.FieldTraverser.ValueTraverser(this);
            break;
          case 1 :
            result = new Length.FieldTraverser.UnitTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, consistent with skipNextDefField rejecting defaults.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(Length obj) {
        this.obj = obj;
      }

      public class ValueTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.@base.Length.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createDouble(owner.obj.getValue());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ValueTraverser(Length.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class UnitTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.@base.Length.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getUnit());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UnitTraverser(Length.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
