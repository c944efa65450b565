/*
 * Pairs a RelLink with the EntityRef it leads to as an immutable value. create and the two setters
 * require non-null arguments and return fresh instances, so a built EntityRel never changes its
 * link or target. Equality compares both fields through per-field helpers. GetHashCode mixes the
 * same two fields into a cached value.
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
    public class EntityRel : ImmObject
    {
        private const int TYPE_HASH = 1263390102;
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly RelLink link;
        private readonly EntityRef toEntity;

        private EntityRel(RelLink link, EntityRef toEntity)
        {
            this.hash = 0;
            this.link = link;
            this.toEntity = toEntity;
        }
        
        /// <summary>
        /// Both arguments must be non-null; GetHashCode relies on this when it calls GetHashCode on
        /// each field.
        /// </summary>
        public static EntityRel create(RelLink link, EntityRef toEntity)
        {
            SchemaException.ensure(link != null);
            SchemaException.ensure(toEntity != null);
            EntityRel entityRel = new EntityRel(link, toEntity);
            return entityRel;
        }
        
        public virtual RelLink getLink()
        {
            RelLink result = this.link;
            return result;
        }
        
        public virtual EntityRef getToEntity()
        {
            EntityRef result = this.toEntity;
            return result;
        }

        /// <summary>
        /// Returns a new pair with the replacement link and the same target. This instance is left
        /// unchanged, and the new one computes its own hash.
        /// </summary>
        public virtual EntityRel setLink(RelLink link)
        {
            SchemaException.ensure(link != null);
            EntityRel result = new EntityRel(link, this.toEntity);
            return result;
        }

        public virtual EntityRel setToEntity(EntityRef toEntity)
        {
            SchemaException.ensure(toEntity != null);
            EntityRel result = new EntityRel(this.link, toEntity);
            return result;
        }
        public override bool Equals(object obj)
        {
            int val_;
            // Succeeds only for another EntityRel whose link and target are equal by eq; null and
            // objects of other types give false.
            if (obj is EntityRel && this.eq((EntityRel)obj))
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
        
        public virtual bool eq(EntityRel obj)
        {
            bool result;
            // A null argument gives false, and the same instance gives true without any field
            // comparison.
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
                // The target is compared only when the links already match.
                if (!EntityRel.eqLink(this, obj) || !EntityRel.eqToEntity(this, obj))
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
        
        private static bool eqLink(EntityRel o1, EntityRel o2)
        {
            RelLink a = o1.getLink();
            RelLink b = o2.getLink();
            int val_;
            // Null on both sides counts as equal and null on one side as unequal; otherwise
            // RelLink.eq decides. eqToEntity below applies the same rules to EntityRef.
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
        
        private static bool eqToEntity(EntityRel o1, EntityRel o2)
        {
            EntityRef a = o1.getToEntity();
            EntityRef b = o2.getToEntity();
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
        
        /// <summary>
        /// Produces {link=..., toEntity=...}, using each field's own ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("link=");
            sb.append((object)this.getLink());
            sb.append(", ");
            sb.append("toEntity=");
            sb.append((object)this.getToEntity());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            int val_;
            // XORs each field's hash, shifted by a per-field constant, into TYPE_HASH and stores
            // the result. A result of 0 is swapped for TYPE_HASH, so the cache is never left
            // holding its not-yet-computed marker.
            if (this.hash == 0)
            {
                val_ = TYPE_HASH;
                val_ = val_ ^ (this.link.GetHashCode() + -605876918);
                val_ = val_ ^ (this.toEntity.GetHashCode() + 612371342);
                val_ = ((val_ != 0) ? val_ : TYPE_HASH);
                this.hash = val_;
            }
            int result = this.hash;
            return result;
        }
        
        /// <summary>
        /// Shallow copy that shares link and toEntity and keeps the cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
