/*
 * Holds an immutable triple of min, max and unit values, each an InputChartValueRange. Instances
 * come only from create or the set methods. These check that their argument is non-null and return
 * a fresh object instead of changing the receiver. Equality compares the three fields pairwise
 * through each value's own eq. The hash code is computed lazily from the same three fields and
 * cached in the one field that is written after construction, so equal instances hash alike.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
namespace elmevio.ui.appLogic.mgrs.types {
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InputChartRange : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed for the hash, and also the value stored in place of a computed zero (see
        /// GetHashCode).
        /// </summary>
        private const int TYPE_HASH = -494673079;
        
        /// <summary>
        /// Cache for GetHashCode, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly InputChartValueRange min;
        
        private readonly InputChartValueRange max;
        
        private readonly InputChartValueRange unit;
        
        /// <summary>
        /// Private, so every instance passes through create or a setter, which are what reject
        /// nulls. The constructor itself checks nothing.
        /// </summary>
        private InputChartRange(InputChartValueRange min, InputChartValueRange max, InputChartValueRange unit) : 
                base() {
            this.hash = 0;
            this.min = min;
            this.max = max;
            this.unit = unit;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputChartValueRange;Lgenrap/ui/appLogic/m" +
            "grs/types/InputChartValueRange;Lgenrap/ui/appLogic/mgrs/types/InputChartValueRa" +
            "nge;)Lgenrap/ui/appLogic/mgrs/types/InputChartRange;")]
        public static InputChartRange create(InputChartValueRange min, InputChartValueRange max, InputChartValueRange unit) {
            // Each of the three values must be non-null, because GetHashCode calls GetHashCode on
            // all three without a null check.
            schema.runtime.err.SchemaException.ensure(min != null);
            schema.runtime.err.SchemaException.ensure(max != null);
            schema.runtime.err.SchemaException.ensure(unit != null);
            InputChartRange result = new InputChartRange(min, max, unit);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Lgenrap/ui/appLogic/mgrs/types/InputChartValueRange;")]
        public virtual InputChartValueRange getMin() {
            InputChartValueRange result = this.min;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Lgenrap/ui/appLogic/mgrs/types/InputChartValueRange;")]
        public virtual InputChartValueRange getMax() {
            InputChartValueRange result = this.max;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Lgenrap/ui/appLogic/mgrs/types/InputChartValueRange;")]
        public virtual InputChartValueRange getUnit() {
            InputChartValueRange result = this.unit;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputChartValueRange;)Lgenrap/ui/appLogic/mg" +
            "rs/types/InputChartRange;")]
        public virtual InputChartRange setMin(InputChartValueRange min) {
            schema.runtime.err.SchemaException.ensure(min != null);
            // Copies max and unit into a new instance and leaves the receiver unchanged, so
            // callers must use the returned object.
            InputChartRange result = new InputChartRange(min, this.max, this.unit);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputChartValueRange;)Lgenrap/ui/appLogic/mg" +
            "rs/types/InputChartRange;")]
        public virtual InputChartRange setMax(InputChartValueRange max) {
            schema.runtime.err.SchemaException.ensure(max != null);
            // Same pattern as setMin: min and unit are carried over and only max is replaced.
            InputChartRange result = new InputChartRange(this.min, max, this.unit);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputChartValueRange;)Lgenrap/ui/appLogic/mg" +
            "rs/types/InputChartRange;")]
        public virtual InputChartRange setUnit(InputChartValueRange unit) {
            schema.runtime.err.SchemaException.ensure(unit != null);
            // Same pattern again: min and max are carried over and only unit is replaced.
            InputChartRange result = new InputChartRange(this.min, this.max, unit);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Ljava/lang/Object;)Z")]
        public override bool Equals(object obj) {
            // The type test also yields false for null, so eq is only reached with a non-null
            // InputChartRange.
            bool result = (obj is InputChartRange) && this.eq(((InputChartRange)(obj)));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputChartRange;)Z")]
        public virtual bool eq(InputChartRange obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else {
                // A reference to the same object skips the field comparisons.
                if (this == obj) {
                    result = true;
                } else {
                    // Fields are compared in the order min, max, unit, and && stops at the first
                    // mismatch.
                    result = (elmevio.ui.appLogic.mgrs.types.InputChartRange.eqMin(this, obj) &&
                        elmevio.ui.appLogic.mgrs.types.InputChartRange.eqMax(this, obj)) && elmevio.ui.appLogic.mgrs.types.InputChartRange.eqUnit(this, obj);
                }
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputChartRange;Lgenrap/ui/appLogic/mgrs/" +
            "types/InputChartRange;)Z")]
        private static bool eqMin(InputChartRange o1, InputChartRange o2) {
            bool result;
            InputChartValueRange v1 = o1.getMin();
            InputChartValueRange v2 = o2.getMin();
            // Two nulls count as equal and a null never equals a non-null. The same pattern is
            // repeated in eqMax and eqUnit.
            if (v1 == null) {
                result = (v2 == null);
            } else {
                result = ((v2 != null) && v1.eq(v2));
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputChartRange;Lgenrap/ui/appLogic/mgrs/" +
            "types/InputChartRange;)Z")]
        private static bool eqMax(InputChartRange o1, InputChartRange o2) {
            bool result;
            InputChartValueRange v1 = o1.getMax();
            InputChartValueRange v2 = o2.getMax();
            if (v1 == null) {
                result = (v2 == null);
            } else {
                result = ((v2 != null) && v1.eq(v2));
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputChartRange;Lgenrap/ui/appLogic/mgrs/" +
            "types/InputChartRange;)Z")]
        private static bool eqUnit(InputChartRange o1, InputChartRange o2) {
            bool result;
            InputChartValueRange v1 = o1.getUnit();
            InputChartValueRange v2 = o2.getUnit();
            if (v1 == null) {
                result = (v2 == null);
            } else {
                result = ((v2 != null) && v1.eq(v2));
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Ljava/lang/String;")]
        public override string ToString() {
            // Produces text like {min=..., max=..., unit=...}, where each part is the field's own
            // string form.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("min=");
            sb.append(((object)(this.getMin())));
            sb.append(", ");
            sb.append("max=");
            sb.append(((object)(this.getMax())));
            sb.append(", ");
            sb.append("unit=");
            sb.append(((object)(this.getUnit())));
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()I")]
        public override int GetHashCode() {
            int result;
            // Each field hash is shifted by its own constant before being XORed into the seed. If
            // the result comes out exactly 0, TYPE_HASH is stored instead, so the zero sentinel is
            // never cached and the hash is not recomputed on every later call.
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= this.min.GetHashCode() + 1227382530;
                h ^= this.max.GetHashCode() + 1227382292;
                h ^= this.unit.GetHashCode() + -605604140;
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            result = this.hash;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // This is a shallow copy, so the clone shares the same three value references with the
            // source.
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
