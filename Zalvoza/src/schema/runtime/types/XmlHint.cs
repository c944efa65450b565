/*
 * Represents an immutable tagged value with seven variants chosen by the integer variant field: 0
 * (conversion) and 1 (rename) carry a String, 5 (defaultValue) carries a SchemaValue, and 2, 3, 4
 * and 6 carry nothing and are served by shared instances built in the static constructor. The
 * create* factories build values, the is* predicates test the tag, and the as* accessors check the
 * tag before casting the payload. Constr and its HintConstr let a generic builder pick one variant
 * by name and fill its payload through a nested constructor. The builder must then call done
 * before dispose to get the value. HintTraverser exposes a finished hint read-only as a variant
 * name plus an optional payload traverser.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace schema.runtime.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XmlHint : SchemaTraverser, ImmObject {
        public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        public const String TYPE_NAME = "XmlHint";
        /// <summary>
        /// Mixed into GetHashCode for variants without a payload, and used in place of a computed
        /// hash of 0, so a cached hash is never 0.
        /// </summary>
        private const int TYPE_HASH = -281487586;
        /// <summary>
        /// Cached hash, where 0 means not yet computed. This is why GetHashCode replaces a zero
        /// result with TYPE_HASH.
        /// </summary>
        private int hash;
        private static readonly XmlHint CONST_NOINLINE;
        private static readonly XmlHint CONST_INLINE;
        private static readonly XmlHint CONST_NOATTR;
        private static readonly XmlHint CONST_DEFAULTTYPEVALUE;
        /// <summary>
        /// Variant tag from 0 to 6. Each is* method compares this field against one fixed number,
        /// and HintConstr uses the same numbers in Constr.chosen.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload, which is a String for variants 0 and 1, a SchemaValue for variant 5, and null
        /// for every other variant.
        /// </summary>
        private readonly Object value;
        
        /// <summary>
        /// Creates the single shared instance for each variant without a payload, so createNoInline
        /// and the similar factories return the same object on every call.
        /// </summary>
        static XmlHint() {
            CONST_NOINLINE = new XmlHint(2);
            CONST_INLINE = new XmlHint(3);
            CONST_NOATTR = new XmlHint(4);
            CONST_DEFAULTTYPEVALUE = new XmlHint(6);
        }
        
        /// <summary>
        /// Called only for the variants without a payload, so value stays null. eq and GetHashCode
        /// rely on that null to tell the two kinds apart.
        /// </summary>
        private XmlHint(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        private XmlHint(int variant, Object value) {
            this.hash = 0;
            // A payload variant must hold a non-null value, and this is checked before any field
            // is assigned.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// Each call allocates a new instance, unlike the factories for variants without a payload.
        /// Two conversion hints with the same text are still equal because eq compares payloads.
        /// </summary>
        public static XmlHint createConversion(String value) {
            XmlHint variantValue = new XmlHint(0, value);
            return variantValue;
        }
        
        public static XmlHint createRename(String value) {
            XmlHint variantValue = new XmlHint(1, value);
            return variantValue;
        }
        
        public static XmlHint createNoInline() {
            XmlHint variantValue = XmlHint.CONST_NOINLINE;
            return variantValue;
        }
        
        public static XmlHint createInline() {
            XmlHint variantValue = XmlHint.CONST_INLINE;
            return variantValue;
        }
        
        public static XmlHint createNoAttr() {
            XmlHint variantValue = XmlHint.CONST_NOATTR;
            return variantValue;
        }
        
        /// <summary>
        /// The SchemaValue is stored as given and is later handed out unchanged by asDefaultValue
        /// and by HintTraverser.tryGetValue.
        /// </summary>
        public static XmlHint createDefaultValue(SchemaValue value) {
            XmlHint variantValue = new XmlHint(5, value);
            return variantValue;
        }
        
        public static XmlHint createDefaultTypeValue() {
            XmlHint variantValue = XmlHint.CONST_DEFAULTTYPEVALUE;
            return variantValue;
        }
        
        public virtual bool isConversion() {
            bool result = this.variant == 0;
            return result;
        }
        
        /// <summary>
        /// The tag is checked first, so the cast to String runs only for variant 0, whose payload
        /// is always a String.
        /// </summary>
        public virtual String asConversion() {
            SchemaException.ensure(this.isConversion());
            String result = (String) this.value;
            return result;
        }
        
        public virtual bool isRename() {
            bool result = this.variant == 1;
            return result;
        }
        
        public virtual String asRename() {
            SchemaException.ensure(this.isRename());
            String result = (String) this.value;
            return result;
        }
        
        public virtual bool isNoInline() {
            bool result = this.variant == 2;
            return result;
        }
        
        public virtual bool isInline() {
            bool result = this.variant == 3;
            return result;
        }
        
        public virtual bool isNoAttr() {
            bool result = this.variant == 4;
            return result;
        }
        
        public virtual bool isDefaultValue() {
            bool result = this.variant == 5;
            return result;
        }
        
        /// <summary>
        /// The cast is valid because only createDefaultValue produces variant 5, and it accepts
        /// only a SchemaValue.
        /// </summary>
        public virtual SchemaValue asDefaultValue() {
            SchemaException.ensure(this.isDefaultValue());
            SchemaValue result = (SchemaValue) this.value;
            return result;
        }
        
        public virtual bool isDefaultTypeValue() {
            bool result = this.variant == 6;
            return result;
        }
        
        /// <summary>
        /// Only checks that the tag is one of the seven known variants and has no other effect. If
        /// none matches, Err.errM is given this object.
        /// </summary>
        public virtual void match() {
            if (this.isConversion()) {
                return ;
            }
            if (this.isRename()) {
                return ;
            }
            if (this.isNoInline()) {
                return ;
            }
            if (this.isInline()) {
                return ;
            }
            if (this.isNoAttr()) {
                return ;
            }
            if (this.isDefaultValue()) {
                return ;
            }
            if (this.isDefaultTypeValue()) {
                return ;
            }
            throw Err.errM(this);
        }
        
        /// <summary>
        /// Works like match, but for the three payload variants it also calls the matching as*
        /// accessor, so the tag check and the payload cast both run. The returned payload is
        /// discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isConversion()) {
                this.asConversion();
            }
            else {
                if (this.isRename()) {
                    this.asRename();
                }
                else {
                    if (this.isNoInline()) {
                        return ;
                    }
                    if (this.isInline()) {
                        return ;
                    }
                    if (this.isNoAttr()) {
                        return ;
                    }
                    if (this.isDefaultValue()) {
                        this.asDefaultValue();
                    }
                    else {
                        if (this.isDefaultTypeValue()) {
                            return ;
                        }
                        throw Err.errM(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// A payload variant renders as name(payload): createRename("id") gives rename(id), and
        /// defaultValue uses the SchemaValue's own string form. Every other variant renders as the
        /// bare name that getVariantName returns.
        /// </summary>
        public override String ToString() {
            String result;
            if (this.isConversion()) {
                result = new StringBuffer().append(new StringBuffer().append("conversion(").append(this.asConversion()).ToString()).append(")").ToString();
            }
            else {
                if (this.isRename()) {
                    result = new StringBuffer().append(new StringBuffer().append("rename(").append(this.asRename()).ToString()).append(")").ToString();
                }
                else {
                    if (this.isNoInline()) {
                        result = "noInline";
                    }
                    else {
                        if (this.isInline()) {
                            result = "inline";
                        }
                        else {
                            if (this.isNoAttr()) {
                                result = "noAttr";
                            }
                            else {
                                if (this.isDefaultValue()) {
                                    result = new StringBuffer().append(new StringBuffer().append("defaultValue(").append(this.asDefaultValue()).ToString()).append(")").ToString();
                                }
                                else {
                                    if (this.isDefaultTypeValue()) {
                                        result = "defaultTypeValue";
                                    }
                                    else {
                                        throw SchemaException.err();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Structural equality. A null argument gives false, and the same reference gives true
        /// without reading any fields. Otherwise the tags must match and the payloads must be
        /// either both null or equal by Equals.
        /// </summary>
        public virtual bool eq(XmlHint obj) {
            bool result;
            if (obj == null) {
                result = false;
            }
            else {
                if (this == obj) {
                    result = true;
                }
                else {
                    // Equal tags imply that both payloads are null or both are non-null. Variants
                    // 0, 1 and 5 always get a checked non-null value, and the rest always get
                    // null.
                    if (this.variant == obj.variant && (this.value == null && obj.value == null || (this.value != null && obj.value != null && this.value.Equals(obj.value)))) {
                        result = true;
                    }
                    else {
                        result = false;
                    }
                }
            }
            return result;
        }
        
        public override bool Equals(Object obj) {
            // The type test runs before the cast, so any argument that is not an XmlHint,
            // including null, gives false.
            bool result = obj is XmlHint && this.eq((XmlHint) obj);
            return result;
        }
        
        /// <summary>
        /// Computed on the first call and cached in hash. Example: noInline has variant 2, so 2 *
        /// (2 - 79) + 1601 = 1447, which is then XORed with TYPE_HASH because noInline has no
        /// payload.
        /// </summary>
        public override int GetHashCode() {
            int result;
            if (this.hash == 0) {
                int hashTmp = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    // The tag-derived number is XORed with the payload's hash. String payloads are
                    // hashed with StringImpl.hashCode and any other payload with its own
                    // GetHashCode, so two hints that eq finds equal get the same hash.
                    hashTmp = hashTmp ^ ((this.value is String ? StringImpl.hashCode((String) this.value) : this.value.GetHashCode()));
                }
                else {
                    hashTmp = hashTmp ^ XmlHint.TYPE_HASH;
                }
                // Zero is reserved to mean "not computed", so a result that happens to be 0 is
                // stored as TYPE_HASH. Without this, that hint would be rehashed on every call.
                this.hash = (hashTmp == 0 ? XmlHint.TYPE_HASH : hashTmp);
            }
            result = this.hash;
            return result;
        }
        
        /// <summary>
        /// Tells generic schema code to treat this value as a variant and to read it through
        /// schemaVariantTrav.
        /// </summary>
        public override bool schemaIsVariant() {
            bool result = true;
            return result;
        }
        
        public override VariantTraverser schemaVariantTrav() {
            // Each call returns a new traverser over this same hint, and the traverser holds no
            // cursor state of its own.
            VariantTraverser result = new XmlHint.HintTraverser(this);
            return result;
        }
        
        [JavaFlags(25)]
        public static XmlHint.Constr constructor() {
            XmlHint.Constr result = new XmlHint.Constr();
            return result;
        }
        
        /// <summary>
        /// Single-use mutable builder for one hint. chosen holds the picked tag and is -1 until a
        /// variant is picked. The nested constructor fields hold a payload under construction, and
        /// HintConstr.done sets resultOrNull exactly once.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            private schema.runtime.accessors.constructors.SimpleConstr conversionConstr;
            private schema.runtime.accessors.constructors.SimpleConstr renameConstr;
            private SchemaValue.Constr defaultValueConstr;
            private int chosen;
            private XmlHint resultOrNull;
            
            [JavaFlags(2)]
            public Constr() {
                this.conversionConstr = null;
                this.renameConstr = null;
                this.defaultValueConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }
            
            /// <summary>
            /// Every wrapper returned here points at this same builder, so all of them share one
            /// chosen tag and one result.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                UntypedConstr result = new XmlHint.Constr.HintConstr(this);
                return result;
            }
            
            /// <summary>
            /// Returns the hint that done stored. Before done has run, resultOrNull is still null
            /// when it is passed to SchemaException.errN.
            /// </summary>
            public virtual XmlHint dispose() {
                SchemaException.errN(this.resultOrNull);
                XmlHint result = this.resultOrNull;
                return result;
            }
            
            [JavaFlags(4227076)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                Object result = base.MemberwiseClone();
                return result;
            }
            
            [JavaFlags(4227073)]
            public override String ToString() {
                String result = ObjectImpl.jloToString(this);
                return result;
            }
            
            [InnerAttribute]
            [JavaFlags(32)]
            public class HintConstr : VariantConstr {
                private XmlHint.Constr owner;
                /// <summary>
                /// Handles the variants that carry a payload. It records the tag, creates a nested
                /// constructor for the payload, and returns that constructor so the caller can fill
                /// it before calling done. The chosen == -1 check allows only one variant per
                /// builder. Names are matched exactly, so an unknown name or a name without a
                /// payload, such as noInline, is rejected here.
                /// </summary>
                public override UntypedConstr typedVariantConstr(String variantName) {
                    SchemaException.ensure(this.owner.chosen == -1);
                    UntypedConstr result;
                    if (StringImpl.equals(variantName, "conversion")) {
                        this.owner.chosen = 0;
                        this.owner.conversionConstr = SimpleConstr.create();
                        result = owner.conversionConstr;
                    }
                    else {
                        if (StringImpl.equals(variantName, "rename")) {
                            this.owner.chosen = 1;
                            this.owner.renameConstr = SimpleConstr.create();
                            result = owner.renameConstr;
                        }
                        else {
                            if (StringImpl.equals(variantName, "defaultValue")) {
                                this.owner.chosen = 5;
                                this.owner.defaultValueConstr = SchemaValue.constructor();
                                result = owner.defaultValueConstr.asUntyped();
                            }
                            else {
                                throw SchemaException.err();
                            }
                        }
                    }
                    return result;
                }
                
                /// <summary>
                /// Counterpart for variant names without a payload. It only sets chosen because
                /// done needs nothing more for these variants. Payload names such as rename fall
                /// through to the error here.
                /// </summary>
                public override void untypedVariantConstr(String variantName) {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (StringImpl.equals(variantName, "noInline")) {
                        this.owner.chosen = 2;
                    }
                    else {
                        if (StringImpl.equals(variantName, "inline")) {
                            this.owner.chosen = 3;
                        }
                        else {
                            if (StringImpl.equals(variantName, "noAttr")) {
                                this.owner.chosen = 4;
                            }
                            else {
                                if (StringImpl.equals(variantName, "defaultTypeValue")) {
                                    this.owner.chosen = 6;
                                }
                                else {
                                    throw SchemaException.err();
                                }
                            }
                        }
                    }
                }
                
                /// <summary>
                /// Turns the chosen tag into a hint, disposing the nested payload constructor for
                /// tags 0, 1 and 5. The resultOrNull check stops a second call. If no variant was
                /// ever picked, chosen is still -1 and reaches the default branch.
                /// </summary>
                public override void done() {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen)
                    {
                        case 0: 
                            // The payload constructor must already be complete here, because its
                            // dispose yields the value whose asString becomes the conversion text.
                            this.owner.resultOrNull = XmlHint.createConversion(this.owner.conversionConstr.dispose().asString());
                            break;
                        case 1: 
                            this.owner.resultOrNull = XmlHint.createRename(this.owner.renameConstr.dispose().asString());
                            break;
                        case 2: 
                            this.owner.resultOrNull = XmlHint.createNoInline();
                            break;
                        case 3: 
                            this.owner.resultOrNull = XmlHint.createInline();
                            break;
                        case 4: 
                            this.owner.resultOrNull = XmlHint.createNoAttr();
                            break;
                        case 5: 
                            this.owner.resultOrNull = XmlHint.createDefaultValue(this.owner.defaultValueConstr.dispose());
                            break;
                        case 6: 
                            this.owner.resultOrNull = XmlHint.createDefaultTypeValue();
                            break;
                        default: 
                            throw SchemaException.err();
                    }
                }
                
                public HintConstr(XmlHint.Constr owner) {
                    this.owner = owner;
                    ObjectImpl.getClass(owner);
                }
            }
        }
        
        [InnerAttribute]
        [JavaFlags(32)]
        public class HintTraverser : VariantTraverser {
            private XmlHint hint;
            /// <summary>
            /// Returns a traverser for the payload, or null for the variants that have none. String
            /// payloads are wrapped in ConversionTraverser or RenameTraverser, and a default value
            /// is returned directly as a SchemaTraverser.
            /// </summary>
            public override SchemaTraverser tryGetValue() {
                SchemaTraverser result;
                if (this.hint.isConversion()) {
                    result = new XmlHint.HintTraverser.ConversionTraverser(this);
                }
                else {
                    if (this.hint.isRename()) {
                        result = new XmlHint.HintTraverser.RenameTraverser(this);
                    }
                    else {
                        if (this.hint.isNoInline()) {
                            result = null;
                        }
                        else {
                            if (this.hint.isInline()) {
                                result = null;
                            }
                            else {
                                if (this.hint.isNoAttr()) {
                                    result = null;
                                }
                                else {
                                    if (this.hint.isDefaultValue()) {
                                        result = this.hint.asDefaultValue();
                                    }
                                    else {
                                        if (this.hint.isDefaultTypeValue()) {
                                            result = null;
                                        }
                                        else {
                                            throw SchemaException.err();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return result;
            }
            
            /// <summary>
            /// These names are the same strings that HintConstr accepts, so a traversed hint can be
            /// rebuilt through Constr from the reported name and payload.
            /// </summary>
            public override String getVariantName() {
                String result;
                if (this.hint.isConversion()) {
                    result = "conversion";
                }
                else {
                    if (this.hint.isRename()) {
                        result = "rename";
                    }
                    else {
                        if (this.hint.isNoInline()) {
                            result = "noInline";
                        }
                        else {
                            if (this.hint.isInline()) {
                                result = "inline";
                            }
                            else {
                                if (this.hint.isNoAttr()) {
                                    result = "noAttr";
                                }
                                else {
                                    if (this.hint.isDefaultValue()) {
                                        result = "defaultValue";
                                    }
                                    else {
                                        if (this.hint.isDefaultTypeValue()) {
                                            result = "defaultTypeValue";
                                        }
                                        else {
                                            throw SchemaException.err();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return result;
            }
            
            public HintTraverser(XmlHint hint) {
                this.hint = hint;
                ObjectImpl.getClass(hint);
            }
            
            [InnerAttribute]
            [JavaFlags(32)]
            public class ConversionTraverser : SchemaTraverser {
                private XmlHint.HintTraverser parent;
                public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
                    schema.runtime.accessors.types.SimpleVal result = schema.runtime.accessors.types.SimpleVal.createString(this.parent.hint.asConversion());
                    return result;
                }
                
                public override bool schemaIsSimple() {
                    bool result = true;
                    return result;
                }
                
                public ConversionTraverser(XmlHint.HintTraverser parent) {
                    this.parent = parent;
                    ObjectImpl.getClass(parent);
                }
            }
            
            [InnerAttribute]
            [JavaFlags(32)]
            public class RenameTraverser : SchemaTraverser {
                private XmlHint.HintTraverser parent;
                public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
                    schema.runtime.accessors.types.SimpleVal result = schema.runtime.accessors.types.SimpleVal.createString(this.parent.hint.asRename());
                    return result;
                }
                
                public override bool schemaIsSimple() {
                    bool result = true;
                    return result;
                }
                
                public RenameTraverser(XmlHint.HintTraverser parent) {
                    this.parent = parent;
                    ObjectImpl.getClass(parent);
                }
            }
        }
    }
}
