/*
 * Immutable timestamp made of seven int fields, from year down to milliseconds. create and every
 * setX build a fresh instance, each setX copying all fields but the one named, so existing values
 * are never changed. Equality compares all seven fields. The hash is computed on first use and
 * cached in the one mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Datetime : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1858346907;

    /// <summary>
    /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly int year;

    private readonly int month;

    private readonly int day;

    private readonly int hour;

    private readonly int minute;

    private readonly int second;

    private readonly int milisec;

    /// <summary>
    /// Stores the values as given; only create and the setters call it.
    /// </summary>
    private Datetime(int year, int month, int day, int hour, int minute, int second, int milisec) {
      hash = 0;
      this.year = year;
      this.month = month;
      this.day = day;
      this.hour = hour;
      this.minute = minute;
      this.second = second;
      this.milisec = milisec;
    }

    /// <summary>
    /// No calendar arithmetic is done here: the seven parts are kept exactly as passed, in the
    /// order year, month, day, hour, minute, second, milliseconds.
    /// </summary>
    public static elmevio.odl.intf.types.datatypes.Datetime create(int year, int month, int day, int hour, int minute, int second, int milisec) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new Datetime(year, month, day, hour, minute, second, milisec);
    }

    public virtual int getYear() {
      return year;
    }

    public virtual int getMonth() {
      return month;
    }

    public virtual int getDay() {
      return day;
    }

    public virtual int getHour() {
      return hour;
    }

    public virtual int getMinute() {
      return minute;
    }

    public virtual int getSecond() {
      return second;
    }

    public virtual int getMilisec() {
      return milisec;
    }

    /// <summary>
    /// Returns a copy with only the year replaced; the receiver keeps its old value. The other
    /// setters follow the same pattern for their own field.
    /// </summary>
    public virtual elmevio.odl.intf.types.datatypes.Datetime setYear(int year) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Datetime(year, month, day, hour, minute, second, milisec);
    }

    public virtual elmevio.odl.intf.types.datatypes.Datetime setMonth(int month) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Datetime(year, month, day, hour, minute, second, milisec);
    }

    public virtual elmevio.odl.intf.types.datatypes.Datetime setDay(int day) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Datetime(year, month, day, hour, minute, second, milisec);
    }

    public virtual elmevio.odl.intf.types.datatypes.Datetime setHour(int hour) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Datetime(year, month, day, hour, minute, second, milisec);
    }

    public virtual elmevio.odl.intf.types.datatypes.Datetime setMinute(int minute) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Datetime(year, month, day, hour, minute, second, milisec);
    }

    public virtual elmevio.odl.intf.types.datatypes.Datetime setSecond(int second) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Datetime(year, month, day, hour, minute, second, milisec);
    }

    public virtual elmevio.odl.intf.types.datatypes.Datetime setMilisec(int milisec) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Datetime(year, month, day, hour, minute, second, milisec);
    }

    public override bool Equals(object obj) {
      return obj is Datetime && eq((Datetime) obj);
    }

    /// <summary>
    /// Null gives false and the same object gives true at once. Otherwise the fields are compared
    /// from year to milliseconds, and the first difference ends the check.
    /// </summary>
    public virtual bool eq(Datetime obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqYear(this, obj) && eqMonth(this, obj) && eqDay(this, obj) && eqHour(this, obj) && eqMinute(this, obj) && eqSecond(this, obj) && eqMilisec(this, obj);
    }

    private static bool eqYear(elmevio.odl.intf.types.datatypes.Datetime o1, elmevio.odl.intf.types.datatypes.Datetime o2) {
      return o1.getYear() == o2.getYear();
    }

    private static bool eqMonth(elmevio.odl.intf.types.datatypes.Datetime o1, elmevio.odl.intf.types.datatypes.Datetime o2) {
      return o1.getMonth() == o2.getMonth();
    }

    private static bool eqDay(elmevio.odl.intf.types.datatypes.Datetime o1, elmevio.odl.intf.types.datatypes.Datetime o2) {
      return o1.getDay() == o2.getDay();
    }

    private static bool eqHour(elmevio.odl.intf.types.datatypes.Datetime o1, elmevio.odl.intf.types.datatypes.Datetime o2) {
      return o1.getHour() == o2.getHour();
    }

    private static bool eqMinute(elmevio.odl.intf.types.datatypes.Datetime o1, elmevio.odl.intf.types.datatypes.Datetime o2) {
      return o1.getMinute() == o2.getMinute();
    }

    private static bool eqSecond(elmevio.odl.intf.types.datatypes.Datetime o1, elmevio.odl.intf.types.datatypes.Datetime o2) {
      return o1.getSecond() == o2.getSecond();
    }

    private static bool eqMilisec(elmevio.odl.intf.types.datatypes.Datetime o1, elmevio.odl.intf.types.datatypes.Datetime o2) {
      return o1.getMilisec() == o2.getMilisec();
    }

    /// <summary>
    /// Writes every field by name, e.g. "{year=1, month=2, day=3, hour=4, minute=5, second=6,
    /// milisec=7}", not as a calendar format.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("year=");
      buffer.append(getYear());
      buffer.append(", ");
      buffer.append("month=");
      buffer.append(getMonth());
      buffer.append(", ");
      buffer.append("day=");
      buffer.append(getDay());
      buffer.append(", ");
      buffer.append("hour=");
      buffer.append(getHour());
      buffer.append(", ");
      buffer.append("minute=");
      buffer.append(getMinute());
      buffer.append(", ");
      buffer.append("second=");
      buffer.append(getSecond());
      buffer.append(", ");
      buffer.append("milisec=");
      buffer.append(getMilisec());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field shifted by its own fixed constant, so equal
    /// values in different fields add different terms. The result is cached in hash. A result of 0
    /// is replaced by TYPE_HASH, since 0 would mark the cache as empty and force a recompute on
    /// every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= year + -605493875;
        h ^= month + -1601212624;
        h ^= day + 1227373644;
        h ^= hour + -605990092;
        h ^= minute + 1896476516;
        h ^= second + 2064223684;
        h ^= milisec + -1340975544;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
