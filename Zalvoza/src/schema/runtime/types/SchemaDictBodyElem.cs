/*
 * Holds an immutable pairing of a SchemaRef with a Schema, with value equality, a lazily cached
 * hash, and two generic access paths: a struct traverser that returns the two fields by index, and
 * a step-by-step constructor. A caller gets a Constr, takes its untyped view, and calls
 * nextFieldConstr once per field in order (ref, then schema), filling each returned
 * sub-constructor. Each call first closes the previous field's sub-constructor into a stored
 * value, and done closes the last one and marks the build finished. Only after done does dispose
 * hand both stored values to create, which checks that neither is null.
 */
using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using SchemaException = schema.runtime.err.SchemaException;
using StringBuffer = java.lang.StringBuffer;


namespace schema.runtime.types {


    /// <summary>
    /// Immutable value type: both fields are readonly, and the set methods return new instances
    /// instead of changing this one.
    /// </summary>
    public class SchemaDictBodyElem
        : SchemaTraverser,
            schema.runtime.datatypes.ImmObject {
        
        
        public static schema.runtime.types.Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        
        public const string TYPE_NAME = "SchemaDictBodyElem";
        
        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -1130705272;
        
        /// <summary>
        /// Cached hash code, where zero means not yet computed; GetHashCode never stores zero, so
        /// the value is computed at most once per instance.
        /// </summary>
        private int hash;
        
        private readonly SchemaRef @ref;
        
        private readonly schema.runtime.types.Schema schema;
        #region SchemaDictBodyElem(...)
        
        /// <summary>
        /// Performs no null checks itself; create and the set methods check before calling it, so
        /// every instance they build has both fields non-null.
        /// </summary>
        private SchemaDictBodyElem(
                    SchemaRef @ref, 
                    schema.runtime.types.Schema schema)
        {
            this.hash = 0;
            this.@ref = @ref;
            this.schema = schema;
        }
        #endregion
        #region create(...)
        
        /// <summary>
        /// Public factory that rejects a null ref or schema through SchemaException.ensure before
        /// building the instance.
        /// </summary>
        public static SchemaDictBodyElem create(SchemaRef @ref, schema.runtime.types.Schema schema)
        {
            SchemaException.ensure((@ref != null));
            SchemaException.ensure((schema != null));
            return (new SchemaDictBodyElem(@ref, schema));
        }
        #endregion

        #region getRef(...)
        
        public virtual SchemaRef getRef()
        {
            return @ref;
        }
        #endregion
        #region getSchema(...)
        
        public virtual schema.runtime.types.Schema getSchema()
        {
            return this.schema;
        }
        #endregion

        #region setRef(...)
        
        /// <summary>
        /// Returns a copy with the new ref and the current schema; this instance and its cached
        /// hash are left unchanged.
        /// </summary>
        public virtual SchemaDictBodyElem setRef(SchemaRef @ref)
        {
            SchemaException.ensure((@ref != null));
            return (new SchemaDictBodyElem(@ref, this.schema));
        }
        #endregion
        #region setSchema(...)

        /// <summary>
        /// Returns a copy with the new schema and the current ref; the new instance starts with an
        /// uncached hash.
        /// </summary>
        public virtual SchemaDictBodyElem setSchema(schema.runtime.types.Schema schema)
        {
            SchemaException.ensure((schema != null));
            return (new SchemaDictBodyElem(@ref, schema));
        }
        #endregion

        #region Equals(...)
        
        public override bool Equals(System.Object obj)
        {
            // Any object that is not a SchemaDictBodyElem, including null, is unequal; otherwise
            // the comparison goes field by field through eq.
            return (((obj is SchemaDictBodyElem) && this.eq(((SchemaDictBodyElem)(obj)))));
        }
        #endregion
        #region eq(...)

        /// <summary>
        /// Compares field values rather than identity, so two separately built elements with equal
        /// ref and schema are equal.
        /// </summary>
        public virtual bool eq(SchemaDictBodyElem obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            // Each field is compared with its own type's eq method, and the schema is compared
            // only if the refs match.
            return (((eqRef(this, obj) && eqSchema(this, obj))));
        }
        #endregion
        #region eqRef(...)

        /// <summary>
        /// Treats two null refs as equal and one null ref as unequal; otherwise it defers to
        /// SchemaRef.eq, which compares the underlying string lists.
        /// </summary>
        private static bool eqRef(SchemaDictBodyElem o1, SchemaDictBodyElem o2)
        {
            SchemaRef f1 = o1.getRef();
            SchemaRef f2 = o2.getRef();
            return (f1 == null ?
                            f2 == null :
                            (f2 != null && f1.eq(f2)));
        }
        #endregion
        #region eqSchema(...)

        private static bool eqSchema(SchemaDictBodyElem o1, SchemaDictBodyElem o2)
        {
            schema.runtime.types.Schema f1 = o1.getSchema();
            schema.runtime.types.Schema f2 = o2.getSchema();
            return (f1 == null ?
                            f2 == null :
                            (f2 != null && f1.eq(f2)));
        }
        #endregion

        #region ToString(...)
        
        /// <summary>
        /// Produces a form such as "{Ref=[a, b], Schema=...}", where the ref part comes from
        /// SchemaRef.ToString and the schema part from Schema's own ToString.
        /// </summary>
        public override System.String ToString()
        {
            
            StringBuffer sb = (new StringBuffer());
            sb.append("{");
            sb.append("Ref=");
            sb.append(getRef());
            sb.append(", ");
            sb.append("Schema=");
            sb.append(getSchema());
            sb.append("}");
            return (sb.ToString());
        }
        #endregion
        #region GetHashCode(...)

        /// <summary>
        /// Each field's hash is offset by its own constant and XORed into TYPE_HASH. Because XOR is
        /// order-independent, the per-field offsets keep swapped or equal field hashes from simply
        /// cancelling out.
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h = TYPE_HASH;
                h ^= (@ref.GetHashCode() + 1227387203);
                h ^= (this.schema.GetHashCode() + 2062515953);
                // A zero result is replaced by TYPE_HASH so that zero can keep meaning "not
                // computed" in the cache.
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return (this.hash);
        }
        #endregion

