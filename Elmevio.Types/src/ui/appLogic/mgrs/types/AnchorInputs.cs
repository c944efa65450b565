/*
 * Wraps one StringInput as an immutable value, and create and setName both check that it is
 * non-null. Equality, hashing and the text form all defer to that one object. eq calls
 * StringInput.eq, GetHashCode XORs the input's hash with a type constant and caches the result,
 * and ToString prints it as name=….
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
    public class AnchorInputs : ImmObject {
        
        private const int TYPE_HASH = -1097791202;
        
        /// <summary>
        /// Hash cache, 0 until the first GetHashCode call. Each new instance starts at 0.
        /// </summary>
        private int hash;
        
        private readonly elmevio.ui.appLogic.dialog.types.StringInput name;
        
        private AnchorInputs(elmevio.ui.appLogic.dialog.types.StringInput name) {
            this.hash = 0;
            this.name = name;
        }
        
        /// <summary>
        /// The single argument must be non-null, which GetHashCode later relies on when it calls
        /// name.GetHashCode() without a null test.
        /// </summary>
        public static AnchorInputs create(elmevio.ui.appLogic.dialog.types.StringInput name) {
            SchemaException.ensure((name != null));
            return new AnchorInputs(name);
        }
        
        public virtual elmevio.ui.appLogic.dialog.types.StringInput getName() {
            elmevio.ui.appLogic.dialog.types.StringInput tmp0_return = this.name;
            return tmp0_return;
        }
        
        /// <summary>
        /// Builds the result from the argument alone, because the only field is the one being
        /// replaced. Nothing is read from this object.
        /// </summary>
        public virtual AnchorInputs setName(elmevio.ui.appLogic.dialog.types.StringInput name) {
            SchemaException.ensure((name != null));
            AnchorInputs tmp0_return = new AnchorInputs(name);
            return tmp0_return;
        }
        
        public override bool Equals(object obj) {
            int tmp0_cond = ((!(obj is AnchorInputs)
                        || !this.eq(((AnchorInputs)(obj))))? 0: 1);
            bool tmp1_return = (tmp0_cond != 0);
            return tmp1_return;
        }
        
        /// <summary>
        /// Null is unequal and the same reference is equal. Any other pair is decided entirely by
        /// comparing the two names.
        /// </summary>
        public virtual bool eq(AnchorInputs obj) {
            bool tmp0_return;
            if ((obj == null)) {
                tmp0_return = false;
            }
            else if ((this == obj)) {
                tmp0_return = true;
            }
            else {
                tmp0_return = AnchorInputs.eqName(this, obj);
            }
            return tmp0_return;
        }
        
        /// <summary>
        /// Both null counts as equal and exactly one null as unequal. Two non-null inputs are
        /// compared by StringInput.eq, not by reference.
        /// </summary>
        private static bool eqName(AnchorInputs o1, AnchorInputs o2) {
            elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getName();
            elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getName();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }
        
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(((object)(this.getName())));
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        /// <summary>
        /// Computed once: TYPE_HASH XOR (name's hash + -605825061), with int wraparound under C#'s
        /// default unchecked arithmetic.
        /// </summary>
        public override int GetHashCode() {
            int tmp0_return;
            if ((this.hash == 0)) {
                tmp0_return = AnchorInputs.TYPE_HASH;
                tmp0_return = (tmp0_return ^ (this.name.GetHashCode() + -605825061));
                int tmp1_cond = tmp0_return;
                // A result of 0 is stored as TYPE_HASH, because a stored 0 would mean not yet
                // computed and cause recomputation on every call.
                this.hash = ((tmp1_cond != 0)? tmp0_return: AnchorInputs.TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
