/*
 * Holds an immutable triple: an IterRef baseRef together with two ContentExprs, one for header and
 * footer and one for detail. None of the three may be null. New values come from create, and each
 * set method returns a fresh triple with one member swapped. Equality checks all three members
 * through their eq methods, and the hash code combines all three and is cached after the first
 * call.
 */
namespace elmevio.manip.intf.types {
    using java.lang;

    // BaseRefContentExprs
    /// <exclude/>
    public class BaseRefContentExprs : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the hash mix and the value stored when that mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -486545113;
        /// <summary>
        /// Lazily filled cache of the hash code, where zero means not yet computed.
        /// </summary>
        private int hash;
        private readonly elmevio.reportschema.document.IterRef baseRef;
        private readonly ContentExprs headerFooterExprs;
        private readonly ContentExprs detailExprs;
        /// <summary>
        /// Private, so every instance passes the non-null checks in create or a set method.
        /// </summary>
        private BaseRefContentExprs(elmevio.reportschema.document.IterRef baseRef, ContentExprs headerFooterExprs, ContentExprs detailExprs) {
            this.hash = 0;
            this.baseRef = baseRef;
            this.headerFooterExprs = headerFooterExprs;
            this.detailExprs = detailExprs;
        }
    
        /// <summary>
        /// Checks baseRef, then headerFooterExprs, then detailExprs, so the first null argument is
        /// the one that fails.
        /// </summary>
        public static BaseRefContentExprs create(elmevio.reportschema.document.IterRef baseRef, ContentExprs headerFooterExprs, ContentExprs detailExprs) {
            schema.runtime.err.SchemaException.ensure(baseRef != null);
            schema.runtime.err.SchemaException.ensure(headerFooterExprs != null);
            schema.runtime.err.SchemaException.ensure(detailExprs != null);
            BaseRefContentExprs res = new BaseRefContentExprs(baseRef, headerFooterExprs, detailExprs);
            return res;
        }

        public virtual elmevio.reportschema.document.IterRef getBaseRef() {
            elmevio.reportschema.document.IterRef res = baseRef;
            return res;
        }

        public virtual ContentExprs getHeaderFooterExprs() {
            ContentExprs res = headerFooterExprs;
            return res;
        }

        public virtual ContentExprs getDetailExprs() {
            ContentExprs res = detailExprs;
            return res;
        }

        /// <summary>
        /// Returns a new triple holding the given baseRef and this triple's two ContentExprs; the
        /// receiver does not change.
        /// </summary>
        public virtual BaseRefContentExprs setBaseRef(elmevio.reportschema.document.IterRef baseRef) {
            schema.runtime.err.SchemaException.ensure(baseRef != null);
            BaseRefContentExprs res = new BaseRefContentExprs(baseRef, headerFooterExprs, detailExprs);
            return res;
        }

        public virtual BaseRefContentExprs setHeaderFooterExprs(ContentExprs headerFooterExprs) {
            schema.runtime.err.SchemaException.ensure(headerFooterExprs != null);
            BaseRefContentExprs res = new BaseRefContentExprs(baseRef, headerFooterExprs, detailExprs);
            return res;
        }

        public virtual BaseRefContentExprs setDetailExprs(ContentExprs detailExprs) {
            schema.runtime.err.SchemaException.ensure(detailExprs != null);
            BaseRefContentExprs res = new BaseRefContentExprs(baseRef, headerFooterExprs, detailExprs);
            return res;
        }

        public override bool Equals(object obj) {
            bool res = ((obj is BaseRefContentExprs) && eq((BaseRefContentExprs)obj));
            return res;
        }

        /// <summary>
        /// Null gives false, the same reference gives true, and otherwise baseRef,
        /// headerFooterExprs and detailExprs must all match; the &amp;&amp; chain stops at the
        /// first mismatch.
        /// </summary>
        public virtual bool eq(BaseRefContentExprs obj) {
            bool res;
            if (obj == null) {
                res = false;
            }
            else if ((object)this == (object)obj) {
                res = true;
            }
            else {
                res = (eqBaseRef(this, obj)==true && eqHeaderFooterExprs(this, obj)==true && eqDetailExprs(this, obj)==true);
            }
            return res;
        }

        private static bool eqBaseRef(BaseRefContentExprs o1, BaseRefContentExprs o2) {
            elmevio.reportschema.document.IterRef t1 = o1.getBaseRef();
            elmevio.reportschema.document.IterRef t2 = o2.getBaseRef();
            bool res = (t1==null ? t2==null : t2!=null && t1.eq(t2));
            return res;
        }
        
        private static bool eqHeaderFooterExprs(BaseRefContentExprs o1, BaseRefContentExprs o2) {
            ContentExprs t1 = o1.getHeaderFooterExprs();
            ContentExprs t2 = o2.getHeaderFooterExprs();
            bool res = (t1==null ? t2==null : t2!=null && t1.eq(t2));
            return res;
        }
        
        private static bool eqDetailExprs(BaseRefContentExprs o1, BaseRefContentExprs o2) {
            ContentExprs t1 = o1.getDetailExprs();
            ContentExprs t2 = o2.getDetailExprs();
            bool res = (t1==null ? t2==null : t2!=null && t1.eq(t2));
            return res;
        }

        /// <summary>
        /// Produces text such as {baseRef=B, headerFooterExprs=H, detailExprs=D}, with each part
        /// taken from that member's own string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("baseRef="+"");
            buf.append((object)getBaseRef());
            buf.append(", ");
            buf.append("headerFooterExprs="+"");
            buf.append((object)getHeaderFooterExprs());
            buf.append(", ");
            buf.append("detailExprs="+"");
            buf.append((object)getDetailExprs());
            buf.append("}");
            string res = buf.ToString();
            return res;
        }


        /// <summary>
        /// XORs TYPE_HASH with each member's hash plus a fixed per-member offset. Because equal
        /// triples have equal members under eq, they give equal hashes as long as those members'
        /// hashes agree with their eq.
        /// </summary>
        public override int GetHashCode() {
            int h = hash;
            if (h == 0) {
                h = TYPE_HASH;
                h = h ^ (baseRef.GetHashCode()+(int)1558666418);
                h = h ^ (headerFooterExprs.GetHashCode()+(int)-25720794);
                h = h ^ (detailExprs.GetHashCode()+(int)1717374973);
                // A zero result is stored as TYPE_HASH, because zero in the hash field means "not
                // computed" and would cause a recalculation on every call.
                hash = h==0 ? TYPE_HASH : h;
            }
            return hash;
        }

        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone after ObjectImpl.clone is called on
        /// this object; the copy shares the three members and the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
