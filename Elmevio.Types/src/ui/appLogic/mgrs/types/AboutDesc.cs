/*
 * Bundles seven fields into one immutable value: six strings and RegistrationData references plus
 * an int logo value. create and every setter pass a non-null test to SchemaException.ensure for
 * each reference argument before building an object. Each setter rebuilds the value with one field
 * replaced and the other six copied. eq compares strings by content through StringImpl.equals and
 * the registration data through RegistrationData.eq, stopping at the first difference. GetHashCode
 * mixes the same seven fields and caches the result in the hash field, with 0 reserved to mean not
 * yet computed.
 */
namespace elmevio.ui.appLogic.mgrs.types {
    using schema.runtime;
    using schema.runtime.err;
    using ocean.common;
    using com.ms.vjsharp.cor;
    using java.lang;
    using schema.runtime.datatypes;
    using com.ms.vjsharp.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AboutDesc : ImmObject {
        
        private const int TYPE_HASH = 663824286;
        
        /// <summary>
        /// Lazily filled hash cache, 0 until GetHashCode first runs. Every new instance, including
        /// setter results, starts at 0 again.
        /// </summary>
        private int hash;
        
        private readonly string appname;
        
        private readonly string version;
        
        private readonly string build;
        
        /// <summary>
        /// The only value field. create and setLogoImg give it a constant true check, so any int,
        /// including 0 or a negative, is passed through.
        /// </summary>
        private readonly int logoImg;
        
        private readonly string copyright;
        
        private readonly string visit;
        
        /// <summary>
        /// Compared through its own eq and hashed through its own GetHashCode, so this type's
        /// equality and hash depend on RegistrationData implementing both consistently.
        /// </summary>
        private readonly RegistrationData registrationData;
        
        private AboutDesc(string appname, string version, string build, int logoImg, string copyright, string visit, RegistrationData registrationData) {
            this.hash = 0;
            this.appname = appname;
            this.version = version;
            this.build = build;
            this.logoImg = logoImg;
            this.copyright = copyright;
            this.visit = visit;
            this.registrationData = registrationData;
        }
        
        /// <summary>
        /// Argument checks run in parameter order, so the first null argument found decides which
        /// check reports. No object is built unless every check has been passed.
        /// </summary>
        public static AboutDesc create(string appname, string version, string build, int logoImg, string copyright, string visit, RegistrationData registrationData) {
            SchemaException.ensure((appname != null));
            SchemaException.ensure((version != null));
            SchemaException.ensure((build != null));
            // The logoImg position gets the constant true, keeping one check per parameter while
            // placing no condition on the int.
            SchemaException.ensure(true);
            SchemaException.ensure((copyright != null));
            SchemaException.ensure((visit != null));
            SchemaException.ensure((registrationData != null));
            return new AboutDesc(appname, version, build, logoImg, copyright, visit, registrationData);
        }
        
        public virtual string getAppname() {
            string tmp0_return = this.appname;
            return tmp0_return;
        }
        
        public virtual string getVersion() {
            string tmp0_return = this.version;
            return tmp0_return;
        }
        
        public virtual string getBuild() {
            string tmp0_return = this.build;
            return tmp0_return;
        }
        
        public virtual int getLogoImg() {
            int tmp0_return = this.logoImg;
            return tmp0_return;
        }
        
        public virtual string getCopyright() {
            string tmp0_return = this.copyright;
            return tmp0_return;
        }
        
        public virtual string getVisit() {
            string tmp0_return = this.visit;
            return tmp0_return;
        }
        
        public virtual RegistrationData getRegistrationData() {
            RegistrationData tmp0_return = this.registrationData;
            return tmp0_return;
        }
        
        /// <summary>
        /// Same null rule as create, so a value built through setters holds the same non-null
        /// guarantees as one from create. The receiver is left unchanged.
        /// </summary>
        public virtual AboutDesc setAppname(string appname) {
            SchemaException.ensure((appname != null));
            AboutDesc tmp0_return = new AboutDesc(appname, this.version, this.build, this.logoImg, this.copyright, this.visit, this.registrationData);
            return tmp0_return;
        }
        
        public virtual AboutDesc setVersion(string version) {
            SchemaException.ensure((version != null));
            AboutDesc tmp0_return = new AboutDesc(this.appname, version, this.build, this.logoImg, this.copyright, this.visit, this.registrationData);
            return tmp0_return;
        }
        
        public virtual AboutDesc setBuild(string build) {
            SchemaException.ensure((build != null));
            AboutDesc tmp0_return = new AboutDesc(this.appname, this.version, build, this.logoImg, this.copyright, this.visit, this.registrationData);
            return tmp0_return;
        }
        
        /// <summary>
        /// Any int is accepted, matching create, and the six reference fields are copied from this
        /// object without being checked again.
        /// </summary>
        public virtual AboutDesc setLogoImg(int logoImg) {
            SchemaException.ensure(true);
            AboutDesc tmp0_return = new AboutDesc(this.appname, this.version, this.build, logoImg, this.copyright, this.visit, this.registrationData);
            return tmp0_return;
        }
        
        public virtual AboutDesc setCopyright(string copyright) {
            SchemaException.ensure((copyright != null));
            AboutDesc tmp0_return = new AboutDesc(this.appname, this.version, this.build, this.logoImg, copyright, this.visit, this.registrationData);
            return tmp0_return;
        }
        
        public virtual AboutDesc setVisit(string visit) {
            SchemaException.ensure((visit != null));
            AboutDesc tmp0_return = new AboutDesc(this.appname, this.version, this.build, this.logoImg, this.copyright, visit, this.registrationData);
            return tmp0_return;
        }
        
        /// <summary>
        /// The new RegistrationData is stored by reference as passed, so the new AboutDesc and the
        /// caller share that object.
        /// </summary>
        public virtual AboutDesc setRegistrationData(RegistrationData registrationData) {
            SchemaException.ensure((registrationData != null));
            AboutDesc tmp0_return = new AboutDesc(this.appname, this.version, this.build, this.logoImg, this.copyright, this.visit, registrationData);
            return tmp0_return;
        }
        
        /// <summary>
        /// Type test first: null or any other type yields false before eq is called.
        /// </summary>
        public override bool Equals(object obj) {
            int tmp0_cond = ((!(obj is AboutDesc)
                        || !this.eq(((AboutDesc)(obj))))? 0: 1);
            bool tmp1_return = (tmp0_cond != 0);
            return tmp1_return;
        }
        
        /// <summary>
        /// Reference identity short-cuts to true. Otherwise the seven field comparisons run in
        /// declaration order and stop at the first mismatch, so a differing appname decides the
        /// result without looking at the rest.
        /// </summary>
        public virtual bool eq(AboutDesc obj) {
            bool tmp0_return;
            if ((obj == null)) {
                tmp0_return = false;
            }
            else if ((this == obj)) {
                tmp0_return = true;
            }
            else {
                int tmp1_cond = ((!(AboutDesc.eqAppname(this, obj)
                            && AboutDesc.eqVersion(this, obj)
                            && AboutDesc.eqBuild(this, obj)
                            && AboutDesc.eqLogoImg(this, obj)
                            && AboutDesc.eqCopyright(this, obj)
                            && AboutDesc.eqVisit(this, obj)
                            && AboutDesc.eqRegistrationData(this, obj)))? 0: 1);
                tmp0_return = (tmp1_cond != 0);
            }
            return tmp0_return;
        }
        
        /// <summary>
        /// Two nulls count as equal, one null against a value counts as unequal, and two non-null
        /// strings are compared by content with StringImpl.equals. For example, "x" and a
        /// separately built "x" are equal here.
        /// </summary>
        private static bool eqAppname(AboutDesc o1, AboutDesc o2) {
            string l10 = o1.getAppname();
            string l20 = o2.getAppname();
            bool l30 = (((l10 == null) 
                        && (l20 == null)) 
                        || ((l10 != null) 
                        && ((l20 != null) 
                        && StringImpl.equals(l10, l20))));
            return l30;
        }
        
        private static bool eqVersion(AboutDesc o1, AboutDesc o2) {
            string l10 = o1.getVersion();
            string l20 = o2.getVersion();
            bool l30 = (((l10 == null) 
                        && (l20 == null)) 
                        || ((l10 != null) 
                        && ((l20 != null) 
                        && StringImpl.equals(l10, l20))));
            return l30;
        }
        
        private static bool eqBuild(AboutDesc o1, AboutDesc o2) {
            string l10 = o1.getBuild();
            string l20 = o2.getBuild();
            bool l30 = (((l10 == null) 
                        && (l20 == null)) 
                        || ((l10 != null) 
                        && ((l20 != null) 
                        && StringImpl.equals(l10, l20))));
            return l30;
        }
        
        /// <summary>
        /// Plain int comparison, since logoImg has no null case.
        /// </summary>
        private static bool eqLogoImg(AboutDesc o1, AboutDesc o2) {
            int l10 = o1.getLogoImg();
            int l20 = o2.getLogoImg();
            bool l30 = (l10 == l20);
            return l30;
        }
        
        private static bool eqCopyright(AboutDesc o1, AboutDesc o2) {
            string l10 = o1.getCopyright();
            string l20 = o2.getCopyright();
            bool l30 = (((l10 == null) 
                        && (l20 == null)) 
                        || ((l10 != null) 
                        && ((l20 != null) 
                        && StringImpl.equals(l10, l20))));
            return l30;
        }
        
        private static bool eqVisit(AboutDesc o1, AboutDesc o2) {
            string l10 = o1.getVisit();
            string l20 = o2.getVisit();
            bool l30 = (((l10 == null) 
                        && (l20 == null)) 
                        || ((l10 != null) 
                        && ((l20 != null) 
                        && StringImpl.equals(l10, l20))));
            return l30;
        }
        
        /// <summary>
        /// Keeps the same null rule as the string comparisons but delegates non-null comparison to
        /// RegistrationData.eq rather than StringImpl.equals.
        /// </summary>
        private static bool eqRegistrationData(AboutDesc o1, AboutDesc o2) {
            RegistrationData l10 = o1.getRegistrationData();
            RegistrationData l20 = o2.getRegistrationData();
            bool l30 = (((l10 == null) 
                        && (l20 == null)) 
                        || ((l10 != null) 
                        && ((l20 != null) 
                        && l10.eq(l20))));
            return l30;
        }
        
        /// <summary>
        /// Writes the seven fields as name=value pairs inside braces in declaration order, for
        /// example "{appname=…, version=…, …, registrationData=…}".
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer l10 = new java.lang.StringBuffer();
            l10.append("{");
            l10.append("appname=");
            l10.append(this.getAppname());
            l10.append(", ");
            l10.append("version=");
            l10.append(this.getVersion());
            l10.append(", ");
            l10.append("build=");
            l10.append(this.getBuild());
            l10.append(", ");
            l10.append("logoImg=");
            l10.append(this.getLogoImg());
            l10.append(", ");
            l10.append("copyright=");
            l10.append(this.getCopyright());
            l10.append(", ");
            l10.append("visit=");
            l10.append(this.getVisit());
            l10.append(", ");
            l10.append("registrationData=");
            // The cast to object selects the append overload for objects, so the registration data
            // is written in its string form.
            l10.append(((object)(this.getRegistrationData())));
            l10.append("}");
            string l20 = l10.ToString();
            return l20;
        }
        
