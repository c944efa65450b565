/*
 * Immutable pair of value-parameter mappings and entity-parameter mappings, used as the optional
 * parameter part of a link specification. Both halves are required: create and both setters test
 * for null, and each setter returns a new instance. Equality delegates to the eq methods of the
 * two halves. GetHashCode XORs their hashes into TYPE_HASH, each offset by its own constant, and
 * caches the result.
 */
namespace elmevio.ui.appLogic.portal.repository.impl.types {
    using System;
    using schema.runtime.err;

    /// <summary> Parameter mappings in a link specification.  </summary>
    public class ParamMappings : schema.runtime.datatypes.ImmObject {

        private const int TYPE_HASH = -2122198798;

        /// <summary>
        /// Cache for GetHashCode, where 0 means not computed yet; it is the only field written
        /// after construction.
        /// </summary>
        private int hash;

        /// <summary> Value parameter mappings.  </summary>
        private readonly ValueParamMappings valueParams;

        /// <summary> Entity parameter mappings.  </summary>
        private readonly elmevio.reportschema.SelectedRemapperArray entityParams;

        /// <summary>
        /// Private, so instances come only from create or a setter, each of which tests its
        /// arguments for null.
        /// </summary>
        private ParamMappings(ValueParamMappings valueParams, elmevio.reportschema.SelectedRemapperArray entityParams) {
            this.valueParams = valueParams;
            this.entityParams = entityParams;
        }

        /// <summary> Creates an instance of the ParamMappings.  </summary>
        /// <param name="valueParams">  Value parameter mappings. </param>
        /// <param name="entityParams">  Entity parameter mappings. </param>
        public static ParamMappings create(ValueParamMappings valueParams, elmevio.reportschema.SelectedRemapperArray entityParams) {
            SchemaException.ensure(valueParams != null);
            SchemaException.ensure(entityParams != null);
            return new ParamMappings(valueParams, entityParams);
        }

        public virtual ValueParamMappings getValueParams() {
            return valueParams;
        }

        public virtual elmevio.reportschema.SelectedRemapperArray getEntityParams() {
            return entityParams;
        }

        public virtual ParamMappings setValueParams(ValueParamMappings valueParams) {
            SchemaException.ensure(valueParams != null);
            return new ParamMappings(valueParams, this.entityParams);
        }

        public virtual ParamMappings setEntityParams(elmevio.reportschema.SelectedRemapperArray entityParams) {
            SchemaException.ensure(entityParams != null);
            return new ParamMappings(this.valueParams, entityParams);
        }

        public override bool Equals(object obj) {
            return (obj is ParamMappings) && eq((ParamMappings)obj);
        }

        public virtual bool eq(ParamMappings obj) {
            if (obj == null) return false;
            if (obj == this) return true;
            return (eqValueParams(this, obj)) && (eqEntityParams(this, obj));
        }

        private static bool eqValueParams(ParamMappings o1, ParamMappings o2) {
            ValueParamMappings v1 = o1.getValueParams();
            ValueParamMappings v2 = o2.getValueParams();
            // The null branches keep the comparison total, though the factory and setters do not
            // pass null halves.
            return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
        }

        private static bool eqEntityParams(ParamMappings o1, ParamMappings o2) {
            elmevio.reportschema.SelectedRemapperArray v1 = o1.getEntityParams();
            elmevio.reportschema.SelectedRemapperArray v2 = o2.getEntityParams();
            return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
        }

        /// <summary>
        /// Relies on each half's own ToString and yields text of the form {valueParams=...,
        /// entityParams=...}.
        /// </summary>
        public override String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("valueParams=");
            sb.Append(getValueParams());
            sb.Append(", ");
            sb.Append("entityParams=");
            sb.Append(getEntityParams());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            int h;
            if (hash == 0) {
                h = TYPE_HASH;
                h ^= ((valueParams == null) ? 0 : valueParams.GetHashCode()) + -2031687929;
                h ^= ((entityParams == null) ? 0 : entityParams.GetHashCode()) + -2096881511;
                // A result of 0 is replaced by TYPE_HASH, which is nonzero, so the cached value is
                // not recomputed on later calls.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Exposes the protected object method publicly; the copy is shallow, shares both halves
        /// and carries the cached hash.
        /// </summary>
        new public virtual Object MemberwiseClone() {
            return base.MemberwiseClone();
        }
    }
}
