/*
 * Keeps an immutable ObjectArray of VariantLabel elements and treats it as a value: each mutator
 * returns a new array and leaves the receiver unchanged, while equality and hashing are delegated
 * to the underlying array. A traverser walks the elements in order for generic schema code. A
 * builder collects elements through one VariantLabel builder at a time and appends each finished
 * element when the next one is started or when done is called.
 */
using System;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
namespace schema.runtime.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VariantLabelArray : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty instance backed by ObjectArray.ZERO, assigned again in the static
        /// constructor. Every new builder starts from it.
        /// </summary>
        public static readonly VariantLabelArray EMPTY = new VariantLabelArray();
        public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        public const string TYPE_NAME = "VariantLabelArray";
        static VariantLabelArray()
        {
            VariantLabelArray.EMPTY = new VariantLabelArray(ObjectArray.ZERO);
        }

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private VariantLabelArray(schema.runtime.@internal.datatypes.ObjectArray arr) :
                base()
        {
            this.arr = arr;
        }
        public VariantLabelArray() :
                this(ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Delegates to ObjectArray.Equals, so element order and element equality decide the
        /// result.
        /// </summary>
        public virtual bool eq(VariantLabelArray obj)
        {
            return this.arr.Equals((object)obj.arr);
        }
        public override bool Equals(object obj)
        {
            return obj is VariantLabelArray && this.eq((VariantLabelArray)obj);
        }
        public virtual int size()
        {
            return this.arr.size();
        }
        /// <summary>
        /// Null elements are refused here, as in put and insert.
        /// </summary>
        public virtual VariantLabelArray add(VariantLabel elem)
        {
            SchemaException.ensure(elem != null);
            return new VariantLabelArray(this.arr.add((object)elem));
        }
        public virtual VariantLabelArray put(int i, VariantLabel elem)
        {
            SchemaException.ensure(elem != null);
            return new VariantLabelArray(this.arr.put(i, (object)elem));
        }
        public virtual VariantLabelArray insert(int pos, VariantLabel elem)
        {
            SchemaException.ensure(elem != null);
            return new VariantLabelArray(this.arr.insert(pos, (object)elem));
        }
        public virtual VariantLabelArray remove(int index)
        {
            return new VariantLabelArray(this.arr.remove(index));
        }
        public virtual VariantLabelArray move(int oldpos, int newpos)
        {
            return new VariantLabelArray(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements one at a time in order, and each add builds an intermediate
        /// array. Example: [a] concat [b, c] goes to [a, b] and then [a, b, c]. An empty argument
        /// returns this same instance.
        /// </summary>
        public virtual VariantLabelArray concat(VariantLabelArray obj)
        {
            VariantLabelArray result = this;
            int i;
            for (i = 0; i < obj.size(); i++)
                result = result.add(obj.get(i));
            return result;
        }
        /// <summary>
        /// Casts back from the untyped storage; index checks are left to ObjectArray.
        /// </summary>
        public virtual schema.runtime.types.VariantLabel get(int ix)
        {
            schema.runtime.types.VariantLabel elem = ((schema.runtime.types.VariantLabel)this.arr.get(ix));
            return elem;
        }
        public virtual int find(VariantLabel elem)
        {
            return this.arr.find((object)elem);
        }
        /// <summary>
        /// Gives text such as [{...}, {...}], with a separator only between elements, or "[]" when
        /// empty.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer r = new java.lang.StringBuffer();
            r.append("[");
            int i;
            for (i = 0; i < this.size(); i++)
            {
                r.append((object)this.get(i));
                if (i < this.size() - 1)
                    r.append(", ");
            }
            r.append("]");
            return r.ToString();
        }
        /// <summary>
        /// Consistent with eq, because both delegate to the same underlying array.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
        public override bool schemaIsArray()
        {
            return true;
        }
        /// <summary>
        /// Returns a fresh traverser starting at position 0 on each call.
        /// </summary>
        public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav()
        {
            return new VariantLabelArray_ArrayTraverser(this);
        }
        [JavaFlags(25)]
        public static VariantLabelArray.Constr constructor()
        {
            return new VariantLabelArray.Constr();
        }
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// The array built so far. It starts empty, and each finished element replaces it with
            /// a longer copy.
            /// </summary>
            private VariantLabelArray constructed;
            private bool isDone;
            [JavaFlags(2)]
            public Constr()
            {
                constructed = VariantLabelArray.EMPTY;
                isDone = false;
            }
            public virtual UntypedConstr asUntyped()
            {
                return new VariantLabelArray_ArrayConstr(this);
            }
            /// <summary>
            /// Valid only after done. Returns whatever accumulated, which is EMPTY if no element
            /// was started.
            /// </summary>
            public virtual VariantLabelArray dispose()
            {
                SchemaException.ensure(this.isDone);
                return constructed;
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227076)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                object result = base.MemberwiseClone();
                return result;
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                string result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                return result;
            }
            [InnerAttribute]
            [JavaFlags(32)]
            public class VariantLabelArray_ArrayConstr : ArrayConstr
            {
                /// <summary>
                /// Builder for the element currently being filled; null until the first
                /// nextElemConstr.
                /// </summary>
                private schema.runtime.types.VariantLabel.Constr nextOrNull;
                private VariantLabelArray.Constr owner;
                /// <summary>
                /// Appends the element being built. VariantLabel's dispose throws unless that
                /// element's own done was called, so each element must be completed before the next
                /// is requested.
                /// </summary>
                private void disposePrevious()
                {
                    if (null != nextOrNull)
                        owner.constructed = owner.constructed.add(nextOrNull.dispose());
                }
                /// <summary>
                /// Example: nextElemConstr, fill, nextElemConstr (which appends the first element),
                /// fill, then done (which appends the second) yields two elements.
                /// </summary>
                public override UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    nextOrNull = schema.runtime.types.VariantLabel.constructor();
                    return nextOrNull.asUntyped();
                }
                /// <summary>
                /// A second done throws. If no element was ever started, constructed stays EMPTY.
                /// </summary>
                public override void done()
                {
                    SchemaException.ensure(!owner.isDone);
                    this.disposePrevious();
                    owner.isDone = true;
                }
                public VariantLabelArray_ArrayConstr(VariantLabelArray.Constr owner)
                {
                    if (owner == null) throw new System.NullReferenceException();
                    this.owner = owner;
                    this.nextOrNull = null;
                }
            }
        }
        [InnerAttribute]
        [JavaFlags(32)]
        public class VariantLabelArray_ArrayTraverser : ArrayTraverser
        {
            private int currentPos;
            private VariantLabelArray array;
            /// <summary>
            /// Elements are returned as traversers directly, since VariantLabel is one. Calling
            /// next past the end throws.
            /// </summary>
            public override schema.runtime.accessors.traversers.SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());
                return array.get(currentPos++);
            }
            public override bool hasNext()
            {
                return currentPos < array.size();
            }
            public VariantLabelArray_ArrayTraverser(VariantLabelArray array)
            {
                if (array == null) throw new System.NullReferenceException();
                this.array = array;
                this.currentPos = 0;
            }
        }
    }
}
