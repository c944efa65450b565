/*
 * Holds an immutable value made of an EntityRef, an EnvRef, a LinkPath and a boolean domain flag.
 * Instances come only from create, which requires the three references to be non-null. Each setX
 * method returns a new node with that one field replaced, and the receiver stays as it was. Equals
 * and eq compare the four fields through one static helper per field. GetHashCode mixes the same
 * four fields and caches the result in the hash field, so equal nodes hash alike as long as each
 * field type's GetHashCode agrees with its eq.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator.types
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using elmevio.odl.intf.types.erschema;
    using elmevio.odl.intf.types.query;
    using java.lang;
    using java.util;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityRefNode : ImmObject
    {
        private const int TYPE_HASH = 766617522;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed; it is the only field written after
        /// construction, and only GetHashCode writes it.
        /// </summary>
        private int hash;
        private readonly EntityRef type;
        private readonly EnvRef envRef;
        private readonly LinkPath link;
        private readonly bool domain;

        /// <summary>
        /// Private, so every instance goes through create or a setter, which check the arguments
        /// first; hash starts at 0 so the first GetHashCode call computes it.
        /// </summary>
        private EntityRefNode(EntityRef type, EnvRef envRef, LinkPath link, bool domain)
        {
            this.hash = 0;
            this.type = type;
            this.envRef = envRef;
            this.link = link;
            this.domain = domain;
        }

        public static EntityRefNode create(EntityRef type, EnvRef envRef, LinkPath link, bool domain)
        {
            // The three references must be non-null, which lets GetHashCode call GetHashCode on
            // each field without a null check; domain, being a bool, has nothing to check.
            SchemaException.ensure(type != null);
            SchemaException.ensure(envRef != null);
            SchemaException.ensure(link != null);
            SchemaException.ensure(true);
            EntityRefNode entityRefNode = new EntityRefNode(type, envRef, link, domain);
            return entityRefNode;
        }
        
        public virtual EntityRef getType()
        {
            EntityRef result = this.type;
            return result;
        }
        
        public virtual EnvRef getEnvRef()
        {
            EnvRef result = this.envRef;
            return result;
        }
        
        public virtual LinkPath getLink()
        {
            LinkPath result = this.link;
            return result;
        }
        
        public virtual bool getDomain()
        {
            bool result = this.domain;
            return result;
        }

        /// <summary>
        /// Returns a copy with the new type and the other three fields taken from this node. The
        /// copy starts with hash 0, so its hash is computed fresh; setEnvRef, setLink and setDomain
        /// follow the same pattern.
        /// </summary>
        public virtual EntityRefNode setType(EntityRef type)
        {
            SchemaException.ensure(type != null);
            EntityRefNode result = new EntityRefNode(type, this.envRef, this.link, this.domain);
            return result;
        }

        public virtual EntityRefNode setEnvRef(EnvRef envRef)
        {
            SchemaException.ensure(envRef != null);
            EntityRefNode result = new EntityRefNode(this.type, envRef, this.link, this.domain);
            return result;
        }

        public virtual EntityRefNode setLink(LinkPath link)
        {
            SchemaException.ensure(link != null);
            EntityRefNode result = new EntityRefNode(this.type, this.envRef, link, this.domain);
            return result;
        }

        public virtual EntityRefNode setDomain(bool domain)
        {
            SchemaException.ensure(true);
            EntityRefNode result = new EntityRefNode(this.type, this.envRef, this.link, domain);
            return result;
        }
        /// <summary>
        /// True only when obj is an EntityRefNode and eq finds all four fields equal; a null obj
        /// fails the is test and gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            int val_;
            if (obj is EntityRefNode && this.eq((EntityRefNode)obj))
            {
                val_ = 1;
            }
            else
            {
                val_ = 0;
            }
            bool result = val_ != 0;
            return result;
        }
        
        public virtual bool eq(EntityRefNode obj)
        {
            bool result;
            // A null argument is never equal, and the reference test that follows skips the field
            // comparisons when a node is compared with itself.
            if (obj == null)
            {
                result = false;
            }
            else if ((object)this == (object)obj)
            {
                result = true;
            }
            else
            {
                int val_;
                // Stops at the first field that differs, so a node whose type differs never
                // reaches the link comparison.
                if (!EntityRefNode.eqType(this, obj) || !EntityRefNode.eqEnvRef(this, obj) || !EntityRefNode.eqLink(this, obj) || !EntityRefNode.eqDomain(this, obj))
                {
                    val_ = 0;
                }
                else
                {
                    val_ = 1;
                }
                result = (val_ != 0);
            }
            return result;
        }
        
        private static bool eqType(EntityRefNode o1, EntityRefNode o2)
        {
            EntityRef a = o1.getType();
            EntityRef b = o2.getType();
            int val_;
            // Two null types count as equal and a null against a non-null as different; otherwise
            // EntityRef.eq decides. The envRef and link helpers below apply the same rules to
            // their own types.
            if (a == null)
            {
                if (b != null)
                {
                    val_ = 0;
                }
                else
                {
                    val_ = 1;
                }
            }
            else if (b == null || !a.eq(b))
            {
                val_ = 0;
            }
            else
            {
                val_ = 1;
            }
            bool result = val_ != 0;
            return result;
        }
        
        private static bool eqEnvRef(EntityRefNode o1, EntityRefNode o2)
        {
            EnvRef a = o1.getEnvRef();
            EnvRef b = o2.getEnvRef();
            int val_;
            if (a == null)
            {
                if (b != null)
                {
                    val_ = 0;
                }
                else
                {
                    val_ = 1;
                }
            }
            else if (b == null || !a.eq(b))
            {
                val_ = 0;
            }
            else
            {
                val_ = 1;
            }
            bool result = val_ != 0;
            return result;
        }
        
        private static bool eqLink(EntityRefNode o1, EntityRefNode o2)
        {
            LinkPath a = o1.getLink();
            LinkPath b = o2.getLink();
            int val_;
            if (a == null)
            {
                if (b != null)
                {
                    val_ = 0;
                }
                else
                {
                    val_ = 1;
                }
            }
            else if (b == null || !a.eq(b))
            {
                val_ = 0;
            }
            else
            {
                val_ = 1;
            }
            bool result = val_ != 0;
            return result;
        }
        
        private static bool eqDomain(EntityRefNode o1, EntityRefNode o2)
        {
            bool a = o1.getDomain();
            bool b = o2.getDomain();
            bool result = (a == b);
            return result;
        }
        
        /// <summary>
        /// Renders the node as {type=..., envRef=..., link=..., domain=true}, with each reference
        /// shown through its own ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("type=");
            sb.append((object)this.getType());
            sb.append(", ");
            sb.append("envRef=");
            sb.append((object)this.getEnvRef());
            sb.append(", ");
            sb.append("link=");
            sb.append((object)this.getLink());
            sb.append(", ");
            sb.append("domain=");
            sb.append(this.getDomain());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            int val_;
            // Computes the value once and stores it, so later calls return the stored value. Each
            // field's hash is offset by its own constant and XORed into the running value, so the
            // same hash appearing in two different fields does not contribute the same bits.
            if (this.hash == 0)
            {
                val_ = TYPE_HASH;
                val_ = val_ ^ (this.type.GetHashCode() + -605623158);
                val_ = val_ ^ (this.envRef.GetHashCode() + 1672265142);
                val_ = val_ ^ (this.link.GetHashCode() + -605876918);
                // The domain flag contributes one of two fixed constants instead of a hash.
                val_ = val_ ^ ((!this.domain) ? -1644305941 : 1644305940);
                // A result of 0 would look like the not-yet-computed marker and be recomputed on
                // every call, so it is replaced by TYPE_HASH.
                val_ = ((val_ != 0) ? val_ : TYPE_HASH);
                this.hash = val_;
            }
            int result = this.hash;
            return result;
        }
        
        /// <summary>
        /// Returns a shallow copy that shares the same field references and carries over the cached
        /// hash.
        /// </summary>
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
