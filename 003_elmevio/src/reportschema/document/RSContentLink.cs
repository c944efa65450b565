using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSContentLink : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 818204434;

    private int hash;

    private readonly string title;

    private readonly elmevio.reportschema.document.RSCondSel selection;

    private readonly elmevio.reportschema.document.RSContentLinkDest linkDest;

    private RSContentLink(string title, elmevio.reportschema.document.RSCondSel selection, elmevio.reportschema.document.RSContentLinkDest linkDest) {
      hash = 0;
      this.title = title;
      this.selection = selection;
      this.linkDest = linkDest;
    }

    public static elmevio.reportschema.document.RSContentLink create(string title, elmevio.reportschema.document.RSCondSel selection, elmevio.reportschema.document.RSContentLinkDest linkDest) {
      schema.runtime.err.SchemaException.ensure(title != null);
      schema.runtime.err.SchemaException.ensure(selection != null);
      schema.runtime.err.SchemaException.ensure(linkDest != null);
      return new RSContentLink(title, selection, linkDest);
    }

    public virtual string getTitle() {
      return title;
    }

    public virtual elmevio.reportschema.document.RSCondSel getSelection() {
      return selection;
    }

    public virtual elmevio.reportschema.document.RSContentLinkDest getLinkDest() {
      return linkDest;
    }

    public virtual elmevio.reportschema.document.RSContentLink setTitle(string title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new RSContentLink(title, selection, linkDest);
    }

    public virtual elmevio.reportschema.document.RSContentLink setSelection(elmevio.reportschema.document.RSCondSel selection) {
      schema.runtime.err.SchemaException.ensure(selection != null);
      return new RSContentLink(title, selection, linkDest);
    }

    public virtual elmevio.reportschema.document.RSContentLink setLinkDest(elmevio.reportschema.document.RSContentLinkDest linkDest) {
      schema.runtime.err.SchemaException.ensure(linkDest != null);
      return new RSContentLink(title, selection, linkDest);
    }

    public override bool Equals(object obj) {
      return obj is RSContentLink && eq((RSContentLink) obj);
    }

    public virtual bool eq(RSContentLink obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTitle(this, obj) && eqSelection(this, obj) && eqLinkDest(this, obj);
    }

    private static bool eqTitle(elmevio.reportschema.document.RSContentLink o1, elmevio.reportschema.document.RSContentLink o2) {
      string title1 = o1.getTitle();
      string title2 = o2.getTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && com.ms.vjsharp.lang.StringImpl.equals(title1, (object) title2);
    }

    private static bool eqSelection(elmevio.reportschema.document.RSContentLink o1, elmevio.reportschema.document.RSContentLink o2) {
      elmevio.reportschema.document.RSCondSel selection1 = o1.getSelection();
      elmevio.reportschema.document.RSCondSel selection2 = o2.getSelection();
      if (selection1 == null) {
        return selection2 == null;
      }
      return selection2 != null && selection1.eq(selection2);
    }

    private static bool eqLinkDest(elmevio.reportschema.document.RSContentLink o1, elmevio.reportschema.document.RSContentLink o2) {
      elmevio.reportschema.document.RSContentLinkDest linkDest1 = o1.getLinkDest();
      elmevio.reportschema.document.RSContentLinkDest linkDest2 = o2.getLinkDest();
      if (linkDest1 == null) {
        return linkDest2 == null;
      }
      return linkDest2 != null && linkDest1.eq(linkDest2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("title=");
      buffer.append(getTitle());
      buffer.append(", ");
      buffer.append("selection=");
      buffer.append((object) getSelection());
      buffer.append(", ");
      buffer.append("linkDest=");
      buffer.append((object) getLinkDest());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208;
        h ^= selection.GetHashCode() + -952244676;
        h ^= linkDest.GetHashCode() + -305673460;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
