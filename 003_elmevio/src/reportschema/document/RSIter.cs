using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSIter : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1868435207;

    private int hash;

    private readonly elmevio.reportschema.document.IterRef baseRef;

    private readonly elmevio.reportschema.document.RSContent content;

    private readonly elmevio.reportschema.document.RSIterHeaders headers;

    private RSIter(elmevio.reportschema.document.IterRef baseRef, elmevio.reportschema.document.RSContent content, elmevio.reportschema.document.RSIterHeaders headers) {
      hash = 0;
      this.baseRef = baseRef;
      this.content = content;
      this.headers = headers;
    }

    public static elmevio.reportschema.document.RSIter create(elmevio.reportschema.document.IterRef baseRef, elmevio.reportschema.document.RSContent content, elmevio.reportschema.document.RSIterHeaders headers) {
      schema.runtime.err.SchemaException.ensure(baseRef != null);
      schema.runtime.err.SchemaException.ensure(content != null);
      schema.runtime.err.SchemaException.ensure(headers != null);
      return new RSIter(baseRef, content, headers);
    }

    public virtual elmevio.reportschema.document.IterRef getBaseRef() {
      return baseRef;
    }

    public virtual elmevio.reportschema.document.RSContent getContent() {
      return content;
    }

    public virtual elmevio.reportschema.document.RSIterHeaders getHeaders() {
      return headers;
    }

    public virtual elmevio.reportschema.document.RSIter setBaseRef(elmevio.reportschema.document.IterRef baseRef) {
      schema.runtime.err.SchemaException.ensure(baseRef != null);
      return new RSIter(baseRef, content, headers);
    }

    public virtual elmevio.reportschema.document.RSIter setContent(elmevio.reportschema.document.RSContent content) {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new RSIter(baseRef, content, headers);
    }

    public virtual elmevio.reportschema.document.RSIter setHeaders(elmevio.reportschema.document.RSIterHeaders headers) {
      schema.runtime.err.SchemaException.ensure(headers != null);
      return new RSIter(baseRef, content, headers);
    }

    public override bool Equals(object obj) {
      return obj is RSIter && eq((RSIter) obj);
    }

    public virtual bool eq(RSIter obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqBaseRef(this, obj) && eqContent(this, obj) && eqHeaders(this, obj);
    }

    private static bool eqBaseRef(elmevio.reportschema.document.RSIter o1, elmevio.reportschema.document.RSIter o2) {
      elmevio.reportschema.document.IterRef baseRef1 = o1.getBaseRef();
      elmevio.reportschema.document.IterRef baseRef2 = o2.getBaseRef();
      if (baseRef1 == null) {
        return baseRef2 == null;
      }
      return baseRef2 != null && baseRef1.eq(baseRef2);
    }

    private static bool eqContent(elmevio.reportschema.document.RSIter o1, elmevio.reportschema.document.RSIter o2) {
      elmevio.reportschema.document.RSContent content1 = o1.getContent();
      elmevio.reportschema.document.RSContent content2 = o2.getContent();
      if (content1 == null) {
        return content2 == null;
      }
      return content2 != null && content1.eq(content2);
    }

    private static bool eqHeaders(elmevio.reportschema.document.RSIter o1, elmevio.reportschema.document.RSIter o2) {
      elmevio.reportschema.document.RSIterHeaders headers1 = o1.getHeaders();
      elmevio.reportschema.document.RSIterHeaders headers2 = o2.getHeaders();
      if (headers1 == null) {
        return headers2 == null;
      }
      return headers2 != null && headers1.eq(headers2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("baseRef=");
      buffer.append((object) getBaseRef());
      buffer.append(", ");
      buffer.append("content=");
      buffer.append((object) getContent());
      buffer.append(", ");
      buffer.append("headers=");
      buffer.append((object) getHeaders());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= baseRef.GetHashCode() + 1558666418;
        h ^= content.GetHashCode() + -1452141271;
        h ^= headers.GetHashCode() + -1608363978;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
