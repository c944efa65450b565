/*
 * Represents an immutable key made of one non-null name string, with equality by name and a cached
 * hash. Reading goes through schemaStructTrav, which exposes the name as struct field 0 through a
 * simple string traverser. Building goes through Constr: a caller takes the untyped view, requests
 * the one field constructor, fills it, calls done, and then dispose turns the collected name into
 * a DictKey via create.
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
    
    /// <summary>
    /// Instances are never changed after construction; setName returns a fresh key, so one DictKey
    /// can be shared and used as a dictionary key.
    /// </summary>
    public class DictKey : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject
    {
        public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        public const System.String TYPE_NAME = "DictKey";
        private const int TYPE_HASH = -973238615;
        /// <summary>
        /// Lazily cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly System.String name;
        private DictKey(System.String name)
        {
            {
                this.hash = 0;
            }
            this.name = name;
        }

        /// <summary>
        /// The only public way to build a key; it rejects a null name through
        /// SchemaException.ensure, so every instance made here holds a non-null name.
        /// </summary>
        public static DictKey create(System.String name)
        {
            SchemaException.ensure(name != null);
            return new DictKey(name);
        }

        public virtual System.String getName()
        {
            return this.name;
        }

        /// <summary>
        /// Returns a new key with the given name and leaves this one unchanged; the name is checked
        /// for null just as in create.
        /// </summary>
        public virtual DictKey setName(System.String name)
        {
            SchemaException.ensure(name != null);
            return new DictKey(name);
        }

        public override bool Equals(System.Object obj)
        {
            return (obj is DictKey) && this.eq((DictKey)obj);
        }

        /// <summary>
        /// The reference check settles the case of comparing a key with itself; otherwise equality
        /// is by name alone.
        /// </summary>
        public virtual bool eq(DictKey obj)
        {
            if (obj == null)
                return false;
            else if ((System.Object)this == (System.Object)obj)
                return true;
            else
                return eqName(this, obj);
        }

        /// <summary>
        /// Handles null names on both sides even though create forbids them, so two null-named keys
        /// would compare equal.
        /// </summary>
        private static bool eqName(DictKey o1, DictKey o2)
        {
            System.String n1 = o1.getName();
            System.String n2 = o2.getName();
            return ((n1 == null) ? (n2 == null) : (n2 != null && StringImpl.equals(n1, n2)));
        }

        /// <summary>
        /// For a key named id this yields {name=id}.
        /// </summary>
        public override System.String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(this.getName());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computed once and cached. Equal names give equal hashes, which matches eq. If the mixed
        /// value happens to be 0 it is replaced by TYPE_HASH, because a stored 0 would look
        /// uncomputed and force a recomputation on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                h ^= StringImpl.hashCode(this.name) + -605825061;
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        /// <summary>
        /// Reports struct shape, so traversal code calls schemaStructTrav rather than the
        /// simple-value accessor.
        /// </summary>
        public override bool schemaIsStruct()
        {
            return true;
        }

        public override StructTraverser schemaStructTrav()
        {
            return new DictKey.FieldTraverser(this);
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new DictKey.Constr();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            private int next;

            private bool isDone;

            /// <summary>
            /// Holds the pending name constructor between nextFieldConstr and the step that
            /// finalizes it; it is null again once finalized.
            /// </summary>
            private SimpleConstr nameConstrOrNull;
            
            private System.String nameVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.nameConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new DictKey.Constr.UntypedImpl(this);
            }

            /// <summary>
            /// Valid only after done, when the name has already been pulled out; create then checks
            /// again that it is non-null.
            /// </summary>
            public virtual DictKey dispose()
            {
                SchemaException.ensure(this.isDone);
                return DictKey.create(this.nameVal);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227076)]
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

            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class UntypedImpl : StructConstr
            {
                private Constr owner;

                /// <summary>
                /// Finalizes whichever field constructor was handed out last, chosen by next - 1.
                /// At next 0 nothing is pending. At next 1 the name constructor is disposed, its
                /// value is read as a string into nameVal, and the reference is cleared.
                /// </summary>
                private void  disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case - 1:
                            return ;
                        
                        case 0:
                            SchemaException.errN(this.owner.nameConstrOrNull);
                            this.owner.nameVal = this.owner.nameConstrOrNull.dispose().asString();
                            this.owner.nameConstrOrNull = null;
                            return ;
                        
                        default:
                            throw SchemaException.err();
                        
                    }
                }

                /// <summary>
                /// Finalizes the previous field, then advances next. Trace: the first call sees
                /// next 0, finalizes nothing, sets next to 1 and returns a new SimpleConstr for the
                /// name; a second call finalizes the name, sets next to 2 and throws, because there
                /// is no field 1.
                /// </summary>
                public override UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch (((this.owner.next += 1) - 1))
                    {
                        case 0:
                            this.owner.nameConstrOrNull = SimpleConstr.create();
                            return this.owner.nameConstrOrNull;
                        
                        default:
                            throw SchemaException.err();
                        
                    }
                }

                /// <summary>
                /// DictKey has no optional field, so after finalizing any pending field and
                /// advancing next this always throws.
                /// </summary>
                public override void  skipNextOptField()
                {
                    this.disposePrevious();
                    switch (((this.owner.next += 1) - 1))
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
                /// Allows a single call and requires that exactly one field was requested; the last
                /// finalization is the name, after which dispose may build the key.
                /// </summary>
                public override void  done()
                {
                    SchemaException.ensure(this.owner.isDone ^ true);
                    SchemaException.ensure(this.owner.next == 1 ? true : false);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                public UntypedImpl(Constr a)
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
            private DictKey key;

            public override SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return new DictKey.FieldTraverser.NameTraverser(this);
                    
                    default:
                        throw SchemaException.err();
                    
                }
            }

            /// <summary>
            /// No field has a default value, so every index reports false.
            /// </summary>
            public override bool isDefault(int fieldIndex)
            {
                return false;
            }

            public FieldTraverser(DictKey a)
            {
                key = a;
                global::com.ms.vjsharp.lang.ObjectImpl.getClass(a);
            }

            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class NameTraverser : SchemaTraverser
            {
                private DictKey.FieldTraverser fields;
                
                public override SimpleVal schemaSimpleTrav()
                {
                    return SimpleVal.createString(fields.key.getName());
                }
                
                public override bool schemaIsSimple()
                {
                    return true;
                }
                
                public NameTraverser(DictKey.FieldTraverser a)
                {
                    fields = a;
                    global::com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }
        }
    }
}
