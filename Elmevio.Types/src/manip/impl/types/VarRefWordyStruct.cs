/*
 * Holds an immutable record of a string mainId and three VarRef values named value, major and
 * minor, none of which may be null. Values are built only through create or the four set methods,
 * and each set method returns a new record that differs in one member. Equality and the hash code
 * both cover all four members. The string member goes through the J# StringImpl helpers for its
 * comparison and hash, and the VarRef members use their own eq and GetHashCode. The hash is
 * computed lazily and cached in the hash field.
 */
namespace elmevio.manip.impl.types {
    using java.lang;

    // VarRefWordyStruct
    /// <exclude/>
    public class VarRefWordyStruct : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the hash and the value stored when the XOR mix happens to come out as zero.
        /// </summary>
        private const int TYPE_HASH = -845464648;
        /// <summary>
        /// Zero means the hash has not been computed yet; it is filled in on the first GetHashCode
        /// call.
        /// </summary>
        private int hash;
        private readonly string mainId;
        private readonly elmevio.reportschema.document.VarRef value;
        private readonly elmevio.reportschema.document.VarRef major;
        private readonly elmevio.reportschema.document.VarRef minor;
        /// <summary>
        /// Private, so the non-null checks in create and the set methods cover every instance.
        /// </summary>
        private VarRefWordyStruct(string mainId, elmevio.reportschema.document.VarRef value, elmevio.reportschema.document.VarRef major, elmevio.reportschema.document.VarRef minor) {
            this.hash = 0;
            this.mainId = mainId;
            this.value = value;
            this.major = major;
            this.minor = minor;
        }
    
        /// <summary>
        /// All four arguments must be non-null, or the matching ensure check fails before any
        /// object is made.
        /// </summary>
        public static VarRefWordyStruct create(string mainId, elmevio.reportschema.document.VarRef value, elmevio.reportschema.document.VarRef major, elmevio.reportschema.document.VarRef minor) {
            schema.runtime.err.SchemaException.ensure(mainId != null);
            schema.runtime.err.SchemaException.ensure(value != null);
            schema.runtime.err.SchemaException.ensure(major != null);
            schema.runtime.err.SchemaException.ensure(minor != null);
            VarRefWordyStruct res = new VarRefWordyStruct(mainId, value, major, minor);
            return res;
        }

        public virtual string getMainId() {
            string res = mainId;
            return res;
        }

        public virtual elmevio.reportschema.document.VarRef getValue() {
            elmevio.reportschema.document.VarRef res = value;
            return res;
        }

        public virtual elmevio.reportschema.document.VarRef getMajor() {
            elmevio.reportschema.document.VarRef res = major;
            return res;
        }

        public virtual elmevio.reportschema.document.VarRef getMinor() {
            elmevio.reportschema.document.VarRef res = minor;
            return res;
        }

        /// <summary>
        /// Returns a new record with mainId replaced and value, major and minor reused; this record
        /// is left as it is.
        /// </summary>
        public virtual VarRefWordyStruct setMainId(string mainId) {
            schema.runtime.err.SchemaException.ensure(mainId != null);
            VarRefWordyStruct res = new VarRefWordyStruct(mainId, value, major, minor);
            return res;
        }

        public virtual VarRefWordyStruct setValue(elmevio.reportschema.document.VarRef value) {
            schema.runtime.err.SchemaException.ensure(value != null);
            VarRefWordyStruct res = new VarRefWordyStruct(mainId, value, major, minor);
            return res;
        }

        public virtual VarRefWordyStruct setMajor(elmevio.reportschema.document.VarRef major) {
            schema.runtime.err.SchemaException.ensure(major != null);
            VarRefWordyStruct res = new VarRefWordyStruct(mainId, value, major, minor);
            return res;
        }

