/*
 * Holds an immutable record of an RSContentLink, an RSReportContPtr and an integer link index.
 * create and the setters check the two reference parts for null through SchemaException.ensure,
 * while the index is passed through ensure(true), so any int value, including a negative one, is
 * accepted. Each setter returns a new instance built from the current fields plus the one replaced
 * value. eq compares the link, then the pointer, then the index, stopping at the first mismatch.
 * GetHashCode mixes all three and caches the result.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal;
using schema.runtime.err;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.intf.types;
using elmevio.reportschema.document;
using java.util;
using java.lang;
using elmevio.reportschema.@base;


namespace elmevio.manip.intf.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class ContentLinkWithPtr : ImmObject {
    private const int TYPE_HASH = 1606631637;
    private int hash;
    private readonly RSContentLink link;
    private readonly RSReportContPtr contentPtr;
    /// <summary>
    /// Not range-checked anywhere in this type; it is stored, compared and hashed as given.
    /// </summary>
    private readonly int linkIndex;

    private ContentLinkWithPtr(RSContentLink link, RSReportContPtr contentPtr, int linkIndex) {
        hash = 0;
        this.link = link;
        this.contentPtr = contentPtr;
        this.linkIndex = linkIndex;
    }

    public static ContentLinkWithPtr create(RSContentLink link, RSReportContPtr contentPtr, int linkIndex) {
        SchemaException.ensure(link != null);
        SchemaException.ensure(contentPtr != null);
        // Places no condition on linkIndex; this call always passes.
        SchemaException.ensure(true);
        ContentLinkWithPtr result = new ContentLinkWithPtr(link, contentPtr, linkIndex);
        return result;
    }

    public virtual RSContentLink getLink() {
        RSContentLink result = link;
        return result;
    }

    public virtual RSReportContPtr getContentPtr() {
        RSReportContPtr result = contentPtr;
        return result;
    }

    public virtual int getLinkIndex() {
        int result = linkIndex;
        return result;
    }

    public virtual ContentLinkWithPtr setLink(RSContentLink link) {
        SchemaException.ensure(link != null);
        ContentLinkWithPtr result = new ContentLinkWithPtr(link, contentPtr, linkIndex);
        return result;
    }

    public virtual ContentLinkWithPtr setContentPtr(RSReportContPtr contentPtr) {
        SchemaException.ensure(contentPtr != null);
        ContentLinkWithPtr result = new ContentLinkWithPtr(link, contentPtr, linkIndex);
        return result;
    }

    /// <summary>
    /// Returns a new instance with the given index; link and contentPtr are carried over as the
    /// same references.
    /// </summary>
    public virtual ContentLinkWithPtr setLinkIndex(int linkIndex) {
        SchemaException.ensure(true);
        ContentLinkWithPtr result = new ContentLinkWithPtr(link, contentPtr, linkIndex);
        return result;
    }

    public override bool Equals(Object obj) {
        bool result = (obj is ContentLinkWithPtr && eq((ContentLinkWithPtr)obj));
        return result;
    }

    public virtual bool eq(ContentLinkWithPtr obj) {
        bool result;
        if (obj == null)
            result = false;
        else if (this == obj)
            result = true;
        else {

            // Ordered cheapest-last: the int comparison runs only after both reference parts
            // matched through their eq methods.
            result = eqLink(this, obj) && eqContentPtr(this, obj) && eqLinkIndex(this, obj);
        }
        return result;
    }

    private static bool eqLink(ContentLinkWithPtr o1, ContentLinkWithPtr o2) {
        RSContentLink o1Link = o1.getLink();
        RSContentLink o2Link = o2.getLink();
        // Two nulls would count as equal, but create and setLink already check the link for null.
        bool result = (o1Link == null ? o2Link == null : (o2Link != null && o1Link.eq(o2Link)));
        return result;
    }
    private static bool eqContentPtr(ContentLinkWithPtr o1, ContentLinkWithPtr o2) {
        RSReportContPtr o1ContentPtr = o1.getContentPtr();
        RSReportContPtr o2ContentPtr = o2.getContentPtr();
        bool result = (o1ContentPtr == null ? o2ContentPtr == null : (o2ContentPtr != null && o1ContentPtr.eq(o2ContentPtr)));
        return result;
    }
    private static bool eqLinkIndex(ContentLinkWithPtr o1, ContentLinkWithPtr o2) {
        int o1LinkIndex = o1.getLinkIndex();
        int o2LinkIndex = o2.getLinkIndex();
        // Plain value comparison, so 0 and -0 style differences cannot arise; 3 equals only 3.
        bool result = (o1LinkIndex == o2LinkIndex);
        return result;
    }
    /// <summary>
    /// Example: a link L, pointer P and index 3 print as "{link=L, contentPtr=P, linkIndex=3}",
    /// each part using its own string form.
    /// </summary>
    public override String ToString() {
        StringBuffer b = new StringBuffer();
        b.append("{");
        b.append("link=");
        b.append(getLink());
        b.append(", ");
        b.append("contentPtr=");
        b.append(getContentPtr());
        b.append(", ");
        b.append("linkIndex=");
        b.append(getLinkIndex());
        b.append("}");
        string result = b.ToString();
        return result;
    }

    /// <summary>
    /// Lazily computed once; the fields are readonly, so the cached value stays valid for the life
    /// of the instance.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int result = TYPE_HASH;
            result ^= link.GetHashCode() + -605876918;
            result ^= contentPtr.GetHashCode() + -1829918459;
            // The index enters the hash directly plus an offset; in the default unchecked context
            // a large index wraps instead of failing.
            result ^= linkIndex + -881071704;
            // A zero result is stored as TYPE_HASH, since zero marks an empty cache.
            hash = result != 0 ? result : TYPE_HASH;
        }
        return hash;
    }

    /// <summary>
    /// Calls ObjectImpl.clone, then returns the shallow copy from object.MemberwiseClone with the
    /// same link, pointer, index and cached hash.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227076)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        object result = base.MemberwiseClone();
        return result;
    }
}
}
