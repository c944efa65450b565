/*
 * Holds an ElmevioGrs report, an FSPath and a SimpleDataDict as an immutable value for opening a
 * report to print. It is built only through create or a setX call, and both check each supplied
 * value with SchemaException.ensure before the private constructor stores it. eq compares the
 * three fields with the field types' own eq methods. GetHashCode XORs offset field hashes onto
 * TYPE_HASH and caches the result in hash.
 */
using System;
using vjcor = com.ms.vjsharp.cor;
using reportschema = elmevio.reportschema;
using elmevio.odl.intf.types.query;

namespace elmevio.logic.intf.appliers {
    using gr_odl_intf_types_query = elmevio.odl.intf.types.query;
    using gr_reportschema = elmevio.reportschema;
    using gr_reportschema_fileFormat = elmevio.reportschema.fileFormat;

    [vjcor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenGrsForPrintingCmd : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the hash and the fallback when the computed value is zero; zero is kept free to
        /// mark an uncomputed hash.
        /// </summary>
        private static int TYPE_HASH = 332966938;

        /// <summary>
        /// Zero means "not computed yet"; it is filled on the first GetHashCode call and never
        /// changes after that, since the three fields are readonly.
        /// </summary>
        private int hash;

        private readonly gr_reportschema_fileFormat.ElmevioGrs report;
        private readonly FSPath path;
        private readonly gr_reportschema.SimpleDataDict sdd;

        /// <summary>
        /// Assigns without any checks, so it relies on create and the setters having rejected null
        /// arguments already.
        /// </summary>
        private OpenGrsForPrintingCmd(gr_reportschema_fileFormat.ElmevioGrs report, FSPath path, gr_reportschema.SimpleDataDict sdd) {
            this.hash = 0;
            this.report = report;
            this.path = path;
            this.sdd = sdd;
        }

        public static OpenGrsForPrintingCmd create(gr_reportschema_fileFormat.ElmevioGrs report, FSPath path, gr_reportschema.SimpleDataDict sdd) {
            schema.runtime.err.SchemaException.ensure(report != null);
            schema.runtime.err.SchemaException.ensure(path != null);
            schema.runtime.err.SchemaException.ensure(sdd != null);
            return new OpenGrsForPrintingCmd(report, path, sdd);
        }

        public virtual gr_reportschema_fileFormat.ElmevioGrs getReport() {
            return this.report;
        }

        public virtual FSPath getPath() {
            return this.path;
        }

        public virtual gr_reportschema.SimpleDataDict getSdd() {
            return this.sdd;
        }

        /// <summary>
        /// Copy-with-change: builds a fresh instance holding the new report and this instance's
        /// path and sdd, leaving the receiver untouched and giving the copy an empty hash cache.
        /// </summary>
        public virtual OpenGrsForPrintingCmd setReport(gr_reportschema_fileFormat.ElmevioGrs report) {
            schema.runtime.err.SchemaException.ensure(report != null);
            return new OpenGrsForPrintingCmd(report, this.path, this.sdd);
        }

        public virtual OpenGrsForPrintingCmd setPath(FSPath path) {
            schema.runtime.err.SchemaException.ensure(path != null);
            return new OpenGrsForPrintingCmd(this.report, path, this.sdd);
        }

        public virtual OpenGrsForPrintingCmd setSdd(gr_reportschema.SimpleDataDict sdd) {
            schema.runtime.err.SchemaException.ensure(sdd != null);
            return new OpenGrsForPrintingCmd(this.report, this.path, sdd);
        }

        public override bool Equals(Object obj) {
            return obj is OpenGrsForPrintingCmd && this.eq((OpenGrsForPrintingCmd) obj);
        }

        /// <summary>
        /// Identity gives true straight away. Otherwise report, path and sdd are compared in that
        /// order, and the first unequal field ends the check.
        /// </summary>
        public virtual bool eq(OpenGrsForPrintingCmd obj) {
            return obj != null && (this == obj || OpenGrsForPrintingCmd.eqReport(this, obj) && OpenGrsForPrintingCmd.eqPath(this, obj) && OpenGrsForPrintingCmd.eqSdd(this, obj));
        }

        private static bool eqReport(OpenGrsForPrintingCmd o1, OpenGrsForPrintingCmd o2) {
            gr_reportschema_fileFormat.ElmevioGrs field1 = o1.getReport();
            gr_reportschema_fileFormat.ElmevioGrs field2 = o2.getReport();
            // Null on both sides is equal, null on one side is not; otherwise the result comes
            // from the field type's eq method.
            return field1 == null ? field2 == null : (field2 != null && field1.eq(field2));
        }

        private static bool eqPath(OpenGrsForPrintingCmd o1, OpenGrsForPrintingCmd o2) {
            FSPath field1 = o1.getPath();
            FSPath field2 = o2.getPath();
            return field1 == null ? field2 == null : (field2 != null && field1.eq(field2));
        }

        private static bool eqSdd(OpenGrsForPrintingCmd o1, OpenGrsForPrintingCmd o2) {
            gr_reportschema.SimpleDataDict field1 = o1.getSdd();
            gr_reportschema.SimpleDataDict field2 = o2.getSdd();
            return field1 == null ? field2 == null : (field2 != null && field1.eq(field2));
        }

        /// <summary>
        /// Yields {report=..., path=..., sdd=...}, each part in the field's own string form.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("report=");
            b.append(this.getReport());
            b.append(", ");
            b.append("path=");
            b.append(this.getPath());
            b.append(", ");
            b.append("sdd=");
            b.append(this.getSdd());
            b.append("}");
            return b.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int rawHash = TYPE_HASH;
                // The per-field constant is added before XOR-ing, so two fields with equal hash
                // codes still leave distinct bits rather than cancelling out.
                rawHash ^= this.report.GetHashCode() + 2035981956;
                rawHash ^= this.path.GetHashCode() + -605765259;
                rawHash ^= this.sdd.GetHashCode() + 1227388131;
                // A raw result of 0 is swapped for TYPE_HASH. Without the swap, the 0 stored in
                // hash would look uncomputed and the work would repeat on every call.
                this.hash = rawHash != 0 ? rawHash : TYPE_HASH;
            }
            return this.hash;
        }

        [vjcor.JavaFlags(4227076)]
        [vjcor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            // base.MemberwiseClone makes a shallow copy, so the clone shares the field objects and
            // the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
