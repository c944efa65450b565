/*
 * Holds an immutable tagged value carrying one of four payloads: a string, a SchemaValues list, a
 * SchemaStructValue or a SchemaVariantValue, tagged 0 to 3 by the factory methods. Readers test
 * the tag and call the matching accessor, or walk the value through ValueTraverser, which reports
 * the tag as a variant name and returns the payload as a traverser. Building runs the other way:
 * Constr.asUntyped yields a ValueConstr, one typedVariantConstr call picks the payload and creates
 * its builder, the caller fills that builder, done turns it into the value, and dispose returns
 * it. Tag and payload are fixed at construction; only the hash cache is written later.
 */
namespace schema.runtime.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SchemaValue : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {
        public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        public const string TYPE_NAME = "SchemaValue";
        /// <summary>
        /// Fallback hash, stored instead of a computed zero and mixed in when there is no payload.
        /// </summary>
        const int TYPE_HASH = 648507440;
        /// <summary>
        /// Lazily computed hash cache; 0 means not yet computed.
        /// </summary>
        int hash;
        /// <summary>
        /// Tag numbering: 0 string, 1 SchemaValues, 2 SchemaStructValue, 3 SchemaVariantValue. The
        /// isX tests, GetHashCode's seed and the switch in done all depend on these numbers.
        /// </summary>
        readonly int variant;
        /// <summary>
        /// Payload whose runtime type follows the tag; the constructor rejects null, so it is
        /// always set.
        /// </summary>
        readonly object value;
        /// <summary>
        /// Private so that tags are set only through the four create methods, which keep each tag
        /// paired with its payload type.
        /// </summary>
        private SchemaValue(int variant, object value) {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static SchemaValue createSimple(string value) {
            return new SchemaValue(0, value);
        }
        public static SchemaValue createArray(SchemaValues value) {
            return new SchemaValue(1, value);
        }
        public static SchemaValue createStruct(SchemaStructValue value) {
            return new SchemaValue(2, value);
        }
        public static SchemaValue createVariant(SchemaVariantValue value) {
            return new SchemaValue(3, value);
        }
        /// <summary>
        /// Shorthand that wraps a named SchemaVariantValue built from name and an optional payload.
        /// </summary>
        public static SchemaValue mkVariant(string name, SchemaValue valueOrNull) {
            return createVariant(SchemaVariantValue.create(name, valueOrNull));
        }
        public virtual bool isSimple() {
            return variant == 0;
        }
        /// <summary>
        /// Each asX accessor throws unless the tag matches, so the cast below cannot fail.
        /// </summary>
        public virtual string asSimple() {
            schema.runtime.err.SchemaException.ensure(isSimple());
            return (string)value;
        }
        public virtual bool isArray() {
            return variant == 1;
        }
        public virtual SchemaValues asArray() {
            schema.runtime.err.SchemaException.ensure(isArray());
            return (SchemaValues)value;
        }
        public virtual bool isStruct() {
            return variant == 2;
        }
        public virtual SchemaStructValue asStruct() {
            schema.runtime.err.SchemaException.ensure(isStruct());
            return (SchemaStructValue)value;
        }
        public virtual bool isVariant() {
            return variant == 3;
        }
        public virtual SchemaVariantValue asVariant() {
            schema.runtime.err.SchemaException.ensure(isVariant());
            return (SchemaVariantValue)value;
        }
        /// <summary>
        /// Throws only if the tag is outside 0..3, which the factory methods never produce.
        /// </summary>
        public virtual void match() {
            if (!isSimple() && !isArray() && !isStruct() && !isVariant()) {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Calls the accessor for the current tag and discards the result. Because each tag test
        /// comes first, the accessor's own check always passes, so this fails only in the case
        /// where match fails.
        /// </summary>
        public virtual void matchUnpack() {
            if (isSimple()) {
                asSimple();
            } else if (isArray()) {
                asArray();
            } else if (isStruct()) {
                asStruct();
            } else if (isVariant()) {
                asVariant();
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Example: createSimple("x") prints as simple(x), and an array holding an empty list
        /// prints as array([]), taking its brackets from SchemaValues.ToString.
        /// </summary>
        public override string ToString() {
            if (isSimple()) {
                return "simple(" + asSimple() + ")";
            } else if (isArray()) {
                return "array(" + asArray() + ")";
            } else if (isStruct()) {
                return "struct(" + asStruct() + ")";
            } else if (isVariant()) {
                return "variant(" + asVariant() + ")";
            } else {
                throw schema.runtime.err.SchemaException.err();
            }
        }
        /// <summary>
        /// A null argument yields false instead of throwing. Payloads are compared with their own
        /// Equals, so lists and structs compare through their backing arrays.
        /// </summary>
        public virtual bool eq(SchemaValue obj) {
            if (obj == null) {
                return false;
            }
            // Same instance is equal without comparing payloads. Otherwise the tags must match
            // before the payloads are compared.
            if ((object)this == (object)obj) {
                return true;
            }
            if (variant != obj.variant) {
                return false;
            }
            if (value == null) {
                return obj.value == null;
            }
            return obj.value != null && value.Equals(obj.value);
        }
        public override bool Equals(object obj) {
            return obj is SchemaValue && eq((SchemaValue)obj);
        }
        /// <summary>
        /// Computed on the first call and stored; tag and payload never change, so the stored
        /// number stays valid.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                // Tag-dependent seed. Example: variant 1 gives 1*(1-78)+1601 = 1523; variant 0
                // gives 1601.
                int h = variant * (variant - 79) + 1601;
                // The remaining seeds: variant 2 gives 2*(2-79)+1601 = 1447, and variant 3 gives
                // 3*(3-79)+1601 = 1373.
                if (value != null) {
                    // Strings use the Java string hash, so equal text hashes the same as on the
                    // Java side.
                    h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode();
                } else {
                    h ^= TYPE_HASH;
                }
                // A computed 0 is replaced by TYPE_HASH so it is not mistaken for "not cached" and
                // recomputed on every call.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Returns true for every tag, because traversal sees the tag itself as the variant choice.
        /// </summary>
        public override bool schemaIsVariant() {
            return true;
        }
        /// <summary>
        /// Exposes this value to traversal as a variant whose name is one of simple, array, struct
        /// or variant, matching the names ValueConstr accepts.
        /// </summary>
        public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
            return new ValueTraverser(this);
        }
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class ValueTraverser : schema.runtime.accessors.traversers.VariantTraverser {
            /// <summary>
            /// Read on every call, so the name and payload always follow this value's tag.
            /// </summary>
            private SchemaValue target;
            public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                if (target.isSimple()) {
                    // A string is not itself a traverser, so it is wrapped. The other payloads
                    // already are traversers and are returned directly.
                    return new SimpleTraverser(this);
                } else if (target.isArray()) {
                    return target.asArray();
                } else if (target.isStruct()) {
                    return target.asStruct();
                } else if (target.isVariant()) {
                    return target.asVariant();
                } else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// The names returned here are the exact strings that typedVariantConstr accepts, so a
            /// value read through this traverser can be rebuilt through ValueConstr.
            /// </summary>
            public override string getVariantName() {
                if (target.isSimple()) {
                    return "simple";
                } else if (target.isArray()) {
                    return "array";
                } else if (target.isStruct()) {
                    return "struct";
                } else if (target.isVariant()) {
                    return "variant";
                } else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// The getClass result is discarded; the call only fails early on a null target.
            /// </summary>
            public ValueTraverser(SchemaValue target) {
                this.target = target;
                com.ms.vjsharp.lang.ObjectImpl.getClass(target);
            }
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class SimpleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
                /// <summary>
                /// The string is reached through the parent's target rather than copied, so
                /// asSimple checks the tag again at each read.
                /// </summary>
                private SchemaValue.ValueTraverser parent;
                /// <summary>
                /// Succeeds only because tryGetValue creates a SimpleTraverser for simple values
                /// alone; on any other tag asSimple would throw.
                /// </summary>
                public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
                    return schema.runtime.accessors.types.SimpleVal.createString(parent.target.asSimple());
                }
                public override bool schemaIsSimple() {
                    return true;
                }
                public SimpleTraverser(SchemaValue.ValueTraverser parent) {
                    this.parent = parent;
                    com.ms.vjsharp.lang.ObjectImpl.getClass(parent);
                }
            }
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static SchemaValue.Constr constructor() {
            return new SchemaValue.Constr();
        }
        /// <summary>
        /// Single-use builder. It has one slot per payload kind, but only the slot matching chosen
        /// is ever filled.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            schema.runtime.accessors.constructors.SimpleConstr simpleConstr;
            SchemaValues.Constr arrayConstr;
            SchemaStructValue.Constr structConstr;
            SchemaVariantValue.Constr variantConstr;
            /// <summary>
            /// Stays -1 until typedVariantConstr picks a payload, then holds the same 0 to 3
            /// numbering as the tag.
            /// </summary>
            int chosen;
            /// <summary>
            /// Set by done. Once it is non-null the build counts as finished, which both dispose
            /// and a second done check.
            /// </summary>
            SchemaValue resultOrNull;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                simpleConstr = null;
                arrayConstr = null;
                structConstr = null;
                variantConstr = null;
                chosen = -1;
                resultOrNull = null;
            }
            /// <summary>
            /// Each call makes a new ValueConstr, but all of them share this builder's fields, so
            /// the single choice and single done hold across them.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new ValueConstr(this);
            }
            public virtual SchemaValue dispose() {
                // Fails if done has not produced a result yet.
                schema.runtime.err.SchemaException.errN(resultOrNull);
                return resultOrNull;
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
            public class ValueConstr : schema.runtime.accessors.constructors.VariantConstr {
                SchemaValue.Constr owner;
                public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
                    // Only one variant may be chosen per builder, so a second call throws.
                    schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
                    // Names are compared as whole strings. An unknown name throws before chosen is
                    // set, so chosen stays at -1.
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "simple")) {
                        owner.chosen = 0;
                        // Each sub-builder is kept in its slot before being returned so that done
                        // can dispose it later. Example: typedVariantConstr("array") sets chosen
                        // to 1, stores a new SchemaValues builder and returns its element builder.
                        owner.simpleConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return owner.simpleConstr;
                    } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "array")) {
                        owner.chosen = 1;
                        owner.arrayConstr = SchemaValues.constructor();
                        return owner.arrayConstr.asUntyped();
                    } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "struct")) {
                        owner.chosen = 2;
                        owner.structConstr = SchemaStructValue.constructor();
                        return owner.structConstr.asUntyped();
                    } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "variant")) {
                        owner.chosen = 3;
                        owner.variantConstr = SchemaVariantValue.constructor();
                        return owner.variantConstr.asUntyped();
                    } else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// Every variant of SchemaValue carries a payload, so selecting one without a
                /// payload always throws.
                /// </summary>
                public override void untypedVariantConstr(string variantName) {
                    schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
                    throw schema.runtime.err.SchemaException.err();
                }
                public override void done() {
                    // done may run only once, and it throws if no variant was chosen, through the
                    // default case.
                    schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
                    switch (owner.chosen) {
                    case 0:
                        // The simple builder's result is read as a string. For array and struct,
                        // dispose throws unless that list builder's own done has run, so the
                        // payload must be complete before this done is called.
                        owner.resultOrNull = SchemaValue.createSimple(owner.simpleConstr.dispose().asString());
                        break;
                    case 1:
                        owner.resultOrNull = SchemaValue.createArray(owner.arrayConstr.dispose());
                        break;
                    case 2:
                        owner.resultOrNull = SchemaValue.createStruct(owner.structConstr.dispose());
                        break;
                    case 3:
                        owner.resultOrNull = SchemaValue.createVariant(owner.variantConstr.dispose());
                        break;
                    default:
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// getClass only forces a failure on a null owner; its result is unused.
                /// </summary>
                public ValueConstr(SchemaValue.Constr owner) {
                    this.owner = owner;
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
    }
}
