/*
 * Carries an ElmevioGrs together with its path, data dictionary, server result and visual flags as
 * one value. Each setter checks its own argument through SchemaException.ensure and builds a new
 * instance that copies the other four fields from the current one. eq compares fields in the fixed
 * order grs, path, sdd, dsr, vf, each through that type's eq. GetHashCode folds all five field
 * hashes into a value that is cached after the first call.
 */
namespace elmevio.logic.intf.appliers {
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.util;
    using java.io;
    using java.lang;
    using java.util;
    
    /// <summary>
    /// Immutable command holding five values: a ElmevioGrs, an FSPathOption, a SimpleDataDict, a
    /// DatabaseServerResult and VisualFlags. create and every setter require each of them to be
    /// non-null.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenFile : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// The arguments are checked in turn, starting with grs, and construction follows all five
        /// checks.
        /// </summary>
        public static OpenFile create(elmevio.reportschema.fileFormat.ElmevioGrs grs, FSPathOption path, elmevio.reportschema.SimpleDataDict sdd, DatabaseServerResult dsr, elmevio.config.VisualFlags vf) {
            schema.runtime.err.SchemaException.ensure((grs != null));
            schema.runtime.err.SchemaException.ensure((path != null));
            schema.runtime.err.SchemaException.ensure((sdd != null));
            schema.runtime.err.SchemaException.ensure((dsr != null));
            schema.runtime.err.SchemaException.ensure((vf != null));
            OpenFile a = new OpenFile(grs, path, sdd, dsr, vf);
            return a;
        }
        
        public virtual elmevio.reportschema.fileFormat.ElmevioGrs getGrs() {
            elmevio.reportschema.fileFormat.ElmevioGrs a = this.grs;
            return a;
        }
        
        public virtual FSPathOption getPath() {
            FSPathOption a = this.path;
            return a;
        }
        
        public virtual elmevio.reportschema.SimpleDataDict getSdd() {
            elmevio.reportschema.SimpleDataDict a = this.sdd;
            return a;
        }
        
        public virtual DatabaseServerResult getDsr() {
            DatabaseServerResult a = this.dsr;
            return a;
        }
        
        public virtual elmevio.config.VisualFlags getVf() {
            elmevio.config.VisualFlags a = this.vf;
            return a;
        }
        
        /// <summary>
        /// Only grs comes from the argument; path, sdd, dsr and vf are this instance's fields, so
        /// the returned copy differs in grs alone.
        /// </summary>
        public virtual OpenFile setGrs(elmevio.reportschema.fileFormat.ElmevioGrs grs) {
            schema.runtime.err.SchemaException.ensure((grs != null));
            OpenFile a = new OpenFile(grs, path, sdd, dsr, vf);
            return a;
        }
        
        /// <summary>
        /// Same pattern as setGrs: the argument replaces path, and the other four fields are
        /// carried over.
        /// </summary>
        public virtual OpenFile setPath(FSPathOption path) {
            schema.runtime.err.SchemaException.ensure((path != null));
            OpenFile a = new OpenFile(grs, path, sdd, dsr, vf);
            return a;
        }
        
        /// <summary>
        /// The argument replaces sdd, and grs, path, dsr and vf are carried over from this
        /// instance.
        /// </summary>
        public virtual OpenFile setSdd(elmevio.reportschema.SimpleDataDict sdd) {
            schema.runtime.err.SchemaException.ensure((sdd != null));
            OpenFile a = new OpenFile(grs, path, sdd, dsr, vf);
            return a;
        }
        
        /// <summary>
        /// Replaces dsr only. Chained calls such as cmd.setDsr(d).setVf(v) create one new instance
        /// per call.
        /// </summary>
        public virtual OpenFile setDsr(DatabaseServerResult dsr) {
            schema.runtime.err.SchemaException.ensure((dsr != null));
            OpenFile a = new OpenFile(grs, path, sdd, dsr, vf);
            return a;
        }
        
        /// <summary>
        /// The argument replaces vf, and the other four fields are carried over unchanged.
        /// </summary>
        public virtual OpenFile setVf(elmevio.config.VisualFlags vf) {
            schema.runtime.err.SchemaException.ensure((vf != null));
            OpenFile a = new OpenFile(grs, path, sdd, dsr, vf);
            return a;
        }
        
        /// <summary>
        /// Cached hash, where 0 means not computed. Each setter's new instance starts at 0 and
        /// computes its own hash on first request.
        /// </summary>
        private int hash;
        
        private OpenFile(elmevio.reportschema.fileFormat.ElmevioGrs grs, FSPathOption path, elmevio.reportschema.SimpleDataDict sdd, DatabaseServerResult dsr, elmevio.config.VisualFlags vf) {
            this.hash = 0;
            this.grs = grs;
            this.path = path;
            this.sdd = sdd;
            this.dsr = dsr;
            this.vf = vf;
        }
        
        private readonly elmevio.reportschema.fileFormat.ElmevioGrs grs;
        
        private readonly FSPathOption path;
        
        private readonly elmevio.reportschema.SimpleDataDict sdd;
        
        private readonly DatabaseServerResult dsr;
        
        private readonly elmevio.config.VisualFlags vf;
        
        public override bool Equals(object obj) {
            int b;
            // null and objects of other types fail the is test, so Equals returns false without
            // calling eq.
            if (((!(obj is OpenFile)) || (!this.eq((OpenFile)obj)))) {
                b = 0;
            }
            else {
                b = 1;
            }
            
            bool a = (b != 0);
            
            return a;
        }
        
