/*
 * Bundles three views of UF attributes into one record with readonly fields: an ordered
 * UFAttrArray, a two-level UFAttrDictDict lookup, and a UFAttrArrayDict of lists keyed by name.
 * create and each setter require their arguments to be non-null. A setter returns a new UFAttrCol
 * with one field replaced and the other two passed through by reference. Nothing here checks that
 * the three views describe the same attributes, so a caller replacing one view must bring the
 * others along itself. Equality compares all three views with their own eq, and the hash combines
 * their hashes once and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFAttrCol : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -582363650;

    /// <summary>
    /// Cached hash; 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.ufn.intf.types.UFAttrArray arr;

    private readonly elmevio.ufn.intf.types.UFAttrDictDict byEntAttr;

    private readonly elmevio.ufn.intf.types.UFAttrArrayDict byName;

    /// <summary>
    /// Skips null checks; create and the setters perform them.
    /// </summary>
    private UFAttrCol(elmevio.ufn.intf.types.UFAttrArray arr, elmevio.ufn.intf.types.UFAttrDictDict byEntAttr, elmevio.ufn.intf.types.UFAttrArrayDict byName) {
      hash = 0;
      this.arr = arr;
      this.byEntAttr = byEntAttr;
      this.byName = byName;
    }

    public static elmevio.ufn.intf.types.UFAttrCol create(elmevio.ufn.intf.types.UFAttrArray arr, elmevio.ufn.intf.types.UFAttrDictDict byEntAttr, elmevio.ufn.intf.types.UFAttrArrayDict byName) {
      schema.runtime.err.SchemaException.ensure(arr != null);
      schema.runtime.err.SchemaException.ensure(byEntAttr != null);
      schema.runtime.err.SchemaException.ensure(byName != null);
      return new UFAttrCol(arr, byEntAttr, byName);
    }

    public virtual elmevio.ufn.intf.types.UFAttrArray getArr() {
      return arr;
    }

    public virtual elmevio.ufn.intf.types.UFAttrDictDict getByEntAttr() {
      return byEntAttr;
    }

    public virtual elmevio.ufn.intf.types.UFAttrArrayDict getByName() {
      return byName;
    }

    /// <summary>
    /// Returns a new instance that carries byEntAttr and byName over from this one.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFAttrCol setArr(elmevio.ufn.intf.types.UFAttrArray arr) {
      schema.runtime.err.SchemaException.ensure(arr != null);
      return new UFAttrCol(arr, byEntAttr, byName);
    }

    public virtual elmevio.ufn.intf.types.UFAttrCol setByEntAttr(elmevio.ufn.intf.types.UFAttrDictDict byEntAttr) {
      schema.runtime.err.SchemaException.ensure(byEntAttr != null);
      return new UFAttrCol(arr, byEntAttr, byName);
    }

    public virtual elmevio.ufn.intf.types.UFAttrCol setByName(elmevio.ufn.intf.types.UFAttrArrayDict byName) {
      schema.runtime.err.SchemaException.ensure(byName != null);
      return new UFAttrCol(arr, byEntAttr, byName);
    }

    public override bool Equals(object obj) {
      return obj is UFAttrCol && eq((UFAttrCol) obj);
    }

    public virtual bool eq(UFAttrCol obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares arr, then byEntAttr, then byName, stopping at the first view that differs.
      return eqArr(this, obj) && eqByEntAttr(this, obj) && eqByName(this, obj);
    }

    private static bool eqArr(elmevio.ufn.intf.types.UFAttrCol o1, elmevio.ufn.intf.types.UFAttrCol o2) {
      elmevio.ufn.intf.types.UFAttrArray arr1 = o1.getArr();
      elmevio.ufn.intf.types.UFAttrArray arr2 = o2.getArr();
      if (arr1 == null) {
        return arr2 == null;
      }
      return arr2 != null && arr1.eq(arr2);
    }

    private static bool eqByEntAttr(elmevio.ufn.intf.types.UFAttrCol o1, elmevio.ufn.intf.types.UFAttrCol o2) {
      elmevio.ufn.intf.types.UFAttrDictDict byEntAttr1 = o1.getByEntAttr();
      elmevio.ufn.intf.types.UFAttrDictDict byEntAttr2 = o2.getByEntAttr();
      if (byEntAttr1 == null) {
        return byEntAttr2 == null;
      }
      return byEntAttr2 != null && byEntAttr1.eq(byEntAttr2);
    }

    private static bool eqByName(elmevio.ufn.intf.types.UFAttrCol o1, elmevio.ufn.intf.types.UFAttrCol o2) {
      elmevio.ufn.intf.types.UFAttrArrayDict byName1 = o1.getByName();
      elmevio.ufn.intf.types.UFAttrArrayDict byName2 = o2.getByName();
      if (byName1 == null) {
        return byName2 == null;
      }
      return byName2 != null && byName1.eq(byName2);
    }

    /// <summary>
    /// Output shape is {arr=..., byEntAttr=..., byName=...}, with each part taken from that view's
    /// own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("arr=");
      buffer.append((object) getArr());
      buffer.append(", ");
      buffer.append("byEntAttr=");
      buffer.append((object) getByEntAttr());
      buffer.append(", ");
      buffer.append("byName=");
      buffer.append((object) getByName());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each view's hash gets its own constant offset before the XOR, so equal hashes in two
        // different views do not simply cancel out.
        h ^= arr.GetHashCode() + 1227371281;
        h ^= byEntAttr.GetHashCode() + 225126869;
        h ^= byName.GetHashCode() + 1595359442;
        // A combined value of 0 is replaced by TYPE_HASH, which keeps 0 free as the not-computed
        // marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
