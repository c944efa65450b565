/*
 * Pairs an ElmevioGrs, held in the field grs, with a SimpleDataDict as an immutable value; unlike
 * the other open commands, it holds no FSPath. create and the two setters pass each supplied value
 * to SchemaException.ensure before building an instance. Equality and hashing both go over grs
 * then sdd, and the hash is cached in hash after its first computation.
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
    public class OpenGrsWithoutFSPathCmd : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Starting value for the hash, reused when the XOR result would be zero.
        /// </summary>
        private static int TYPE_HASH = 1360759742;

        /// <summary>
        /// Lazily filled hash cache; zero marks it as empty.
        /// </summary>
        private int hash;

        private readonly gr_reportschema_fileFormat.ElmevioGrs grs;
        private readonly gr_reportschema.SimpleDataDict sdd;

        /// <summary>
        /// Unchecked assignment; callers must have checked both arguments for null first.
        /// </summary>
        private OpenGrsWithoutFSPathCmd(gr_reportschema_fileFormat.ElmevioGrs grs, gr_reportschema.SimpleDataDict sdd) {
            this.hash = 0;
            this.grs = grs;
            this.sdd = sdd;
        }

        public static OpenGrsWithoutFSPathCmd create(gr_reportschema_fileFormat.ElmevioGrs grs, gr_reportschema.SimpleDataDict sdd) {
            schema.runtime.err.SchemaException.ensure(grs != null);
            schema.runtime.err.SchemaException.ensure(sdd != null);
            return new OpenGrsWithoutFSPathCmd(grs, sdd);
        }

        public virtual gr_reportschema_fileFormat.ElmevioGrs getGrs() {
            return this.grs;
        }

        public virtual gr_reportschema.SimpleDataDict getSdd() {
            return this.sdd;
        }

        /// <summary>
        /// Gives back a new instance with grs replaced and sdd shared, leaving this one as it was
        /// and the new one with an empty hash cache.
        /// </summary>
        public virtual OpenGrsWithoutFSPathCmd setGrs(gr_reportschema_fileFormat.ElmevioGrs grs) {
            schema.runtime.err.SchemaException.ensure(grs != null);
            return new OpenGrsWithoutFSPathCmd(grs, this.sdd);
        }

        public virtual OpenGrsWithoutFSPathCmd setSdd(gr_reportschema.SimpleDataDict sdd) {
            schema.runtime.err.SchemaException.ensure(sdd != null);
            return new OpenGrsWithoutFSPathCmd(this.grs, sdd);
        }

        public override bool Equals(Object obj) {
            return obj is OpenGrsWithoutFSPathCmd && this.eq((OpenGrsWithoutFSPathCmd) obj);
        }

        /// <summary>
        /// True for the same reference; otherwise grs and then sdd must both match through their eq
        /// methods.
        /// </summary>
        public virtual bool eq(OpenGrsWithoutFSPathCmd obj) {
            return obj != null && (this == obj || OpenGrsWithoutFSPathCmd.eqGrs(this, obj) && OpenGrsWithoutFSPathCmd.eqSdd(this, obj));
        }

        private static bool eqGrs(OpenGrsWithoutFSPathCmd o1, OpenGrsWithoutFSPathCmd o2) {
            gr_reportschema_fileFormat.ElmevioGrs field1 = o1.getGrs();
            gr_reportschema_fileFormat.ElmevioGrs field2 = o2.getGrs();
            // Equal when both are null or when field1.eq(field2) holds; a lone null is unequal.
            return field1 == null ? field2 == null : (field2 != null && field1.eq(field2));
        }

        private static bool eqSdd(OpenGrsWithoutFSPathCmd o1, OpenGrsWithoutFSPathCmd o2) {
            gr_reportschema.SimpleDataDict field1 = o1.getSdd();
            gr_reportschema.SimpleDataDict field2 = o2.getSdd();
            return field1 == null ? field2 == null : (field2 != null && field1.eq(field2));
        }

        /// <summary>
        /// Output looks like {grs=..., sdd=...}.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("grs=");
            b.append(this.getGrs());
            b.append(", ");
            b.append("sdd=");
            b.append(this.getSdd());
            b.append("}");
            return b.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int rawHash = TYPE_HASH;
                // The offset added to each field's hash keeps two equal field hashes from XOR-ing
                // away to zero.
                rawHash ^= this.grs.GetHashCode() + 1227377048;
                rawHash ^= this.sdd.GetHashCode() + 1227388131;
                // A zero result is replaced by TYPE_HASH so that the cache is not mistaken for
                // empty and the hash is not recomputed on each call.
                this.hash = rawHash != 0 ? rawHash : TYPE_HASH;
            }
            return this.hash;
        }

        [vjcor.JavaFlags(4227076)]
        [vjcor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            // Shallow copy: both field references and the cached hash carry over to the clone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