        public virtual VarRefWordyStruct setMinor(elmevio.reportschema.document.VarRef minor) {
            schema.runtime.err.SchemaException.ensure(minor != null);
            VarRefWordyStruct res = new VarRefWordyStruct(mainId, value, major, minor);
            return res;
        }

        public override bool Equals(object obj) {
            bool res = ((obj is VarRefWordyStruct) && eq((VarRefWordyStruct)obj));
            return res;
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise the members are compared
        /// in the order mainId, value, major, minor, and comparison stops at the first mismatch
        /// because of the &amp;&amp; chain.
        /// </summary>
        public virtual bool eq(VarRefWordyStruct obj) {
            bool res;
            if (obj == null) {
                res = false;
            }
            else if ((object)this == (object)obj) {
                res = true;
            }
            else {
                res = (eqMainId(this, obj)==true && eqValue(this, obj)==true && eqMajor(this, obj)==true && eqMinor(this, obj)==true);
            }
            return res;
        }

        /// <summary>
        /// Compares the strings by content through StringImpl.equals, not by reference, so two
        /// separately built but equal ids match.
        /// </summary>
        private static bool eqMainId(VarRefWordyStruct o1, VarRefWordyStruct o2) {
            string t1 = o1.getMainId();
            string t2 = o2.getMainId();
            bool res = (t1==null ? t2==null : t2!=null && com.ms.vjsharp.lang.StringImpl.equals(t1, (object)(t2)));
            return res;
        }
        
        private static bool eqValue(VarRefWordyStruct o1, VarRefWordyStruct o2) {
            elmevio.reportschema.document.VarRef t1 = o1.getValue();
            elmevio.reportschema.document.VarRef t2 = o2.getValue();
            bool res = (t1==null ? t2==null : t2!=null && t1.eq(t2));
            return res;
        }
        
        private static bool eqMajor(VarRefWordyStruct o1, VarRefWordyStruct o2) {
            elmevio.reportschema.document.VarRef t1 = o1.getMajor();
            elmevio.reportschema.document.VarRef t2 = o2.getMajor();
            bool res = (t1==null ? t2==null : t2!=null && t1.eq(t2));
            return res;
        }
        
        private static bool eqMinor(VarRefWordyStruct o1, VarRefWordyStruct o2) {
            elmevio.reportschema.document.VarRef t1 = o1.getMinor();
            elmevio.reportschema.document.VarRef t2 = o2.getMinor();
            bool res = (t1==null ? t2==null : t2!=null && t1.eq(t2));
            return res;
        }

        /// <summary>
        /// Produces text such as {mainId=a, value=V, major=M, minor=N}; mainId is appended as a
        /// string, and the three VarRefs use their own string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("mainId="+"");
            buf.append(getMainId());
            buf.append(", ");
            buf.append("value="+"");
            buf.append((object)getValue());
            buf.append(", ");
            buf.append("major="+"");
            buf.append((object)getMajor());
            buf.append(", ");
            buf.append("minor="+"");
            buf.append((object)getMinor());
            buf.append("}");
            string res = buf.ToString();
            return res;
        }


        /// <summary>
        /// Starts from TYPE_HASH and XORs in each member's hash plus its own fixed offset. mainId's
        /// hash comes from StringImpl.hashCode so that it agrees with the StringImpl.equals
        /// comparison in eqMainId.
        /// </summary>
        public override int GetHashCode() {
            int h = hash;
            if (h == 0) {
                h = TYPE_HASH;
                h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(mainId)+(int)1888931332);
                h = h ^ (value.GetHashCode()+(int)-1593319903);
                h = h ^ (major.GetHashCode()+(int)-1601633687);
                h = h ^ (minor.GetHashCode()+(int)-1601391515);
                // A zero result is replaced by TYPE_HASH; otherwise a zero would look like "not
                // computed" and be recalculated on every call.
                hash = h==0 ? TYPE_HASH : h;
            }
            return hash;
        }

        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone after ObjectImpl.clone is called on
        /// this object; the copy shares all four members and the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
