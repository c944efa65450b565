/*
 * Holds an immutable record of a label string, an optional type string and a hint array, with
 * value equality, a cached hash and setters that return new instances. Generic schema code reaches
 * the record in two directions. A struct traverser hands out the three fields by index: label and
 * type as string simple values, and hints as their own traverser. A field-by-field builder
 * rebuilds a record and must be driven in order: label, then type (which may be skipped), then
 * hints, then done, and only then dispose.
 */
using System;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
namespace schema.runtime.types
{
    /// <summary>
    /// Variant label
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VariantLabel : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The meta-schema, which describes this type.
        /// </summary>
        public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        public const string TYPE_NAME = "VariantLabel";

        private const int TYPE_HASH = 2057919887;
        /// <summary>
        /// Lazily computed hash code. Zero means "not computed yet", so GetHashCode never stores
        /// zero as a real result.
        /// </summary>
        private int hash;
        private readonly string label;
        private readonly string type;
        private readonly HintArray hints;
        /// <summary>
        /// Private, so create and the setters, which check label and hints for null, are the only
        /// way in. Type may be null to mean the field is absent.
        /// </summary>
        private VariantLabel(string label, string type, HintArray hints) :
                base()
        {
            this.hash = 0;
            this.label = label;
            this.type = type;
            this.hints = hints;
        }
        /// <summary>
        /// A null type means the optional field is absent; the struct traverser then reports field
        /// 1 as missing by returning null.
        /// </summary>
        public static VariantLabel create(string label, string typeOrNull, HintArray hints)
        {
            SchemaException.ensure(label != null);
            SchemaException.ensure(hints != null);
            return new VariantLabel(label, typeOrNull, hints);
        }
        public virtual string getLabel()
        {
            return label;
        }
        public virtual string tryGetType()
        {
            return type;
        }
        public virtual HintArray getHints()
        {
            return hints;
        }
        /// <summary>
        /// Returns a new record and leaves this one unchanged. The copy starts with hash 0, so its
        /// hash is recomputed from the new fields.
        /// </summary>
        public virtual VariantLabel setLabel(string label)
        {
            SchemaException.ensure(label != null);
            return new VariantLabel(label, this.type, this.hints);
        }
        /// <summary>
        /// Accepts null to clear the optional type.
        /// </summary>
        public virtual VariantLabel setType(string typeOrNull)
        {
            return new VariantLabel(this.label, typeOrNull, this.hints);
        }
        public virtual VariantLabel setHints(HintArray hints)
        {
            SchemaException.ensure(hints != null);
            return new VariantLabel(this.label, this.type, hints);
        }
        public override bool Equals(object obj)
        {
            return obj is VariantLabel && this.eq((VariantLabel)obj);
        }
        /// <summary>
        /// Checks for identity first, then compares field by field. Strings compare by content and
        /// hints compare with HintArray.eq.
        /// </summary>
        public virtual bool eq(VariantLabel obj)
        {
            if (null == obj)
                return false;
            else if ((object)this == (object)obj)
                return true;
            return eqLabel(this, obj) && eqType(this, obj) && eqHints(this, obj);
        }
        /// <summary>
        /// Null-tolerant comparison: two nulls are equal and one null against a value is unequal.
        /// The null branch matters for type, which create lets be null.
        /// </summary>
        private static bool eqLabel(VariantLabel o1, VariantLabel o2)
        {
            string v1 = o1.getLabel();
            string v2 = o2.getLabel();
            if (null == v1)
                return null == v2;
            return null != v2 && v1.Equals(v2);
        }
        private static bool eqType(VariantLabel o1, VariantLabel o2)
        {
            string v1 = o1.tryGetType();
            string v2 = o2.tryGetType();
            if (null == v1)
                return null == v2;
            return null != v2 && v1.Equals(v2);
        }
        private static bool eqHints(VariantLabel o1, VariantLabel o2)
        {
            HintArray v1 = o1.getHints();
            HintArray v2 = o2.getHints();
            if (null == v1)
                return null == v2;
            return null != v2 && v1.eq(v2);
        }
        /// <summary>
        /// Gives text such as {Label=a, Type=b, Hints=...}, with the hints rendered by their own
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer r = new java.lang.StringBuffer();
            r.append("{");
            r.append("Label=");
            r.append(this.getLabel());
            r.append(", ");
            r.append("Type=");
            r.append(this.tryGetType());
            r.append(", ");
            r.append("Hints=");
            r.append((object)this.getHints());
            r.append("}");
            return r.ToString();
        }
        /// <summary>
        /// Computes once and caches the result. Starts from TYPE_HASH and XORs in each field's hash
        /// plus a per-field offset. An absent type contributes its offset alone. If the XOR happens
        /// to come out as exactly 0, TYPE_HASH is stored instead, which keeps 0 free as the "not
        /// computed" marker. Threads racing here compute the same value.
        /// </summary>
        public override int GetHashCode()
        {
            if (0 == this.hash)
            {
                int result = TYPE_HASH;
                result ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.label) + -1602565212;
                result ^= null == (this.type) ? -605623158 : com.ms.vjsharp.lang.StringImpl.hashCode(this.type) + -605623158;
                result ^= this.hints.GetHashCode() + -1606008964;
                this.hash = 0 == result ? TYPE_HASH : result;
            }
            return this.hash;
        }
        /// <summary>
        /// Tells traversal code to treat this value as a struct and fetch its fields through
        /// schemaStructTrav.
        /// </summary>
        public override bool schemaIsStruct()
        {
            return true;
        }
        public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav()
        {
            return new VariantLabel_StructTraverser(this);
        }
        [JavaFlags(25)]
        public static VariantLabel.Constr constructor()
        {
            return new VariantLabel.Constr();
        }
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Index of the next field to start: 0 is label, 1 is type, 2 is hints, and 3 means all
            /// three have been started.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Sub-builder for the field currently being filled. It is cleared once its value has
            /// been extracted.
            /// </summary>
            private SimpleConstr labelConstrOrNull;
            private SimpleConstr typeConstrOrNull;
            private HintArray.Constr hintsConstrOrNull;
            /// <summary>
            /// Extracted field values. typeVal stays null when the type field is skipped.
            /// </summary>
            private string labelVal;
            private string typeVal;
            private HintArray hintsVal;
            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.labelConstrOrNull = null;
                this.typeConstrOrNull = null;
                this.hintsConstrOrNull = null;
            }
            public virtual UntypedConstr asUntyped()
            {
                // Wraps this builder in the generic struct-constructor interface. The wrapper
                // writes into this builder's fields, so dispose is called on this object after the
                // wrapper's done.
                return new VariantLabel_StructConstr(this);
            }
            public virtual VariantLabel dispose()
            {
                // Fails until done has run. Then create validates the collected values, so a
                // missing label or missing hints are rejected there.
                SchemaException.ensure(this.isDone);
                return VariantLabel.create(this.labelVal, this.typeVal, this.hintsVal);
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
            public class VariantLabel_StructConstr : StructConstr
            {
                private Constr owner;
                /// <summary>
                /// Finishes the field started most recently, index next-1, by disposing its
                /// sub-builder and storing the value. -1 means nothing has been started yet. The
                /// label and hints sub-builders must exist. The type sub-builder is null after a
                /// skip, because skipNextOptField advances next without creating one, so that case
                /// stores nothing.
                /// </summary>
                private void disposePrevious()
                {
                    switch (owner.next - 1)
                    {
                        case -1:
                            {
                                break;
                            }

                        case 0:
                            {
                                SchemaException.errN(owner.labelConstrOrNull);
                                owner.labelVal = owner.labelConstrOrNull.dispose().asString();
                                owner.labelConstrOrNull = null;
                                break;
                            }

                        case 1:
                            {
                                if (null != owner.typeConstrOrNull)
                                {
                                    owner.typeVal = owner.typeConstrOrNull.dispose().asString();
                                    owner.typeConstrOrNull = null;
                                }
                                break;
                            }

                        case 2:
                            {
                                SchemaException.errN(owner.hintsConstrOrNull);
                                owner.hintsVal = owner.hintsConstrOrNull.dispose();
                                owner.hintsConstrOrNull = null;
                                break;
                            }

                        default:
                            {
                                throw SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// Finishes the previous field, then starts the next one. Trace: on the first call
                /// next is 0, so there is nothing to finish; a label builder is created, next
                /// becomes 1 and that builder is returned. The second call stores the label and
                /// starts type. A fourth call stores the hints and then throws, since there is no
                /// field 3.
                /// </summary>
                public override UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch (owner.next++)
                    {
                        case 0:
                            {
                                owner.labelConstrOrNull = SimpleConstr.create();
                                break;
                            }

                        case 1:
                            {
                                owner.typeConstrOrNull = SimpleConstr.create();
                                break;
                            }

                        case 2:
                            {
                                owner.hintsConstrOrNull = HintArray.constructor();
                                break;
                            }

                        default:
                            {
                                throw SchemaException.err();
                            }
                    }
                    // next has already been incremented, so next-1 is the field just started. The
                    // hints builder is handed out through its untyped wrapper.
                    switch (owner.next - 1)
                    {
                        case 0:
                            {
                                return owner.labelConstrOrNull;
                            }

                        case 1:
                            {
                                return owner.typeConstrOrNull;
                            }

                        default:
                            {
                                return owner.hintsConstrOrNull.asUntyped();
                            }
                    }
                }
                /// <summary>
                /// Only the type field is optional, so this is valid only when next is 1. It stores
                /// the label first, records an absent type and advances to hints. At any other
                /// position it throws after next has already been incremented.
                /// </summary>
                public override void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (owner.next++)
                    {
                        case 1:
                            {
                                owner.typeVal = null;
                                break;
                            }

                        default:
                            {
                                throw SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// No field has a default value, so skipping a field as default is always an error.
                /// </summary>
                public override void skipNextDefField()
                {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Requires that all three fields were started (next is 3) and that done has not
                /// already run. It stores the hints and marks the owner done so dispose can
                /// proceed; a second call throws.
                /// </summary>
                public override void done()
                {
                    SchemaException.ensure(!owner.isDone);
                    SchemaException.ensure(3 == owner.next);
                    this.disposePrevious();
                    owner.isDone = true;
                }
                public VariantLabel_StructConstr(VariantLabel.Constr owner)
                {
                    if (owner == null) throw new System.NullReferenceException();
                    this.owner = owner;
                }
            }
        }
        [InnerAttribute]
        [JavaFlags(32)]
        public class VariantLabel_StructTraverser : StructTraverser
        {
            private VariantLabel variantLabel;
            /// <summary>
            /// Fields are indexed in declaration order. Returns null for an absent type, which
            /// signals a missing optional field. Hints are returned directly because HintArray is
            /// itself a traverser.
            /// </summary>
            public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        {
                            return new VariantLabel_VariantLabel_GetLabelSimpleTraverser(this);
                        }

                    case 1:
                        {
                            if (null == variantLabel.tryGetType())
                                return null;
                            return new VariantLabel_VariantLabel_GetTypeSimpleTraverser(this);
                        }

                    case 2:
                        {
                            return variantLabel.getHints();
                        }

                    default:
                        {
                            throw SchemaException.err();
                        }
                }
            }
            /// <summary>
            /// No field carries a default, which matches the builder rejecting skipNextDefField.
            /// </summary>
            public override bool isDefault(int fieldIndex)
            {
                return false;
            }
            public VariantLabel_StructTraverser(VariantLabel variantLabel)
            {
                if (variantLabel == null) throw new System.NullReferenceException();
                this.variantLabel = variantLabel;
            }
            [JavaFlags(32)]
            [InnerAttribute]
            public class VariantLabel_VariantLabel_GetLabelSimpleTraverser : SchemaTraverser
            {
                /// <summary>
                /// Reads the label through the parent on each call and exposes it as a string
                /// simple value.
                /// </summary>
                private VariantLabel_StructTraverser parent;
                public override SimpleVal schemaSimpleTrav()
                {
                    return SimpleVal.createString(parent.variantLabel.getLabel());
                }
                public override bool schemaIsSimple()
                {
                    return true;
                }
                public VariantLabel_VariantLabel_GetLabelSimpleTraverser(VariantLabel_StructTraverser parent)
                {
                    if (parent == null) throw new System.NullReferenceException();
                    this.parent = parent;
                }
            }
            [JavaFlags(32)]
            [InnerAttribute]
            public class VariantLabel_VariantLabel_GetTypeSimpleTraverser : SchemaTraverser
            {
                /// <summary>
                /// Created only when the type is non-null (see tryGetField), so the string passed
                /// on is present.
                /// </summary>
                private VariantLabel_StructTraverser parent;
                public override SimpleVal schemaSimpleTrav()
                {
                    return SimpleVal.createString(parent.variantLabel.tryGetType());
                }
                public override bool schemaIsSimple()
                {
                    return true;
                }
                public VariantLabel_VariantLabel_GetTypeSimpleTraverser(VariantLabel_StructTraverser parent)
                {
                    if (parent == null) throw new System.NullReferenceException();
                    this.parent = parent;
                }
            }
        }
    }
}
