/*
 * Holds an ordered sequence of TypedValue elements and exposes it to schema-driven code as an
 * array. Every modifying method wraps the ObjectArray returned by the matching array operation in
 * a new TypedValues, and never reassigns this instance's field. Equality and hashing both come
 * from the wrapped array. For reading, schemaArrayTrav hands out an ElemsTraverser that walks the
 * elements by index. For building, constructor() returns a Constr whose ElemsConstr appends each
 * finished element and marks the build done, after which dispose yields the result.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
namespace elmevio.odl.intf.types.datatypes
{
    /// <summary>
    /// <p><font color="0000FF">Immutable</font> container type.</p>
    /// </summary>
    public class TypedValues : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared starting value: every Constr begins building from this instance.
        /// </summary>
        public static readonly TypedValues EMPTY = new TypedValues();
        
        /// <summary>
        /// Assigned in the static constructor from MetaSchemaDatatypes.SCHEMA.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA;
        
        public const System.String TYPE_NAME = "TypedValues";
        
        /// <summary>
        /// Elements are stored as plain objects; get casts them back to TypedValue.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        /// <summary>
        /// extended untyped constructor
        /// </summary>
        /// <param name="arr">untyped sequence of elements, in its SCHEMA's internal
        /// representation</param>
        private TypedValues(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        
        /// <summary>
        /// Starts from ObjectArray.ZERO, so a new instance holds whatever that array holds.
        /// </summary>
        public TypedValues() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
        
        /// <summary>
        /// obj must not be null, because obj.arr is read directly; callers going through Equals are
        /// covered by its type check.
        /// </summary>
        public virtual bool eq(TypedValues obj)
        {
            bool retval = (this.arr.Equals(obj.arr));
			return retval;
        }
        
        public override bool Equals(System.Object obj)
        {
            // The is test is false for null or for other types, so eq is only reached with a
            // TypedValues.
            bool retval = obj is TypedValues && this.eq((TypedValues) obj);
			return retval;
        }
        
        public virtual int size()
        {
            int retval = this.arr.size();
			return retval;
        }
        
        public virtual TypedValues add(TypedValue elem)
        {
            // Null elements are rejected here, and in put and insert, before the array is touched;
            // remove and move take no element and need no check.
            schema.runtime.err.SchemaException.ensure(elem != null);
            TypedValues retval = new TypedValues(this.arr.add(elem));
			return retval;
        }
        
        /// <summary>
        /// Replaces the element at index i; index handling is left to ObjectArray.put.
        /// </summary>
        public virtual TypedValues put(int i, TypedValue elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            TypedValues retval = new TypedValues(this.arr.put(i, elem));
			return retval;
        }
        
        public virtual TypedValues insert(int pos, TypedValue elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            TypedValues retval = new TypedValues(this.arr.insert(pos, elem));
			return retval;
        }
        
        public virtual TypedValues remove(int index)
        {
            TypedValues retval = new TypedValues(this.arr.remove(index));
			return retval;
        }
        
        public virtual TypedValues move(int oldpos, int newpos)
        {
            TypedValues retval = new TypedValues(this.arr.move(oldpos, newpos));
			return retval;
        }
        
        /// <summary>
        /// Appends obj's elements one at a time through add. Example: [a] concat [b, c] gives [a,
        /// b] and then [a, b, c]. If obj is empty, this same instance is returned.
        /// </summary>
        public virtual TypedValues concat(TypedValues obj)
        {
            TypedValues retval = this;
            int i;
            for (i = 0; i < obj.size(); i++)
            {
                retval = retval.add(obj.get(i));
            }
			return retval;
        }
        
        /// <summary>
        /// The cast holds because elements only enter through add, put and insert, which take
        /// TypedValue.
        /// </summary>
        public virtual TypedValue get(int ix)
        {
            TypedValue retval = (TypedValue) this.arr.get(ix);
			return retval;
        }
        
        /// <returns>member index if elem occurs in this, -1 otherwise</returns>
        public virtual int find(TypedValue elem)
        {
            int retval = this.arr.find(elem);
			return retval;
        }
        
        /// <summary>
        /// Separators go only between elements. Example: two elements a and b give "[a, b]", and an
        /// empty sequence gives "[]".
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder retval = new System.Text.StringBuilder();
            retval.Append("[");
            int i;
            for (i = 0; i < this.size(); i++)
            {
                retval.Append((System.Object) ((TypedValue) this.get(i)));
                if (i < this.size() - 1) retval.Append(", ");
            }
            retval.Append("]");
			return ((System.String) retval.ToString());
        }
        
        public override int GetHashCode()
        {
            // Taken from the same array that eq compares, so equal instances get equal hash codes.
            int retval = this.arr.GetHashCode();
			return retval;
        }
        
        public override bool schemaIsArray()
        {
            bool retval = true;
			return retval;
        }
        
        public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav()
        {
            // A fresh traverser starting at position 0 is made on each call, so separate walks do
            // not share a position.
            schema.runtime.accessors.traversers.ArrayTraverser retval = new ElemsTraverser(this);
			return retval;
        }
        
        public static Constr constructor()
        {
            // Each call gives an independent builder with its own state.
            Constr retval = new Constr();
			return retval;
        }

        /// <summary>
        /// <p><font color="0000FF">Extendable</font>, heterogeneous constructor.</p>
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Replaced by a longer TypedValues each time ElemsConstr commits an element.
            /// </summary>
            private TypedValues constructed;
            
            /// <summary>
            /// Set only by ElemsConstr.done; dispose requires it to be true.
            /// </summary>
            private bool isDone;
            
            /// <return>untyped constructor for arrays elements</return>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                // The returned ElemsConstr writes into this Constr's fields, so every ElemsConstr
                // made from one Constr adds to the same result.
                schema.runtime.accessors.constructors.UntypedConstr retval = new ElemsConstr(this);
				return retval;
            }
            
            /// <returns>constructed object</returns>
            /// <throws>SchemaException if constructor has not yet finished</throws>
            public virtual TypedValues dispose()
            {
                // Calling dispose before done throws; calling it again after done returns the same
                // instance.
                schema.runtime.err.SchemaException.ensure(this.isDone);
                TypedValues retval = this.constructed;
				return retval;
            }
            
            public override System.String ToString()
            {
                System.String retval = ObjectImpl.jloToString(this);
				return retval;
            }

            /// <summary>
            /// Shallow clone
            /// </summary>
			public new virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

            public Constr() : base()
            {
                this.constructed = TypedValues.EMPTY;
                this.isDone = false;
            }
            
            public class ElemsConstr : schema.runtime.accessors.constructors.ArrayConstr
            {
                /// <summary>
                /// The builder of the element currently being filled; it stays null until the first
                /// nextElemConstr.
                /// </summary>
                private TypedValue.Constr nextOrNull;
                private Constr constr;
                
                /// <summary>
                /// Commits the current element by disposing its builder, so that builder must
                /// already be finished.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.constr.constructed = this.constr.constructed.add(this.nextOrNull.dispose());
                    }
                }
                
                /// <summary>
                /// Each call first commits the previous element and then opens a new one. Example:
                /// after three calls and done, calls two and three append elements one and two, and
                /// done appends the third.
                /// </summary>
                public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = TypedValue.constructor();
                    schema.runtime.accessors.constructors.UntypedConstr retval = this.nextOrNull.asUntyped();
					return retval;
                }
                                                				
                public override void done()
                {
                    // A second done throws here, before the last element could be appended again.
                    schema.runtime.err.SchemaException.ensure(this.constr.isDone == false);
                    this.disposePrevious();
                    this.constr.isDone = true;
                }

                public ElemsConstr(Constr constr) : base()
                {
                    this.constr = constr;
                    com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
                    this.nextOrNull = null;
                }
            }
        }
        
        public class ElemsTraverser : schema.runtime.accessors.traversers.ArrayTraverser
        {
            private int pos;
            private TypedValues values;
            
            public override schema.runtime.accessors.traversers.SchemaTraverser next()
            {
                // Throws once the walk is past the last element.
                schema.runtime.err.SchemaException.ensure(this.hasNext());
                // The position is advanced first, so pos - 1 is the index being returned. Example:
                // on the first call pos goes from 0 to 1 and element 0 is returned.
                this.pos++;
                schema.runtime.accessors.traversers.SchemaTraverser retval = (schema.runtime.accessors.traversers.SchemaTraverser) this.values.get(this.pos - 1);
				return retval;
            }
            
            public override bool hasNext()
            {
                // Compares against the live size of the wrapped instance, whose field is never
                // reassigned.
                bool retval = this.pos < this.values.size();
				return retval;
            }

            public ElemsTraverser(TypedValues values) : base()
            {
                this.values = values;
                com.ms.vjsharp.lang.ObjectImpl.getClass(values);
                this.pos = 0;
            }
        }
        static TypedValues()
        {
            EMPTY = new TypedValues();
            SCHEMA = MetaSchemaDatatypes.SCHEMA;
        }
    }
}