        #region schemaIsStruct(...)
        
        /// <summary>
        /// Tells generic traversal code to treat this value as a struct and reach it through
        /// schemaStructTrav.
        /// </summary>
        public override bool schemaIsStruct()
        {
            return true;
        }
        #endregion
        #region schemaStructTrav(...)

        /// <summary>
        /// Returns a traverser that exposes field 0 as the ref and field 1 as the schema.
        /// </summary>
        public override StructTraverser schemaStructTrav()
        {
            return (new DictBodyElemTrav(this));
        }
        #endregion

        #region constructor(...)

        /// <summary>
        /// Every call returns a fresh, independent builder.
        /// </summary>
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
            /// Index of the next field to hand out. It runs from 0 to 2, and next-1 is the field
            /// whose sub-constructor is still open.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set by done. dispose refuses to build until it is true, and done refuses to run
            /// twice.
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// Open sub-constructor for the ref field. It is non-null only between nextFieldConstr
            /// handing it out and disposePrevious closing it.
            /// </summary>
            private SchemaRef.Constr refConstrOrNull;
            
            private schema.runtime.types.Schema.Constr schemaConstrOrNull;
            
            /// <summary>
            /// Finished ref value, filled when its sub-constructor is closed.
            /// </summary>
            private SchemaRef refVal;
            
