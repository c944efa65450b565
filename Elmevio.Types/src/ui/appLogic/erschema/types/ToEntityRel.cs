/*
 * Holds an immutable pairing of a relation link with the entity it leads to, where neither part
 * may be null. Objects are made only through create or the two set methods, each of which checks
 * its argument with SchemaException.ensure and builds a new instance instead of changing the
 * current one. Equality walks both fields through their own eq methods, and the hash is worked out
 * on first request and then cached.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;



namespace elmevio.ui.appLogic.erschema.types
{
    public class ToEntityRel:ImmObject
    {
        private const int TYPE_HASH = 305168731;
        /// <summary>
        /// Cached hash; 0 means not yet computed, and GetHashCode is the only writer after
        /// construction.
        /// </summary>
        private int hash;
        private readonly elmevio.odl.intf.types.query.RelLink link;
        private readonly elmevio.odl.intf.types.erschema.EntityRef toEntity;
        
        /// <summary>
        /// Skips the null checks, so it stays private and is reached only after create or a setter
        /// has checked its argument.
        /// </summary>
        private ToEntityRel(elmevio.odl.intf.types.query.RelLink link, elmevio.odl.intf.types.erschema.EntityRef toEntity)
        {
            this.hash = 0;
            this.link = link;
            this.toEntity = toEntity;
        }
        
        public static ToEntityRel create(elmevio.odl.intf.types.query.RelLink link, elmevio.odl.intf.types.erschema.EntityRef toEntity)
        {
            schema.runtime.err.SchemaException.ensure(link != null);
            schema.runtime.err.SchemaException.ensure(toEntity != null);
            ToEntityRel result = new ToEntityRel(link, toEntity);
            return result;
        }
        
        public virtual elmevio.odl.intf.types.query.RelLink getLink()
        {
            elmevio.odl.intf.types.query.RelLink result = this.link;
            return result;
        }
        
        public virtual elmevio.odl.intf.types.erschema.EntityRef getToEntity()
        {
            elmevio.odl.intf.types.erschema.EntityRef result = this.toEntity;
            return result;
        }
        
        /// <summary>
        /// Returns a new object with this link and the existing toEntity; the receiver is left as
        /// it was.
        /// </summary>
        public virtual ToEntityRel setLink(elmevio.odl.intf.types.query.RelLink link)
        {
            schema.runtime.err.SchemaException.ensure(link != null);
            ToEntityRel result = new ToEntityRel(link, this.toEntity);
            return result;
        }
        
        public virtual ToEntityRel setToEntity(elmevio.odl.intf.types.erschema.EntityRef toEntity)
        {
            schema.runtime.err.SchemaException.ensure(toEntity != null);
            ToEntityRel result = new ToEntityRel(this.link, toEntity);
            return result;
        }
        
        public override bool Equals(System.Object obj)
        {
            bool result = obj is ToEntityRel && this.eq((ToEntityRel)obj);
            return result;
        }
        
        /// <summary>
        /// The same reference is equal at once, a null obj is unequal, and otherwise both field
        /// comparisons must hold.
        /// </summary>
        public virtual bool eq(ToEntityRel obj)
        {
            bool result = false;
            result = true && (obj != null && ((this == obj || (ToEntityRel.eqLink(this, obj) && ToEntityRel.eqToEntity(this, obj))))) ? true : false;
            return result;
        }
        
        private static bool eqLink(ToEntityRel o1, ToEntityRel o2)
        {
            elmevio.odl.intf.types.query.RelLink v1 = o1.getLink();
            elmevio.odl.intf.types.query.RelLink v2 = o2.getLink();
            bool result = false;
            // Two nulls match, exactly one null does not, and otherwise RelLink.eq decides.
            result = ((v1 == null ? v2 == null : v2 != null && v1.eq(v2))) ? true : false;
            return result;
        }
        
        private static bool eqToEntity(ToEntityRel o1, ToEntityRel o2)
        {
            elmevio.odl.intf.types.erschema.EntityRef v1 = o1.getToEntity();
            elmevio.odl.intf.types.erschema.EntityRef v2 = o2.getToEntity();
            bool result = false;
            result = ((v1 == null ? v2 == null : v2 != null && v1.eq(v2))) ? true : false;
            return result;
        }
        
        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("link=");
            sb.Append(this.getLink());
            sb.Append(", ");
            sb.Append("toEntity=");
            sb.Append(this.getToEntity());
            sb.Append("}");
            System.String result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            // The type seed is XORed with each field's hash plus a fixed offset; the fields are
            // read without null checks because construction rejects null.
            if (this.hash == 0)
            {
                int hashCode = ToEntityRel.TYPE_HASH;
                hashCode ^= (this.link.GetHashCode() + -605876918);
                hashCode ^= (this.toEntity.GetHashCode() + 612371342);
                // A computed 0 is replaced by TYPE_HASH, since storing 0 would look like an empty
                // cache and force a recompute on every call.
                this.hash = (hashCode == 0 ? ToEntityRel.TYPE_HASH : hashCode);
            }
            int result = this.hash;
            return result;
        }
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            ToEntityRel c = (ToEntityRel)base.MemberwiseClone();
            return c;
        }
    }
}
