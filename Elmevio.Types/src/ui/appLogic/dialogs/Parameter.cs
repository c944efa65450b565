/*
 * Holds an immutable pair of strings, a name and a value, and neither may be null. create and the
 * two setters check their argument with SchemaException.ensure and return a new instance each
 * time, leaving the receiver unchanged. Equality compares both strings by content. The hash is
 * built from the same two strings and stored in the instance the first time it is asked for.
 */
using com.ms.vjsharp.lang;

namespace elmevio.ui.appLogic.dialogs {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Parameter : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -336538743;
        /// <summary>
        /// Lazy hash cache; 0 means it has not been computed yet, and GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly System.String name;
        private readonly System.String value;
        
        private Parameter(System.String name, System.String value) {
            this.hash = 0;
            this.name = name;
            this.value = value;
        }
        
        /// <summary>
        /// Both checks run before construction, so a null name or value makes ensure fail and no
        /// instance is created.
        /// </summary>
        public static Parameter create(System.String name, System.String value) {
            schema.runtime.err.SchemaException.ensure((name != null));
            schema.runtime.err.SchemaException.ensure((value != null));
            return new Parameter(name, value);
        }
        
        public virtual System.String getName() {
            return name;
        }
        
        public virtual System.String getValue() {
            return value;
        }
        
        /// <summary>
        /// Copies the current value into the new pair; the receiver keeps its old name.
        /// </summary>
        public virtual Parameter setName(System.String name) {
            schema.runtime.err.SchemaException.ensure((name != null));
            return new Parameter(name, value);
        }
        
        public virtual Parameter setValue(System.String value) {
            schema.runtime.err.SchemaException.ensure((value != null));
            return new Parameter(name, value);
        }
        
        public override bool Equals(System.Object obj) {
            return ((obj is Parameter) && eq(((Parameter)(obj))));
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true without comparing fields; otherwise
        /// both name and value must match.
        /// </summary>
        public virtual bool eq(Parameter obj) {
            if (obj == null) {
                return false;
            }
            else {
                if (this == obj) {
                    return true;
                }
                else {
                    return (eqName(this, obj) && eqValue(this, obj));
                }
            }
        }
        
        /// <summary>
        /// Two nulls count as equal and a null against a non-null as unequal; otherwise the strings
        /// are compared by content with StringImpl.equals.
        /// </summary>
        private static bool eqName(Parameter o1, Parameter o2) {
            System.String n1 = o1.getName();
            System.String n2 = o2.getName();
            if (n1 == null) {
                return (n2 == null);
            }
            else {
                return !((n2 == null) || !StringImpl.equals(n1, n2));
            }
        }
        
        private static bool eqValue(Parameter o1, Parameter o2) {
            System.String v1 = o1.getValue();
            System.String v2 = o2.getValue();
            if (v1 == null) {
                return (v2 == null);
            }
            else {
                return !((v2 == null) || !StringImpl.equals(v1, v2));
            }
        }
        
        /// <summary>
        /// Produces text such as {name=width, value=10}.
        /// </summary>
        public override System.String ToString() {
            var res = new System.Text.StringBuilder();
            res.Append("{");
            res.Append("name=");
            res.Append(getName());
            res.Append(", ");
            res.Append("value=");
            res.Append(getValue());
            res.Append("}");
            return res.ToString();
        }
    
        /// <summary>
        /// Each string's hash is offset by its own constant and XORed into TYPE_HASH. If the result
        /// is 0, TYPE_HASH is stored instead, so the cache never holds 0 and the work is done only
        /// once per instance.
        /// </summary>
        public override int GetHashCode() {
            long acc;
            if ((hash == 0)) {
                acc = TYPE_HASH;
                acc = (acc ^ ((StringImpl.hashCode(name) + -605825061)));
                acc = (acc ^ ((StringImpl.hashCode(value) + -1593319903)));
                hash = ((int)(((acc != 0) ? acc : TYPE_HASH)));
            }
            return hash;
        }

        /// <summary>
        /// The copy keeps any hash already cached, because MemberwiseClone copies fields as they
        /// are.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