        public virtual bool eq(OpenFile obj) {
            bool a;
            if ((obj == null)) {
                a = false;
            }
            else if ((this == obj)) {
                a = true;
            }
            else if ((OpenFile.eqGrs(this, obj) && (OpenFile.eqPath(this, obj) && (OpenFile.eqSdd(this, obj) && (OpenFile.eqDsr(this, obj) && OpenFile.eqVf(this, obj)))))) {
                int c = 1;
                a = (c != 0);
            }
            else {
                int d = 0;
                a = (d != 0);
            }
            
            return a;
        }
        
        /// <summary>
        /// Two nulls count as equal and one null as unequal. Under the non-null rule, both sides
        /// always reach ElmevioGrs.eq.
        /// </summary>
        private static bool eqGrs(OpenFile o1, OpenFile o2) {
            elmevio.reportschema.fileFormat.ElmevioGrs a = o1.getGrs();
            elmevio.reportschema.fileFormat.ElmevioGrs b = o2.getGrs();
            int d;
            if ((a == null)) {
                int c = (b == null)? 1: 0;
                d = c;
            }
            else {
                int f;
                if ((b == null)) {
                    f = 0;
                }
                else {
                    int e = a.eq(b)? 1: 0;
                    f = e;
                }
                
                d = f;
            }
            
            bool g = (d != 0);
            
            return g;
        }
        
        /// <summary>
        /// Mirrors eqGrs for the path field, with FSPathOption.eq deciding when both paths are
        /// present.
        /// </summary>
        private static bool eqPath(OpenFile o1, OpenFile o2) {
            FSPathOption a = o1.getPath();
            FSPathOption b = o2.getPath();
            int d;
            if ((a == null)) {
                int c = (b == null)? 1: 0;
                d = c;
            }
            else {
                int f;
                if ((b == null)) {
                    f = 0;
                }
                else {
                    int e = a.eq(b)? 1: 0;
                    f = e;
                }
                
                d = f;
            }
            
            bool g = (d != 0);
            
            return g;
        }
        
        /// <summary>
        /// Mirrors eqGrs for sdd, with SimpleDataDict.eq deciding when both dictionaries are
        /// present.
        /// </summary>
        private static bool eqSdd(OpenFile o1, OpenFile o2) {
            elmevio.reportschema.SimpleDataDict a = o1.getSdd();
            elmevio.reportschema.SimpleDataDict b = o2.getSdd();
            int d;
            if ((a == null)) {
                int c = (b == null)? 1: 0;
                d = c;
            }
            else {
                int f;
                if ((b == null)) {
                    f = 0;
                }
                else {
                    int e = a.eq(b)? 1: 0;
                    f = e;
                }
                
                d = f;
            }
            
            bool g = (d != 0);
            
            return g;
        }
        
        /// <summary>
        /// Mirrors eqGrs for dsr, with DatabaseServerResult.eq deciding when both results are
        /// present.
        /// </summary>
        private static bool eqDsr(OpenFile o1, OpenFile o2) {
            DatabaseServerResult a = o1.getDsr();
            DatabaseServerResult b = o2.getDsr();
            int d;
            if ((a == null)) {
                int c = (b == null)? 1: 0;
                d = c;
            }
            else {
                int f;
                if ((b == null)) {
                    f = 0;
                }
                else {
                    int e = a.eq(b)? 1: 0;
                    f = e;
                }
                
                d = f;
            }
            
            bool g = (d != 0);
            
            return g;
        }
        
        /// <summary>
        /// Mirrors eqGrs for vf. This is the last check in the eq chain and runs only when the
        /// other four fields already match.
        /// </summary>
        private static bool eqVf(OpenFile o1, OpenFile o2) {
            elmevio.config.VisualFlags a = o1.getVf();
            elmevio.config.VisualFlags b = o2.getVf();
            int d;
            if ((a == null)) {
                int c = (b == null)? 1: 0;
                d = c;
            }
            else {
                int f;
                if ((b == null)) {
                    f = 0;
                }
                else {
                    int e = a.eq(b)? 1: 0;
                    f = e;
                }
                
                d = f;
            }
            
            bool g = (d != 0);
            
            return g;
        }
        
        /// <summary>
        /// The output lists the fields in eq order, as in {grs=G, path=P, sdd=S, dsr=D, vf=V}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer a = new java.lang.StringBuffer();
            a.append("{");
            a.append("grs=");
            a.append(this.getGrs());
            a.append(", ");
            a.append("path=");
            a.append(this.getPath());
            a.append(", ");
            a.append("sdd=");
            a.append(this.getSdd());
            a.append(", ");
            a.append("dsr=");
            a.append(this.getDsr());
            a.append(", ");
            a.append("vf=");
            a.append(this.getVf());
            a.append("}");
            string b = a.ToString();
            return b;
        }
        
        private const int TYPE_HASH = -440418554;
        
        public override int GetHashCode() {
            int a;
            if ((this.hash == 0)) {
                // Starts from TYPE_HASH and XORs in each field's hash plus a field-specific
                // offset. The path and sdd offsets match those OpenDateReportCmd uses for its
                // fields of the same names.
                a = OpenFile.TYPE_HASH;
                // GetHashCode is called on each field without null checks, relying on the non-null
                // rule; each addition wraps on overflow under unchecked arithmetic.
                a = (a ^ (this.grs.GetHashCode() + 1227377048));
                a = (a ^ (this.path.GetHashCode() + -605765259));
                a = (a ^ (this.sdd.GetHashCode() + 1227388131));
                a = (a ^ (this.dsr.GetHashCode() + 1227374195));
                a = (a ^ (this.vf.GetHashCode() + -1345880064));
                // 0 is replaced by TYPE_HASH so the cache test above never mistakes a computed
                // hash for a missing one.
                this.hash = ((a != 0)? a: OpenFile.TYPE_HASH);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Produces a shallow copy that shares all five field references and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
