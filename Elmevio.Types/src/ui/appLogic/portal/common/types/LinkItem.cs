/*
 * Immutable value holding one entry of a link list: its position in that list, its position in the
 * connected content's own link list, the index of that content, and a title. Instances come only
 * from create or from the set methods, each of which builds a fresh object and leaves the receiver
 * unchanged. Equals, eq and GetHashCode all work on the same four fields, so two items with equal
 * fields compare equal and hash alike, which lets list searches match items by value.
 */
namespace elmevio.ui.appLogic.portal.common.types {
    using System;
    using schema.runtime.err;

    /// <summary> One link item, representing a single link from the link list.  </summary>
    public class LinkItem : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Starting value for GetHashCode, and also the value stored when the mixed hash comes out
        /// as 0.
        /// </summary>
        private const int TYPE_HASH = 1258518093;

        /// <summary>
        /// Lazily filled cache for GetHashCode, where 0 means not yet computed; it is the only
        /// field written after construction.
        /// </summary>
        private int hash;

        /// <summary> Index of this link in the link list.   </summary>
        private readonly int linkIndexInList;

        /// <summary> Index of this link in the connected content's link list.   </summary>
        private readonly int linkIndexInContent;

        /// <summary> Index of the connected content in the content list.   </summary>
        private readonly int contentIndex;

        /// <summary> Content/link item title.    </summary>
        private readonly string title;

        /// <summary>
        /// Private, so every instance is made through create or a set method, both of which test
        /// the title.
        /// </summary>
        private LinkItem(int linkIndexInList, int linkIndexInContent, int contentIndex, string title) {
            this.linkIndexInList = linkIndexInList;
            this.linkIndexInContent = linkIndexInContent;
            this.contentIndex = contentIndex;
            this.title = title;
        }

        /// <summary> Creates an instance of the LinkItem.  </summary>
        /// <param name="linkIndexInList">  Index of this link in the link list.   </param>
        /// <param name="linkIndexInContent">  Index of this link in the connected content's link list.   </param>
        /// <param name="contentIndex">  Index of the connected content in the content list.   </param>
        /// <param name="title">  Content/link item title.    </param>
        public static LinkItem create(int linkIndexInList, int linkIndexInContent, int contentIndex, String title) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // The title is the only argument actually tested; the three indexes take any int,
            // negative values included.
            SchemaException.ensure(title != null);
            return new LinkItem(linkIndexInList, linkIndexInContent, contentIndex, title);
        }

        public virtual int getLinkIndexInList() {
            return linkIndexInList;
        }

        public virtual int getLinkIndexInContent() {
            return linkIndexInContent;
        }

        public virtual int getContentIndex() {
            return contentIndex;
        }

        public virtual String getTitle() {
            return title;
        }

        /// <summary>
        /// Like every set method, this returns a new item and leaves this one, including its cached
        /// hash, untouched.
        /// </summary>
        public virtual LinkItem setLinkIndexInList(int linkIndexInList) {
            SchemaException.ensure(true);
            return new LinkItem(linkIndexInList, this.linkIndexInContent, this.contentIndex, this.title);
        }

        public virtual LinkItem setLinkIndexInContent(int linkIndexInContent) {
            SchemaException.ensure(true);
            return new LinkItem(this.linkIndexInList, linkIndexInContent, this.contentIndex, this.title);
        }

        public virtual LinkItem setContentIndex(int contentIndex) {
            SchemaException.ensure(true);
            return new LinkItem(this.linkIndexInList, this.linkIndexInContent, contentIndex, this.title);
        }

        public virtual LinkItem setTitle(String title) {
            SchemaException.ensure(title != null);
            return new LinkItem(this.linkIndexInList, this.linkIndexInContent, this.contentIndex, title);
        }

        public override bool Equals(object obj) {
            return (obj is LinkItem) && eq((LinkItem)obj);
        }

        /// <summary>
        /// A reference match short-circuits; otherwise all four fields must match, the ints by
        /// value and the title by ordinal string equality.
        /// </summary>
        public virtual bool eq(LinkItem obj) {
            if (obj == null) return false;
            if (obj == this) return true;
            return (eqLinkIndexInList(this, obj)) && (eqLinkIndexInContent(this, obj)) && (eqContentIndex(this, obj)) && (eqTitle(this, obj));
        }

        private static bool eqLinkIndexInList(LinkItem o1, LinkItem o2) {
            int v1 = o1.getLinkIndexInList();
            int v2 = o2.getLinkIndexInList();
            return (v1 == v2);
        }

        private static bool eqLinkIndexInContent(LinkItem o1, LinkItem o2) {
            int v1 = o1.getLinkIndexInContent();
            int v2 = o2.getLinkIndexInContent();
            return (v1 == v2);
        }

        private static bool eqContentIndex(LinkItem o1, LinkItem o2) {
            int v1 = o1.getContentIndex();
            int v2 = o2.getContentIndex();
            return (v1 == v2);
        }

        private static bool eqTitle(LinkItem o1, LinkItem o2) {
            String v1 = o1.getTitle();
            String v2 = o2.getTitle();
            // The null branches only matter if a title were null, since create and setTitle both
            // test it.
            return ((v1 == null) ? (v2 == null) : (v2 != null && v1.Equals(v2)));
        }

        /// <summary>
        /// Produces text such as {linkIndexInList=3, linkIndexInContent=0, contentIndex=1,
        /// title=News}.
        /// </summary>
        public override String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("linkIndexInList=");
            sb.Append(getLinkIndexInList());
            sb.Append(", ");
            sb.Append("linkIndexInContent=");
            sb.Append(getLinkIndexInContent());
            sb.Append(", ");
            sb.Append("contentIndex=");
            sb.Append(getContentIndex());
            sb.Append(", ");
            sb.Append("title=");
            sb.Append(getTitle());
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Each field plus its own constant is XORed into TYPE_HASH, with int additions wrapping on
        /// overflow in the default unchecked context. A result of 0 is replaced by TYPE_HASH, so
        /// the cache is never mistaken for empty and recomputed on every call.
        /// </summary>
        public override int GetHashCode() {
            int h;
            if (hash == 0) {
                h = TYPE_HASH;
                h ^= linkIndexInList + -922480853;
                h ^= linkIndexInContent + -1656672564;
                h ^= contentIndex + -1916668631;
                h ^= ((title == null) ? 0 : title.GetHashCode()) + -1594921208;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Exposes the protected object method publicly; the copy is shallow and carries the cached
        /// hash along, which stays valid because the fields are readonly.
        /// </summary>
        new public virtual Object MemberwiseClone() {
            return base.MemberwiseClone();
        }
    }
}
