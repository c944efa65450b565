using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ContentClipboardExt : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -969496668;

    private int hash;

    private readonly elmevio.reportschema.clipboard.ClipboardDataContext context;

    private readonly elmevio.reportschema.document.RSContent content;

    private readonly bool cutPar;

    private readonly string title;

    private ContentClipboardExt(elmevio.reportschema.clipboard.ClipboardDataContext context, elmevio.reportschema.document.RSContent content, bool cutPar, string title) {
      hash = 0;
      this.context = context;
      this.content = content;
      this.cutPar = cutPar;
      this.title = title;
    }

    public static elmevio.reportschema.clipboard.ContentClipboardExt create(elmevio.reportschema.clipboard.ClipboardDataContext context, elmevio.reportschema.document.RSContent content, bool cutPar, string titleOrNull) {
      schema.runtime.err.SchemaException.ensure(context != null);
      schema.runtime.err.SchemaException.ensure(content != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ContentClipboardExt(context, content, cutPar, titleOrNull);
    }

    public virtual elmevio.reportschema.clipboard.ClipboardDataContext getContext() {
      return context;
    }

    public virtual elmevio.reportschema.document.RSContent getContent() {
      return content;
    }

    public virtual bool getCutPar() {
      return cutPar;
    }

    public virtual string tryGetTitle() {
      return title;
    }

    public virtual elmevio.reportschema.clipboard.ContentClipboardExt setContext(elmevio.reportschema.clipboard.ClipboardDataContext context) {
      schema.runtime.err.SchemaException.ensure(context != null);
      return new ContentClipboardExt(context, content, cutPar, title);
    }

    public virtual elmevio.reportschema.clipboard.ContentClipboardExt setContent(elmevio.reportschema.document.RSContent content) {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new ContentClipboardExt(context, content, cutPar, title);
    }

    public virtual elmevio.reportschema.clipboard.ContentClipboardExt setCutPar(bool cutPar) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ContentClipboardExt(context, content, cutPar, title);
    }

    public virtual elmevio.reportschema.clipboard.ContentClipboardExt setTitle(string titleOrNull) {
      return new ContentClipboardExt(context, content, cutPar, titleOrNull);
    }

    public override bool Equals(object obj) {
      return obj is ContentClipboardExt && eq((ContentClipboardExt) obj);
    }

    public virtual bool eq(ContentClipboardExt obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqContext(this, obj) && eqContent(this, obj) && eqCutPar(this, obj) && eqTitle(this, obj);
    }

    private static bool eqContext(elmevio.reportschema.clipboard.ContentClipboardExt o1, elmevio.reportschema.clipboard.ContentClipboardExt o2) {
      elmevio.reportschema.clipboard.ClipboardDataContext context1 = o1.getContext();
      elmevio.reportschema.clipboard.ClipboardDataContext context2 = o2.getContext();
      if (context1 == null) {
        return context2 == null;
      }
      return context2 != null && context1.eq(context2);
    }

    private static bool eqContent(elmevio.reportschema.clipboard.ContentClipboardExt o1, elmevio.reportschema.clipboard.ContentClipboardExt o2) {
      elmevio.reportschema.document.RSContent content1 = o1.getContent();
      elmevio.reportschema.document.RSContent content2 = o2.getContent();
      if (content1 == null) {
        return content2 == null;
      }
      return content2 != null && content1.eq(content2);
    }

    private static bool eqCutPar(elmevio.reportschema.clipboard.ContentClipboardExt o1, elmevio.reportschema.clipboard.ContentClipboardExt o2) {
      return o1.getCutPar() == o2.getCutPar();
    }

    private static bool eqTitle(elmevio.reportschema.clipboard.ContentClipboardExt o1, elmevio.reportschema.clipboard.ContentClipboardExt o2) {
      string title1 = o1.tryGetTitle();
      string title2 = o2.tryGetTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && com.ms.vjsharp.lang.StringImpl.equals(title1, (object) title2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("context=");
      buffer.append((object) getContext());
      buffer.append(", ");
      buffer.append("content=");
      buffer.append((object) getContent());
      buffer.append(", ");
      buffer.append("cutPar=");
      buffer.append(getCutPar());
      buffer.append(", ");
      buffer.append("title=");
      buffer.append(tryGetTitle());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= context.GetHashCode() + -1452140961;
        h ^= content.GetHashCode() + -1452141271;
        h ^= !cutPar ? -1621409872 : 1621409871;
        h ^= title != null ? com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208 : -1594921208;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
