namespace schema.runtime.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SchemaStructValue : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Every modifying method returns a new instance instead of changing arr, so this one empty
        /// value can be shared, and Constr starts building from it.
        /// </summary>
        public static readonly SchemaStructValue EMPTY = new SchemaStructValue();
        public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        public const string TYPE_NAME = "SchemaStructValue";
        /// <summary>
        /// Holds the field values in order and is never reassigned after construction; elements
        /// only enter through add, put and insert, which reject null.
        /// </summary>
        readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private SchemaStructValue(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public SchemaStructValue() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        /// <summary>
        /// Compares by the backing arrays, so two values built separately with equal elements are
        /// equal; obj must not be null, which the type test in Equals ensures.
        /// </summary>
        public virtual bool eq(SchemaStructValue obj) {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(object obj) {
            return obj is SchemaStructValue && eq((SchemaStructValue)obj);
        }
        public virtual int size() {
            return arr.size();
        }
        /// <summary>
        /// Returns a new value with elem appended and leaves this one unchanged; elem is checked
        /// non-null before the array is touched.
        /// </summary>
        public virtual SchemaStructValue @add(SchemaFieldValue elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new SchemaStructValue(arr.@add(elem));
        }
        public virtual SchemaStructValue put(int i, SchemaFieldValue elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new SchemaStructValue(arr.put(i, elem));
        }
        public virtual SchemaStructValue insert(int pos, SchemaFieldValue elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new SchemaStructValue(arr.insert(pos, elem));
        }
        public virtual SchemaStructValue @remove(int index) {
            return new SchemaStructValue(arr.@remove(index));
        }
        public virtual SchemaStructValue move(int oldpos, int newpos) {
            return new SchemaStructValue(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements one at a time, creating an intermediate value per element; for
        /// example [a] concat [b, c] gives [a, b] and then [a, b, c], and an empty obj returns this
        /// itself.
        /// </summary>
        public virtual SchemaStructValue concat(SchemaStructValue obj) {
            SchemaStructValue result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.@add(obj.@get(i));
            }
            return result;
        }
        /// <summary>
        /// The cast relies on every stored element being a SchemaFieldValue, which holds because
        /// add, put and insert only accept that type.
        /// </summary>
        public virtual SchemaFieldValue @get(int ix) {
            return (SchemaFieldValue)arr.@get(ix);
        }
        public virtual int find(SchemaFieldValue elem) {
            return arr.find(elem);
        }
        /// <summary>
        /// Two elements a and b print as "[a, b]"; an empty value prints as "[]".
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < size(); i++) {
                buf.append((object)@get(i));
                if (i < size() - 1) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        /// <summary>
        /// Derived from arr, the same thing eq compares, so equal values hash alike.
        /// </summary>
        public override int GetHashCode() {
            return arr.GetHashCode();
        }
        /// <summary>
        /// Traversal treats the struct as an array whose elements are its field values.
        /// </summary>
        public override bool schemaIsArray() {
            return true;
        }
        public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
            return new ElemTraverser(this);
        }
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
            private int position;
            private SchemaStructValue target;
            public override schema.runtime.accessors.traversers.SchemaTraverser next() {
                // For a value of size 2, calls return get(0) and get(1), and a third call fails
                // this check.
                schema.runtime.err.SchemaException.ensure(hasNext());
                position++;
                return target.@get(position - 1);
            }
            public override bool hasNext() {
                return position < target.size();
            }
            public ElemTraverser(SchemaStructValue target) {
                this.target = target;
                com.ms.vjsharp.lang.ObjectImpl.getClass(target);
                position = 0;
            }
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static SchemaStructValue.Constr constructor() {
            return new SchemaStructValue.Constr();
        }
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            SchemaStructValue constructed;
            bool isDone;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                // Each finished field replaces constructed with a new value one element longer.
                constructed = SchemaStructValue.EMPTY;
                isDone = false;
            }
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new ElemConstr(this);
            }
            /// <summary>
            /// Fails unless done has already been called through the element constructor.
            /// </summary>
            public virtual SchemaStructValue dispose() {
                schema.runtime.err.SchemaException.ensure(isDone);
                return constructed;
            }
            [com.ms.vjsharp.cor.JavaFlags(4227076)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
                private SchemaFieldValue.Constr nextOrNull;
                SchemaStructValue.Constr owner;
                /// <summary>
                /// Folds the result of the currently open field constructor into owner.constructed;
                /// when no field has been opened yet, nothing is added.
                /// </summary>
                void disposePrevious() {
                    if (nextOrNull != null) {
                        owner.constructed = owner.constructed.@add(nextOrNull.dispose());
                    }
                }
                public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
                    // The previous field is finished before a new one opens, so fields are
                    // appended in the order they were begun.
                    disposePrevious();
                    nextOrNull = SchemaFieldValue.constructor();
                    return nextOrNull.asUntyped();
                }
                public override void done() {
                    // A second done fails here; the last open field is added before marking done,
                    // so two nextElemConstr calls then done produce a struct of two fields.
                    schema.runtime.err.SchemaException.ensure(!owner.isDone);
                    disposePrevious();
                    owner.isDone = true;
                }
                public ElemConstr(SchemaStructValue.Constr owner) {
                    this.owner = owner;
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    nextOrNull = null;
                }
            }
        }
    }
}
