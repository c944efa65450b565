/*
 * Immutable list of non-null Hint values backed by an ObjectArray. Every modifier returns a new
 * HintArray wrapping the ObjectArray operation's result and leaves the receiver as it was.
 * ArrayTrav walks the elements in index order for traversal. Constr and ElemBuilder build an array
 * one element at a time: each element's Hint.Constr is disposed and appended when the next element
 * is requested or when done is called.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace schema.runtime.types
{
public class HintArray
    : SchemaTraverser, schema.runtime.datatypes.ImmObject
{
    public static Schema SCHEMA { get { return RuntimeSchematool.loadSchema("HintArray"); } }

    public const string TYPE_NAME = "HintArray";

    /// <summary>
    /// A shared empty instance, also used as the starting value of Constr.
    /// </summary>
    public static readonly HintArray EMPTY = new HintArray();

    private readonly ObjectArray arr;
    private HintArray(ObjectArray arr) {
        this.arr = arr;
    }
    public HintArray() : this(ObjectArray.ZERO) {
    }

    public virtual bool eq(HintArray obj) {
        // Equality, like GetHashCode below, delegates entirely to the wrapped ObjectArray.
        return arr.Equals((object) obj.arr);
    }

    public override bool Equals(object obj) {
        return (obj is HintArray) && eq((HintArray) obj);
    }

    public virtual int size() {
        return arr.size();
    }

    public virtual HintArray add(Hint elem) {
        // Rejects null elements; put and insert apply the same check.
        SchemaException.ensure(elem != null);
        return new HintArray(arr.add((object) elem));
    }

    public virtual HintArray put(int i, Hint elem) {
        SchemaException.ensure(elem != null);
        return new HintArray(arr.put(i, (object) elem));
    }

    public virtual HintArray insert(int pos, Hint elem) {
        SchemaException.ensure(elem != null);
        return new HintArray(arr.insert(pos, (object) elem));
    }

    public virtual HintArray remove(int index) {
        return new HintArray(arr.remove(index));
    }

    public virtual HintArray move(int oldpos, int newpos) {
        return new HintArray(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one by one with add, so each step yields a new array. For example,
    /// [a] concat [b, c] goes [a] → [a, b] → [a, b, c]. An empty obj returns this unchanged.
    /// </summary>
    public virtual HintArray concat(HintArray obj) {
        HintArray newArr = this;
        for (int i = 0; i < obj.size(); i++) newArr = newArr.add(obj.get(i));
        return newArr;
    }

    public virtual Hint get(int ix) {
        Hint ans = (Hint) arr.get(ix);
        return ans;
    }

    public virtual int find(Hint elem) {
        return arr.find((object) elem);
    }

    /// <summary>
    /// Renders elements as "[h1, h2]": the separator goes only between elements, and an empty array
    /// gives "[]".
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("[");
        for (int i = 0; i < size(); i++) {
            buf.append((object) get(i));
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

    public override ArrayTraverser schemaArrayTrav() {
        return new ArrayTrav(this);
    }

    public class ArrayTrav : ArrayTraverser {
        private int index;
        private HintArray array;
        public ArrayTrav(HintArray array) {
            this.array = array;
            index = 0;
        }
        /// <summary>
        /// Advances index first, then returns the element at the old position. Calling next when
        /// hasNext is false fails the ensure check.
        /// </summary>
        public override SchemaTraverser next() {
            SchemaException.ensure(hasNext());
            index++;
            return array.get(index - 1);
        }

        public override bool hasNext() {
            return index < array.size();
        }
    }

    public static Constr constructor() {
        return new Constr();
    }

    public class Constr {
        /// <summary>
        /// Starts at EMPTY and grows through add as each element is finished.
        /// </summary>
        private HintArray constructed;
        private bool isDone;
        public Constr() {
            constructed = HintArray.EMPTY;
            isDone = false;
        }
        public virtual UntypedConstr asUntyped() {
            return new ElemBuilder(this);
        }
        /// <summary>
        /// Valid only after ElemBuilder.done has set isDone.
        /// </summary>
        public virtual HintArray dispose() {
            SchemaException.ensure(isDone);
            return constructed;
        }

        public class ElemBuilder : ArrayConstr {
            private Hint.Constr nextOrNull;
            private Constr owner;
            public ElemBuilder(Constr owner) {
                this.owner = owner;
                nextOrNull = null;
            }
            /// <summary>
            /// Appends the pending element, if there is one. On the first nextElemConstr call
            /// nothing is pending yet.
            /// </summary>
            private void disposePrevious() {
                if (nextOrNull != null) {
                    owner.constructed = owner.constructed.add(nextOrNull.dispose());
                }
            }
            /// <summary>
            /// Element i is only appended when element i+1 is requested or done is called, which
            /// keeps the input order. The caller must finish filling each returned constructor
            /// before the next call.
            /// </summary>
            public override UntypedConstr nextElemConstr() {
                disposePrevious();
                nextOrNull = Hint.constructor();
                return nextOrNull.asUntyped();
            }
            /// <summary>
            /// May run only once. It appends the last pending element, so an array whose final
            /// element is never followed by done loses that element.
            /// </summary>
            public override void done() {
                SchemaException.ensure(! owner.isDone);
                disposePrevious();
                owner.isDone = true;
            }
        }
    }
}
}
