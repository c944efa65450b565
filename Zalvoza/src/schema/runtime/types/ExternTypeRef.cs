/*
 * Represents an immutable reference to a named type in another schema: a required SchemaRef, an
 * optional Schema and a required type name. Values compare and hash by all three parts, and the
 * setters return changed copies. Reading goes through FieldTraverser, which exposes the parts as
 * struct fields 0, 1 and 2. Building goes through Constr, whose untyped view hands out one field
 * constructor at a time in that order, lets the optional schema be skipped, and finalizes each
 * field before moving on; done and then dispose produce the value through create.
 */
namespace schema.runtime.types
{
    using System;
    using com.ms.vjsharp.lang;
    using schema.runtime;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    public class ExternTypeRef : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject
    {
        public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        public const System.String TYPE_NAME = "ExternTypeRef";
        private const int TYPE_HASH = - 1765088487;
        /// <summary>
        /// Lazily cached hash; 0 marks it as not yet computed.
        /// </summary>
        private int hash;
        private readonly SchemaRef schemaRef;
        /// <summary>
        /// May be null when no schema is attached; the other two parts are non-null when built
        /// through create.
        /// </summary>
        private readonly Schema schema;
        private readonly System.String type;
        
        private ExternTypeRef(SchemaRef schemaRef, Schema schema, System.String type)
        {
            {
                this.hash = 0;
            }
            this.schemaRef = schemaRef;
            this.schema = schema;
            this.type = type;
        }

        /// <summary>
        /// Checks the two required parts but accepts a null schema, which is how the absent
        /// optional field is held.
        /// </summary>
        public static ExternTypeRef create(SchemaRef schemaRef, Schema schemaOrNull, System.String type)
        {
            SchemaException.ensure(schemaRef != null);
            SchemaException.ensure(type != null);
            return new ExternTypeRef(schemaRef, schemaOrNull, type);
        }
        
        public virtual SchemaRef getSchemaRef()
        {
            return this.schemaRef;
        }
        
        public virtual Schema tryGetSchema()
        {
            return this.schema;
        }
        
        public virtual System.String getType()
        {
            return this.type;
        }
        
        /// <summary>
        /// Each setter copies the other two parts unchanged into a new instance; setSchemaRef and
        /// setType keep the non-null rule, while setSchema allows null.
        /// </summary>
        public virtual ExternTypeRef setSchemaRef(SchemaRef schemaRef)
        {
            SchemaException.ensure(schemaRef != null);
            return new ExternTypeRef(schemaRef, this.schema, type);
        }
        
        public virtual ExternTypeRef setSchema(Schema schemaOrNull)
        {
            return new ExternTypeRef(schemaRef, schemaOrNull, type);
        }
        
        public virtual ExternTypeRef setType(System.String type)
        {
            SchemaException.ensure(type != null);
            return new ExternTypeRef(schemaRef, this.schema, type);
        }
        
        public override bool Equals(System.Object obj)
        {
            return (obj is ExternTypeRef) && this.eq((ExternTypeRef)obj);
        }
        
        /// <summary>
        /// Identity is checked first; otherwise all three parts must match, tested in order and
        /// stopping at the first difference.
        /// </summary>
        public virtual bool eq(ExternTypeRef obj)
        {
            if (obj == null)
                return false;
            else if ((System.Object)this == (System.Object)obj)
                return true;
            else
                return eqSchemaRef(this, obj) && eqSchema(this, obj) && eqType(this, obj);
        }
        
        private static bool eqSchemaRef(ExternTypeRef o1, ExternTypeRef o2)
        {
            SchemaRef s1 = o1.getSchemaRef();
            SchemaRef s2 = o2.getSchemaRef();
            return ((s1 == null)?(s2 == null):(s2 != null && s1.eq(s2)));
        }
        
        /// <summary>
        /// Two absent schemas count as equal; one absent and one present do not.
        /// </summary>
        private static bool eqSchema(ExternTypeRef o1, ExternTypeRef o2)
        {
            Schema s1 = o1.tryGetSchema();
            Schema s2 = o2.tryGetSchema();
            return ((s1 == null)?(s2 == null):(s2 != null && s1.eq(s2)));
        }
        
        private static bool eqType(ExternTypeRef o1, ExternTypeRef o2)
        {
            System.String t1 = o1.getType();
            System.String t2 = o2.getType();
            return ((t1 == null)?(t2 == null):(t2 != null && StringImpl.equals(t1, t2)));
        }
        
        /// <summary>
        /// Produces {SchemaRef=..., schema=..., Type=...}, using each part's own string form.
        /// </summary>
        public override System.String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("SchemaRef=");
            sb.append((System.Object) this.getSchemaRef());
            sb.append(", ");
            sb.append("schema=");
            sb.append((System.Object) this.tryGetSchema());
            sb.append(", ");
            sb.append("Type=");
            sb.append(this.getType());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Mixes each part with its own offset. An absent schema adds only its fixed constant, so a
        /// missing schema still changes the hash in a stable way. schemaRef is dereferenced
        /// directly, relying on the non-null check in create. A mixed result of 0 is replaced by
        /// TYPE_HASH so the cache marker is never stored.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                h ^= this.schemaRef.GetHashCode() + 610701282;
                h ^= (this.schema!=null) ? this.schema.GetHashCode() + 2062515953 : 2062515953;
                h ^= StringImpl.hashCode(this.type) + -605623158;
                this.hash = (h != 0) ? h : TYPE_HASH;
            }
            return this.hash;
        }

        public override bool schemaIsStruct()
        {
            return true;
        }

        public override StructTraverser schemaStructTrav()
        {
            return new ExternTypeRef.FieldTraverser(this);
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new ExternTypeRef.Constr();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            private int next;
            
            private bool isDone;
            
            private SchemaRef.Constr schemaRefConstrOrNull;
            
            private Schema.Constr schemaConstrOrNull;
            
            private SimpleConstr typeConstrOrNull;
            
            private SchemaRef schemaRefVal;
            
            private Schema schemaVal;
            
            private System.String typeVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.schemaRefConstrOrNull = null;
                this.schemaConstrOrNull = null;
                this.typeConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped()
            {
                return new ExternTypeRef.Constr.UntypedImpl(this);
            }
            
            /// <summary>
            /// Valid only after done; create checks again that schemaRef and type were supplied.
            /// </summary>
            public virtual ExternTypeRef dispose()
            {
                SchemaException.ensure(this.isDone);
                return ExternTypeRef.create(this.schemaRefVal, this.schemaVal, this.typeVal);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227076)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class UntypedImpl : StructConstr
            {
                private ExternTypeRef.Constr  owner;
                
                /// <summary>
                /// Finalizes the field requested last, index next - 1. Fields 0 and 2 are required
                /// and go through errN before disposal. Field 1 is disposed only if a constructor
                /// exists, because skipNextOptField leaves it null and has already set schemaVal.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case - 1: 
                            return ;
                        
                        case 0: 
                            SchemaException.errN(this.owner.schemaRefConstrOrNull);
                            this.owner.schemaRefVal = this.owner.schemaRefConstrOrNull.dispose();
                            this.owner.schemaRefConstrOrNull = null;
                            return ;
                        
                        case 1: 
                            if (this.owner.schemaConstrOrNull != null)
                            {
                                this.owner.schemaVal = this.owner.schemaConstrOrNull.dispose();
                                this.owner.schemaConstrOrNull = null;
                            }
                            return ;
                        
                        case 2: 
                            SchemaException.errN(this.owner.typeConstrOrNull);
                            // The type arrives as a simple value and is read as a string.
                            this.owner.typeVal = this.owner.typeConstrOrNull.dispose().asString();
                            this.owner.typeConstrOrNull = null;
                            return ;
                        
                        default: 
                            throw SchemaException.err();
                        
                    }
                }
                
                /// <summary>
                /// Typical trace: calls at next 0, 1 and 2 return constructors for schemaRef,
                /// schema and type, and each call first finalizes the one before it; a fourth call
                /// finalizes type and then throws. The first two constructors are typed, so their
                /// untyped views are returned.
                /// </summary>
                public override UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch (((this.owner.next += 1) - 1))
                    {
                        case 0: 
                            this.owner.schemaRefConstrOrNull = SchemaRef.constructor();
                            return this.owner.schemaRefConstrOrNull.asUntyped();
                        
                        case 1: 
                            this.owner.schemaConstrOrNull = Schema.constructor();
                            return this.owner.schemaConstrOrNull.asUntyped();
                        
                        case 2: 
                            this.owner.typeConstrOrNull = SimpleConstr.create();
                            return this.owner.typeConstrOrNull;
                        
                        default: 
                            throw SchemaException.err();
                        
                    }
                }
                
                /// <summary>
                /// Only the schema field, index 1, may be skipped. Trace: after schemaRef was
                /// requested, a skip finalizes it, moves next from 1 to 2 and records no schema; at
                /// any other position the skip throws after advancing next.
                /// </summary>
                public override void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (((this.owner.next += 1) - 1))
                    {
                        case 1: 
                            this.owner.schemaVal = null;
                            return ;
                        
                        default: 
                            throw SchemaException.err();
                        
                    }
                }

                /// <summary>
                /// No field has a default, so this always throws.
                /// </summary>
                public override void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Requires that all three fields were requested or skipped (next equal to 3) and
                /// that done was not called before; it then finalizes the type field, which makes
                /// dispose valid.
                /// </summary>
                public override void  done()
                {
                    SchemaException.ensure(this.owner.isDone ^ true);
                    SchemaException.ensure(this.owner.next == 3?true:false);
                    this.disposePrevious();
                    this.owner.isDone=true;
                }
                
                public UntypedImpl(ExternTypeRef.Constr a)
                {
                    owner = a;
                    global::com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class FieldTraverser : StructTraverser
        {
            private ExternTypeRef typeRef;
            
            public override SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0: 
                        // Returns the SchemaRef itself as its own traverser.
                        return this.typeRef.getSchemaRef();
                    
                    case 1: 
                        // May return null when the reference carries no schema.
                        return this.typeRef.tryGetSchema();
                    
                    case 2: 
                        return new ExternTypeRef.FieldTraverser.TypeTraverser(this);
                    
                    default:
                        throw SchemaException.err();
                    
                }
            }
            
            /// <summary>
            /// No field reports a default, the optional schema included.
            /// </summary>
            public override bool isDefault(int fieldIndex)
            {
                return false;
            }
            
            public FieldTraverser(ExternTypeRef a)
            {
                typeRef=a;
                global::com.ms.vjsharp.lang.ObjectImpl.getClass(a);
            }
            
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class TypeTraverser : SchemaTraverser
            {
                private FieldTraverser fields;
                
                public override SimpleVal schemaSimpleTrav()
                {
                    return SimpleVal.createString(this.fields.typeRef.getType());
                }
                
                public override bool schemaIsSimple()
                {
                    return true;
                }
                
                public TypeTraverser(FieldTraverser a)
                {
                    fields=a;
                    global::com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }
        }
    }
}
