/*
 * Wraps one non-null RegistrationKey as the data for an AddRegistrationKey applier. create and
 * setData both check the key and build a new wrapper; with only one field, setData does not use
 * the receiver's state at all. Equality and hashing delegate to the wrapped key's eq and
 * GetHashCode. The hash is cached after the first call.
 */
namespace elmevio.logic.intf.appliers {
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using elmevio.registration.types;
    using elmevio.logic.intf.appliers;
    
    
    /// <summary> Data til applier AddRegistrationKey.
    /// data: RegistrationKeyen der skal applies.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AddRegistrationKey : ImmObject {
        
        private const int TYPE_HASH = 878369829;
        
        private int hash;
        
        /// <summary>
        /// Non-null after create or setData. GetHashCode calls data.GetHashCode without a null
        /// check and relies on this.
        /// </summary>
        private readonly RegistrationKey data;
        
        private AddRegistrationKey(RegistrationKey data) {
            this.hash = 0;
            this.data = data;
        }
        
        public static AddRegistrationKey create(RegistrationKey data) {
            {
            }
            SchemaException.ensure((data != null));
            AddRegistrationKey result = new AddRegistrationKey(data);
            return result;
        }
        
        public virtual RegistrationKey getData() {
            RegistrationKey result = this.data;
            return result;
        }
        
        /// <summary>
        /// Returns a new wrapper around the given key. With no other field, the result equals
        /// create(data).
        /// </summary>
        public virtual AddRegistrationKey setData(RegistrationKey data) {
            {
            }
            SchemaException.ensure((data != null));
            AddRegistrationKey result = new AddRegistrationKey(data);
            return result;
        }
        
        public override bool Equals(object obj) {
            bool result = ((obj is AddRegistrationKey)
                        && this.eq(((AddRegistrationKey)(obj))));
            return result;
        }
        
        public virtual bool eq(AddRegistrationKey obj) {
            bool result = false;
            if ((obj == null)) {
                return false;
            }
            if ((((object)(this)) == ((object)(obj)))) {
                return true;
            }
            result = AddRegistrationKey.eqData(this, obj);
            return result;
        }
        
        /// <summary>
        /// Delegates to RegistrationKey.eq, so RegistrationKey decides what counts as the same key.
        /// </summary>
        private static bool eqData(AddRegistrationKey o1, AddRegistrationKey o2) {
            RegistrationKey v1 = o1.getData();
            RegistrationKey v2 = o2.getData();
            bool result = ((v1 == null)
                        && (v2 == null)
                        || ((v1 != null)
                        && (v2 != null)
                        && v1.eq(v2)));
            return result;
        }
        
        public override string ToString() {
            StringBuffer buff = new StringBuffer();
            buff.append("{");
            buff.append("data=");
            // The key is appended as an object, so its ToString supplies the text in {data=...}.
            buff.append(((object)(this.getData())));
            buff.append("}");
            string result = buff.ToString();
            return result;
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = AddRegistrationKey.TYPE_HASH;
                // Offsets the key's hash by a fixed constant and XORs the result into TYPE_HASH.
                // Wrappers around keys with equal hashes therefore hash alike.
                h = (h ^ (this.data.GetHashCode() + -606122758));
                // A 0 result is stored as TYPE_HASH, so the cache marker stays distinct from any
                // real hash.
                this.hash = ((h != 0) ? h : AddRegistrationKey.TYPE_HASH);
            }
            int result = this.hash;
            return result;
        }

        /// <summary>
        /// The shallow copy refers to the same RegistrationKey object as the original and keeps its
        /// cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
