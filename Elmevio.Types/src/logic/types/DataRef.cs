/*
 * An immutable pair of an optional folio string and a required DataPtr. Instances come from create
 * or from the set methods, which return a new DataRef with one field replaced. Equality treats two
 * null folios as equal and otherwise compares the folio text, then compares the pointers with
 * DataPtr.eq. The hash code is computed once and then cached in the object.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DataRef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1187131287;

    /// <summary>
    /// Cached hash code, where 0 means it has not been computed yet; GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly string folio;

    private readonly elmevio.logic.types.DataPtr ptr;

    private DataRef(string folio, elmevio.logic.types.DataPtr ptr) {
      hash = 0;
      this.folio = folio;
      this.ptr = ptr;
    }

    /// <summary>
    /// The folio may be null but the pointer may not, which is why eqPtr and GetHashCode can use
    /// ptr directly.
    /// </summary>
    public static elmevio.logic.types.DataRef create(string folioOrNull, elmevio.logic.types.DataPtr ptr) {
      schema.runtime.err.SchemaException.ensure(ptr != null);
      return new DataRef(folioOrNull, ptr);
    }

    public virtual string tryGetFolio() {
      return folio;
    }

    public virtual elmevio.logic.types.DataPtr getPtr() {
      return ptr;
    }

    /// <summary>
    /// Keeps the current pointer and takes a folio that may be null; the receiver stays unchanged.
    /// </summary>
    public virtual elmevio.logic.types.DataRef setFolio(string folioOrNull) {
      return new DataRef(folioOrNull, ptr);
    }

    public virtual elmevio.logic.types.DataRef setPtr(elmevio.logic.types.DataPtr ptr) {
      schema.runtime.err.SchemaException.ensure(ptr != null);
      return new DataRef(folio, ptr);
    }

    public override bool Equals(object obj) {
      return obj is DataRef && eq((DataRef) obj);
    }

    public virtual bool eq(DataRef obj) {
      if (obj == null) {
        return false;
      }
      // Reference identity short-circuits the field-by-field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFolio(this, obj) && eqPtr(this, obj);
    }

    private static bool eqFolio(elmevio.logic.types.DataRef o1, elmevio.logic.types.DataRef o2) {
      string folio1 = o1.tryGetFolio();
      string folio2 = o2.tryGetFolio();
      // Two null folios are equal; a null folio never equals a non-null one.
      if (folio1 == null) {
        return folio2 == null;
      }
      return folio2 != null && com.ms.vjsharp.lang.StringImpl.equals(folio1, (object) folio2);
    }

    private static bool eqPtr(elmevio.logic.types.DataRef o1, elmevio.logic.types.DataRef o2) {
      elmevio.logic.types.DataPtr ptr1 = o1.getPtr();
      elmevio.logic.types.DataPtr ptr2 = o2.getPtr();
      if (ptr1 == null) {
        return ptr2 == null;
      }
      return ptr2 != null && ptr1.eq(ptr2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("folio=");
      buffer.append(tryGetFolio());
      buffer.append(", ");
      buffer.append("ptr=");
      buffer.append((object) getPtr());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // A null folio contributes only the offset, so it hashes as if its string hash were 0.
        h ^= folio != null ? com.ms.vjsharp.lang.StringImpl.hashCode(folio) + -1607679527 : -1607679527;
        h ^= ptr.GetHashCode() + 1227385758;
        // If the XOR chain happens to end at 0, TYPE_HASH is stored instead, so the cache marker 0
        // is never written back and the value is not recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
