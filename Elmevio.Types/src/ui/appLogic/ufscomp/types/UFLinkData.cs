/*
 * Holds a link as an immutable value: a target SelEntity, a source EntityRef, a RelLink and an
 * optional name string. create and the set methods all go through the private constructor and
 * return new objects. toEnt, fromEnt and relLink must be non-null, while the name may be null, as
 * the OrNull parameters and tryGetUfName show. eq compares the four parts in order through
 * per-field helpers and stops at the first mismatch. GetHashCode mixes the same four parts once
 * and caches the value.
 */
#pragma warning disable 108
namespace elmevio.ui.appLogic.ufscomp.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFLinkData : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed of the hash mix, and the fallback stored when the mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -233188235;
        
        /// <summary>
        /// Hash cache, where 0 means not computed yet.
        /// </summary>
        private int hash;
        
        private readonly elmevio.ui.appLogic.ufscomp.types.SelEntity toEnt;
        
        private readonly elmevio.odl.intf.types.erschema.EntityRef fromEnt;
        
        private readonly elmevio.odl.intf.types.query.RelLink relLink;
        
        /// <summary>
        /// Optional name, and the only field that may be null.
        /// </summary>
        private readonly string ufName;
        
        private  UFLinkData(elmevio.ui.appLogic.ufscomp.types.SelEntity toEnt, elmevio.odl.intf.types.erschema.EntityRef fromEnt, elmevio.odl.intf.types.query.RelLink relLink, string ufName) : 
                base()
        {
            hash = 0;
            this.toEnt = toEnt;
            this.fromEnt = fromEnt;
            this.relLink = relLink;
            this.ufName = ufName;
        }
        
        /// <summary>
        /// Checks the three required references. ufNameOrNull is passed on unchecked, so a null
        /// name is a valid state.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFLinkData create(elmevio.ui.appLogic.ufscomp.types.SelEntity toEnt, elmevio.odl.intf.types.erschema.EntityRef fromEnt, elmevio.odl.intf.types.query.RelLink relLink, string ufNameOrNull)
        {
            schema.runtime.err.SchemaException.ensure((toEnt != null));
            schema.runtime.err.SchemaException.ensure((fromEnt != null));
            schema.runtime.err.SchemaException.ensure((relLink != null));
            elmevio.ui.appLogic.ufscomp.types.UFLinkData result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFLinkData(toEnt, fromEnt, relLink, ufNameOrNull);
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.SelEntity getToEnt()
        {
            elmevio.ui.appLogic.ufscomp.types.SelEntity result;
            result = this.toEnt;
            return result;
        }
        
        public virtual elmevio.odl.intf.types.erschema.EntityRef getFromEnt()
        {
            elmevio.odl.intf.types.erschema.EntityRef result;
            result = this.fromEnt;
            return result;
        }
        
        public virtual elmevio.odl.intf.types.query.RelLink getRelLink()
        {
            elmevio.odl.intf.types.query.RelLink result;
            result = this.relLink;
            return result;
        }
        
        /// <summary>
        /// Returns the name or null, so callers must handle the null case.
        /// </summary>
        public virtual string tryGetUfName()
        {
            string result;
            result = this.ufName;
            return result;
        }
        
        /// <summary>
        /// Returns a copy with a new target. The other three fields carry over unchanged, including
        /// a null name.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFLinkData setToEnt(elmevio.ui.appLogic.ufscomp.types.SelEntity toEnt)
        {
            schema.runtime.err.SchemaException.ensure((toEnt != null));
            elmevio.ui.appLogic.ufscomp.types.UFLinkData result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFLinkData(toEnt, this.fromEnt, this.relLink, this.ufName);
            return result;
        }
        
        /// <summary>
        /// Returns a copy with a new source entity. The new source must be non-null, like in
        /// create.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFLinkData setFromEnt(elmevio.odl.intf.types.erschema.EntityRef fromEnt)
        {
            schema.runtime.err.SchemaException.ensure((fromEnt != null));
            elmevio.ui.appLogic.ufscomp.types.UFLinkData result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFLinkData(this.toEnt, fromEnt, this.relLink, this.ufName);
            return result;
        }
        
        /// <summary>
        /// Returns a copy with a new RelLink. The new link must be non-null; toEnt, fromEnt and the
        /// name are kept.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFLinkData setRelLink(elmevio.odl.intf.types.query.RelLink relLink)
        {
            schema.runtime.err.SchemaException.ensure((relLink != null));
            elmevio.ui.appLogic.ufscomp.types.UFLinkData result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFLinkData(this.toEnt, this.fromEnt, relLink, this.ufName);
            return result;
        }
        
        /// <summary>
        /// Returns a copy with the name replaced. There is no check here, so passing null clears
        /// the name.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFLinkData setUfName(string ufNameOrNull)
        {
            elmevio.ui.appLogic.ufscomp.types.UFLinkData result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFLinkData(this.toEnt, this.fromEnt, this.relLink, ufNameOrNull);
            return result;
        }
        
        public override bool Equals(object obj)
        {
            bool result;
            result = (((obj is elmevio.ui.appLogic.ufscomp.types.UFLinkData)) && (this.eq(((elmevio.ui.appLogic.ufscomp.types.UFLinkData)(obj)))));
            return result;
        }
        
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.UFLinkData obj)
        {
            bool result;
            // A null argument gives false, and the same reference gives true. Otherwise the &&
            // chain stops at the first differing field, checked in the order toEnt, fromEnt,
            // relLink, then name.
            result = ((obj != null) && ((this == obj) || ((elmevio.ui.appLogic.ufscomp.types.UFLinkData.eqToEnt(this, obj) && (elmevio.ui.appLogic.ufscomp.types.UFLinkData.eqFromEnt(this, obj) && (elmevio.ui.appLogic.ufscomp.types.UFLinkData.eqRelLink(this, obj) && elmevio.ui.appLogic.ufscomp.types.UFLinkData.eqUfName(this, obj)))))));
            return result;
        }
        
        private static bool eqToEnt(elmevio.ui.appLogic.ufscomp.types.UFLinkData o1, elmevio.ui.appLogic.ufscomp.types.UFLinkData o2)
        {
            bool result;
            elmevio.ui.appLogic.ufscomp.types.SelEntity e1;
            elmevio.ui.appLogic.ufscomp.types.SelEntity e2;
            e1 = o1.getToEnt();
            e2 = o2.getToEnt();
            // Null-safe pattern shared by the helpers. Both null counts as equal and one null as
            // unequal; otherwise the part's own eq decides.
            result = ((e1 == null) ? (e2 == null) : ((e2 != null) && e1.eq(e2)));
            return result;
        }
        
        private static bool eqFromEnt(elmevio.ui.appLogic.ufscomp.types.UFLinkData o1, elmevio.ui.appLogic.ufscomp.types.UFLinkData o2)
        {
            bool result;
            elmevio.odl.intf.types.erschema.EntityRef e1;
            elmevio.odl.intf.types.erschema.EntityRef e2;
            e1 = o1.getFromEnt();
            e2 = o2.getFromEnt();
            result = ((e1 == null) ? (e2 == null) : ((e2 != null) && e1.eq(e2)));
            return result;
        }
        
        private static bool eqRelLink(elmevio.ui.appLogic.ufscomp.types.UFLinkData o1, elmevio.ui.appLogic.ufscomp.types.UFLinkData o2)
        {
            bool result;
            elmevio.odl.intf.types.query.RelLink e1;
            elmevio.odl.intf.types.query.RelLink e2;
            e1 = o1.getRelLink();
            e2 = o2.getRelLink();
            result = ((e1 == null) ? (e2 == null) : ((e2 != null) && e1.eq(e2)));
            return result;
        }
        
        private static bool eqUfName(elmevio.ui.appLogic.ufscomp.types.UFLinkData o1, elmevio.ui.appLogic.ufscomp.types.UFLinkData o2)
        {
            bool result;
            string e1;
            string e2;
            e1 = o1.tryGetUfName();
            e2 = o2.tryGetUfName();
            // Names are compared by content through StringImpl.equals, not by reference. A null
            // name equals only another null name.
            result = ((e1 == null) ? (e2 == null) : ((e2 != null) && com.ms.vjsharp.lang.StringImpl.equals(e1, e2)));
            return result;
        }
        
        public override string ToString()
        {
            string result;
            java.lang.StringBuffer buf;
            buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("toEnt=");
            buf.append(this.getToEnt());
            buf.append(", ");
            buf.append("fromEnt=");
            buf.append(this.getFromEnt());
            buf.append(", ");
            buf.append("relLink=");
            buf.append(this.getRelLink());
            buf.append(", ");
            buf.append("ufName=");
            // The name slot is always printed, whether or not a name is set.
            buf.append(this.tryGetUfName());
            buf.append("}");
            result = buf.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            int result;
            // Computed on the first call and then cached. Each part's hash is shifted by its own
            // constant before being XORed into TYPE_HASH.
            if ((this.hash == 0))
            {
                result = TYPE_HASH;
                result = (result ^ (this.toEnt.GetHashCode() + -1594787552));
                result = (result ^ (this.fromEnt.GetHashCode() + 1296941457));
                result = (result ^ (this.relLink.GetHashCode() + -1313814301));
                // A null name contributes only the offset constant. Otherwise the name contributes
                // StringImpl.hashCode of the name plus that constant, which keeps the hash in line
                // with eqUfName's content comparison.
                result = (result ^ ((this.ufName != null) ? (com.ms.vjsharp.lang.StringImpl.hashCode(this.ufName) + 2121766412) : 2121766412));
                // Zero is swapped for TYPE_HASH, so the cache never stores the not-yet-computed
                // marker.
                this.hash = ((result != 0) ? result : TYPE_HASH);
            }
            result = this.hash;
            return result;
        }
        
        /// <summary>
        /// Hides object.MemberwiseClone, hence warning 108 being disabled. It returns the shallow
        /// copy from base.MemberwiseClone, which shares all four references and the cached hash
        /// with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result;
            result = base.MemberwiseClone();
            return result;
        }
    }
}
