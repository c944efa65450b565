/*
 * Immutable day, month and year value that takes any ints, with no range checks. create and each
 * set method build a new Date, leaving the old one unchanged. eq compares day, month and year in
 * that order, and Equals reduces any object to that test. GetHashCode XORs each field, plus its
 * own offset, into TYPE_HASH and caches the result in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.data.exprformatter.calendar.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Date : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2122702;

    /// <summary>
    /// Cache for GetHashCode, where 0 means not yet computed. Every new instance starts at 0.
    /// </summary>
    private int hash;

    private readonly int day;

    private readonly int month;

    private readonly int year;

    private Date(int day, int month, int year) {
      hash = 0;
      this.day = day;
      this.month = month;
      this.year = year;
    }

    /// <summary>
    /// The ensure(true) checks always pass, so negative or out-of-range values such as month 13 are
    /// accepted.
    /// </summary>
    public static elmevio.sybelia.data.exprformatter.calendar.types.Date create(int day, int month, int year) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new Date(day, month, year);
    }

    public virtual int getDay() {
      return day;
    }

    public virtual int getMonth() {
      return month;
    }

    public virtual int getYear() {
      return year;
    }

    /// <summary>
    /// Each setter copies the other two fields into a fresh instance, so the copy recomputes its
    /// own hash.
    /// </summary>
    public virtual elmevio.sybelia.data.exprformatter.calendar.types.Date setDay(int day) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Date(day, month, year);
    }

    public virtual elmevio.sybelia.data.exprformatter.calendar.types.Date setMonth(int month) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Date(day, month, year);
    }

    public virtual elmevio.sybelia.data.exprformatter.calendar.types.Date setYear(int year) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Date(day, month, year);
    }

    public override bool Equals(object obj) {
      return obj is Date && eq((Date) obj);
    }

    public virtual bool eq(Date obj) {
      if (obj == null) {
        return false;
      }
      // The same reference skips the three field comparisons.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqDay(this, obj) && eqMonth(this, obj) && eqYear(this, obj);
    }

    private static bool eqDay(elmevio.sybelia.data.exprformatter.calendar.types.Date o1, elmevio.sybelia.data.exprformatter.calendar.types.Date o2) {
      return o1.getDay() == o2.getDay();
    }

    private static bool eqMonth(elmevio.sybelia.data.exprformatter.calendar.types.Date o1, elmevio.sybelia.data.exprformatter.calendar.types.Date o2) {
      return o1.getMonth() == o2.getMonth();
    }

    private static bool eqYear(elmevio.sybelia.data.exprformatter.calendar.types.Date o1, elmevio.sybelia.data.exprformatter.calendar.types.Date o2) {
      return o1.getYear() == o2.getYear();
    }

    public override string ToString() {
      // For create(1, 2, 3) this prints {day=1, month=2, year=3}.
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("day=");
      buffer.append(getDay());
      buffer.append(", ");
      buffer.append("month=");
      buffer.append(getMonth());
      buffer.append(", ");
      buffer.append("year=");
      buffer.append(getYear());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Addition here wraps on overflow in C#'s default unchecked context, which is harmless
        // since only the resulting bits matter.
        h ^= day + 1227373644;
        h ^= month + -1601212624;
        h ^= year + -605493875;
        // A computed 0 is stored as TYPE_HASH, because 0 would leave the cache looking empty and
        // force recomputation on each call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
