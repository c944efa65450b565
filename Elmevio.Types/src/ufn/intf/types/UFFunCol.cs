/*
 * Groups three views of a set of functions into one immutable value: a UFFunArray list, a
 * UFFunDict mapping keys to single UFFunName entries, and a UFFunArrayDict mapping keys to lists
 * of them. create and each setter require non-null parts and return a new instance. Nothing here
 * keeps the three views consistent with each other, so a caller replacing one part must update the
 * others itself. Equality requires all three parts to be equal, and the hash mixes the three part
 * hashes into a seed and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFFunCol : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed, and the fallback stored when the mixed value is zero.
    /// </summary>
    private const int TYPE_HASH = 1926176114;

    /// <summary>
    /// Filled lazily by GetHashCode; zero means not computed.
    /// </summary>
    private int hash;

    private readonly elmevio.ufn.intf.types.UFFunArray arr;

    /// <summary>
    /// Maps each string key to a single UFFunName.
    /// </summary>
    private readonly elmevio.ufn.intf.types.UFFunDict byFun;

    /// <summary>
    /// Maps each string key to a UFFunArray.
    /// </summary>
    private readonly elmevio.ufn.intf.types.UFFunArrayDict byName;

    private UFFunCol(elmevio.ufn.intf.types.UFFunArray arr, elmevio.ufn.intf.types.UFFunDict byFun, elmevio.ufn.intf.types.UFFunArrayDict byName) {
      hash = 0;
      this.arr = arr;
      this.byFun = byFun;
      this.byName = byName;
    }

    /// <summary>
    /// Each part is checked with SchemaException.ensure here, because the private constructor
    /// performs no checks itself.
    /// </summary>
    public static elmevio.ufn.intf.types.UFFunCol create(elmevio.ufn.intf.types.UFFunArray arr, elmevio.ufn.intf.types.UFFunDict byFun, elmevio.ufn.intf.types.UFFunArrayDict byName) {
      schema.runtime.err.SchemaException.ensure(arr != null);
      schema.runtime.err.SchemaException.ensure(byFun != null);
      schema.runtime.err.SchemaException.ensure(byName != null);
      return new UFFunCol(arr, byFun, byName);
    }

    public virtual elmevio.ufn.intf.types.UFFunArray getArr() {
      return arr;
    }

    public virtual elmevio.ufn.intf.types.UFFunDict getByFun() {
      return byFun;
    }

    public virtual elmevio.ufn.intf.types.UFFunArrayDict getByName() {
      return byName;
    }

    /// <summary>
    /// Returns a copy with only the list replaced; byFun and byName carry over unchanged.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFFunCol setArr(elmevio.ufn.intf.types.UFFunArray arr) {
      schema.runtime.err.SchemaException.ensure(arr != null);
      return new UFFunCol(arr, byFun, byName);
    }

    public virtual elmevio.ufn.intf.types.UFFunCol setByFun(elmevio.ufn.intf.types.UFFunDict byFun) {
      schema.runtime.err.SchemaException.ensure(byFun != null);
      return new UFFunCol(arr, byFun, byName);
    }

    public virtual elmevio.ufn.intf.types.UFFunCol setByName(elmevio.ufn.intf.types.UFFunArrayDict byName) {
      schema.runtime.err.SchemaException.ensure(byName != null);
      return new UFFunCol(arr, byFun, byName);
    }

    public override bool Equals(object obj) {
      return obj is UFFunCol && eq((UFFunCol) obj);
    }

    public virtual bool eq(UFFunCol obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The list is compared first, and the dictionary comparisons that follow walk every entry,
      // so a mismatch in arr skips them.
      return eqArr(this, obj) && eqByFun(this, obj) && eqByName(this, obj);
    }

    /// <summary>
    /// Each eqX helper treats two nulls as equal and a single null as unequal before calling the
    /// part's eq; parts set through create or the setters are never null.
    /// </summary>
    private static bool eqArr(elmevio.ufn.intf.types.UFFunCol o1, elmevio.ufn.intf.types.UFFunCol o2) {
      elmevio.ufn.intf.types.UFFunArray arr1 = o1.getArr();
      elmevio.ufn.intf.types.UFFunArray arr2 = o2.getArr();
      if (arr1 == null) {
        return arr2 == null;
      }
      return arr2 != null && arr1.eq(arr2);
    }

    private static bool eqByFun(elmevio.ufn.intf.types.UFFunCol o1, elmevio.ufn.intf.types.UFFunCol o2) {
      elmevio.ufn.intf.types.UFFunDict byFun1 = o1.getByFun();
      elmevio.ufn.intf.types.UFFunDict byFun2 = o2.getByFun();
      if (byFun1 == null) {
        return byFun2 == null;
      }
      return byFun2 != null && byFun1.eq(byFun2);
    }

    private static bool eqByName(elmevio.ufn.intf.types.UFFunCol o1, elmevio.ufn.intf.types.UFFunCol o2) {
      elmevio.ufn.intf.types.UFFunArrayDict byName1 = o1.getByName();
      elmevio.ufn.intf.types.UFFunArrayDict byName2 = o2.getByName();
      if (byName1 == null) {
        return byName2 == null;
      }
      return byName2 != null && byName1.eq(byName2);
    }

    /// <summary>
    /// Produces nested output: the list prints as [...] and both dictionaries print their elements
    /// as {key=..., val=...} inside [...].
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("arr=");
      buffer.append((object) getArr());
      buffer.append(", ");
      buffer.append("byFun=");
      buffer.append((object) getByFun());
      buffer.append(", ");
      buffer.append("byName=");
      buffer.append((object) getByName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each part's hash plus its own offset into the seed; the dictionary hashes ignore entry
    /// order, so their contributions do too.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= arr.GetHashCode() + 1227371281;
        h ^= byFun.GetHashCode() + -1611111848;
        h ^= byName.GetHashCode() + 1595359442;
        // A zero result becomes the seed so the cache test keeps working.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
