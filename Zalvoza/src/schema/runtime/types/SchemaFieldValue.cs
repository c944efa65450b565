/*
 * Holds an immutable name/value pair (a string name and a SchemaValue), with value equality, a
 * lazily cached hash, a struct traverser, and a step-by-step constructor. The constructor is used
 * through its untyped view: nextFieldConstr is called first for the name, which is built through a
 * SimpleConstr and read back as a string, and then for the value, which is built through
 * SchemaValue's own constructor. Each call closes the previous sub-constructor into a stored
 * value, and done closes the last one. dispose can build the pair only after done. The traverser
 * exposes the name as a simple string value and the value as its own traverser.
 */
using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using SchemaException = schema.runtime.err.SchemaException;
using StringBuffer = java.lang.StringBuffer;


namespace schema.runtime.types {


    public class SchemaFieldValue
        : SchemaTraverser,
            schema.runtime.datatypes.ImmObject {
        
        
        public static schema.runtime.types.Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        
        public const string TYPE_NAME = "SchemaFieldValue";
        
        /// <summary>
        /// Seed for GetHashCode, and also the fallback stored when the mixed hash is zero.
        /// </summary>
        private const int TYPE_HASH = 132648248;
        
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly System.String name;
        
        private readonly SchemaValue value;
        #region SchemaFieldValue(...)
        
        /// <summary>
        /// Does no validation itself; create and the set methods perform the null checks.
        /// </summary>
        private SchemaFieldValue(
                    System.String name, 
                    SchemaValue value)
        {
            this.hash = 0;
            this.name = name;
            this.value = value;
        }
        #endregion
        #region create(...)
        
        /// <summary>
        /// Factory that requires both a non-null name and a non-null value; an empty name string
        /// passes this check.
        /// </summary>
        public static SchemaFieldValue create(System.String name, SchemaValue value)
        {
            SchemaException.ensure((name != null));
            SchemaException.ensure((value != null));
            return (new SchemaFieldValue(name, value));
        }
        #endregion

        #region getName(...)
        
        public virtual System.String getName()
        {
            return name;
        }
        #endregion
        #region getValue(...)
        
        public virtual SchemaValue getValue()
        {
            return value;
        }
        #endregion

        #region setName(...)
        
        /// <summary>
        /// Returns a new pair with the name replaced, leaving this instance unchanged.
        /// </summary>
        public virtual SchemaFieldValue setName(System.String name)
        {
            SchemaException.ensure((name != null));
            return (new SchemaFieldValue(name, this.value));
        }
        #endregion
        #region setValue(...)

        /// <summary>
        /// Returns a new pair with the value replaced, keeping the current name.
        /// </summary>
        public virtual SchemaFieldValue setValue(SchemaValue value)
        {
            SchemaException.ensure((value != null));
            return (new SchemaFieldValue(this.name, value));
        }
        #endregion

        #region Equals(...)
        
        public override bool Equals(System.Object obj)
        {
            // Any non-SchemaFieldValue argument, including null, compares unequal.
            return (((obj is SchemaFieldValue) && this.eq(((SchemaFieldValue)(obj)))));
        }
        #endregion
        #region eq(...)

        public virtual bool eq(SchemaFieldValue obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            // Equal when the names match as strings and the values match by SchemaValue.eq. The
            // value is compared only if the names already match.
            return (((eqName(this, obj) && eqValue(this, obj))));
        }
        #endregion
        #region eqName(...)

        /// <summary>
        /// Uses ordinal string equality for names, so "a" and "A" differ. Two null names count as
        /// equal.
        /// </summary>
        private static bool eqName(SchemaFieldValue o1, SchemaFieldValue o2)
        {
            System.String f1 = o1.getName();
            System.String f2 = o2.getName();
            return (f1 == null ?
                            f2 == null :
                            (f2 != null && f1.Equals(f2)));
        }
        #endregion
        #region eqValue(...)

        /// <summary>
        /// Null-tolerant comparison: two null values are equal, one null value is unequal, and
        /// otherwise SchemaValue.eq decides.
        /// </summary>
        private static bool eqValue(SchemaFieldValue o1, SchemaFieldValue o2)
        {
            SchemaValue f1 = o1.getValue();
            SchemaValue f2 = o2.getValue();
            return (f1 == null ?
                            f2 == null :
                            (f2 != null && f1.eq(f2)));
        }
        #endregion

        #region ToString(...)
        
        /// <summary>
        /// Renders the pair as "{name=..., value=...}", using the name string as-is and the value's
        /// own ToString.
        /// </summary>
        public override System.String ToString()
        {
            
            StringBuffer sb = (new StringBuffer());
            sb.append("{");
            sb.append("name=");
            sb.append(getName());
            sb.append(", ");
            sb.append("value=");
            sb.append(getValue());
            sb.append("}");
            return (sb.ToString());
        }
        #endregion
        #region GetHashCode(...)

        /// <summary>
        /// Computed once and cached. The name's string hash and the value's hash are each offset by
        /// a constant and XORed into TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h = TYPE_HASH;
                h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061);
                h ^= (value.GetHashCode() + -1593319903);
                // If the XOR cancels out to zero, TYPE_HASH is stored instead, so the cache is
                // never left at its "uncomputed" marker.
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return (this.hash);
        }
        #endregion

        #region schemaIsStruct(...)
        
        public override bool schemaIsStruct()
        {
            return true;
        }
        #endregion
        #region schemaStructTrav(...)

        /// <summary>
        /// The returned traverser wraps the name as a simple string and returns the value directly.
        /// </summary>
        public override StructTraverser schemaStructTrav()
        {
            return (new FieldValueTrav(this));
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
            /// Position of the next field to start, from 0 (name) through 2 (both started). next-1
            /// identifies the field still open.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Becomes true only in done, and gates dispose.
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// Generic simple-value builder for the name. It holds the open builder until
            /// disposePrevious converts its result to a string.
            /// </summary>
            private SimpleConstr nameConstrOrNull;
            
            private SchemaValue.Constr valueConstrOrNull;
            
            /// <summary>
            /// Name string taken from the finished name builder.
            /// </summary>
            private System.String nameVal;
            
            private SchemaValue valueVal;
            #region Constr(...)
            
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.nameConstrOrNull = null;
                this.valueConstrOrNull = null;
            }
            #endregion

            #region asUntyped(...)
            
            public virtual UntypedConstr asUntyped()
            {
                return (new FieldValueConstr(this));
            }
            #endregion
            #region dispose(...)
            
            /// <summary>
            /// Requires done to have run. create then re-checks that neither the name nor the value
            /// is null.
            /// </summary>
            public virtual SchemaFieldValue dispose()
            {
                SchemaException.ensure(this.isDone);
                return (SchemaFieldValue.create(this.nameVal, this.valueVal));
            }
            #endregion

            #region MemberwiseClone(...)

            /// <summary>
            /// Shallow copy: a clone made mid-build shares any open sub-constructor with the
            /// original.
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
            #region class FieldValueConstr
            
            public class FieldValueConstr
                : StructConstr
            {
                private Constr outer = null;
                
                /// <summary>
                /// Finalizes the field started most recently, as chosen by next-1. For example,
                /// with next=1 the name builder's result is read with asString and stored, and with
                /// next=2 the SchemaValue builder's result is stored.
                /// </summary>
                private void disposePrevious()
                {
                    
                    switch ((this.outer.next - 1))
                    {
                        
                        case -1:
                            
                            break;
                        
                        case 0: 
                            
                            SchemaException.errN(this.outer.nameConstrOrNull);
                            // The name field is declared as a string, so the simple value built by
                            // the caller is read back as a string here.
                            this.outer.nameVal = this.outer.nameConstrOrNull.dispose().asString();
                            // The slot is cleared after disposing, so a later call can't dispose
                            // the same builder twice.
                            this.outer.nameConstrOrNull = null;
                            break;
                        
                        case 1: 
                            
                            SchemaException.errN(this.outer.valueConstrOrNull);
                            this.outer.valueVal = this.outer.valueConstrOrNull.dispose();
                            this.outer.valueConstrOrNull = null;
                            break;
                        
                        default: 
                            
                            throw SchemaException.err();
                        
                    }
                }
                
                /// <summary>
                /// Closes the prior field, then returns the builder for the field at next and
                /// increments next. Index 0 returns the SimpleConstr directly, since it is already
                /// an untyped constructor, and index 1 returns the SchemaValue builder's untyped
                /// view.
                /// </summary>
                public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch ((this.outer.next++))
                    {
                        
                        case 0: 
                            
                            this.outer.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return (this.outer.nameConstrOrNull);
                        
                        case 1: 
                            
                            this.outer.valueConstrOrNull = SchemaValue.constructor();
                            return (this.outer.valueConstrOrNull.asUntyped());
                        
                        default: 
                            
                            throw SchemaException.err();
                        
                    }
                }
                
                /// <summary>
                /// There are no optional fields, so this always throws, after closing the prior
                /// field and advancing next.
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
                /// Neither field has a default value, so skipping a defaulted field always fails.
                /// </summary>
                public override void skipNextDefField()
                {
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Both fields must have been started (next == 2). The closing disposePrevious then
                /// stores the value field.
                /// </summary>
                public override void done()
                {
                    SchemaException.ensure(!(this.outer.isDone));
                    SchemaException.ensure((this.outer.next == 2));
                    this.disposePrevious();
                    this.outer.isDone = true;
                }
                
                public FieldValueConstr(Constr outerThis_inner)
                {
                    this.outer = outerThis_inner;
                }
            }
            #endregion
        }
        #endregion
        #region class FieldValueTrav
        
        
        /// <summary>
        /// Struct view over one pair, with field 0 as the name and field 1 as the value.
        /// </summary>
        public class FieldValueTrav
            : StructTraverser
        {
            private SchemaFieldValue outer = null;
            
            public override SchemaTraverser tryGetField(int fieldIndex)
            {
                
                // Index 0 wraps the name in a fresh NameTrav, because a plain string is not a
                // traverser. Index 1 returns the value, which is one. Other indices throw.
                switch (fieldIndex)
                {
                    
                    case 0: 
                        
                        return (new NameTrav(this));
                    
                    case 1: 
                        
                        return (this.outer.getValue());
                    
                    default: 
                        
                        throw SchemaException.err();
                    
                }
            }
            
            /// <summary>
            /// The type has no defaulted fields, so this is false for every index.
            /// </summary>
            public override bool isDefault(int fieldIndex)
            {
                return false;
            }
            
            public FieldValueTrav(SchemaFieldValue outerThis_inner)
            {
                this.outer = outerThis_inner;
            }
            
            #region class NameTrav
            
            
            /// <summary>
            /// Presents the name string as a simple value. It reaches the pair through two outer
            /// links: this traverser's parent, then that parent's pair.
            /// </summary>
            public class NameTrav
                : SchemaTraverser
            {
                private FieldValueTrav outer = null;
                
                public override SimpleVal schemaSimpleTrav()
                {
                    // Reads the name each time it is asked, wrapping it with
                    // SimpleVal.createString.
                    return (SimpleVal.createString(this.outer.outer.getName()));
                }
                
                public override bool schemaIsSimple()
                {
                    return true;
                }
                
                public NameTrav(FieldValueTrav outerThis_inner)
                {
                    this.outer = outerThis_inner;
                }
            }
            #endregion
        }
        #endregion
    }
}
