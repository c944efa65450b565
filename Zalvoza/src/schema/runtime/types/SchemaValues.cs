/*
 * Holds an immutable list of SchemaValue elements over an ObjectArray; every edit returns a new
 * SchemaValues and leaves the original untouched. ElemTraverser reads the list as a cursor that
 * yields elements in index order. Constr builds a list: asUntyped gives an ElemConstr, each
 * nextElemConstr call starts one SchemaValue builder, the previous element is finished and
 * appended when the next one starts, and done appends the last element and marks the list complete
 * so dispose can return it. Each element builder is itself a SchemaValue builder, so nested values
 * are built recursively.
 */
namespace schema.runtime.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SchemaValues : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty list that every Constr starts from. Edits return new instances, so it is
        /// never altered.
        /// </summary>
        public static readonly SchemaValues EMPTY = new SchemaValues();
        public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        public const string TYPE_NAME = "SchemaValues";
        readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private SchemaValues(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public SchemaValues() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        /// <summary>
        /// Equality follows the backing arrays, as GetHashCode does. obj must not be null, since
        /// its arr is read directly.
        /// </summary>
        public virtual bool eq(SchemaValues obj) {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(object obj) {
            return obj is SchemaValues && eq((SchemaValues)obj);
        }
        public virtual int size() {
            return arr.size();
        }
        /// <summary>
        /// Null elements are rejected here and in put and insert, so get can always cast a stored
        /// element to SchemaValue.
        /// </summary>
        public virtual SchemaValues @add(SchemaValue elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new SchemaValues(arr.@add(elem));
        }
        public virtual SchemaValues put(int i, SchemaValue elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new SchemaValues(arr.put(i, elem));
        }
        public virtual SchemaValues insert(int pos, SchemaValue elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new SchemaValues(arr.insert(pos, elem));
        }
        public virtual SchemaValues @remove(int index) {
            return new SchemaValues(arr.@remove(index));
        }
        public virtual SchemaValues move(int oldpos, int newpos) {
            return new SchemaValues(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements one at a time; an empty obj returns this same instance.
        /// </summary>
        public virtual SchemaValues concat(SchemaValues obj) {
            SchemaValues result = this;
            // Example: [a] concat [b, c] adds b and then c, creating one intermediate list per
            // element, and returns [a, b, c].
            for (int i = 0; i < obj.size(); i++) {
                result = result.@add(obj.@get(i));
            }
            return result;
        }
        public virtual SchemaValue @get(int ix) {
            return (SchemaValue)arr.@get(ix);
        }
        public virtual int find(SchemaValue elem) {
            return arr.find(elem);
        }
        /// <summary>
        /// Example: elements x and y print as "[x, y]"; an empty list prints as "[]".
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
        public override int GetHashCode() {
            return arr.GetHashCode();
        }
        public override bool schemaIsArray() {
            return true;
        }
        /// <summary>
        /// Each call starts a new cursor at zero, so two readers of one list advance independently.
        /// </summary>
        public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
            return new ElemTraverser(this);
        }
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
            /// <summary>
            /// Index of the next element to return; it runs from 0 up to size.
            /// </summary>
            private int position;
            private SchemaValues target;
            /// <summary>
            /// Asserts before advancing, so the cursor never passes size.
            /// </summary>
            public override schema.runtime.accessors.traversers.SchemaTraverser next() {
                schema.runtime.err.SchemaException.ensure(hasNext());
                position++;
                // Example: on a two-element list, the first call moves position to 1 and returns
                // element 0, and the second moves it to 2 and returns element 1, after which
                // hasNext is false.
                return target.@get(position - 1);
            }
            public override bool hasNext() {
                return position < target.size();
            }
            public ElemTraverser(SchemaValues target) {
                this.target = target;
                // Result is discarded; the call only throws if target is null.
                com.ms.vjsharp.lang.ObjectImpl.getClass(target);
                position = 0;
            }
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static SchemaValues.Constr constructor() {
            return new SchemaValues.Constr();
        }
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Starts at EMPTY and is replaced by a one-longer list each time an element is
            /// finished.
            /// </summary>
            SchemaValues constructed;
            /// <summary>
            /// Set by done and checked by dispose and by a second done.
            /// </summary>
            bool isDone;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                constructed = SchemaValues.EMPTY;
                isDone = false;
            }
            /// <summary>
            /// Every ElemConstr from this builder shares its state, so done on any of them
            /// completes the whole list.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new ElemConstr(this);
            }
            /// <summary>
            /// Throws until done has been called.
            /// </summary>
            public virtual SchemaValues dispose() {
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
                /// <summary>
                /// Element still being built. It is appended only when the next element starts or
                /// done is called.
                /// </summary>
                private SchemaValue.Constr nextOrNull;
                SchemaValues.Constr owner;
                /// <summary>
                /// Disposing the pending SchemaValue builder throws if that element's own done
                /// never ran, so each element must be finished before the next one starts or before
                /// the list is done.
                /// </summary>
                void disposePrevious() {
                    if (nextOrNull != null) {
                        owner.constructed = owner.constructed.@add(nextOrNull.dispose());
                    }
                }
                public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
                    // Finishes the previous element first, so elements keep the order in which
                    // their builders were handed out.
                    disposePrevious();
                    nextOrNull = SchemaValue.constructor();
                    return nextOrNull.asUntyped();
                }
                public override void done() {
                    // A repeated done throws instead of appending the last element a second time.
                    schema.runtime.err.SchemaException.ensure(!owner.isDone);
                    disposePrevious();
                    owner.isDone = true;
                }
                public ElemConstr(SchemaValues.Constr owner) {
                    this.owner = owner;
                    // getClass only makes a null owner fail here; its result is unused.
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    nextOrNull = null;
                }
            }
        }
    }
}
