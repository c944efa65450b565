/*
 * Bundles two strings, name and param, with an EntityRef into an immutable value. create and each
 * field's set method check the field against null through SchemaException.ensure. Each set method
 * returns a new instance with one field replaced. eq compares the strings by content with
 * StringImpl.equals and the reference with EntityRef's eq, and Equals wraps eq for arbitrary
 * objects. GetHashCode combines the same three values once and caches the result in the only
 * mutable field.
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
    public class EntityParam : ImmObject {
        private readonly string name;
        private readonly string param;
        /// <summary>
        /// The entity reference, whose equality and hash come from EntityRef itself. Two params
        /// holding distinct but eq references are therefore equal.
        /// </summary>
        private readonly EntityRef @ref;
        private int hash;
        private const int TYPE_HASH = -1359814070;
        /// <summary>
        /// Private, so every instance passes the null checks in create or a set method first. hash
        /// starts at 0 to force lazy computation.
        /// </summary>
        private EntityParam(string name, string param, EntityRef @ref) {
            hash = 0;
            this.name = name;
            this.param = param;
            this.@ref = @ref;
        }
        public static EntityParam create(string name, string param, EntityRef @ref) {
            SchemaException.ensure(name != null);
            SchemaException.ensure(param != null);
            SchemaException.ensure(@ref != null);
            EntityParam result = new EntityParam(name, param, @ref);
            return result;
        }
        public virtual string getName() {
            string result = name;
            return result;
        }
        public virtual string getParam() {
            string result = param;
            return result;
        }
        public virtual EntityRef getRef() {
            EntityRef result = @ref;
            return result;
        }
        public virtual EntityParam setName(string name) {
            SchemaException.ensure(name != null);
            EntityParam result = new EntityParam(name, param, @ref);
            return result;
        }
        /// <summary>
        /// For example, a param built with name n, param p and reference r yields a new instance
        /// holding n, q and r after setParam(q). The old instance still holds p.
        /// </summary>
        public virtual EntityParam setParam(string param) {
            SchemaException.ensure(param != null);
            EntityParam result = new EntityParam(name, param, @ref);
            return result;
        }
        public virtual EntityParam setRef(EntityRef @ref) {
            SchemaException.ensure(@ref != null);
            EntityParam result = new EntityParam(name, param, @ref);
            return result;
        }
        public override bool Equals(object obj) {
            int equal;
            if (obj is EntityParam && eq((EntityParam) obj)) {
                equal = 1;
            } else {
                equal = 0;
            }
            bool result = equal != 0;
            return result;
        }
        public virtual bool eq(EntityParam obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else if (this == obj) {
                result = true;
            } else {
                int equal;
                // Fields are checked in the order name, param, ref, and the first mismatch ends
                // the comparison. The reference's eq therefore runs only when both strings match.
                if (eqName(this, obj) && eqParam(this, obj) && eqRef(this, obj)) {
                    equal = 1;
                } else {
                    equal = 0;
                }
                result = equal != 0;
            }
            return result;
        }
        private static bool eqName(EntityParam o1, EntityParam o2) {
            string p1 = o1.getName();
            string p2 = o2.getName();
            int equal;
            // Two nulls count as equal and one null as unequal, so a missing name is never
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
        private static bool eqParam(EntityParam o1, EntityParam o2) {
            string p1 = o1.getParam();
            string p2 = o2.getParam();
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
        private static bool eqRef(EntityParam o1, EntityParam o2) {
            EntityRef p1 = o1.getRef();
            EntityRef p2 = o2.getRef();
            int equal;
            if (p1 == null) {
                if (p2 != null) {
                    equal = 0;
                } else {
                    equal = 1;
                }
            } else if (p2 == null || !p1.eq(p2)) {
                equal = 0;
            } else {
                equal = 1;
            }
            bool result = equal != 0;
            return result;
        }
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("name=");
            buf.append(getName());
            buf.append(", ");
            buf.append("param=");
            buf.append(getParam());
            buf.append(", ");
            buf.append("ref=");
            // Produces {name=..., param=..., ref=...}, with the reference part taken from its own
            // string form.
            buf.append(getRef());
            buf.append("}");
            string result = buf.ToString();
            return result;
        }
        public override int GetHashCode() {
            if (hash == 0) {
                int acc = TYPE_HASH;
                // String hashes come from StringImpl.hashCode to match the content comparison in
                // eq, so equal names and params contribute equal terms.
                acc ^= StringImpl.hashCode(name) + -605825061;
                acc ^= StringImpl.hashCode(param) + -1598855875;
                // The reference is dereferenced directly and relies on the null check in create
                // and setRef.
                acc ^= @ref.GetHashCode() + 1227387203;
                // A zero result becomes TYPE_HASH so a cache value of 0 keeps meaning not
                // computed.
                hash = acc != 0 ? acc : TYPE_HASH;
            }
            int result = hash;
            return result;
        }
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Shallow copy that shares the same strings and EntityRef and includes the cached
            // hash.
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
