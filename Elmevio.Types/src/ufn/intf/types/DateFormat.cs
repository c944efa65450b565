/*
 * Holds an immutable date-format description made of a datetime string, a CalendarKind and a
 * NumberFormat. create and the set methods reject null arguments through SchemaException.ensure
 * and return new instances rather than changing the receiver. Equality checks the three fields in
 * order, delegating to CalendarKind.eq and NumberFormat.eq. GetHashCode computes a value from the
 * same fields once and caches it.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DateFormat : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2146257563;

    /// <summary>
    /// Hash cache. Zero marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly string datetime;

    private readonly elmevio.ufn.intf.types.CalendarKind calendar;

    private readonly elmevio.ufn.intf.types.NumberFormat numberFormat;

    /// <summary>
    /// Performs no validation; the null checks sit in create and the set methods.
    /// </summary>
    private DateFormat(string datetime, elmevio.ufn.intf.types.CalendarKind calendar, elmevio.ufn.intf.types.NumberFormat numberFormat) {
      hash = 0;
      this.datetime = datetime;
      this.calendar = calendar;
      this.numberFormat = numberFormat;
    }

    /// <summary>
    /// Each of the three arguments must be non-null, or SchemaException.ensure fails before
    /// anything is built.
    /// </summary>
    public static elmevio.ufn.intf.types.DateFormat create(string datetime, elmevio.ufn.intf.types.CalendarKind calendar, elmevio.ufn.intf.types.NumberFormat numberFormat) {
      schema.runtime.err.SchemaException.ensure(datetime != null);
      schema.runtime.err.SchemaException.ensure(calendar != null);
      schema.runtime.err.SchemaException.ensure(numberFormat != null);
      return new DateFormat(datetime, calendar, numberFormat);
    }

    public virtual string getDatetime() {
      return datetime;
    }

    public virtual elmevio.ufn.intf.types.CalendarKind getCalendar() {
      return calendar;
    }

    public virtual elmevio.ufn.intf.types.NumberFormat getNumberFormat() {
      return numberFormat;
    }

    /// <summary>
    /// Returns a copy with only datetime replaced and leaves this instance unchanged. The new
    /// instance begins with an empty hash cache.
    /// </summary>
    public virtual elmevio.ufn.intf.types.DateFormat setDatetime(string datetime) {
      schema.runtime.err.SchemaException.ensure(datetime != null);
      return new DateFormat(datetime, calendar, numberFormat);
    }

    public virtual elmevio.ufn.intf.types.DateFormat setCalendar(elmevio.ufn.intf.types.CalendarKind calendar) {
      schema.runtime.err.SchemaException.ensure(calendar != null);
      return new DateFormat(datetime, calendar, numberFormat);
    }

    public virtual elmevio.ufn.intf.types.DateFormat setNumberFormat(elmevio.ufn.intf.types.NumberFormat numberFormat) {
      schema.runtime.err.SchemaException.ensure(numberFormat != null);
      return new DateFormat(datetime, calendar, numberFormat);
    }

    public override bool Equals(object obj) {
      return obj is DateFormat && eq((DateFormat) obj);
    }

    /// <summary>
    /// The same object returns true at once. Otherwise datetime, calendar and numberFormat are
    /// compared in that order, and &amp;&amp; stops at the first difference.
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

    /// <summary>
    /// Null matches only null. Non-null strings are compared by content through StringImpl.equals.
    /// </summary>
    private static bool eqDatetime(elmevio.ufn.intf.types.DateFormat o1, elmevio.ufn.intf.types.DateFormat o2) {
      string datetime1 = o1.getDatetime();
      string datetime2 = o2.getDatetime();
      if (datetime1 == null) {
        return datetime2 == null;
      }
      return datetime2 != null && com.ms.vjsharp.lang.StringImpl.equals(datetime1, (object) datetime2);
    }

    /// <summary>
    /// Calendar equality goes through CalendarKind.eq, which compares the variant only.
    /// </summary>
    private static bool eqCalendar(elmevio.ufn.intf.types.DateFormat o1, elmevio.ufn.intf.types.DateFormat o2) {
      elmevio.ufn.intf.types.CalendarKind calendar1 = o1.getCalendar();
      elmevio.ufn.intf.types.CalendarKind calendar2 = o2.getCalendar();
      if (calendar1 == null) {
        return calendar2 == null;
      }
      return calendar2 != null && calendar1.eq(calendar2);
    }

    private static bool eqNumberFormat(elmevio.ufn.intf.types.DateFormat o1, elmevio.ufn.intf.types.DateFormat o2) {
      elmevio.ufn.intf.types.NumberFormat numberFormat1 = o1.getNumberFormat();
      elmevio.ufn.intf.types.NumberFormat numberFormat2 = o2.getNumberFormat();
      if (numberFormat1 == null) {
        return numberFormat2 == null;
      }
      return numberFormat2 != null && numberFormat1.eq(numberFormat2);
    }

    /// <summary>
    /// Produces {datetime=..., calendar=..., numberFormat=...}. The calendar prints as gregorian or
    /// persian through CalendarKind.ToString.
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
    /// XORs TYPE_HASH with each field's hash plus its own constant. calendar and numberFormat are
    /// dereferenced without null checks, relying on the invariants that create and the setters
    /// establish.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(datetime) + 294318283;
        h ^= calendar.GetHashCode() + -1677709170;
        h ^= numberFormat.GetHashCode() + -2049281552;
        // Zero is mapped to TYPE_HASH so that a cached result is never confused with the
        // not-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
