/*
 * Holds the four inputs of an open-report command as one immutable value: an ElmevioGrs report, an
 * FSPath, a SimpleDataDict and a DatabaseServerResult. Instances come only from create or from a
 * setX call on an existing instance. Each of those paths passes every new field value to
 * SchemaException.ensure as a non-null check before the private constructor runs. Equality walks
 * the four fields through their own eq methods. GetHashCode folds the fields' hash codes into one
 * value and caches it in hash on first use.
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
    public class OpenGrsCmd : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the hash, and also the value stored when the computed hash comes out as zero,
        /// so that zero can keep meaning "not yet computed".
        /// </summary>
        private static int TYPE_HASH = 1996652092;

        /// <summary>
        /// Cached hash code, 0 until GetHashCode first runs. Fields never change after
        /// construction, so once set the cached value stays valid for the life of the instance.
        /// </summary>
        private int hash;

        private readonly gr_reportschema_fileFormat.ElmevioGrs report;
        private readonly FSPath path;
        private readonly gr_reportschema.SimpleDataDict sdd;
        private readonly DatabaseServerResult dsr;

        /// <summary>
        /// Validates nothing itself, so every caller must check its arguments for null first, as
        /// create and each setter do.
        /// </summary>
        private OpenGrsCmd(gr_reportschema_fileFormat.ElmevioGrs report, FSPath path, gr_reportschema.SimpleDataDict sdd, DatabaseServerResult dsr) {
            this.hash = 0;
            this.report = report;
            this.path = path;
            this.sdd = sdd;
            this.dsr = dsr;
        }

        public static OpenGrsCmd create(gr_reportschema_fileFormat.ElmevioGrs report, FSPath path, gr_reportschema.SimpleDataDict sdd, DatabaseServerResult dsr) {
            schema.runtime.err.SchemaException.ensure(report != null);
            schema.runtime.err.SchemaException.ensure(path != null);
            schema.runtime.err.SchemaException.ensure(sdd != null);
            schema.runtime.err.SchemaException.ensure(dsr != null);
            return new OpenGrsCmd(report, path, sdd, dsr);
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

        public virtual DatabaseServerResult getDsr() {
            return this.dsr;
        }

        /// <summary>
        /// Returns a new instance with report replaced and the other three field references shared
        /// with this one. This instance is left unchanged, and the new one starts with hash 0, so
        /// it computes its own hash.
        /// </summary>
        public virtual OpenGrsCmd setReport(gr_reportschema_fileFormat.ElmevioGrs report) {
            schema.runtime.err.SchemaException.ensure(report != null);
            return new OpenGrsCmd(report, this.path, this.sdd, this.dsr);
        }

        public virtual OpenGrsCmd setPath(FSPath path) {
            schema.runtime.err.SchemaException.ensure(path != null);
            return new OpenGrsCmd(this.report, path, this.sdd, this.dsr);
        }

        public virtual OpenGrsCmd setSdd(gr_reportschema.SimpleDataDict sdd) {
            schema.runtime.err.SchemaException.ensure(sdd != null);
            return new OpenGrsCmd(this.report, this.path, sdd, this.dsr);
        }

        public virtual OpenGrsCmd setDsr(DatabaseServerResult dsr) {
            schema.runtime.err.SchemaException.ensure(dsr != null);
            return new OpenGrsCmd(this.report, this.path, this.sdd, dsr);
        }

        public override bool Equals(Object obj) {
            return obj is OpenGrsCmd && this.eq((OpenGrsCmd) obj);
        }

        /// <summary>
        /// The same reference gives true at once. Otherwise all four field comparisons must hold;
        /// they run in declaration order and stop at the first mismatch.
        /// </summary>
        public virtual bool eq(OpenGrsCmd obj) {
            return obj != null && (this == obj || OpenGrsCmd.eqReport(this, obj) && OpenGrsCmd.eqPath(this, obj) && OpenGrsCmd.eqSdd(this, obj) && OpenGrsCmd.eqDsr(this, obj));
        }

        private static bool eqReport(OpenGrsCmd o1, OpenGrsCmd o2) {
            gr_reportschema_fileFormat.ElmevioGrs field1 = o1.getReport();
            gr_reportschema_fileFormat.ElmevioGrs field2 = o2.getReport();
            // Two nulls count as equal and a single null as unequal. When both are present, the
            // field type's own eq method decides, not Equals.
            return field1 == null ? field2 == null : (field2 != null && field1.eq(field2));
        }

        private static bool eqPath(OpenGrsCmd o1, OpenGrsCmd o2) {
            FSPath field1 = o1.getPath();
            FSPath field2 = o2.getPath();
            return field1 == null ? field2 == null : (field2 != null && field1.eq(field2));
        }

        private static bool eqSdd(OpenGrsCmd o1, OpenGrsCmd o2) {
            gr_reportschema.SimpleDataDict field1 = o1.getSdd();
            gr_reportschema.SimpleDataDict field2 = o2.getSdd();
            return field1 == null ? field2 == null : (field2 != null && field1.eq(field2));
        }

        private static bool eqDsr(OpenGrsCmd o1, OpenGrsCmd o2) {
            DatabaseServerResult field1 = o1.getDsr();
            DatabaseServerResult field2 = o2.getDsr();
            return field1 == null ? field2 == null : (field2 != null && field1.eq(field2));
        }

        /// <summary>
        /// Produces text of the form {report=..., path=..., sdd=..., dsr=...}, with each field in
        /// its own string form, in declaration order.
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
            b.append(", ");
            b.append("dsr=");
            b.append(this.getDsr());
            b.append("}");
            return b.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int rawHash = TYPE_HASH;
                // Each field's hash gets its own constant added before the XOR. Two fields with
                // the same hash code h then contribute h+c1 and h+c2, which differ, instead of
                // cancelling to zero.
                rawHash ^= this.report.GetHashCode() + 2035981956;
                rawHash ^= this.path.GetHashCode() + -605765259;
                rawHash ^= this.sdd.GetHashCode() + 1227388131;
                rawHash ^= this.dsr.GetHashCode() + 1227374195;
                // If the XORs land on 0, TYPE_HASH is stored instead. Storing 0 would leave the
                // cache looking empty, and the hash would be recomputed on every call.
                this.hash = rawHash != 0 ? rawHash : TYPE_HASH;
            }
            return this.hash;
        }

        [vjcor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [vjcor.JavaFlags(4227076)]
        public virtual Object MemberwiseClone() {
            // The result is a shallow copy: it shares the four field references and carries over
            // whatever value hash already holds.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
