/*
 * Holds an immutable pair of strings, a spec and a description, with value semantics. Instances
 * come only from create, which checks both strings against null through SchemaException.ensure, or
 * from a set method, which builds a fresh instance instead of changing this one. Equals delegates
 * to eq, which compares both strings by content. GetHashCode mixes the same two strings and caches
 * the result, so equal items hash alike.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.odl.intf.types.erschema;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ArgSpecItem : ImmObject {
        private readonly string spec;
        private readonly string desc;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed. It is the only field that changes
        /// after construction.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = -1023843900;
        /// <summary>
        /// Private, so every instance passes the null checks in create or a setter first.
        /// </summary>
        private ArgSpecItem(string spec, string desc) {
            hash = 0;
            this.spec = spec;
            this.desc = desc;
        }
        public static ArgSpecItem create(string spec, string desc) {
            SchemaException.ensure(spec != null);
            SchemaException.ensure(desc != null);
            ArgSpecItem result = new ArgSpecItem(spec, desc);
            return result;
        }
        public virtual string getSpec() {
            string result = spec;
            return result;
        }
        public virtual string getDesc() {
            string result = desc;
            return result;
        }
        /// <summary>
        /// Returns a new item with this item's desc, leaving this one untouched. For example,
        /// create("a", "d").setSpec("b") equals create("b", "d").
        /// </summary>
        public virtual ArgSpecItem setSpec(string spec) {
            SchemaException.ensure(spec != null);
            ArgSpecItem result = new ArgSpecItem(spec, desc);
            return result;
        }
        public virtual ArgSpecItem setDesc(string desc) {
            SchemaException.ensure(desc != null);
            ArgSpecItem result = new ArgSpecItem(spec, desc);
            return result;
        }
        public override bool Equals(object obj) {
            int equal;
            // The is test is false for null and for other types, so Equals(null) never reaches eq.
            if (obj is ArgSpecItem && eq((ArgSpecItem) obj)) {
                equal = 1;
            } else {
                equal = 0;
            }
            bool result = equal != 0;
            return result;
        }
        public virtual bool eq(ArgSpecItem obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else if (this == obj) {
                result = true;
            } else {
                int equal;
                if (eqSpec(this, obj) && eqDesc(this, obj)) {
                    equal = 1;
                } else {
                    equal = 0;
                }
                result = equal != 0;
            }
            return result;
        }
        private static bool eqSpec(ArgSpecItem o1, ArgSpecItem o2) {
            string p1 = o1.getSpec();
            string p2 = o2.getSpec();
            int equal;
            // Two nulls count as equal and one null as unequal, so a missing value is never
            // dereferenced.
            if (p1 == null) {
                if (p2 != null) {
                    equal = 0;
                } else {
                    equal = 1;
                }
            } else if (p2 == null || !StringImpl.equals(p1, p2)) {
                equal = 0;
            } else {
                equal = 1;
            }
            bool result = equal != 0;
            return result;
        }
        private static bool eqDesc(ArgSpecItem o1, ArgSpecItem o2) {
            string p1 = o1.getDesc();
            string p2 = o2.getDesc();
            int equal;
            if (p1 == null) {
                if (p2 != null) {
                    equal = 0;
                } else {
                    equal = 1;
                }
            } else if (p2 == null || !StringImpl.equals(p1, p2)) {
                equal = 0;
            } else {
                equal = 1;
            }
            bool result = equal != 0;
            return result;
        }
        /// <summary>
        /// Produces text such as {spec=a, desc=d}.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("spec=");
            buf.append(getSpec());
            buf.append(", ");
            buf.append("desc=");
            buf.append(getDesc());
            buf.append("}");
            string result = buf.ToString();
            return result;
        }
        public override int GetHashCode() {
            // Computed on the first call and then reused. Racing first calls store the same value,
            // since the fields never change.
            if (hash == 0) {
                int acc = TYPE_HASH;
                acc ^= StringImpl.hashCode(spec) + -605661941;
                acc ^= StringImpl.hashCode(desc) + -606118943;
                // If the XOR chain lands on 0, TYPE_HASH is stored instead so the cache does not
                // read as empty on every call.
                hash = acc != 0 ? acc : TYPE_HASH;
            }
            int result = hash;
            return result;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
