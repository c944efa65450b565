/*
 * Immutable pairing of a GroupCmdEntityItem with an ExprFormat, both required to be non-null by
 * create and by the two setters. Because the fields are readonly, a change means calling setEntity
 * or setFormat and keeping the returned copy, which shares the unchanged field with the original.
 * Equality compares entity and then format through their eq methods, and the cached hash is built
 * from the same two fields.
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
    /// GroupCmdEntityItemWithFormat[entity : GroupCmdEntityItem, format : ExprFormat]
    /// </summary>
    public class GroupCmdEntityItemWithFormat : ImmObject
    {
		#region Fields
        private const int TYPE_HASH = -694954610;
        /// <summary>
        /// Cached hash; zero means it has not been computed.
        /// </summary>
        private int hash;
		#endregion
		#region Instance fields
        readonly GroupCmdEntityItem entity;
        readonly ExprFormat format;
		#endregion

		#region Constructors
        private GroupCmdEntityItemWithFormat(GroupCmdEntityItem entity, ExprFormat format) 
        {
            this.hash = 0;
            this.entity = entity;
            this.format = format;
        }
		#endregion

		#region Factory methods
        /// <summary>
        /// Both arguments are checked through SchemaException.ensure, entity first, before the
        /// private constructor runs.
        /// </summary>
        public static GroupCmdEntityItemWithFormat create(GroupCmdEntityItem entity, ExprFormat format) 
        {
            SchemaException.ensure(entity != null);
            SchemaException.ensure(format != null);
            return new GroupCmdEntityItemWithFormat(entity, format);
        }
		#endregion

		#region Field accessors
        public virtual GroupCmdEntityItem getEntity() { GroupCmdEntityItem result = this.entity; return result; }
        public virtual ExprFormat getFormat() { ExprFormat result = this.format; return result; }
        /// <summary>
        /// Builds a new object holding the given entity and this object's format; the new object
        /// starts with hash zero.
        /// </summary>
        public virtual GroupCmdEntityItemWithFormat setEntity(GroupCmdEntityItem entity) 
        {
            SchemaException.ensure(entity != null);
            return new GroupCmdEntityItemWithFormat(entity, this.format);
        }
        public virtual GroupCmdEntityItemWithFormat setFormat(ExprFormat format) 
        {
            SchemaException.ensure(format != null);
            return new GroupCmdEntityItemWithFormat(this.entity, format);
        }
		#endregion

		#region Algebraic methods
        public override bool Equals(Object obj) 
        {
            return obj is GroupCmdEntityItemWithFormat && this.eq((GroupCmdEntityItemWithFormat)obj);
        }
        /// <summary>
        /// Same-reference calls return true at once; format is compared only after the entities
        /// match.
        /// </summary>
        public virtual bool eq(GroupCmdEntityItemWithFormat obj) 
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqEntity(this, obj) && eqFormat(this, obj);
        }

        private static bool eqEntity(GroupCmdEntityItemWithFormat o1, GroupCmdEntityItemWithFormat o2) {
            GroupCmdEntityItem f1 = o1.getEntity();
            GroupCmdEntityItem f2 = o2.getEntity();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        private static bool eqFormat(GroupCmdEntityItemWithFormat o1, GroupCmdEntityItemWithFormat o2) {
            ExprFormat f1 = o1.getFormat();
            ExprFormat f2 = o2.getFormat();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        /// <summary>
        /// Produces {entity=..., format=...}, where entity prints in its own {linkPath=...,
        /// attr=...} form.
        /// </summary>
        public override String ToString() 
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("entity=");
            sb.append((object)this.getEntity());            sb.append(", ");
            sb.append("format=");
            sb.append((object)this.getFormat());            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() 
        {
            if (this.hash == 0) {
                // XORs each field's hash, offset by a fixed per-field constant, into TYPE_HASH; a
                // zero result is replaced by TYPE_HASH so the cache check keeps working.
                int h = TYPE_HASH;
                h ^= this.entity.GetHashCode() + 1672228147;
                h ^= this.format.GetHashCode() + 1701724487;
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        /// <summary>
        /// Runs ObjectImpl.clone on this instance and returns the base shallow copy, including the
        /// cached hash.
        /// </summary>
        public new virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		#endregion

    }
}