        /// <summary>
        /// Folds TYPE_HASH with each field's hash plus a per-field offset, using
        /// StringImpl.hashCode for strings and GetHashCode for the registration data. Fields equal
        /// under eq give equal inputs, so equal instances get equal hashes. Additions may exceed
        /// int range and wrap under C#'s default unchecked arithmetic.
        /// </summary>
        public override int GetHashCode() {
            int tmp0_return;
            if ((this.hash == 0)) {
                tmp0_return = AboutDesc.TYPE_HASH;
                // The fields are read directly with no null test here. That relies on the non-null
                // checks in create and the setters having held for every stored reference.
                tmp0_return = (tmp0_return ^ (StringImpl.hashCode(this.appname) + 1098112220));
                tmp0_return = (tmp0_return ^ (StringImpl.hashCode(this.version) + -2052063864));
                tmp0_return = (tmp0_return ^ (StringImpl.hashCode(this.build) + -1611197666));
                tmp0_return = (tmp0_return ^ (this.logoImg + -2061183288));
                tmp0_return = (tmp0_return ^ (StringImpl.hashCode(this.copyright) + -2008356745));
                tmp0_return = (tmp0_return ^ (StringImpl.hashCode(this.visit) + -1593075205));
                tmp0_return = (tmp0_return ^ (this.registrationData.GetHashCode() + -73519789));
                int tmp1_cond = tmp0_return;
                // A fold of exactly 0 is replaced by TYPE_HASH, because 0 in the hash field means
                // not yet computed and would otherwise trigger recomputation on every call.
                this.hash = ((tmp1_cond != 0)? tmp0_return: AboutDesc.TYPE_HASH);
            }
            int tmp2_return = this.hash;
            return tmp2_return;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            object tmp0_return = base.MemberwiseClone();
            return tmp0_return;
        }
    }
}
