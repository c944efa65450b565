/*
 * Holds an immutable pair: an integer item and a non-null RSLinePtr position. Instances come only
 * from create. The set methods return new copies with one field replaced, so a value never changes
 * after construction. Equality compares item numerically and pos through RSLinePtr.eq. The hash
 * code is computed on the first request and kept in the hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.layout.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class IterPos : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -513974276;

    /// <summary>
    /// Cached hash code. Zero means it has not been computed yet, which is why GetHashCode never
    /// stores zero.
    /// </summary>
    private int hash;

    private readonly int item;

    private readonly elmevio.reportschema.RSLinePtr pos;

    private IterPos(int item, elmevio.reportschema.RSLinePtr pos) {
      hash = 0;
      this.item = item;
      this.pos = pos;
    }

    /// <summary>
    /// Rejects a null pos through SchemaException.ensure before the private constructor runs, so
    /// every instance built here holds a pos.
    /// </summary>
    public static elmevio.sybelia.layout.types.IterPos create(int item, elmevio.reportschema.RSLinePtr pos) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new IterPos(item, pos);
    }

    public virtual int getItem() {
      return item;
    }

    public virtual elmevio.reportschema.RSLinePtr getPos() {
      return pos;
    }

    public virtual elmevio.sybelia.layout.types.IterPos setItem(int item) {
      schema.runtime.err.SchemaException.ensure(true);
      return new IterPos(item, pos);
    }

    /// <summary>
    /// Applies the same null check as create. The item is carried over unchanged into the new copy.
    /// </summary>
    public virtual elmevio.sybelia.layout.types.IterPos setPos(elmevio.reportschema.RSLinePtr pos) {
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new IterPos(item, pos);
    }

    public override bool Equals(object obj) {
      return obj is IterPos && eq((IterPos) obj);
    }

    public virtual bool eq(IterPos obj) {
      if (obj == null) {
        return false;
      }
      // Identity shortcut: an instance equals itself without any field being compared.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqItem(this, obj) && eqPos(this, obj);
    }

    private static bool eqItem(elmevio.sybelia.layout.types.IterPos o1, elmevio.sybelia.layout.types.IterPos o2) {
      return o1.getItem() == o2.getItem();
    }

    /// <summary>
    /// Two null positions count as equal and exactly one null as unequal. Otherwise RSLinePtr.eq
    /// decides.
    /// </summary>
    private static bool eqPos(elmevio.sybelia.layout.types.IterPos o1, elmevio.sybelia.layout.types.IterPos o2) {
      elmevio.reportschema.RSLinePtr pos1 = o1.getPos();
      elmevio.reportschema.RSLinePtr pos2 = o2.getPos();
      if (pos1 == null) {
        return pos2 == null;
      }
      return pos2 != null && pos1.eq(pos2);
    }

    /// <summary>
    /// Produces text such as {item=3, pos=...}, where pos is rendered by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("item=");
      buffer.append(getItem());
      buffer.append(", ");
      buffer.append("pos=");
      buffer.append((object) getPos());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= item + -605955997;
        h ^= pos.GetHashCode() + 1227385604;
        // If the XOR mix comes out as zero, TYPE_HASH is stored instead, so the zero sentinel
        // still means not computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
