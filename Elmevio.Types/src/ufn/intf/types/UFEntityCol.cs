/*
 * Immutable bundle of three collections: a UFEntityArray, a UFEntityDict keyed by string, and a
 * UFEntityArrayDict keyed by string. create and each setter only require their argument to be
 * non-null. None of them checks that the three collections agree with each other, so keeping them
 * consistent is up to the caller. Equality and the cached hash cover all three collections, each
 * compared with its own eq.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFEntityCol : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2024677620;

    /// <summary>
    /// Cached combined hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.ufn.intf.types.UFEntityArray arr;

    private readonly elmevio.ufn.intf.types.UFEntityDict byEnt;

    private readonly elmevio.ufn.intf.types.UFEntityArrayDict byName;

    private UFEntityCol(elmevio.ufn.intf.types.UFEntityArray arr, elmevio.ufn.intf.types.UFEntityDict byEnt, elmevio.ufn.intf.types.UFEntityArrayDict byName) {
      hash = 0;
      this.arr = arr;
      this.byEnt = byEnt;
      this.byName = byName;
    }

    /// <summary>
    /// Precondition: all three collections must be non-null; an empty collection is fine, and the
    /// EMPTY instances of each type can be passed.
    /// </summary>
    public static elmevio.ufn.intf.types.UFEntityCol create(elmevio.ufn.intf.types.UFEntityArray arr, elmevio.ufn.intf.types.UFEntityDict byEnt, elmevio.ufn.intf.types.UFEntityArrayDict byName) {
      schema.runtime.err.SchemaException.ensure(arr != null);
      schema.runtime.err.SchemaException.ensure(byEnt != null);
      schema.runtime.err.SchemaException.ensure(byName != null);
      return new UFEntityCol(arr, byEnt, byName);
    }

    public virtual elmevio.ufn.intf.types.UFEntityArray getArr() {
      return arr;
    }

    public virtual elmevio.ufn.intf.types.UFEntityDict getByEnt() {
      return byEnt;
    }

    public virtual elmevio.ufn.intf.types.UFEntityArrayDict getByName() {
      return byName;
    }

    /// <summary>
    /// Replaces only the array and carries byEnt and byName into the new instance unchanged; the
    /// caller must update those separately if they depend on the array.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFEntityCol setArr(elmevio.ufn.intf.types.UFEntityArray arr) {
      schema.runtime.err.SchemaException.ensure(arr != null);
      return new UFEntityCol(arr, byEnt, byName);
    }

    public virtual elmevio.ufn.intf.types.UFEntityCol setByEnt(elmevio.ufn.intf.types.UFEntityDict byEnt) {
      schema.runtime.err.SchemaException.ensure(byEnt != null);
      return new UFEntityCol(arr, byEnt, byName);
    }

    public virtual elmevio.ufn.intf.types.UFEntityCol setByName(elmevio.ufn.intf.types.UFEntityArrayDict byName) {
      schema.runtime.err.SchemaException.ensure(byName != null);
      return new UFEntityCol(arr, byEnt, byName);
    }

    public override bool Equals(object obj) {
      return obj is UFEntityCol && eq((UFEntityCol) obj);
    }

    /// <summary>
    /// Compares the array, then byEnt, then byName, and stops at the first mismatch; the two
    /// dictionary comparisons ignore entry order because their eq looks up by key.
    /// </summary>
    public virtual bool eq(UFEntityCol obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqArr(this, obj) && eqByEnt(this, obj) && eqByName(this, obj);
    }

    private static bool eqArr(elmevio.ufn.intf.types.UFEntityCol o1, elmevio.ufn.intf.types.UFEntityCol o2) {
      elmevio.ufn.intf.types.UFEntityArray arr1 = o1.getArr();
      elmevio.ufn.intf.types.UFEntityArray arr2 = o2.getArr();
      if (arr1 == null) {
        return arr2 == null;
      }
      return arr2 != null && arr1.eq(arr2);
    }

    private static bool eqByEnt(elmevio.ufn.intf.types.UFEntityCol o1, elmevio.ufn.intf.types.UFEntityCol o2) {
      elmevio.ufn.intf.types.UFEntityDict byEnt1 = o1.getByEnt();
      elmevio.ufn.intf.types.UFEntityDict byEnt2 = o2.getByEnt();
      if (byEnt1 == null) {
        return byEnt2 == null;
      }
      return byEnt2 != null && byEnt1.eq(byEnt2);
    }

    private static bool eqByName(elmevio.ufn.intf.types.UFEntityCol o1, elmevio.ufn.intf.types.UFEntityCol o2) {
      elmevio.ufn.intf.types.UFEntityArrayDict byName1 = o1.getByName();
      elmevio.ufn.intf.types.UFEntityArrayDict byName2 = o2.getByName();
      if (byName1 == null) {
        return byName2 == null;
      }
      return byName2 != null && byName1.eq(byName2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("arr=");
      buffer.append((object) getArr());
      buffer.append(", ");
      buffer.append("byEnt=");
      buffer.append((object) getByEnt());
      buffer.append(", ");
      buffer.append("byName=");
      buffer.append((object) getByName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// UFEntityArray does not cache its own hash, while both dictionaries do. Once this combined
    /// value is stored, none of the three is asked again.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= arr.GetHashCode() + 1227371281;
        h ^= byEnt.GetHashCode() + -1611113020;
        h ^= byName.GetHashCode() + 1595359442;
        // A mix of exactly 0 falls back to the seed so the cache is not read as empty.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
