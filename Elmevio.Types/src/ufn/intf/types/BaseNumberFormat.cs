/*
 * Holds an immutable set of number-formatting settings: a separator string, a digit count after
 * it, a GroupFormat and a NumberFormat. Callers get instances through create and the set methods.
 * Each of these checks its reference arguments against null through SchemaException.ensure and
 * then builds a new object, so a value is never changed after construction. Equality compares the
 * four fields in order and stops at the first mismatch. The hash code is computed from the same
 * four fields on first request and cached in the hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BaseNumberFormat : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -162442703;

    /// <summary>
    /// Cached hash code. Zero means it has not been computed yet, which is why GetHashCode never
    /// stores zero.
    /// </summary>
    private int hash;

    private readonly string digtSep;

    private readonly int digtsAfterSep;

    private readonly elmevio.ufn.intf.types.GroupFormat grouping;

    private readonly elmevio.ufn.intf.types.NumberFormat numberFormat;

    /// <summary>
    /// Does no checks of its own. create and the set methods run the null checks before calling it.
    /// </summary>
    private BaseNumberFormat(string digtSep, int digtsAfterSep, elmevio.ufn.intf.types.GroupFormat grouping, elmevio.ufn.intf.types.NumberFormat numberFormat) {
      hash = 0;
      this.digtSep = digtSep;
      this.digtsAfterSep = digtsAfterSep;
      this.grouping = grouping;
      this.numberFormat = numberFormat;
    }

    /// <summary>
    /// Fails through SchemaException.ensure when digtSep, grouping or numberFormat is null.
    /// digtsAfterSep is accepted with any int value, including zero and negatives.
    /// </summary>
    public static elmevio.ufn.intf.types.BaseNumberFormat create(string digtSep, int digtsAfterSep, elmevio.ufn.intf.types.GroupFormat grouping, elmevio.ufn.intf.types.NumberFormat numberFormat) {
      schema.runtime.err.SchemaException.ensure(digtSep != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(grouping != null);
      schema.runtime.err.SchemaException.ensure(numberFormat != null);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public virtual string getDigtSep() {
      return digtSep;
    }

    public virtual int getDigtsAfterSep() {
      return digtsAfterSep;
    }

    public virtual elmevio.ufn.intf.types.GroupFormat getGrouping() {
      return grouping;
    }

    public virtual elmevio.ufn.intf.types.NumberFormat getNumberFormat() {
      return numberFormat;
    }

    /// <summary>
    /// Returns a new instance with only digtSep replaced and leaves this one untouched. The fresh
    /// object starts with an uncached hash.
    /// </summary>
    public virtual elmevio.ufn.intf.types.BaseNumberFormat setDigtSep(string digtSep) {
      schema.runtime.err.SchemaException.ensure(digtSep != null);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    /// <summary>
    /// Like the other setters, this builds a new instance. Any int is accepted here.
    /// </summary>
    public virtual elmevio.ufn.intf.types.BaseNumberFormat setDigtsAfterSep(int digtsAfterSep) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public virtual elmevio.ufn.intf.types.BaseNumberFormat setGrouping(elmevio.ufn.intf.types.GroupFormat grouping) {
      schema.runtime.err.SchemaException.ensure(grouping != null);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public virtual elmevio.ufn.intf.types.BaseNumberFormat setNumberFormat(elmevio.ufn.intf.types.NumberFormat numberFormat) {
      schema.runtime.err.SchemaException.ensure(numberFormat != null);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public override bool Equals(object obj) {
      return obj is BaseNumberFormat && eq((BaseNumberFormat) obj);
    }

    /// <summary>
    /// Reference identity short-circuits to true. Otherwise the four field comparisons run in
    /// declaration order, and &amp;&amp; stops at the first one that differs.
    /// </summary>
    public virtual bool eq(BaseNumberFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqDigtSep(this, obj) && eqDigtsAfterSep(this, obj) && eqGrouping(this, obj) && eqNumberFormat(this, obj);
    }

    /// <summary>
    /// Two null separators count as equal, and null against non-null counts as unequal. Non-null
    /// strings are compared by content through StringImpl.equals, not by reference.
    /// </summary>
    private static bool eqDigtSep(elmevio.ufn.intf.types.BaseNumberFormat o1, elmevio.ufn.intf.types.BaseNumberFormat o2) {
      string digtSep1 = o1.getDigtSep();
      string digtSep2 = o2.getDigtSep();
      if (digtSep1 == null) {
        return digtSep2 == null;
      }
      return digtSep2 != null && com.ms.vjsharp.lang.StringImpl.equals(digtSep1, (object) digtSep2);
    }

    private static bool eqDigtsAfterSep(elmevio.ufn.intf.types.BaseNumberFormat o1, elmevio.ufn.intf.types.BaseNumberFormat o2) {
      return o1.getDigtsAfterSep() == o2.getDigtsAfterSep();
    }

    /// <summary>
    /// GroupFormat equality is delegated to its own eq method, so that method decides what counts
    /// as equal groupings.
    /// </summary>
    private static bool eqGrouping(elmevio.ufn.intf.types.BaseNumberFormat o1, elmevio.ufn.intf.types.BaseNumberFormat o2) {
      elmevio.ufn.intf.types.GroupFormat grouping1 = o1.getGrouping();
      elmevio.ufn.intf.types.GroupFormat grouping2 = o2.getGrouping();
      if (grouping1 == null) {
        return grouping2 == null;
      }
      return grouping2 != null && grouping1.eq(grouping2);
    }

    private static bool eqNumberFormat(elmevio.ufn.intf.types.BaseNumberFormat o1, elmevio.ufn.intf.types.BaseNumberFormat o2) {
      elmevio.ufn.intf.types.NumberFormat numberFormat1 = o1.getNumberFormat();
      elmevio.ufn.intf.types.NumberFormat numberFormat2 = o2.getNumberFormat();
      if (numberFormat1 == null) {
        return numberFormat2 == null;
      }
      return numberFormat2 != null && numberFormat1.eq(numberFormat2);
    }

    /// <summary>
    /// Renders as {digtSep=..., digtsAfterSep=..., grouping=..., numberFormat=...}, with nested
    /// values printed through their own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("digtSep=");
      buffer.append(getDigtSep());
      buffer.append(", ");
      buffer.append("digtsAfterSep=");
      buffer.append(getDigtsAfterSep());
      buffer.append(", ");
      buffer.append("grouping=");
      buffer.append((object) getGrouping());
      buffer.append(", ");
      buffer.append("numberFormat=");
      buffer.append((object) getNumberFormat());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a per-field constant. It calls
    /// GetHashCode on grouping and numberFormat directly, relying on the non-null checks in create
    /// and the setters.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(digtSep) + -742894724;
        h ^= digtsAfterSep + 370051891;
        h ^= grouping.GetHashCode() + -993013165;
        h ^= numberFormat.GetHashCode() + -2049281552;
        // A computed value of zero is replaced by TYPE_HASH. Zero in hash means not computed, so
        // storing it would force recomputation on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
