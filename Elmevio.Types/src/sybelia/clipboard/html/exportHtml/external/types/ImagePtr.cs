/*
 * Holds an immutable pointer to an image for HTML export, made of a content element pointer and an
 * int position. create and setContElemPtr require the element pointer, while any position is
 * accepted, and both setters return new copies. Equality compares both parts, and the hash
 * combines them once and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.clipboard.html.exportHtml.external.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ImagePtr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -794971213;

    private int hash;

    private readonly elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr;

    /// <summary>
    /// Any int is accepted here, negative values included.
    /// </summary>
    private readonly int parPos;

    private ImagePtr(elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, int parPos) {
      hash = 0;
      this.contElemPtr = contElemPtr;
      this.parPos = parPos;
    }

    public static elmevio.sybelia.clipboard.html.exportHtml.external.types.ImagePtr create(elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, int parPos) {
      schema.runtime.err.SchemaException.ensure(contElemPtr != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ImagePtr(contElemPtr, parPos);
    }

    public virtual elmevio.reportschema.selAndPtrs.RSContentElemPtr getContElemPtr() {
      return contElemPtr;
    }

    public virtual int getParPos() {
      return parPos;
    }

    public virtual elmevio.sybelia.clipboard.html.exportHtml.external.types.ImagePtr setContElemPtr(elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr) {
      schema.runtime.err.SchemaException.ensure(contElemPtr != null);
      return new ImagePtr(contElemPtr, parPos);
    }

    public virtual elmevio.sybelia.clipboard.html.exportHtml.external.types.ImagePtr setParPos(int parPos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ImagePtr(contElemPtr, parPos);
    }

    public override bool Equals(object obj) {
      return obj is ImagePtr && eq((ImagePtr) obj);
    }

    /// <summary>
    /// Compares the element pointer through RSContentElemPtr.eq before it compares the position.
    /// </summary>
    public virtual bool eq(ImagePtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqContElemPtr(this, obj) && eqParPos(this, obj);
    }

    private static bool eqContElemPtr(elmevio.sybelia.clipboard.html.exportHtml.external.types.ImagePtr o1, elmevio.sybelia.clipboard.html.exportHtml.external.types.ImagePtr o2) {
      elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr1 = o1.getContElemPtr();
      elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr2 = o2.getContElemPtr();
      if (contElemPtr1 == null) {
        return contElemPtr2 == null;
      }
      return contElemPtr2 != null && contElemPtr1.eq(contElemPtr2);
    }

    private static bool eqParPos(elmevio.sybelia.clipboard.html.exportHtml.external.types.ImagePtr o1, elmevio.sybelia.clipboard.html.exportHtml.external.types.ImagePtr o2) {
      return o1.getParPos() == o2.getParPos();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("contElemPtr=");
      buffer.append((object) getContElemPtr());
      buffer.append(", ");
      buffer.append("parPos=");
      buffer.append(getParPos());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs the seed with the element pointer's hash and with the position, each offset by a
    /// constant. The additions wrap, so a parPos of 200000000 plus 1975059267 gives -2119908029. A
    /// zero result is replaced by TYPE_HASH so the cache test still means not computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= contElemPtr.GetHashCode() + 701474301;
        h ^= parPos + 1975059267;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
