/*
 * Holds an immutable pair of an EnvRefKind and a StringArray path, and neither may be null.
 * Instances come only from create or from the set methods, and each of these builds a new object
 * rather than changing this one. Equality compares both members with their own eq methods. The
 * hash code is built from the same two members on first use and then cached.
 */
namespace elmevio.manip.impl.types {
    using java.lang;

    // VarRefPath
    /// <exclude/>
    public class VarRefPath : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 616280657;
        /// <summary>
        /// Cached hash code, where zero means not yet computed; GetHashCode therefore never stores
        /// zero.
        /// </summary>
        private int hash;
        private readonly elmevio.odl.intf.types.query.EnvRefKind envRef;
        private readonly StringArray path;
        /// <summary>
        /// Private, so every instance goes through create or a set method and their non-null
        /// checks.
        /// </summary>
        private VarRefPath(elmevio.odl.intf.types.query.EnvRefKind envRef, StringArray path) {
            this.hash = 0;
            this.envRef = envRef;
            this.path = path;
        }
    
        public static VarRefPath create(elmevio.odl.intf.types.query.EnvRefKind envRef, StringArray path) {
            schema.runtime.err.SchemaException.ensure(envRef != null);
            schema.runtime.err.SchemaException.ensure(path != null);
            VarRefPath res = new VarRefPath(envRef, path);
            return res;
        }

        public virtual elmevio.odl.intf.types.query.EnvRefKind getEnvRef() {
            elmevio.odl.intf.types.query.EnvRefKind res = envRef;
            return res;
        }

        public virtual StringArray getPath() {
            StringArray res = path;
            return res;
        }

        /// <summary>
        /// Leaves this object as it is and returns a new one that reuses the current path; the new
        /// object's cached hash starts again at zero.
        /// </summary>
        public virtual VarRefPath setEnvRef(elmevio.odl.intf.types.query.EnvRefKind envRef) {
            schema.runtime.err.SchemaException.ensure(envRef != null);
            VarRefPath res = new VarRefPath(envRef, path);
            return res;
        }

        public virtual VarRefPath setPath(StringArray path) {
            schema.runtime.err.SchemaException.ensure(path != null);
            VarRefPath res = new VarRefPath(envRef, path);
            return res;
        }

        public override bool Equals(object obj) {
            bool res = ((obj is VarRefPath) && eq((VarRefPath)obj));
            return res;
        }

        /// <summary>
        /// Returns false for null and true for the same reference without looking at members;
        /// otherwise envRef and then path must both match by their own eq.
        /// </summary>
        public virtual bool eq(VarRefPath obj) {
            bool res;
            if (obj == null) {
                res = false;
            }
            else if ((object)this == (object)obj) {
                res = true;
            }
            else {
                res = (eqEnvRef(this, obj)==true && eqPath(this, obj)==true);
            }
            return res;
        }

        private static bool eqEnvRef(VarRefPath o1, VarRefPath o2) {
            elmevio.odl.intf.types.query.EnvRefKind t1 = o1.getEnvRef();
            elmevio.odl.intf.types.query.EnvRefKind t2 = o2.getEnvRef();
            bool res = (t1==null ? t2==null : t2!=null && t1.eq(t2));
            return res;
        }
        
        private static bool eqPath(VarRefPath o1, VarRefPath o2) {
            StringArray t1 = o1.getPath();
            StringArray t2 = o2.getPath();
            bool res = (t1==null ? t2==null : t2!=null && t1.eq(t2));
            return res;
        }

        /// <summary>
        /// Produces text like {envRef=X, path=Y}, where X and Y come from each member's own string
        /// form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("envRef="+"");
            buf.append((object)getEnvRef());
            buf.append(", ");
            buf.append("path="+"");
            buf.append((object)getPath());
            buf.append("}");
            string res = buf.ToString();
            return res;
        }


        /// <summary>
        /// XORs each member's hash, offset by a fixed constant, into TYPE_HASH; it can call
        /// GetHashCode on both members directly because construction rejects null.
        /// </summary>
        public override int GetHashCode() {
            int h = hash;
            if (h == 0) {
                h = TYPE_HASH;
                h = h ^ (envRef.GetHashCode()+(int)1672265142);
                h = h ^ (path.GetHashCode()+(int)-605765259);
                hash = h==0 ? TYPE_HASH : h;
            }
            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this object, then returns the shallow copy from
        /// base.MemberwiseClone, which shares the members and the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
