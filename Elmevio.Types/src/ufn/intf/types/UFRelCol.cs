/*
 * Holds an immutable bundle of four required parts: a UFRelArray, two UFRelArrayDict values
 * (byNameFwd and byNameBkw) and a UFRelDict (byRel). Instances come only from create, which checks
 * each part for non-null. Every set method returns a fresh instance with one part replaced, so an
 * instance never changes after it is built. Equality compares the four parts in a fixed order
 * through their own eq methods. GetHashCode folds the four part hashes into a value that it caches
 * in the one mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFRelCol : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for GetHashCode, and also the value stored when the folded hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -2040077288;

    /// <summary>
    /// Cached hash, where zero means not yet computed; this is why GetHashCode never stores zero.
    /// </summary>
    private int hash;

    private readonly elmevio.ufn.intf.types.UFRelArray arr;

    private readonly elmevio.ufn.intf.types.UFRelArrayDict byNameFwd;

    private readonly elmevio.ufn.intf.types.UFRelArrayDict byNameBkw;

    private readonly elmevio.ufn.intf.types.UFRelDict byRel;

    /// <summary>
    /// Private, so every instance passes through create or a set method, which check for null
    /// first. The new instance always starts with an uncomputed hash.
    /// </summary>
    private UFRelCol(elmevio.ufn.intf.types.UFRelArray arr, elmevio.ufn.intf.types.UFRelArrayDict byNameFwd, elmevio.ufn.intf.types.UFRelArrayDict byNameBkw, elmevio.ufn.intf.types.UFRelDict byRel) {
      hash = 0;
      this.arr = arr;
      this.byNameFwd = byNameFwd;
      this.byNameBkw = byNameBkw;
      this.byRel = byRel;
    }

    /// <summary>
    /// Checks each argument for non-null with SchemaException.ensure before constructing. Because
    /// of this, the getters and GetHashCode use the fields without null tests.
    /// </summary>
    public static elmevio.ufn.intf.types.UFRelCol create(elmevio.ufn.intf.types.UFRelArray arr, elmevio.ufn.intf.types.UFRelArrayDict byNameFwd, elmevio.ufn.intf.types.UFRelArrayDict byNameBkw, elmevio.ufn.intf.types.UFRelDict byRel) {
      schema.runtime.err.SchemaException.ensure(arr != null);
      schema.runtime.err.SchemaException.ensure(byNameFwd != null);
      schema.runtime.err.SchemaException.ensure(byNameBkw != null);
      schema.runtime.err.SchemaException.ensure(byRel != null);
      return new UFRelCol(arr, byNameFwd, byNameBkw, byRel);
    }

    public virtual elmevio.ufn.intf.types.UFRelArray getArr() {
      return arr;
    }

    public virtual elmevio.ufn.intf.types.UFRelArrayDict getByNameFwd() {
      return byNameFwd;
    }

    public virtual elmevio.ufn.intf.types.UFRelArrayDict getByNameBkw() {
      return byNameBkw;
    }

    public virtual elmevio.ufn.intf.types.UFRelDict getByRel() {
      return byRel;
    }

    /// <summary>
    /// Returns a copy with arr replaced and the other three parts shared, leaving the receiver
    /// untouched. The copy starts with an uncomputed hash. The other three set methods follow the
    /// same pattern for their own part.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFRelCol setArr(elmevio.ufn.intf.types.UFRelArray arr) {
      schema.runtime.err.SchemaException.ensure(arr != null);
      return new UFRelCol(arr, byNameFwd, byNameBkw, byRel);
    }

    public virtual elmevio.ufn.intf.types.UFRelCol setByNameFwd(elmevio.ufn.intf.types.UFRelArrayDict byNameFwd) {
      schema.runtime.err.SchemaException.ensure(byNameFwd != null);
      return new UFRelCol(arr, byNameFwd, byNameBkw, byRel);
    }

    public virtual elmevio.ufn.intf.types.UFRelCol setByNameBkw(elmevio.ufn.intf.types.UFRelArrayDict byNameBkw) {
      schema.runtime.err.SchemaException.ensure(byNameBkw != null);
      return new UFRelCol(arr, byNameFwd, byNameBkw, byRel);
    }

    public virtual elmevio.ufn.intf.types.UFRelCol setByRel(elmevio.ufn.intf.types.UFRelDict byRel) {
      schema.runtime.err.SchemaException.ensure(byRel != null);
      return new UFRelCol(arr, byNameFwd, byNameBkw, byRel);
    }

    public override bool Equals(object obj) {
      // The type test makes Equals return false for null or any other type before eq's field
      // comparison runs.
      return obj is UFRelCol && eq((UFRelCol) obj);
    }

    public virtual bool eq(UFRelCol obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Identity has already short-cut the common case. Here the && chain stops at the first part
      // that differs, checking arr, byNameFwd, byNameBkw and byRel in that order.
      return eqArr(this, obj) && eqByNameFwd(this, obj) && eqByNameBkw(this, obj) && eqByRel(this, obj);
    }

    /// <summary>
    /// Treats two null parts as equal and one null part as unequal, then defers to the part's eq.
    /// create keeps these parts non-null, so for real instances only the last line decides. The
    /// other three helpers below repeat this rule.
    /// </summary>
    private static bool eqArr(elmevio.ufn.intf.types.UFRelCol o1, elmevio.ufn.intf.types.UFRelCol o2) {
      elmevio.ufn.intf.types.UFRelArray arr1 = o1.getArr();
      elmevio.ufn.intf.types.UFRelArray arr2 = o2.getArr();
      if (arr1 == null) {
        return arr2 == null;
      }
      return arr2 != null && arr1.eq(arr2);
    }

    private static bool eqByNameFwd(elmevio.ufn.intf.types.UFRelCol o1, elmevio.ufn.intf.types.UFRelCol o2) {
      elmevio.ufn.intf.types.UFRelArrayDict byNameFwd1 = o1.getByNameFwd();
      elmevio.ufn.intf.types.UFRelArrayDict byNameFwd2 = o2.getByNameFwd();
      if (byNameFwd1 == null) {
        return byNameFwd2 == null;
      }
      return byNameFwd2 != null && byNameFwd1.eq(byNameFwd2);
    }

    private static bool eqByNameBkw(elmevio.ufn.intf.types.UFRelCol o1, elmevio.ufn.intf.types.UFRelCol o2) {
      elmevio.ufn.intf.types.UFRelArrayDict byNameBkw1 = o1.getByNameBkw();
      elmevio.ufn.intf.types.UFRelArrayDict byNameBkw2 = o2.getByNameBkw();
      if (byNameBkw1 == null) {
        return byNameBkw2 == null;
      }
      return byNameBkw2 != null && byNameBkw1.eq(byNameBkw2);
    }

    private static bool eqByRel(elmevio.ufn.intf.types.UFRelCol o1, elmevio.ufn.intf.types.UFRelCol o2) {
      elmevio.ufn.intf.types.UFRelDict byRel1 = o1.getByRel();
      elmevio.ufn.intf.types.UFRelDict byRel2 = o2.getByRel();
      if (byRel1 == null) {
        return byRel2 == null;
      }
      return byRel2 != null && byRel1.eq(byRel2);
    }

    /// <summary>
    /// Renders as {arr=..., byNameFwd=..., byNameBkw=..., byRel=...}, using each part's own string
    /// form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("arr=");
      buffer.append((object) getArr());
      buffer.append(", ");
      buffer.append("byNameFwd=");
      buffer.append((object) getByNameFwd());
      buffer.append(", ");
      buffer.append("byNameBkw=");
      buffer.append((object) getByNameBkw());
      buffer.append(", ");
      buffer.append("byRel=");
      buffer.append((object) getByRel());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Runs only on the first call. Each part's hash plus a fixed per-field constant is XORed
      // into TYPE_HASH. The addition wraps around on overflow in C#'s default unchecked
      // arithmetic.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= arr.GetHashCode() + 1227371281;
        h ^= byNameFwd.GetHashCode() + -754889855;
        h ^= byNameBkw.GetHashCode() + -754894052;
        h ^= byRel.GetHashCode() + -1611100814;
        // A zero result is replaced by TYPE_HASH so that zero stays the not-yet-computed marker.
        // For example, if the four XORs gave 0, hash becomes -2040077288 and the next call skips
        // the block.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
