/*
 * Immutable pair of a LinkPath and an AttrRef, both required to be non-null by create and by each
 * setter. A setter returns a new instance with one field swapped and the other copied, so existing
 * instances and their cached hashes stay valid. Equality checks linkPath first and attr second
 * with each type's eq, and GetHashCode mixes the same two fields.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;

namespace elmevio.reportschema
{

    /// <summary>
    /// GroupCmdEntityItem[linkPath : LinkPath, attr : AttrRef]
    /// </summary>
    public class GroupCmdEntityItem : ImmObject
    {
		#region Fields
        private const int TYPE_HASH = 458588753;
        /// <summary>
        /// Lazily filled hash; zero marks it as not yet computed.
        /// </summary>
        private int hash;
		#endregion
		#region Instance fields
        readonly LinkPath linkPath;
        readonly AttrRef attr;
		#endregion

		#region Constructors
        private GroupCmdEntityItem(LinkPath linkPath, AttrRef attr) 
        {
            this.hash = 0;
            this.linkPath = linkPath;
            this.attr = attr;
        }
		#endregion

		#region Factory methods
        /// <summary>
        /// Checks linkPath before attr, so when both are null the failure comes from the linkPath
        /// check.
        /// </summary>
        public static GroupCmdEntityItem create(LinkPath linkPath, AttrRef attr) 
        {
            SchemaException.ensure(linkPath != null);
            SchemaException.ensure(attr != null);
            return new GroupCmdEntityItem(linkPath, attr);
        }
		#endregion

		#region Field accessors
        public virtual LinkPath getLinkPath() { LinkPath result = this.linkPath; return result; }
        public virtual AttrRef getAttr() { AttrRef result = this.attr; return result; }
        public virtual GroupCmdEntityItem setLinkPath(LinkPath linkPath) 
        {
            SchemaException.ensure(linkPath != null);
            return new GroupCmdEntityItem(linkPath, this.attr);
        }
        public virtual GroupCmdEntityItem setAttr(AttrRef attr) 
        {
            SchemaException.ensure(attr != null);
            return new GroupCmdEntityItem(this.linkPath, attr);
        }
		#endregion

		#region Algebraic methods
        public override bool Equals(Object obj) 
        {
            return obj is GroupCmdEntityItem && this.eq((GroupCmdEntityItem)obj);
        }
        /// <summary>
        /// Returns true at once for the same reference; otherwise attr is compared only when the
        /// link paths already match.
        /// </summary>
        public virtual bool eq(GroupCmdEntityItem obj) 
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqLinkPath(this, obj) && eqAttr(this, obj);
        }

        private static bool eqLinkPath(GroupCmdEntityItem o1, GroupCmdEntityItem o2) {
            LinkPath f1 = o1.getLinkPath();
            LinkPath f2 = o2.getLinkPath();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        private static bool eqAttr(GroupCmdEntityItem o1, GroupCmdEntityItem o2) {
            AttrRef f1 = o1.getAttr();
            AttrRef f2 = o2.getAttr();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        /// <summary>
        /// Yields text shaped like {linkPath=..., attr=...}.
        /// </summary>
        public override String ToString() 
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("linkPath=");
            sb.append((object)this.getLinkPath());            sb.append(", ");
            sb.append("attr=");
            sb.append((object)this.getAttr());            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() 
        {
            if (this.hash == 0) {
                // Starts at TYPE_HASH and XORs in each field's hash after adding a separate fixed
                // offset for each field.
                int h = TYPE_HASH;
                h ^= this.linkPath.GetHashCode() + -305319793;
                h ^= this.attr.GetHashCode() + -606193855;
                // Zero is swapped for TYPE_HASH so a stored value never looks uncomputed.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this instance, then returns the base shallow copy, which keeps
        /// the same field references and cached hash.
        /// </summary>
        public new virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		#endregion

    }
}
