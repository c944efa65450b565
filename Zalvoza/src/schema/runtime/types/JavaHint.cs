/*
 * Immutable five-way tagged union. The factories return shared singletons for the flag variants
 * and fresh instances for the two payload variants. The is and as accessors test the integer tag,
 * while eq and GetHashCode combine the tag with the payload. VariantTrav exposes the active
 * variant's name and payload to generic schema traversal. Constr builds an instance in steps
 * through its nested VariantBuilder, which writes the builder's chosen and resultOrNull fields:
 * pick one variant, finish any nested payload builder, call done, then dispose.
 */
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace schema.runtime.types
{
/// <summary>
/// Tagged union with five variants: 0 type, 1 modelManipulator, 2 dictionary, 3 list, 4
/// generateMeta. Only 0 and 2 carry a payload.
/// </summary>
public class JavaHint
    : SchemaTraverser, schema.runtime.datatypes.ImmObject
{
    public static Schema SCHEMA { get { return RuntimeSchematool.loadSchema("JavaHint"); } }

    public const string TYPE_NAME = "JavaHint";

    /// <summary>
    /// Used in GetHashCode both for the payload-free variants and in place of a computed hash of 0.
    /// </summary>
    private const int TYPE_HASH = -517439511;

    /// <summary>
    /// Lazily cached hash; 0 means not yet computed, so GetHashCode never stores 0.
    /// </summary>
    private int hash;
    private readonly int variant;
    private readonly object value;
    /// <summary>
    /// The payload-free variants are shared singletons, so equal instances are often
    /// reference-equal. Still, compare with eq or Equals, not with ==.
    /// </summary>
    private static readonly JavaHint CONST_MODELMANIPULATOR = new JavaHint(1);
    private static readonly JavaHint CONST_LIST = new JavaHint(3);
    private static readonly JavaHint CONST_GENERATEMETA = new JavaHint(4);
    /// <summary>
    /// The payload goes through the two-argument constructor, so createType(null) fails with
    /// SchemaException.
    /// </summary>
    public static JavaHint createType(PrimitiveTypeHint value) {
        return new JavaHint(0, value);
    }
    public static JavaHint createModelManipulator() {
        return CONST_MODELMANIPULATOR;
    }
    public static JavaHint createDictionary(DictKey value) {
        return new JavaHint(2, value);
    }
    public static JavaHint createList() {
        return CONST_LIST;
    }
    public static JavaHint createGenerateMeta() {
        return CONST_GENERATEMETA;
    }
    /// <summary>
    /// Convenience factory that wraps a name in a DictKey, for example mkDictionary("x") gives
    /// dictionary(x).
    /// </summary>
    public static JavaHint mkDictionary(string name) {
        return createDictionary(DictKey.create(name));
    }
    /// <summary>
    /// Constructor for payload-free variants; leaving value null is what eq and GetHashCode rely on
    /// to tell them apart.
    /// </summary>
    private JavaHint(int variant){
        hash = 0;
        this.variant = variant;
        value = null;
    }
    private JavaHint(int variant, object value){
        hash = 0;
        // Both payload variants need a value, so null is rejected here instead of failing later in
        // an accessor or GetHashCode.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public virtual bool isType() {
        return variant == 0;
    }

    public virtual PrimitiveTypeHint asType() {
        // Calling the accessor for the wrong variant fails through SchemaException instead of a
        // bad cast.
        SchemaException.ensure(isType());
        return (PrimitiveTypeHint) value;
    }

    public virtual bool isModelManipulator() {
        return variant == 1;
    }

    public virtual bool isDictionary() {
        return variant == 2;
    }

    public virtual DictKey asDictionary() {
        SchemaException.ensure(isDictionary());
        return (DictKey) value;
    }

    public virtual bool isList() {
        return variant == 3;
    }

    public virtual bool isGenerateMeta() {
        return variant == 4;
    }

    /// <summary>
    /// Exhaustiveness check over the five tags; only a tag outside 0 to 4 reaches Err.errM.
    /// </summary>
    public virtual void match() {
        if (isType()) {
        } else if (isModelManipulator()) {
        } else if (isDictionary()) {
        } else if (isList()) {
        } else if (isGenerateMeta()) {
        } else {
            throw Err.errM(this);
        }
    }

    /// <summary>
    /// Unlike match, this calls the accessors for type and dictionary, so their tag checks run; the
    /// flag variants have nothing to unpack.
    /// </summary>
    public virtual void matchUnpack() {
        if (isType()) {asType();}
        else if (isModelManipulator()) {}
        else if (isDictionary()) {asDictionary();}
        else if (isList()) {}
        else if (isGenerateMeta()) {}
        else {throw Err.errM(this);}
    }

    /// <summary>
    /// Payload variants render as name(payload), for example a dictionary whose key prints as x
    /// gives dictionary(x). Flag variants render as their bare name, the same string getVariantName
    /// returns.
    /// </summary>
    public override string ToString() {
        if (isType()) {
            return (new java.lang.StringBuffer()).append(new java.lang.StringBuffer().append("type(").append((object) asType()).ToString()).append(")").ToString();
        } else if (isModelManipulator()) {
            return "modelManipulator";
        } else if (isDictionary()) {
            return (new java.lang.StringBuffer()).append(new java.lang.StringBuffer().append("dictionary(").append((object) asDictionary()).ToString()).append(")").ToString();
        } else if (isList()) {
            return "list";
        } else if (isGenerateMeta()) {
            return "generateMeta";
        } else throw SchemaException.err();
    }

    public virtual bool eq(JavaHint obj) {
        // True when the tags match and the payloads are Equals-equal. Two flag variants both have
        // a null value, so they compare by tag alone. The reference check short-circuits the
        // shared singletons.
        return obj != null &&
            ((object) this == (object) obj || (
                (variant == obj.variant) &&
                (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))
            ))
        ;
    }

    /// <summary>
    /// The type check makes null and other types false before eq runs.
    /// </summary>
    public override bool Equals(object obj) {
        return (obj is JavaHint) && eq((JavaHint) obj);
    }

    public override int GetHashCode() {
        if (hash == 0) {
            // Example: list (variant 3) with no payload gives 3*(3-79)+1601 = 1373, XORed with
            // TYPE_HASH.
            int h = variant * (variant - 79) + 1601;
            if (value != null) {
                object o = value;
                // Strings use the J# hashCode so the value matches the Java string hash; other
                // payloads use their own GetHashCode.
                h ^= (! (o is string)) ? o.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string) o);
            }
            else h ^= TYPE_HASH;
            // A computed 0 would look uncached and be recomputed on every call, so it is replaced
            // by TYPE_HASH.
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

    public override bool schemaIsVariant() {
        return true;
    }

    /// <summary>
    /// Each call returns a new traverser that reads this immutable hint.
    /// </summary>
    public override VariantTraverser schemaVariantTrav() {
        return new VariantTrav(this);
    }

    public class VariantTrav : VariantTraverser {
        private JavaHint hint;
        public VariantTrav(JavaHint hint) {
            this.hint = hint;
        }
        public override SchemaTraverser tryGetValue() {
            if (hint.isType()) {
                return hint.asType();
            } else if (hint.isModelManipulator()) {
                // modelManipulator, list and generateMeta have no payload, so traversal gets null
                // for them.
                return null;
            } else if (hint.isDictionary()) {
                return hint.asDictionary();
            } else if (hint.isList()) {
                return null;
            } else if (hint.isGenerateMeta()) {
                return null;
            } else throw SchemaException.err();
        }
        public override string getVariantName() {
            if (hint.isType()) {
                return "type";
            } else if (hint.isModelManipulator()) {
                return "modelManipulator";
            } else if (hint.isDictionary()) {
                return "dictionary";
            } else if (hint.isList()) {
                return "list";
            } else if (hint.isGenerateMeta()) {
                return "generateMeta";
            } else throw SchemaException.err();
        }
    }

    public static Constr constructor() {
        return new Constr();
    }

    /// <summary>
    /// Step-by-step builder. chosen stays -1 until a variant is picked and then holds the same tag
    /// the factories use. Only the nested builder for the chosen payload variant is created, and
    /// resultOrNull is set only by done.
    /// </summary>
    public class Constr {
        private PrimitiveTypeHint.Constr typeConstr;
        private DictKey.Constr dictionaryConstr;
        private int chosen;
        private JavaHint resultOrNull;
        public Constr() {
            typeConstr = null;
            dictionaryConstr = null;
            chosen = -1;
            resultOrNull = null;
        }
        public virtual UntypedConstr asUntyped() {
            return new VariantBuilder(this);
        }
        /// <summary>
        /// dispose must come after done; errN fails while resultOrNull is still null.
        /// </summary>
        public virtual JavaHint dispose() {
            SchemaException.errN(resultOrNull);
            return resultOrNull;
        }

        public class VariantBuilder : VariantConstr {
            private Constr owner;
            public VariantBuilder(Constr owner) {
                this.owner = owner;
            }
            /// <summary>
            /// Only the payload variants, type and dictionary, are chosen here; the flag variants
            /// must go through untypedVariantConstr.
            /// </summary>
            public override UntypedConstr typedVariantConstr(string variantName) {
                // Only one variant may be chosen per builder. A second choice through either
                // method fails because chosen is no longer -1.
                SchemaException.ensure(owner.chosen == -1);
                if (variantName.Equals("type")) {
                    owner.chosen = 0;
                    owner.typeConstr = PrimitiveTypeHint.constructor();
                    return owner.typeConstr.asUntyped();
                } else if (variantName.Equals("dictionary")) {
                    // Tag 2 matches createDictionary, so done later picks the dictionary case.
                    owner.chosen = 2;
                    owner.dictionaryConstr = DictKey.constructor();
                    return owner.dictionaryConstr.asUntyped();
                }
                else throw SchemaException.err();
            }

            /// <summary>
            /// Choosing a flag variant needs no nested builder; done then returns the shared
            /// singleton.
            /// </summary>
            public override void untypedVariantConstr(string variantName) {
                // Shares the chosen field with typedVariantConstr, so mixing the two calls on one
                // builder also fails. Any other name throws, including type and dictionary.
                SchemaException.ensure(owner.chosen == -1);
                if (variantName.Equals("modelManipulator")) {
                    owner.chosen = 1;
                } else if (variantName.Equals("list")) {
                    owner.chosen = 3;
                } else if (variantName.Equals("generateMeta")) {
                    owner.chosen = 4;
                }
                else throw SchemaException.err();
            }
            public override void done() {
                // done may run only once; a second call finds a result already present.
                SchemaException.ensure(owner.resultOrNull == null);
                // Cases 0 and 2 dispose the nested builder, so that builder's done must have run
                // first.
                switch(owner.chosen) {
                case 0:
                    owner.resultOrNull = JavaHint.createType(owner.typeConstr.dispose());
                    break;
                case 1:
                    owner.resultOrNull = JavaHint.createModelManipulator();
                    break;
                case 2:
                    owner.resultOrNull = JavaHint.createDictionary(owner.dictionaryConstr.dispose());
                    break;
                case 3:
                    owner.resultOrNull = JavaHint.createList();
                    break;
                case 4:
                    owner.resultOrNull = JavaHint.createGenerateMeta();
                    break;
                // Reached when no variant was chosen, since chosen is still -1, so calling done
                // before choosing fails.
                default:
                    throw SchemaException.err();
                }
            }
        }
    }
}
}
