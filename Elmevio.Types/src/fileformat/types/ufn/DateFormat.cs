/*
 * Holds an immutable record of three required fields: a datetime string, a CalendarKind and a
 * NumberFormat. The create method and each setter check for non-null before building. Setters
 * return a new instance rather than changing this one. Constr and FieldConstr build a record field
 * by field in the fixed order datetime, calendar, numberFormat. Each nextFieldConstr call first
 * finishes the previous field's constructor and stores its value; done finishes the last field;
 * dispose then calls create. FieldTraverser reads the fields back by the same indexes 0 to 2.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DateFormat : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DateFormat";

    static DateFormat() {
      SCHEMA = elmevio.fileformat.types.ufn.MetaSchemaUfnFormats.SCHEMA;
    }

    private const int TYPE_HASH = -2146257563;

    /// <summary>
    /// Lazy hash cache where 0 means not computed; GetHashCode substitutes TYPE_HASH for a zero
    /// result.
    /// </summary>
    private int hash;

    private readonly string datetime;

    private readonly elmevio.fileformat.types.ufn.CalendarKind calendar;

    private readonly elmevio.fileformat.types.ufn.NumberFormat numberFormat;

    /// <summary>
    /// Performs no null checks itself; create and the three setters check their argument before
    /// calling it.
    /// </summary>
    private DateFormat(string datetime, elmevio.fileformat.types.ufn.CalendarKind calendar, elmevio.fileformat.types.ufn.NumberFormat numberFormat) {
      hash = 0;
      this.datetime = datetime;
      this.calendar = calendar;
      this.numberFormat = numberFormat;
    }

    public static elmevio.fileformat.types.ufn.DateFormat create(string datetime, elmevio.fileformat.types.ufn.CalendarKind calendar, elmevio.fileformat.types.ufn.NumberFormat numberFormat) {
      schema.runtime.err.SchemaException.ensure(datetime != null);
      schema.runtime.err.SchemaException.ensure(calendar != null);
      schema.runtime.err.SchemaException.ensure(numberFormat != null);
      return new DateFormat(datetime, calendar, numberFormat);
    }

    public virtual string getDatetime() {
      return datetime;
    }

    public virtual elmevio.fileformat.types.ufn.CalendarKind getCalendar() {
      return calendar;
    }

    public virtual elmevio.fileformat.types.ufn.NumberFormat getNumberFormat() {
      return numberFormat;
    }

    /// <summary>
    /// Returns a copy with one field replaced and its hash cache reset to 0; the receiver keeps its
    /// old field.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.DateFormat setDatetime(string datetime) {
      schema.runtime.err.SchemaException.ensure(datetime != null);
      return new DateFormat(datetime, calendar, numberFormat);
    }

    public virtual elmevio.fileformat.types.ufn.DateFormat setCalendar(elmevio.fileformat.types.ufn.CalendarKind calendar) {
      schema.runtime.err.SchemaException.ensure(calendar != null);
      return new DateFormat(datetime, calendar, numberFormat);
    }

    public virtual elmevio.fileformat.types.ufn.DateFormat setNumberFormat(elmevio.fileformat.types.ufn.NumberFormat numberFormat) {
      schema.runtime.err.SchemaException.ensure(numberFormat != null);
      return new DateFormat(datetime, calendar, numberFormat);
    }

    public override bool Equals(object obj) {
      return obj is DateFormat && eq((DateFormat) obj);
    }

    /// <summary>
    /// Returns early on identity. Otherwise it compares fields in declaration order and stops at
    /// the first mismatch.
    /// </summary>
    public virtual bool eq(DateFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqDatetime(this, obj) && eqCalendar(this, obj) && eqNumberFormat(this, obj);
    }

    private static bool eqDatetime(elmevio.fileformat.types.ufn.DateFormat o1, elmevio.fileformat.types.ufn.DateFormat o2) {
      string datetime1 = o1.getDatetime();
      string datetime2 = o2.getDatetime();
      if (datetime1 == null) {
        return datetime2 == null;
      }
      // Compares by string content, not by reference.
      return datetime2 != null && com.ms.vjsharp.lang.StringImpl.equals(datetime1, (object) datetime2);
    }

    private static bool eqCalendar(elmevio.fileformat.types.ufn.DateFormat o1, elmevio.fileformat.types.ufn.DateFormat o2) {
      elmevio.fileformat.types.ufn.CalendarKind calendar1 = o1.getCalendar();
      elmevio.fileformat.types.ufn.CalendarKind calendar2 = o2.getCalendar();
      if (calendar1 == null) {
        return calendar2 == null;
      }
      // Delegates to CalendarKind.eq, which compares case codes only.
      return calendar2 != null && calendar1.eq(calendar2);
    }

    private static bool eqNumberFormat(elmevio.fileformat.types.ufn.DateFormat o1, elmevio.fileformat.types.ufn.DateFormat o2) {
      elmevio.fileformat.types.ufn.NumberFormat numberFormat1 = o1.getNumberFormat();
      elmevio.fileformat.types.ufn.NumberFormat numberFormat2 = o2.getNumberFormat();
      if (numberFormat1 == null) {
        return numberFormat2 == null;
      }
      return numberFormat2 != null && numberFormat1.eq(numberFormat2);
    }

    /// <summary>
    /// For example, a Gregorian value prints as {datetime=..., calendar=gregorian,
    /// numberFormat=...}, with the nested parts rendered by their own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("datetime=");
      buffer.append(getDatetime());
      buffer.append(", ");
      buffer.append("calendar=");
      buffer.append((object) getCalendar());
      buffer.append(", ");
      buffer.append("numberFormat=");
      buffer.append((object) getNumberFormat());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a per-field offset. Fields with
    /// swapped values therefore tend to hash differently. A final zero is replaced so the cache
    /// test stays valid.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(datetime) + 294318283;
        h ^= calendar.GetHashCode() + -1677709170;
        h ^= numberFormat.GetHashCode() + -2049281552;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new DateFormat.FieldTraverser(this);
    }

    public static DateFormat.Constr constructor() {
      return new DateFormat.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to open, from 0 to 3; next-1 is the field still open and awaiting
      /// disposal.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Each ...ConstrOrNull field is non-null only while its field is open, and disposePrevious
      /// clears it after taking the value.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr datetimeConstrOrNull;

      private elmevio.fileformat.types.ufn.CalendarKind.Constr calendarConstrOrNull;

      private elmevio.fileformat.types.ufn.NumberFormat.Constr numberFormatConstrOrNull;

      /// <summary>
      /// Finished values are collected here and passed to create by dispose.
      /// </summary>
      private string datetimeVal;

      private elmevio.fileformat.types.ufn.CalendarKind calendarVal;

      private elmevio.fileformat.types.ufn.NumberFormat numberFormatVal;

      public Constr() {
        next = 0;
        isDone = false;
        datetimeConstrOrNull = null;
        calendarConstrOrNull = null;
        numberFormatConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DateFormat.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run; create then re-checks that all three values are non-null.
      /// </summary>
      public virtual DateFormat dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return DateFormat.create(datetimeVal, calendarVal, numberFormatVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.DateFormat.Constr owner;

        /// <summary>
        /// Finishes the field opened last, which is next-1. Before any field is opened next is 0,
        /// so -1 means there is nothing to do. For example, after field 0 is opened, next is 1 and
        /// this call stores datetimeVal.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.datetimeConstrOrNull);
              owner.datetimeVal = owner.datetimeConstrOrNull.dispose().asString();
              owner.datetimeConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.calendarConstrOrNull);
              owner.calendarVal = owner.calendarConstrOrNull.dispose();
              owner.calendarConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.numberFormatConstrOrNull);
              owner.numberFormatVal = owner.numberFormatConstrOrNull.dispose();
              owner.numberFormatConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the open field, then opens the next in order. The first call returns a
        /// SimpleConstr for datetime, the second a CalendarKind builder, and the third a
        /// NumberFormat builder. A fourth call hits the default branch and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.datetimeConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.datetimeConstrOrNull;
              break;
            case 1 :
              owner.calendarConstrOrNull = elmevio.fileformat.types.ufn.CalendarKind.constructor();
              result = owner.calendarConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.numberFormatConstrOrNull = elmevio.fileformat.types.ufn.NumberFormat.constructor();
              result = owner.numberFormatConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field is optional, so this ends by throwing after disposing the open field.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, which matches isDefault returning false.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// The ensure on next == 3 requires all three fields to have been opened. disposePrevious
        /// then finishes numberFormat, the last open field. isDone blocks a second call and enables
        /// dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(DateFormat.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.DateFormat obj;

      /// <summary>
      /// Index 0 is wrapped because a string is not itself a traverser. The calendar and
      /// numberFormat values are returned directly because their types are already schema
      /// traversers. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new DateFormat.FieldTraverser.DatetimeTraverser(this);
            break;
          case 1 :
            result = obj.getCalendar();
            break;
          case 2 :
            result = obj.getNumberFormat();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// False for every index, because every field is always present.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(DateFormat obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Exposes the datetime string as a simple value, read through owner.obj on each call.
      /// </summary>
      public class DatetimeTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.DateFormat.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getDatetime());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public DatetimeTraverser(DateFormat.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
