/*
 * Holds an immutable triple of two integer indexes and an RSSel. Only the RSSel is checked for
 * null through SchemaException.ensure; both indexes go through ensure(true) and accept any int.
 * Every setter returns a new instance with one field replaced and the others copied from the
 * current one. eq compares selIndex, then contentIndex, then the selection. GetHashCode mixes the
 * same three values and caches the result.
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


namespace elmevio.manip.intf.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class ContentSelPtr : ImmObject {
    private const int TYPE_HASH = 458570221;
    private int hash;
    /// <summary>
    /// Any int is accepted and kept as given; nothing here checks it against the selection.
    /// </summary>
    private readonly int selIndex;
    /// <summary>
    /// Likewise unchecked; it is compared and hashed as a plain int.
    /// </summary>
    private readonly int contentIndex;
    private readonly RSSel sel;

    private ContentSelPtr(int selIndex, int contentIndex, RSSel sel) {
        hash = 0;
        this.selIndex = selIndex;
        this.contentIndex = contentIndex;
        this.sel = sel;
    }

    public static ContentSelPtr create(int selIndex, int contentIndex, RSSel sel) {
        // The two ensure(true) calls stand for the two int parameters and never fail; only the sel
        // check below can reject input.
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(sel != null);
        ContentSelPtr result = new ContentSelPtr(selIndex, contentIndex, sel);
        return result;
    }

    public virtual int getSelIndex() {
        int result = selIndex;
        return result;
    }

    public virtual int getContentIndex() {
        int result = contentIndex;
        return result;
    }

    public virtual RSSel getSel() {
        RSSel result = sel;
        return result;
    }

    public virtual ContentSelPtr setSelIndex(int selIndex) {
        SchemaException.ensure(true);
        ContentSelPtr result = new ContentSelPtr(selIndex, contentIndex, sel);
        return result;
    }

    public virtual ContentSelPtr setContentIndex(int contentIndex) {
        SchemaException.ensure(true);
        ContentSelPtr result = new ContentSelPtr(selIndex, contentIndex, sel);
        return result;
    }

    /// <summary>
    /// Returns a copy with the new selection and both indexes unchanged; a null sel is checked
    /// before construction.
    /// </summary>
    public virtual ContentSelPtr setSel(RSSel sel) {
        SchemaException.ensure(sel != null);
        ContentSelPtr result = new ContentSelPtr(selIndex, contentIndex, sel);
        return result;
    }

    public override bool Equals(Object obj) {
        bool result = (obj is ContentSelPtr && eq((ContentSelPtr)obj));
        return result;
    }

    public virtual bool eq(ContentSelPtr obj) {
        bool result;
        if (obj == null)
            result = false;
        else if (this == obj)
            result = true;
        else {

            // The cheap int comparisons run first, so the RSSel eq call happens only when both
            // indexes already match.
            result = eqSelIndex(this, obj) && eqContentIndex(this, obj) && eqSel(this, obj);
        }
        return result;
    }

    private static bool eqSelIndex(ContentSelPtr o1, ContentSelPtr o2) {
        int o1SelIndex = o1.getSelIndex();
        int o2SelIndex = o2.getSelIndex();
        bool result = (o1SelIndex == o2SelIndex);
        return result;
    }
    private static bool eqContentIndex(ContentSelPtr o1, ContentSelPtr o2) {
        int o1ContentIndex = o1.getContentIndex();
        int o2ContentIndex = o2.getContentIndex();
        bool result = (o1ContentIndex == o2ContentIndex);
        return result;
    }
    private static bool eqSel(ContentSelPtr o1, ContentSelPtr o2) {
        RSSel o1Sel = o1.getSel();
        RSSel o2Sel = o2.getSel();
        // Null handling is symmetric, but sel cannot be null in objects built through create or
        // setSel.
        bool result = (o1Sel == null ? o2Sel == null : (o2Sel != null && o1Sel.eq(o2Sel)));
        return result;
    }
    /// <summary>
    /// Example: indexes 2 and 5 with selection S print as "{selIndex=2, contentIndex=5, sel=S}".
    /// </summary>
    public override String ToString() {
        StringBuffer b = new StringBuffer();
        b.append("{");
        b.append("selIndex=");
        b.append(getSelIndex());
        b.append(", ");
        b.append("contentIndex=");
        b.append(getContentIndex());
        b.append(", ");
        b.append("sel=");
        b.append(getSel());
        b.append("}");
        string result = b.ToString();
        return result;
    }

    /// <summary>
    /// Computed once on first use and then reused, since all three fields are readonly.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int result = TYPE_HASH;
            // Each index is added to its own offset before the XOR, so swapping selIndex and
            // contentIndex generally changes the hash.
            result ^= selIndex + -333358616;
            result ^= contentIndex + -1916668631;
            result ^= sel.GetHashCode() + 1227388170;
            // A zero result is replaced by TYPE_HASH to keep zero free as the "not computed"
            // marker.
            hash = result != 0 ? result : TYPE_HASH;
        }
        return hash;
    }

    /// <summary>
    /// Calls ObjectImpl.clone, then returns object.MemberwiseClone's shallow copy, which shares the
    /// RSSel reference.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227076)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        object result = base.MemberwiseClone();
        return result;
    }
}
}
