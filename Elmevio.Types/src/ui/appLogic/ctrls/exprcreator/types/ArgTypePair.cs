/*
 * Holds two ArgType values, first and second, as an immutable ordered pair with value semantics.
 * create and both set methods check their arguments against null through SchemaException.ensure.
 * The set methods return a new pair instead of changing this one. eq compares the two members in
 * order using ArgType's own eq, Equals wraps it, and GetHashCode combines the members' hash codes
 * once and caches the result.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ArgTypePair : ImmObject {
        /// <summary>
        /// Order matters: a pair (A, B) and a pair (B, A) differ in eq unless A and B are
        /// themselves eq. They also mix different offsets into the hash.
        /// </summary>
        private readonly ArgType first;
        private readonly ArgType second;
        /// <summary>
        /// Hash cache, where 0 means not computed yet.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = 433523082;
        private ArgTypePair(ArgType first, ArgType second) {
            hash = 0;
            this.first = first;
            this.second = second;
        }
        public static ArgTypePair create(ArgType first, ArgType second) {
            SchemaException.ensure(first != null);
            SchemaException.ensure(second != null);
            ArgTypePair result = new ArgTypePair(first, second);
            return result;
        }
        public virtual ArgType getFirst() {
            ArgType result = first;
            return result;
        }
        public virtual ArgType getSecond() {
            ArgType result = second;
            return result;
        }
        /// <summary>
        /// Returns a new pair with first replaced and second kept, leaving this pair unchanged.
        /// </summary>
        public virtual ArgTypePair setFirst(ArgType first) {
            SchemaException.ensure(first != null);
            ArgTypePair result = new ArgTypePair(first, second);
            return result;
        }
        public virtual ArgTypePair setSecond(ArgType second) {
            SchemaException.ensure(second != null);
            ArgTypePair result = new ArgTypePair(first, second);
            return result;
        }
        public override bool Equals(object obj) {
            int equal;
            if (obj is ArgTypePair && eq((ArgTypePair) obj)) {
                equal = 1;
            } else {
                equal = 0;
            }
            bool result = equal != 0;
            return result;
        }
        public virtual bool eq(ArgTypePair obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else if (this == obj) {
                result = true;
            } else {
                int equal;
                if (eqFirst(this, obj) && eqSecond(this, obj)) {
                    equal = 1;
                } else {
                    equal = 0;
                }
                result = equal != 0;
            }
            return result;
        }
        private static bool eqFirst(ArgTypePair o1, ArgTypePair o2) {
            ArgType p1 = o1.getFirst();
            ArgType p2 = o2.getFirst();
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
        private static bool eqSecond(ArgTypePair o1, ArgTypePair o2) {
            ArgType p1 = o1.getSecond();
            ArgType p2 = o2.getSecond();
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
            buf.append("first=");
            // Appends each ArgType as an object, so the text depends on ArgType's own string form.
            buf.append(getFirst());
            buf.append(", ");
            buf.append("second=");
            buf.append(getSecond());
            buf.append("}");
            string result = buf.ToString();
            return result;
        }
        public override int GetHashCode() {
            if (hash == 0) {
                int acc = TYPE_HASH;
                // Dereferences first and second without a null check and relies on the checks made
                // before construction. The hash agrees with eq only as far as ArgType's
                // GetHashCode agrees with its eq.
                acc ^= first.GetHashCode() + -1607852192;
                acc ^= second.GetHashCode() + 2064223684;
                // A zero result becomes TYPE_HASH so a cache value of 0 keeps meaning not
                // computed.
                hash = acc != 0 ? acc : TYPE_HASH;
            }
            int result = hash;
            return result;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // Shallow copy: the clone refers to the same ArgType objects and carries the cached
            // hash.
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