            private schema.runtime.types.Schema schemaVal;
            #region Constr(...)
            
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.refConstrOrNull = null;
                this.schemaConstrOrNull = null;
            }
            #endregion

            #region asUntyped(...)
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return (new DictBodyElemConstr(this));
            }
            #endregion
            #region dispose(...)
            
            /// <summary>
            /// Builds the element from the stored values. It fails unless done has already run, so
            /// both fields have been closed.
            /// </summary>
            public virtual SchemaDictBodyElem dispose()
            {
                SchemaException.ensure(this.isDone);
                return (SchemaDictBodyElem.create(this.refVal, this.schemaVal));
            }
            #endregion

            #region MemberwiseClone(...)

            /// <summary>
            /// Returns a shallow copy, so the copy and the original share whichever sub-constructor
            /// is open at that moment.
            /// </summary>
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
            #region class DictBodyElemConstr
            
            public class DictBodyElemConstr
                : StructConstr
            {
                private Constr outer = null;
                
                /// <summary>
                /// Closes the sub-constructor of the most recently started field and keeps its
                /// result. Because nextFieldConstr post-increments next, next-1 names that field:
                /// next=0 gives -1 (nothing started), next=1 closes the ref, and next=2 closes the
                /// schema.
                /// </summary>
                private void disposePrevious()
                {
                    
                    switch ((this.outer.next - 1))
                    {
                        
                        case -1:
                            
                            break;
                        
                        case 0: 
                            
                            SchemaException.errN(this.outer.refConstrOrNull);
                            this.outer.refVal = this.outer.refConstrOrNull.dispose();
                            // The slot is cleared once disposed, so the sub-constructor can't be
                            // reused.
                            this.outer.refConstrOrNull = null;
                            break;
                        
                        case 1: 
                            
                            SchemaException.errN(this.outer.schemaConstrOrNull);
                            this.outer.schemaVal = this.outer.schemaConstrOrNull.dispose();
                            this.outer.schemaConstrOrNull = null;
                            break;
                        
                        default: 
                            
                            throw SchemaException.err();
                        
                    }
                }
                
                /// <summary>
                /// Closes the previous field, then creates the constructor for field next and
                /// advances next. For example, the first call returns a SchemaRef builder and the
                /// second a Schema builder, and a third call throws.
                /// </summary>
                public override UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch ((this.outer.next++))
                    {
                        
                        case 0: 
                            
                            this.outer.refConstrOrNull = SchemaRef.constructor();
                            return (this.outer.refConstrOrNull.asUntyped());
                        
                        case 1: 
                            
                            this.outer.schemaConstrOrNull = global::schema.runtime.types.Schema.constructor();
                            return (this.outer.schemaConstrOrNull.asUntyped());
                        
                        default: 
                            
                            throw SchemaException.err();
                        
                    }
                }
                
                /// <summary>
                /// Neither field is optional, so this always throws. The previous field is still
                /// closed and next is still advanced before the exception.
                /// </summary>
                public override void skipNextOptField()
                {
                    this.disposePrevious();
                    switch ((this.outer.next++))
                    {
                        
                        default: 
                            
                            throw SchemaException.err();
                        
                    }
                }
                
                /// <summary>
                /// No field has a default, so skipping one is always an error.
                /// </summary>
                public override void skipNextDefField()
                {
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Both fields must have been started (next == 2) before finishing. The final
                /// disposePrevious then closes the schema's sub-constructor and stores its value.
                /// </summary>
                public override void done()
                {
                    SchemaException.ensure(!(this.outer.isDone));
                    SchemaException.ensure((this.outer.next == 2));
                    this.disposePrevious();
                    this.outer.isDone = true;
                }
                
                public DictBodyElemConstr(Constr outerThis_inner)
                {
                    this.outer = outerThis_inner;
                }
            }
            #endregion
        }
        #endregion
        #region class DictBodyElemTrav
        
        
        /// <summary>
        /// Read-only struct view over one element, keeping a reference to that element.
        /// </summary>
        public class DictBodyElemTrav
            : StructTraverser
        {
            private SchemaDictBodyElem outer = null;
            
            public override SchemaTraverser tryGetField(int fieldIndex)
            {
                
                // Field 0 returns the ref and field 1 the schema, both of which act as traversers
                // themselves. Any other index throws.
                switch (fieldIndex)
                {
                    
                    case 0: 
                        
                        return (this.outer.getRef());
                    
                    case 1: 
                        
                        return (this.outer.getSchema());
                    
                    default: 
                        
                        throw SchemaException.err();
                    
                }
            }
            
            /// <summary>
            /// No field of this type has a default, so every index reports false.
            /// </summary>
            public override bool isDefault(int fieldIndex)
            {
                return false;
            }
            
            public DictBodyElemTrav(SchemaDictBodyElem outerThis_inner)
            {
                this.outer = outerThis_inner;
            }
        }
        #endregion
    }
}
