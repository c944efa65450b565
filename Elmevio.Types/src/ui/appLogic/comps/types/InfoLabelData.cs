/*
 * Holds an immutable pair of label text and an error flag, which decides between an error marker
 * and an info marker. Instances come from create. setLabel and setError build a fresh object with
 * one field replaced and leave the original untouched. Equality compares both fields by value, and
 * the hash code is computed on first use and cached in the one non-readonly field.
 */
namespace elmevio.ui.appLogic.comps.types {
    using System;

    using schema.runtime.datatypes;
    using schema.runtime.err;

    /// <summary>
    /// ## Data
    /// InfoLabelData {
    /// 	label 			: java.lang.String;
    /// 	## If error==true: Draw red circle "error"
    /// 	## If error==false: Draw blue circle "info"
    /// 	error 			: bool;
    /// }
    /// *immutable*
    /// ## Data
    /// </summary>
    public class InfoLabelData : ImmObject {
        private const int TYPE_HASH = -472213616;

        /// <summary>
        /// Cached hash code, where 0 means not yet computed; every new instance starts at 0.
        /// </summary>
        private int hash;
        private readonly String label;
        private readonly bool error;

        private InfoLabelData(String label, bool error) {
            hash = 0;
            this.label = label;
            this.error = error;
        }

        public static InfoLabelData create(String label, bool error) {
            // Rejects a null label, which GetHashCode relies on because it calls label.GetHashCode
            // without a null check.
            SchemaException.ensure((label != null ? true : false));
            SchemaException.ensure(true);
            InfoLabelData result = new InfoLabelData(label, error);
            return result;
        }

        public virtual String getLabel() {
            return label;
        }

        public virtual bool getError() {
            return error;
        }

        public virtual InfoLabelData setLabel(String label) {
            SchemaException.ensure((label != null ? true : false));
            // The new object starts with an empty hash cache, so its hash is later computed from
            // the new label.
            InfoLabelData result = new InfoLabelData(label, this.error);
            return result;
        }

        public virtual InfoLabelData setError(bool error) {
            SchemaException.ensure(true);
            InfoLabelData result = new InfoLabelData(this.label, error);
            return result;
        }

        public override bool Equals(Object obj) {
            return (obj is InfoLabelData && eq((InfoLabelData) obj) ?
            true
            : false);
        }

        public virtual bool eq(InfoLabelData obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return (eqLabel(this, obj) && eqError(this, obj) ?
            true
            : false);
        }

        private static bool eqLabel(InfoLabelData o1, InfoLabelData o2) {
            String v1 = o1.getLabel();
            String v2 = o2.getLabel();
            // Compares with String.Equals, an ordinal case-sensitive comparison, so "Info" and
            // "info" are not equal.
            return ((v1 == null ?
            v2 == null
            : v2 != null && v1.Equals(v2)) ?
            true
            : false);
        }

        private static bool eqError(InfoLabelData o1, InfoLabelData o2) {
            bool v1 = o1.getError();
            bool v2 = o2.getError();
            return (v1 == v2 ?
            true
            : false);
        }

        /// <summary>
        /// Produces text such as {label=Disk full, error=true}.
        /// </summary>
        public override String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("label=");
            sb.Append(this.getLabel());
            sb.Append(", ");
            sb.Append("error=");
            sb.Append(this.getError() ? "true" : "false");
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            int result;
            result = hash;
            if (result == 0) {
                result = TYPE_HASH;
                result = result ^ (label.GetHashCode() + -1602565212);
                result = result ^ ((error == false) ?
                1608507719
                : -1608507720);
                // A computed result of 0 would look like an empty cache and force recomputation on
                // every call, so it is stored as TYPE_HASH instead.
                hash = result == 0 ?
                TYPE_HASH
                : result;
            }
            return hash;
        }

        public new virtual Object MemberwiseClone() {
            return base.MemberwiseClone();
        }
    }
}
