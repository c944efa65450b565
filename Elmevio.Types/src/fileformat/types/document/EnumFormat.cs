/*
 * Holds an immutable pair made of a value list and a default, both required to be non-null, and
 * connects it to the schema runtime in both directions. create and the two setters check their
 * argument and return a new instance instead of changing this one, so the hash can be cached.
 * FieldTraverser exposes the two fields by index 0 and 1 for reading. Constr and its FieldConstr
 * build an instance field by field: nextFieldConstr hands out a nested builder for each field in
 * order, done finishes the last one, and dispose then passes the collected values to create.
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
  public class EnumFormat : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor from the same MetaSchemaElmevioGrs.SCHEMA that the other
    /// document types in this namespace use.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EnumFormat";

    static EnumFormat() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, so the hash of this type starts from a different value than
    /// the other types here.
    /// </summary>
    private const int TYPE_HASH = 183029880;

    /// <summary>
    /// Cached hash code; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.EnumValues values;

    private readonly elmevio.fileformat.types.document.EnumDefault defaultValue;

    /// <summary>
    /// Private, so callers must go through create or a setter, and those reject null fields.
    /// </summary>
    private EnumFormat(elmevio.fileformat.types.document.EnumValues values, elmevio.fileformat.types.document.EnumDefault defaultValue) {
      hash = 0;
      this.values = values;
      this.defaultValue = defaultValue;
    }

    public static elmevio.fileformat.types.document.EnumFormat create(elmevio.fileformat.types.document.EnumValues values, elmevio.fileformat.types.document.EnumDefault defaultValue) {
      schema.runtime.err.SchemaException.ensure(values != null);
      schema.runtime.err.SchemaException.ensure(defaultValue != null);
      return new EnumFormat(values, defaultValue);
    }

    public virtual elmevio.fileformat.types.document.EnumValues getValues() {
      return values;
    }

    public virtual elmevio.fileformat.types.document.EnumDefault getDefaultValue() {
      return defaultValue;
    }

    /// <summary>
    /// Returns a copy with values replaced and the current default kept; the receiver is left as it
    /// was.
    /// </summary>
    public virtual elmevio.fileformat.types.document.EnumFormat setValues(elmevio.fileformat.types.document.EnumValues values) {
      schema.runtime.err.SchemaException.ensure(values != null);
      return new EnumFormat(values, defaultValue);
    }

    public virtual elmevio.fileformat.types.document.EnumFormat setDefaultValue(elmevio.fileformat.types.document.EnumDefault defaultValue) {
      schema.runtime.err.SchemaException.ensure(defaultValue != null);
      return new EnumFormat(values, defaultValue);
    }

    public override bool Equals(object obj) {
      return obj is EnumFormat && eq((EnumFormat) obj);
    }

    /// <summary>
    /// Returns true at once for the same reference; otherwise compares values first and then the
    /// default, each with its own eq.
    /// </summary>
    public virtual bool eq(EnumFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqValues(this, obj) && eqDefaultValue(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal and one null as unequal; otherwise the comparison is delegated to
    /// EnumValues.eq.
    /// </summary>
    private static bool eqValues(elmevio.fileformat.types.document.EnumFormat o1, elmevio.fileformat.types.document.EnumFormat o2) {
      elmevio.fileformat.types.document.EnumValues values1 = o1.getValues();
      elmevio.fileformat.types.document.EnumValues values2 = o2.getValues();
      if (values1 == null) {
        return values2 == null;
      }
      return values2 != null && values1.eq(values2);
    }

    private static bool eqDefaultValue(elmevio.fileformat.types.document.EnumFormat o1, elmevio.fileformat.types.document.EnumFormat o2) {
      elmevio.fileformat.types.document.EnumDefault defaultValue1 = o1.getDefaultValue();
      elmevio.fileformat.types.document.EnumDefault defaultValue2 = o2.getDefaultValue();
      if (defaultValue1 == null) {
        return defaultValue2 == null;
      }
      return defaultValue2 != null && defaultValue1.eq(defaultValue2);
    }

    /// <summary>
    /// Produces text such as {values=[...], defaultValue=...}, using each field's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("values=");
      buffer.append((object) getValues());
      buffer.append(", ");
      buffer.append("defaultValue=");
      buffer.append((object) getDefaultValue());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once: TYPE_HASH XOR (hash of values plus a fixed offset) XOR (hash of the default
    /// plus another offset). A result of 0 is replaced by TYPE_HASH, because 0 marks the cache as
    /// empty and would otherwise cause a recompute on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= values.GetHashCode() + 2146690674;
        h ^= defaultValue.GetHashCode() + 907843840;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this value as a struct through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new EnumFormat.FieldTraverser(this);
    }

    public static EnumFormat.Constr constructor() {
      return new EnumFormat.Constr();
    }

    /// <summary>
    /// Builder driven by the schema runtime. Fields must arrive in order, values first and then
    /// defaultValue. next counts the field builders handed out so far. Each nested builder is
    /// disposed only when the following field is requested or when done runs.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      /// <summary>
      /// Builder for the values field while that field is open; set back to null once its result is
      /// stored in valuesVal.
      /// </summary>
      private elmevio.fileformat.types.document.EnumValues.Constr valuesConstrOrNull;

      private elmevio.fileformat.types.document.EnumDefault.Constr defaultValueConstrOrNull;

      private elmevio.fileformat.types.document.EnumValues valuesVal;

      private elmevio.fileformat.types.document.EnumDefault defaultValueVal;

      public Constr() {
        next = 0;
        isDone = false;
        valuesConstrOrNull = null;
        defaultValueConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EnumFormat.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done has set isDone; the collected values then go through
      /// create, which rejects nulls.
      /// </summary>
      public virtual EnumFormat dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return EnumFormat.create(valuesVal, defaultValueVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.EnumFormat.Constr owner;

        /// <summary>
        /// Finishes the field opened last, whose index is next - 1. When next is 0 nothing is open
        /// (case -1). When next is 1 the values builder is disposed into valuesVal, and when next
        /// is 2 the default builder is disposed into defaultValueVal.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.valuesConstrOrNull);
              owner.valuesVal = owner.valuesConstrOrNull.dispose();
              owner.valuesConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.defaultValueConstrOrNull);
              owner.defaultValueVal = owner.defaultValueConstrOrNull.dispose();
              owner.defaultValueConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field first, then advances next and returns an untyped builder for
        /// the new field. Trace: the first call opens values and sets next to 1. The second call
        /// disposes that builder into valuesVal, opens defaultValue and sets next to 2. A third
        /// call disposes the default and then throws in the default case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.valuesConstrOrNull = elmevio.fileformat.types.document.EnumValues.constructor();
              result = owner.valuesConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.defaultValueConstrOrNull = elmevio.fileformat.types.document.EnumDefault.constructor();
              result = owner.defaultValueConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field can be skipped, so both skip methods end in a SchemaException; this one
        /// still closes the open field and advances next before throwing.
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
        /// Requires exactly two fields to have been opened and no earlier done; it disposes the
        /// open defaultValue builder so that the owner's dispose has both values.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(EnumFormat.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side view of the struct: index 0 yields the EnumValues and index 1 the EnumDefault,
    /// each of which is itself a SchemaTraverser; any other index throws.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.EnumFormat obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getValues();
            break;
          case 1 :
            result = obj.getDefaultValue();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is reported as holding a default, whatever the index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(EnumFormat obj) {
        this.obj = obj;
      }
    }
  }
}
