/*
 * Bundles a DataReport, an FSPath and a SimpleDataDict into one immutable command value. create
 * checks all three for non-null through SchemaException.ensure. Each setter checks only its own
 * argument and copies the other two fields from the current instance into a new one. eq compares
 * the fields in the order report, path, sdd using each type's own eq, stopping at the first
 * mismatch. GetHashCode folds all three field hashes into a value that is computed once and
 * cached.
 */
namespace elmevio.logic.intf.appliers {
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.util;
    using java.io;
    using java.lang;
    using java.util;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenDateReportCmd : schema.runtime.datatypes.ImmObject {
        public static OpenDateReportCmd create(elmevio.reportschema.fileFormat.DataReport report, FSPath path, elmevio.reportschema.SimpleDataDict sdd) {
            schema.runtime.err.SchemaException.ensure((report != null));
            schema.runtime.err.SchemaException.ensure((path != null));
            schema.runtime.err.SchemaException.ensure((sdd != null));
            OpenDateReportCmd a = new OpenDateReportCmd(report, path, sdd);
            return a;
        }
        
        public virtual elmevio.reportschema.fileFormat.DataReport getReport() {
            elmevio.reportschema.fileFormat.DataReport a = this.report;
            return a;
        }
        
        public virtual FSPath getPath() {
            FSPath a = this.path;
            return a;
        }
        
        public virtual elmevio.reportschema.SimpleDataDict getSdd() {
            elmevio.reportschema.SimpleDataDict a = this.sdd;
            return a;
        }
        
        public virtual OpenDateReportCmd setReport(elmevio.reportschema.fileFormat.DataReport report) {
            schema.runtime.err.SchemaException.ensure((report != null));
            // The parameter shadows the report field, while path and sdd here are this instance's
            // fields, so only the report differs in the returned copy.
            OpenDateReportCmd a = new OpenDateReportCmd(report, path, sdd);
            return a;
        }
        
        public virtual OpenDateReportCmd setPath(FSPath path) {
            schema.runtime.err.SchemaException.ensure((path != null));
            // Only path comes from the argument; report and sdd are carried over from this
            // instance.
            OpenDateReportCmd a = new OpenDateReportCmd(report, path, sdd);
            return a;
        }
        
        public virtual OpenDateReportCmd setSdd(elmevio.reportschema.SimpleDataDict sdd) {
            schema.runtime.err.SchemaException.ensure((sdd != null));
            // Only sdd comes from the argument; report and path are carried over from this
            // instance.
            OpenDateReportCmd a = new OpenDateReportCmd(report, path, sdd);
            return a;
        }
        
        /// <summary>
        /// Cached hash code that stays 0 until GetHashCode first runs. A copy made by a setter
        /// starts at 0 again and computes its own hash.
        /// </summary>
        private int hash;
        
        private OpenDateReportCmd(elmevio.reportschema.fileFormat.DataReport report, FSPath path, elmevio.reportschema.SimpleDataDict sdd) {
            this.hash = 0;
            this.report = report;
            this.path = path;
            this.sdd = sdd;
        }
        
        private readonly elmevio.reportschema.fileFormat.DataReport report;
        
        private readonly FSPath path;
        
        private readonly elmevio.reportschema.SimpleDataDict sdd;
        
        public override bool Equals(object obj) {
            int b;
            // null fails the is test, so Equals(null) returns false; otherwise the typed eq below
            // decides.
            if (((!(obj is OpenDateReportCmd)) || (!this.eq((OpenDateReportCmd)obj)))) {
                b = 0;
            }
            else {
                b = 1;
            }
            
            bool a = (b != 0);
            
            return a;
        }
        
        public virtual bool eq(OpenDateReportCmd obj) {
            bool a;
            if ((obj == null)) {
                a = false;
            }
            else if ((this == obj)) {
                a = true;
            }
            else if ((OpenDateReportCmd.eqReport(this, obj) && (OpenDateReportCmd.eqPath(this, obj) && OpenDateReportCmd.eqSdd(this, obj)))) {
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
        /// Two nulls count as equal, one null as unequal, and otherwise DataReport.eq decides.
        /// Because create and setReport check for null, both sides reach DataReport.eq.
        /// </summary>
        private static bool eqReport(OpenDateReportCmd o1, OpenDateReportCmd o2) {
            elmevio.reportschema.fileFormat.DataReport a = o1.getReport();
            elmevio.reportschema.fileFormat.DataReport b = o2.getReport();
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
        /// Same null rule as eqReport, with FSPath.eq deciding when both paths are present.
        /// </summary>
        private static bool eqPath(OpenDateReportCmd o1, OpenDateReportCmd o2) {
            FSPath a = o1.getPath();
            FSPath b = o2.getPath();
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
        /// Same null rule again, with SimpleDataDict.eq deciding when both dictionaries are
        /// present.
        /// </summary>
        private static bool eqSdd(OpenDateReportCmd o1, OpenDateReportCmd o2) {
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
        /// Produces text like {report=R, path=P, sdd=S}, where each part is that field's own string
        /// form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer a = new java.lang.StringBuffer();
            a.append("{");
            a.append("report=");
            a.append(this.getReport());
            a.append(", ");
            a.append("path=");
            a.append(this.getPath());
            a.append(", ");
            a.append("sdd=");
            a.append(this.getSdd());
            a.append("}");
            string b = a.ToString();
            return b;
        }
        
        private const int TYPE_HASH = -1791722226;
        
        public override int GetHashCode() {
            int a;
            if ((this.hash == 0)) {
                // Starts from TYPE_HASH and XORs in report hash + 2035981956, then path hash -
                // 605765259, then sdd hash + 1227388131. Because each field has its own offset,
                // two fields with the same hash h add different terms and do not cancel in the
                // XOR.
                a = OpenDateReportCmd.TYPE_HASH;
                // There are no null checks here, so all three fields must be non-null; each
                // addition wraps on overflow.
                a = (a ^ (this.report.GetHashCode() + 2035981956));
                a = (a ^ (this.path.GetHashCode() + -605765259));
                a = (a ^ (this.sdd.GetHashCode() + 1227388131));
                // A result of 0 is swapped for TYPE_HASH so the cache marker is never stored as a
                // real hash.
                this.hash = ((a != 0)? a: OpenDateReportCmd.TYPE_HASH);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Returns a shallow copy that shares the report, path and sdd references and the
            // cached hash value.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
