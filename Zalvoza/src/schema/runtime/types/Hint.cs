/*
 * Holds one of two payloads: a JavaHint under variant 0 or an XmlHint under variant 1. It can only
 * be made through createJava or createXml, and its fields never change after construction. The
 * isX/asX pairs check the variant before casting. Equality compares the variant and the payload,
 * and the hash is computed once and then cached. VariantTrav exposes the payload and its name
 * ("java" or "xml") for traversal. Constr builds a Hint step by step:
 * VariantBuilder.typedVariantConstr picks the variant, the caller fills the returned child
 * constructor, done wraps its result, and dispose hands the Hint out.
 */
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace schema.runtime.types
{
public class Hint
    : SchemaTraverser, schema.runtime.datatypes.ImmObject
{
    public static Schema SCHEMA { get { return RuntimeSchematool.loadSchema("Hint"); } }

    public const string TYPE_NAME = "Hint";

    private const int TYPE_HASH = 2249383;

    /// <summary>
    /// Lazily filled by GetHashCode; 0 means "not computed yet", which is why it is not readonly.
    /// </summary>
    private int hash;
    private readonly int variant;
    private readonly object value;
    public static Hint createJava(JavaHint value) {
        return new Hint(0, value);
    }
    public static Hint createXml(XmlHint value) {
        return new Hint(1, value);
    }
    private Hint(int variant, object value){
        hash = 0;
        // The payload must be non-null; the variant number comes only from the two factories
        // above.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public virtual bool isJava() {
        return variant == 0;
    }

    public virtual JavaHint asJava() {
        SchemaException.ensure(isJava());
        return (JavaHint) value;
    }

    public virtual bool isXml() {
        return variant == 1;
    }

    public virtual XmlHint asXml() {
        SchemaException.ensure(isXml());
        return (XmlHint) value;
    }

    public virtual void match() {
        if (isJava()) {
        } else if (isXml()) {
        } else {
            throw Err.errM(this);
        }
    }

    /// <summary>
    /// Calls the matching asX accessor, so its variant check runs as well.
    /// </summary>
    public virtual void matchUnpack() {
        if (isJava()) {asJava();}
        else if (isXml()) {asXml();}
        else {throw Err.errM(this);}
    }

    public override string ToString() {
        if (isJava()) {
            // Produces "java(" + payload text + ")", for example java(<JavaHint text>).
            return (new java.lang.StringBuffer()).append(new java.lang.StringBuffer().append("java(").append((object) asJava()).ToString()).append(")").ToString();
        } else if (isXml()) {
            return (new java.lang.StringBuffer()).append(new java.lang.StringBuffer().append("xml(").append((object) asXml()).ToString()).append(")").ToString();
        } else throw SchemaException.err();
    }

    public virtual bool eq(Hint obj) {
        // A reference match short-circuits; otherwise the variants must match and the payloads
        // must be equal by Equals.
        return obj != null &&
            ((object) this == (object) obj || (
                (variant == obj.variant) &&
                (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))
            ))
        ;
    }

    public override bool Equals(object obj) {
        return (obj is Hint) && eq((Hint) obj);
    }

    public override int GetHashCode() {
        if (hash == 0) {
            // Seeds the hash from the variant: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
            // gives 1*(1-79)+1601 = 1523. The payload hash is then XORed in.
            int h = variant * (variant - 79) + 1601;
            if (value != null) {
                object o = value;
                // A string payload takes its hash from StringImpl.hashCode instead of GetHashCode.
                h ^= (! (o is string)) ? o.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string) o);
            }
            else h ^= TYPE_HASH;
            // A computed hash of 0 is replaced by TYPE_HASH, so the zero check above does not
            // recompute on every call.
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

    public override bool schemaIsVariant() {
        return true;
    }

    public override VariantTraverser schemaVariantTrav() {
        return new VariantTrav(this);
    }

    public class VariantTrav : VariantTraverser {
        private Hint hint;
        public VariantTrav(Hint hint) {
            this.hint = hint;
        }
        /// <summary>
        /// Returns the payload itself as the traverser for the chosen variant.
        /// </summary>
        public override SchemaTraverser tryGetValue() {
            if (hint.isJava()) {
                return hint.asJava();
            } else if (hint.isXml()) {
                return hint.asXml();
            } else throw SchemaException.err();
        }
        /// <summary>
        /// These names match the strings accepted by VariantBuilder.typedVariantConstr.
        /// </summary>
        public override string getVariantName() {
            if (hint.isJava()) {
                return "java";
            } else if (hint.isXml()) {
                return "xml";
            } else throw SchemaException.err();
        }
    }

    public static Constr constructor() {
        return new Constr();
    }

    public class Constr {
        private JavaHint.Constr javaConstr;
        private XmlHint.Constr xmlConstr;
        /// <summary>
        /// -1 until a variant is chosen; then 0 for java or 1 for xml, matching Hint's variant
        /// numbers.
        /// </summary>
        private int chosen;
        private Hint resultOrNull;
        public Constr() {
            javaConstr = null;
            xmlConstr = null;
            chosen = -1;
            resultOrNull = null;
        }
        public virtual UntypedConstr asUntyped() {
            return new VariantBuilder(this);
        }
        /// <summary>
        /// Returns the Hint set by VariantBuilder.done; before done, resultOrNull is still null
        /// when passed to errN.
        /// </summary>
        public virtual Hint dispose() {
            SchemaException.errN(resultOrNull);
            return resultOrNull;
        }

        public class VariantBuilder : VariantConstr {
            private Constr owner;
            public VariantBuilder(Constr owner) {
                this.owner = owner;
            }
            /// <summary>
            /// Only one variant may be chosen per Constr. This records the choice, creates the
            /// matching child constructor, and returns its untyped view for the caller to fill. Any
            /// name other than "java" or "xml" throws.
            /// </summary>
            public override UntypedConstr typedVariantConstr(string variantName) {
                SchemaException.ensure(owner.chosen == -1);
                if (variantName.Equals("java")) {
                    owner.chosen = 0;
                    owner.javaConstr = JavaHint.constructor();
                    return owner.javaConstr.asUntyped();
                } else if (variantName.Equals("xml")) {
                    owner.chosen = 1;
                    owner.xmlConstr = XmlHint.constructor();
                    return owner.xmlConstr.asUntyped();
                }
                else throw SchemaException.err();
            }

            /// <summary>
            /// Both variants carry a payload, so selecting a variant without one ends in an
            /// exception.
            /// </summary>
            public override void untypedVariantConstr(string variantName) {
                SchemaException.ensure(owner.chosen == -1);
                throw SchemaException.err();
            }
            /// <summary>
            /// May run only once, after typedVariantConstr. It disposes the chosen child
            /// constructor and wraps its result through the matching factory; with no variant
            /// chosen, chosen is still -1 and the default case throws.
            /// </summary>
            public override void done() {
                SchemaException.ensure(owner.resultOrNull == null);
                switch(owner.chosen) {
                case 0:
                    owner.resultOrNull = Hint.createJava(owner.javaConstr.dispose());
                    break;
                case 1:
                    owner.resultOrNull = Hint.createXml(owner.xmlConstr.dispose());
                    break;
                default:
                    throw SchemaException.err();
                }
            }
        }
    }
}
}
