/*
 * Immutable triple of a DataModeKind, a DataModeBody and a SimpleDataDict, all required to be
 * non-null by create. Each set method copies the other two fields into a fresh instance via
 * create, so existing values are never modified. Equality checks kind, mode and sdd in that order
 * with each type's eq and stops at the first mismatch. The combined hash is computed once and
 * cached.
 */
using System;

namespace elmevio.sybelia.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataMode : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1853496461;
        /// <summary>
        /// Zero marks a hash that has not been computed; the stored value is never zero.
        /// </summary>
        private int hash = 0;
        private readonly elmevio.sybelia.intf.types.DataModeKind kind;
        private readonly elmevio.sybelia.intf.types.DataModeBody mode;
        private readonly elmevio.reportschema.SimpleDataDict sdd;

        private DataMode(DataModeKind kind, DataModeBody mode, elmevio.reportschema.SimpleDataDict sdd) {
            this.kind = kind;
            this.mode = mode;
            this.sdd = sdd;
        }

        /// <summary>
        /// The only way to build an instance: each null argument fails its ensure check before the
        /// private constructor runs.
        /// </summary>
        public static DataMode create(DataModeKind kind, DataModeBody mode, elmevio.reportschema.SimpleDataDict sdd) {
            schema.runtime.err.SchemaException.ensure(kind != null);
            schema.runtime.err.SchemaException.ensure(mode != null);
            schema.runtime.err.SchemaException.ensure(sdd != null);
            return new DataMode(kind, mode, sdd);
        }
        public virtual elmevio.sybelia.intf.types.DataModeKind getKind() {{ return kind; }}

        public virtual elmevio.sybelia.intf.types.DataModeBody getMode() {{ return mode; }}

        public virtual elmevio.reportschema.SimpleDataDict getSdd() {{ return sdd; }}

        /// <summary>
        /// This ensure repeats the check that create performs, so a null fails before the other
        /// fields are read.
        /// </summary>
        public virtual elmevio.sybelia.intf.types.DataMode setKind(DataModeKind kind) {
            schema.runtime.err.SchemaException.ensure(kind != null);
            return DataMode.create(kind, getMode(), getSdd());
        }

        public virtual elmevio.sybelia.intf.types.DataMode setMode(DataModeBody mode) {
            schema.runtime.err.SchemaException.ensure(mode != null);
            return DataMode.create(getKind(), mode, getSdd());
        }

        public virtual elmevio.sybelia.intf.types.DataMode setSdd(elmevio.reportschema.SimpleDataDict sdd) {
            schema.runtime.err.SchemaException.ensure(sdd != null);
            return DataMode.create(getKind(), getMode(), sdd);
        }

        public override bool Equals(object obj) {
            return obj is DataMode && eq((DataMode)obj);
        }

        public virtual bool eq(DataMode obj) {
            if (obj == null)
                return false;
            if (obj == this)
                return true;
            // The && chain stops at the first field that differs, so eqMode and eqSdd run only
            // when the earlier fields match.
            return elmevio.sybelia.intf.types.DataMode.eqKind(this, obj) && elmevio.sybelia.intf.types.DataMode.eqMode(this, obj) && elmevio.sybelia.intf.types.DataMode.eqSdd(this, obj);
        }

        private static bool eqKind(DataMode o1, DataMode o2) {
            elmevio.sybelia.intf.types.DataModeKind obj1 = o1.getKind();
            elmevio.sybelia.intf.types.DataModeKind obj2 = o2.getKind();
            // The null branches handle either side being null, though create rules that out for
            // stored fields.
            return obj1 == null ? obj2 == null : obj2 != null && obj1.eq(obj2);
        }

        private static bool eqMode(DataMode o1, DataMode o2) {
            elmevio.sybelia.intf.types.DataModeBody obj1 = o1.getMode();
            elmevio.sybelia.intf.types.DataModeBody obj2 = o2.getMode();
            return obj1 == null ? obj2 == null : obj2 != null && obj1.eq(obj2);
        }

        private static bool eqSdd(DataMode o1, DataMode o2) {
            elmevio.reportschema.SimpleDataDict obj1 = o1.getSdd();
            elmevio.reportschema.SimpleDataDict obj2 = o2.getSdd();
            return obj1 == null ? obj2 == null : obj2 != null && obj1.eq(obj2);
        }

        /// <summary>
        /// Each field is appended through its own ToString. A normal kind with an empty data body
        /// gives {kind=normal, mode=emptyData, sdd=...}.
        /// </summary>
        public override System.String ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("kind=");
            buffer.append((object)getKind());
            buffer.append(", ");
            buffer.append("mode=");
            buffer.append((object)getMode());
            buffer.append(", ");
            buffer.append("sdd=");
            buffer.append((object)getSdd());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Calls each field's GetHashCode without a null test, relying on create having rejected
        /// nulls. The parts hash by their contents, so two DataMode values that are equal under eq
        /// get the same hash.
        /// </summary>
        public override int GetHashCode() {
            int r;
            if (hash == 0) {
                r = TYPE_HASH;
                r ^= kind.GetHashCode() + -605906716;
                r ^= mode.GetHashCode() + -605841677;
                r ^= sdd.GetHashCode() + 1227388131;
                // A zero result is replaced by TYPE_HASH so that it is not mistaken for the
                // uncomputed sentinel.
                hash = (r != 0) ? r : TYPE_HASH;
            }
            return hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227076
        )]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }
    }
}
