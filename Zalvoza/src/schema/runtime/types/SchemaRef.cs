/*
 * Represents an immutable ordered list of strings backed by an ObjectArray. Every change (add,
 * put, insert, remove, move, concat) returns a new SchemaRef and leaves the receiver as it was.
 * Its constructor builds the list one element at a time: each nextElemConstr call first appends
 * the previous element's string, then opens a new simple-value builder, and done appends the last
 * one. Traversal goes the other way, as an array traverser that yields each element as a simple
 * string value.
 */
using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using SchemaException = schema.runtime.err.SchemaException;
using StringBuffer = java.lang.StringBuffer;


namespace schema.runtime.types {


    public class SchemaRef
        : SchemaTraverser,
            schema.runtime.datatypes.ImmObject {
        
        
        /// <summary>
        /// Shared empty list backed by ObjectArray.ZERO. Constr starts every build from it, which
        /// is sound because no method changes a SchemaRef in place.
        /// </summary>
        public static readonly SchemaRef EMPTY = new SchemaRef();
        
        public static schema.runtime.types.Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        
        public const string TYPE_NAME = "SchemaRef";
        
        /// <summary>
        /// Element storage; every element placed through add, put or insert is a non-null string.
        /// </summary>
        private readonly ObjectArray arr;
        #region SchemaRef(...)

        private SchemaRef(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public SchemaRef()
            : this(ObjectArray.ZERO)
        {
        }
        #endregion

        #region eq(...)

        /// <summary>
        /// Equality is delegated entirely to ObjectArray.Equals on the two backing arrays.
        /// </summary>
        public virtual bool eq(SchemaRef obj)
        {
            return (arr.Equals(obj.arr));
        }
        #endregion
        #region Equals(...)

        public override bool Equals(System.Object obj)
        {
            return (((obj is SchemaRef) && this.eq(((SchemaRef)(obj)))));
        }
        #endregion
        #region size(...)
        
        public virtual int size()
        {
            return (arr.size());
        }
        #endregion
        #region add(...)

        /// <summary>
        /// Rejects null. Otherwise it returns a new ref with the element appended, and the receiver
        /// keeps its old contents.
        /// </summary>
        public virtual SchemaRef add(System.String elem)
        {
            SchemaException.ensure((elem != null));
            return (new SchemaRef(arr.add(elem)));
        }
        #endregion
        #region put(...)

        /// <summary>
        /// Replaces the element at index i in a copy; index range rules are ObjectArray's.
        /// </summary>
        public virtual SchemaRef put(int i, System.String elem)
        {
            SchemaException.ensure((elem != null));
            return (new SchemaRef(arr.put(i, elem)));
        }
        #endregion
        #region insert(...)
        
        public virtual SchemaRef insert(int pos, System.String elem)
        {
            SchemaException.ensure((elem != null));
            return (new SchemaRef(arr.insert(pos, elem)));
        }
        #endregion
        #region remove(...)
        
        public virtual SchemaRef remove(int index)
        {
            return (new SchemaRef(arr.remove(index)));
        }
        #endregion
        #region move(...)
        
        public virtual SchemaRef move(int oldpos, int newpos)
        {
            return (new SchemaRef(arr.move(oldpos, newpos)));
        }
        #endregion
        #region concat(...)

        /// <summary>
        /// Appends obj's elements one at a time through add, making one intermediate SchemaRef per
        /// element. For example, [a] concat [b, c] gives [a, b, c], and concatenating an empty ref
        /// returns this same instance.
        /// </summary>
        public virtual SchemaRef concat(SchemaRef obj)
        {
            SchemaRef res = this;
            for (int ii = 0; (ii < obj.size()); ii++)
            {
                res = (res.add(obj.get(ii)));
            }
            return (res);
        }
        #endregion
        #region get(...)

        /// <summary>
        /// Casts the stored object back to a string, which holds because only strings are ever
        /// added.
        /// </summary>
        public virtual System.String get(int ix)
        {
            return ((System.String)(arr.get(ix)));
        }
        #endregion
        #region find(...)
        
        public virtual int find(System.String elem)
        {
            return (arr.find(elem));
        }
        #endregion

        #region ToString(...)
        
        /// <summary>
        /// Joins elements with ", " inside brackets. For example, [a, b] renders as "[a, b]" and an
        /// empty ref as "[]".
        /// </summary>
        public override System.String ToString()
        {
            
            StringBuffer sb = (new StringBuffer());
            sb.append("[");
            for (int ii = 0; (ii < size()); ii++)
            {
                sb.append(get(ii));
                if ((ii < (size() - 1)))
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return (sb.ToString());
        }
        #endregion
        #region GetHashCode(...)

        /// <summary>
        /// Not cached, unlike the struct types; it is recomputed from the backing array on every
        /// call.
        /// </summary>
        public override int GetHashCode()
        {
            return (arr.GetHashCode());
        }
        #endregion

        #region schemaIsArray(...)
        
        /// <summary>
        /// Tells generic traversal code to read this value through schemaArrayTrav.
        /// </summary>
        public override bool schemaIsArray()
        {
            return true;
        }
        #endregion
        #region schemaArrayTrav(...)

        public override ArrayTraverser schemaArrayTrav()
        {
            return (new RefTrav(this));
        }
        #endregion

        #region constructor(...)

        public static Constr constructor()
        {
            return (new Constr());
        }
        #endregion
        // inner classes
        #region class Constr
        
        
        public class Constr
        {
            /// <summary>
            /// List built so far. It starts as EMPTY and is replaced by a longer copy each time an
            /// element is appended.
            /// </summary>
            private SchemaRef constructed;
            
            private bool isDone;
            #region Constr(...)
            
            public Constr()
            {
                this.constructed = EMPTY;
                this.isDone = false;
            }
            #endregion

            #region asUntyped(...)
            
            public virtual UntypedConstr asUntyped()
            {
                return (new RefConstr(this));
            }
            #endregion
            #region dispose(...)
            
            /// <summary>
            /// Returns the built list only after done. If no elements were ever started, that is
            /// EMPTY.
            /// </summary>
            public virtual SchemaRef dispose()
            {
                SchemaException.ensure(this.isDone);
                return (this.constructed);
            }
            #endregion

            #region MemberwiseClone(...)
            
            public new virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return (base.MemberwiseClone());
            }
            #endregion
            #region ToString(...)
            
            public override System.String ToString()
            {
                return (com.ms.vjsharp.lang.ObjectImpl.jloToString(this));
            }
            #endregion

            // inner classes
            #region class RefConstr
            
            public class RefConstr
                : ArrayConstr
            {
                /// <summary>
                /// Builder for the element currently being filled, or null before the first
                /// nextElemConstr call.
                /// </summary>
                private SimpleConstr nextOrNull;
                
                private Constr outer = null;
                
                /// <summary>
                /// Appends the open element's string to the list. It is a no-op when no element was
                /// ever started, so calling done right away yields the empty list.
                /// </summary>
                private void disposePrevious()
                {
                    if ((this.nextOrNull != null))
                    {
                        this.outer.constructed = this.outer.constructed.add(this.nextOrNull.dispose().asString());
                    }
                }
                
                /// <summary>
                /// Each call commits the previous element before opening a new one. For example,
                /// two calls followed by done append two strings in call order.
                /// </summary>
                public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                    return (this.nextOrNull);
                }
                
                /// <summary>
                /// The isDone check stops a second done from appending the last element again,
                /// since nextOrNull still holds that builder.
                /// </summary>
                public override void done()
                {
                    SchemaException.ensure(!(this.outer.isDone));
                    this.disposePrevious();
                    this.outer.isDone = true;
                }
                
                public RefConstr(Constr outerThis_inner)
                {
                    this.outer = outerThis_inner;
                    this.nextOrNull = null;
                }
            }
            #endregion
        }
        #endregion
        #region class RefTrav
        
        
        public class RefTrav
            : ArrayTraverser
        {
            /// <summary>
            /// Count of elements handed out so far; the element most recently returned by next sits
            /// at position-1.
            /// </summary>
            private int position;
            private SchemaRef outer = null;
            
            /// <summary>
            /// Advances position before creating the element traverser, which is why RefElemTrav
            /// reads position-1.
            /// </summary>
            public override SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());
                this.position++;
                return (new RefElemTrav(this));
            }
            
            public override bool hasNext()
            {
                // True while fewer elements have been handed out than the ref holds; always false
                // for an empty ref.
                return ((this.position < this.outer.size()));
            }
            
            public RefTrav(SchemaRef outerThis_inner)
            {
                this.outer = outerThis_inner;
                this.position = 0;
            }
            
            #region class RefElemTrav
            
            
            public class RefElemTrav
                : SchemaTraverser
            {
                private RefTrav outer = null;
                
                public override SimpleVal schemaSimpleTrav()
                {
                    // Reads the parent's position each time it is called, not a captured index, so
                    // it reports the element most recently returned by next, not necessarily the
                    // one it was created for.
                    return (SimpleVal.createString(this.outer.outer.get((this.outer.position - 1))));
                }
                
                public override bool schemaIsSimple()
                {
                    return true;
                }
                
                public RefElemTrav(RefTrav outerThis_inner)
                {
                    this.outer = outerThis_inner;
                }
            }
            #endregion
        }
        #endregion
    }
}
