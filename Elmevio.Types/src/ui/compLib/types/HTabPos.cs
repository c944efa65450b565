/*
 * Pairs an HPosType with an int position as an immutable value. create and the two set methods
 * check that the kind is not null and build a new instance; the set methods never change the
 * receiver. Equality compares the kind with HPosType.eq and the position with ==. The hash mixes
 * both fields into TYPE_HASH once and keeps the result in a cache field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HTabPos : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1973185767;

    /// <summary>
    /// Cache for GetHashCode, where 0 means not yet computed; a computed zero is stored as
    /// TYPE_HASH instead.
    /// </summary>
    private int hash;

    private readonly elmevio.ui.compLib.types.HPosType kind;

    private readonly int pos;

    private HTabPos(elmevio.ui.compLib.types.HPosType kind, int pos) {
      hash = 0;
      this.kind = kind;
      this.pos = pos;
    }

    /// <summary>
    /// The only public way to build an HTabPos; the kind must be non-null, and any int is accepted
    /// as the position.
    /// </summary>
    public static elmevio.ui.compLib.types.HTabPos create(elmevio.ui.compLib.types.HPosType kind, int pos) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new HTabPos(kind, pos);
    }

    public virtual elmevio.ui.compLib.types.HPosType getKind() {
      return kind;
    }

    public virtual int getPos() {
      return pos;
    }

    /// <summary>
    /// Returns a copy with the new kind and the same pos; the receiver stays as it is.
    /// </summary>
    public virtual elmevio.ui.compLib.types.HTabPos setKind(elmevio.ui.compLib.types.HPosType kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new HTabPos(kind, pos);
    }

    public virtual elmevio.ui.compLib.types.HTabPos setPos(int pos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new HTabPos(kind, pos);
    }

    public override bool Equals(object obj) {
      return obj is HTabPos && eq((HTabPos) obj);
    }

    /// <summary>
    /// The reference check returns early for the same object; otherwise both the kind and the
    /// position must match.
    /// </summary>
    public virtual bool eq(HTabPos obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKind(this, obj) && eqPos(this, obj);
    }

    /// <summary>
    /// Treats two null kinds as equal, although the public factories never store a null kind.
    /// </summary>
    private static bool eqKind(elmevio.ui.compLib.types.HTabPos o1, elmevio.ui.compLib.types.HTabPos o2) {
      elmevio.ui.compLib.types.HPosType kind1 = o1.getKind();
      elmevio.ui.compLib.types.HPosType kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    private static bool eqPos(elmevio.ui.compLib.types.HTabPos o1, elmevio.ui.compLib.types.HTabPos o2) {
      return o1.getPos() == o2.getPos();
    }

    /// <summary>
    /// Builds text such as {kind=left, pos=12}, using HPosType's own text for the kind.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append(", ");
      buffer.append("pos=");
      buffer.append(getPos());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field is offset by its own constant before being XORed into TYPE_HASH; the kind's hash
    /// comes from HPosType, which depends only on its variant.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= kind.GetHashCode() + -605906716;
        h ^= pos + 1227385604;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
