/*
 * Defines an immutable record of a name, a Type, a HintArray and an optional field name, plus a
 * builder and a traverser that let generic schema code read and rebuild it field by field.
 * Instances come only from create or from the set methods, which copy the other three values into
 * a fresh object, so an existing TypeDef is never changed apart from its cached hash. The nested
 * structTraverser presents the record as a four-field struct. Constr, through its structConstr
 * adapter, accepts the same four fields in the same order and calls create once all are in.
 * Equality and hashing both cover all four values.
 */
namespace schema.runtime.types {
    using System;
    using com.ms.@com;
    using com.ms.vjsharp;
    using com.ms.vjsharp.lang;
    using java.io;
    using java.lang;
    using java.util;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    /// <summary>
    /// Generic code reads this record through SchemaTraverser as a struct, since schemaIsStruct
    /// returns true. Fields are numbered 0 name, 1 type, 2 hints, 3 field name, and the builder
    /// below uses the same numbering.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TypeDef : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Refers to the meta-schema's schema object, which TypeDefMap also exposes.
        /// </summary>
        public static schema.runtime.types.Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        public const string TYPE_NAME = "TypeDef";
        private const int TYPE_HASH = 811536971;
        /// <summary>
        /// Cached result of GetHashCode, where 0 means not yet computed; for that reason
        /// GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly string name;
        private readonly schema.runtime.types.Type type;
        private readonly schema.runtime.types.HintArray hints;
        /// <summary>
        /// May be null. The other three values are non-null in every instance, because every path
        /// into the private constructor checks them first.
        /// </summary>
        private readonly string fieldName;
        /// <summary>
        /// Performs no checks of its own; its only callers are create and the set methods, which
        /// validate before calling.
        /// </summary>
        private TypeDef(string name, schema.runtime.types.Type type, schema.runtime.types.HintArray hints, string fieldName) {
            hash = 0;
            this.name = name;
            this.type = type;
            this.hints = hints;
            this.fieldName = fieldName;
        }
        /// <summary>
        /// Entry point for new records. A null name, type or hints is rejected through
        /// SchemaException.ensure, while fieldNameOrNull may be null to mean no field name.
        /// </summary>
        public static schema.runtime.types.TypeDef create(string name, schema.runtime.types.Type type, schema.runtime.types.HintArray hints, string fieldNameOrNull) {
            schema.runtime.err.SchemaException.ensure(name != null);
            schema.runtime.err.SchemaException.ensure(type != null);
            schema.runtime.err.SchemaException.ensure(hints != null);
            schema.runtime.types.TypeDef def = new schema.runtime.types.TypeDef(name, type, hints, fieldNameOrNull);
            return def;
        }
        public virtual string getName() {
            string ret = name;
            return ret;
        }
        public virtual schema.runtime.types.Type getType() {
            schema.runtime.types.Type ret = type;
            return ret;
        }
        public virtual schema.runtime.types.HintArray getHints() {
            schema.runtime.types.HintArray ret = hints;
            return ret;
        }
        public virtual string tryGetFieldName() {
            string ret = fieldName;
            return ret;
        }
        /// <summary>
        /// Returns a copy with only the name replaced and leaves this instance unchanged, so
        /// callers must use the return value. The copy starts with hash 0 and computes it on first
        /// use.
        /// </summary>
        public virtual schema.runtime.types.TypeDef setName(string name) {
            schema.runtime.err.SchemaException.ensure(name != null);
            schema.runtime.types.TypeDef def = new TypeDef(name, this.type, this.hints, this.fieldName);
            return def;
        }
        public virtual schema.runtime.types.TypeDef setType(schema.runtime.types.Type type) {
            schema.runtime.err.SchemaException.ensure(type != null);
            schema.runtime.types.TypeDef def = new TypeDef(this.name, type, this.hints, this.fieldName);
            return def;
        }
        public virtual schema.runtime.types.TypeDef setHints(schema.runtime.types.HintArray hints) {
            schema.runtime.err.SchemaException.ensure(hints != null);
            schema.runtime.types.TypeDef def = new TypeDef(this.name, this.type, hints, this.fieldName);
            return def;
        }
        /// <summary>
        /// Unlike the other set methods this one accepts null, which removes the field name.
        /// </summary>
        public virtual schema.runtime.types.TypeDef setFieldName(string fieldNameOrNull) {
            schema.runtime.types.TypeDef def = new TypeDef(this.name, this.type, this.hints, fieldNameOrNull);
            return def;
        }
        public override bool Equals(object obj) {
            bool ret = (((obj is schema.runtime.types.TypeDef)) && eq(((schema.runtime.types.TypeDef)obj)));
            return ret;
        }
        /// <summary>
        /// Compares name, type, hints and field name in that order and stops at the first mismatch.
        /// A reference match returns true at once and null returns false. Type and HintArray
        /// equality are delegated to their own eq methods.
        /// </summary>
        public virtual bool eq(schema.runtime.types.TypeDef obj) {
            bool ret;
            if ((obj == null)) {
                ret = false;
            }
            else if ((this == obj)) {
                ret = true;
            }
            else {
                ret = ((((((schema.runtime.types.TypeDef.eqName(this, obj) && schema.runtime.types.TypeDef.eqType(this, obj)) && schema.runtime.types.TypeDef.eqHints(this, obj)) && schema.runtime.types.TypeDef.eqFieldName(this, obj)) ? 1 : 0) != 0));
            }
            return ret;
        }
        /// <summary>
        /// These helpers treat two nulls as equal and a single null as unequal. In instances built
        /// through create only the field name can actually be null, so those branches matter mainly
        /// in eqFieldName.
        /// </summary>
        private static bool eqName(schema.runtime.types.TypeDef o1, schema.runtime.types.TypeDef o2) {
            string n1 = o1.getName();
            string n2 = o2.getName();
            bool ret;
            if ((n1 == null)) {
                if ((n2 != null)) {
                    ret = false;
                }
                else {
                    ret = true;
                }
            }
            else if (((n2 == null) || (!com.ms.vjsharp.lang.StringImpl.equals(n1, (object)n2)))) {
                ret = false;
            }
            else {
                ret = true;
            }
            return ret;
        }
        private static bool eqType(schema.runtime.types.TypeDef o1, schema.runtime.types.TypeDef o2) {
            schema.runtime.types.Type t1 = o1.getType();
            schema.runtime.types.Type t2 = o2.getType();
            bool ret;
            if ((t1 == null)) {
                if ((t2 != null)) {
                    ret = false;
                }
                else {
                    ret = true;
                }
            }
            else if (((t2 == null) || (!t1.eq(t2)))) {
                ret = false;
            }
            else {
                ret = true;
            }
            return ret;
        }
        private static bool eqHints(schema.runtime.types.TypeDef o1, schema.runtime.types.TypeDef o2) {
            schema.runtime.types.HintArray h1 = o1.getHints();
            schema.runtime.types.HintArray h2 = o2.getHints();
            bool ret;
            if ((h1 == null)) {
                if ((h2 != null)) {
                    ret = false;
                }
                else {
                    ret = true;
                }
            }
            else if (((h2 == null) || (!h1.eq(h2)))) {
                ret = false;
            }
            else {
                ret = true;
            }
            return ret;
        }
        private static bool eqFieldName(schema.runtime.types.TypeDef o1, schema.runtime.types.TypeDef o2) {
            string f1 = o1.tryGetFieldName();
            string f2 = o2.tryGetFieldName();
            bool ret;
            if ((f1 == null)) {
                if ((f2 != null)) {
                    ret = false;
                }
                else {
                    ret = true;
                }
            }
            else if (((f2 == null) || (!com.ms.vjsharp.lang.StringImpl.equals(f1, (object)f2)))) {
                ret = false;
            }
            else {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Produces text of the form {name=..., Type=..., Hints=..., FieldName=...}, using the
        /// string form of the type and hints objects.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("name=");
            buf.append(this.getName());
            buf.append(", ");
            buf.append("Type=");
            buf.append((object)this.getType());
            buf.append(", ");
            buf.append("Hints=");
            buf.append((object)this.getHints());
            buf.append(", ");
            buf.append("FieldName=");
            buf.append(this.tryGetFieldName());
            buf.append("}");
            string ret = buf.ToString();
            return ret;
        }
        /// <summary>
        /// Computed once and then cached. Each value's hash is offset by a fixed constant and XORed
        /// into a running value seeded with TYPE_HASH. Because it uses the same four values as eq,
        /// equal records get equal hashes.
        /// </summary>
        public override int GetHashCode() {
            int cur;
            if ((hash == 0)) {
                cur = TYPE_HASH;
                cur = (cur ^ (com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061));
                cur = (cur ^ (type.GetHashCode() + -605623158));
                cur = (cur ^ (hints.GetHashCode() + -1606008964));
                // A missing field name contributes the bare constant. That equals the contribution
                // of a present name whose string hash is 0, since 0 plus the constant is the
                // constant.
                cur = (cur ^ ((fieldName == null) ? 2028730197 : (com.ms.vjsharp.lang.StringImpl.hashCode(fieldName) + 2028730197)));
                // If the XOR comes out as exactly 0, TYPE_HASH is stored instead, so the cache is
                // not taken as empty and recomputed on every call.
                hash = ((cur != 0) ? cur : TYPE_HASH);
            }
            int ret = hash;
            return ret;
        }
        public override bool schemaIsStruct() {
            bool ret = true;
            return ret;
        }
        /// <summary>
        /// Creates a new traverser on each call. It only reads this unchanging record, so several
        /// traversers can be in use at once.
        /// </summary>
        public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
            schema.runtime.accessors.traversers.StructTraverser trav = new TypeDef.structTraverser(this);
            return trav;
        }
        /// <summary>
        /// Starts a builder. Fields are fed in through asUntyped(), and dispose() on the builder
        /// yields the TypeDef once done() has been called on the adapter.
        /// </summary>
        public static schema.runtime.types.TypeDef.Constr constructor() {
            schema.runtime.types.TypeDef.Constr ret = new schema.runtime.types.TypeDef.Constr();
            return ret;
        }
        /// <summary>
        /// Collects the four fields one at a time. next is the index of the next field to open,
        /// each ConstrOrNull member holds the sub-builder of the field in progress, and each Val
        /// member holds a finished value.
        /// </summary>
        public class Constr {
            private int next;
            private bool isDone;
            private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;
            private schema.runtime.types.Type.Constr typeConstrOrNull;
            private schema.runtime.types.HintArray.Constr hintsConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr fieldNameConstrOrNull;
            private string nameVal;
            private schema.runtime.types.Type typeVal;
            private schema.runtime.types.HintArray hintsVal;
            private string fieldNameVal;
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                schema.runtime.types.TypeDef.Constr.structConstr constr = new TypeDef.Constr.structConstr(this);
                return constr;
            }
            /// <summary>
            /// Fails unless done() has completed. The collected values then go through create, so a
            /// missing name, type or hints is rejected there.
            /// </summary>
            public virtual schema.runtime.types.TypeDef dispose() {
                schema.runtime.err.SchemaException.ensure(isDone);
                schema.runtime.types.TypeDef ret = schema.runtime.types.TypeDef.create(nameVal, typeVal, hintsVal, fieldNameVal);
                return ret;
            }
            public Constr() {
                next = 0;
                isDone = false;
                nameConstrOrNull = null;
                typeConstrOrNull = null;
                hintsConstrOrNull = null;
                fieldNameConstrOrNull = null;
            }
            /// <summary>
            /// Adapter through which generic construction code drives the owning Constr. All
            /// progress is kept in the owner, so the adapter itself holds no state but that
            /// reference.
            /// </summary>
            public class structConstr : schema.runtime.accessors.constructors.StructConstr {
                private schema.runtime.types.TypeDef.Constr owner;
                /// <summary>
                /// Finishes the previous field, then opens a sub-builder for field next and
                /// advances next. On the first call next is 0, there is nothing to finish, a name
                /// builder is returned and next becomes 1. The second call moves the name into
                /// nameVal, returns a Type builder and sets next to 2. A fifth call finds next at 4
                /// and throws.
                /// </summary>
                public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    schema.runtime.accessors.constructors.UntypedConstr ret;
                    switch (owner.next++) {
                        case 0: {
                            owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            ret = owner.nameConstrOrNull;
                            break;
                        }
                        case 1: {
                            owner.typeConstrOrNull = schema.runtime.types.Type.constructor();
                            ret = owner.typeConstrOrNull.asUntyped();
                            break;
                        }
                        case 2: {
                            owner.hintsConstrOrNull = schema.runtime.types.HintArray.constructor();
                            ret = owner.hintsConstrOrNull.asUntyped();
                            break;
                        }
                        case 3: {
                            owner.fieldNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            ret = owner.fieldNameConstrOrNull;
                            break;
                        }
                        default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                    return ret;
                }
                /// <summary>
                /// Only field 3, the field name, may be skipped, and skipping it stores null. next
                /// is advanced before the check, so skipping any other field throws after its index
                /// has already been used up.
                /// </summary>
                public override void skipNextOptField() {
                    this.disposePrevious();
                    int i = owner.next++;
                    if ((i == 3)) {
                        owner.fieldNameVal = null;
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// No TypeDef field has a default value. This matches isDefault in structTraverser,
                /// which always returns false.
                /// </summary>
                public override void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Requires that done has not already run and that all four fields were either
                /// opened or skipped, so next must be 4. It then finishes the last field and marks
                /// the owner ready for dispose.
                /// </summary>
                public override void done() {
                    bool unused = true;
                    schema.runtime.err.SchemaException.ensure((owner.isDone != unused));
                    schema.runtime.err.SchemaException.ensure((owner.next == 4));
                    this.disposePrevious();
                    owner.isDone = true;
                }
                public structConstr(schema.runtime.types.TypeDef.Constr a) {
                    owner = a;
                }
                /// <summary>
                /// Finishes the sub-builder opened by the latest nextFieldConstr, at index next -
                /// 1, moves its result into the matching Val member and clears the sub-builder. An
                /// index of -1 means no field has been opened yet.
                /// </summary>
                private void disposePrevious() {
                    int i = (owner.next - 1);
                    if ((i == -1)) {
                        return;
                    }
                    if ((i == 0)) {
                        schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
                        owner.nameVal = owner.nameConstrOrNull.dispose().asString();
                        owner.nameConstrOrNull = null;
                    }
                    else if ((i == 1)) {
                        schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
                        owner.typeVal = owner.typeConstrOrNull.dispose();
                        owner.typeConstrOrNull = null;
                    }
                    else if ((i == 2)) {
                        schema.runtime.err.SchemaException.errN(owner.hintsConstrOrNull);
                        owner.hintsVal = owner.hintsConstrOrNull.dispose();
                        owner.hintsConstrOrNull = null;
                    }
                    else if ((i == 3)) {
                        // A null builder here means field 3 was skipped, and fieldNameVal already
                        // holds null from skipNextOptField.
                        if ((owner.fieldNameConstrOrNull != null)) {
                            owner.fieldNameVal = owner.fieldNameConstrOrNull.dispose().asString();
                            owner.fieldNameConstrOrNull = null;
                        }
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
        }
        /// <summary>
        /// Read-only view of one TypeDef as a struct with indexed fields, using the same indexes as
        /// Constr.
        /// </summary>
        public class structTraverser : schema.runtime.accessors.traversers.StructTraverser {
            private schema.runtime.types.TypeDef td;
            /// <summary>
            /// Name and field name are plain strings, so they are wrapped in small simple-value
            /// traversers. Type and hints are SchemaTraversers themselves and are returned
            /// directly. Index 3 gives null when there is no field name, which marks the optional
            /// field as absent. Any index outside 0 to 3 throws.
            /// </summary>
            public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                schema.runtime.accessors.traversers.SchemaTraverser ret;
                switch (fieldIndex) {
                    case 0: {
                        ret = new TypeDef.structTraverser.nameTraverser(this);
                        break;
                    }
                    case 1: {
                        ret = td.getType();
                        break;
                    }
                    case 2: {
                        ret = td.getHints();
                        break;
                    }
                    case 3: {
                        if ((td.tryGetFieldName() == null)) {
                            ret = null;
                        }
                        else {
                            ret = new TypeDef.structTraverser.fieldNameTraverser(this);
                        }
                        break;
                    }
                    default: {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                return ret;
            }
            public override bool isDefault(int fieldIndex) {
                bool ret = false;
                return ret;
            }
            public structTraverser(schema.runtime.types.TypeDef a0) {
                td = a0;
            }
            /// <summary>
            /// Reads the name through the parent traverser each time schemaSimpleTrav is called and
            /// returns it as a string SimpleVal.
            /// </summary>
            public class nameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
                private schema.runtime.types.TypeDef.structTraverser parent;
                public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
                    schema.runtime.accessors.types.SimpleVal ret = schema.runtime.accessors.types.SimpleVal.createString(parent.td.getName());
                    return ret;
                }
                public override bool schemaIsSimple() {
                    bool ret = true;
                    return ret;
                }
                public nameTraverser(schema.runtime.types.TypeDef.structTraverser a) {
                    parent = a;
                }
            }
            /// <summary>
            /// tryGetField creates this only when the field name is non-null, so the string it
            /// wraps is always present.
            /// </summary>
            public class fieldNameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
                private schema.runtime.types.TypeDef.structTraverser parent;
                public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
                    schema.runtime.accessors.types.SimpleVal ret = schema.runtime.accessors.types.SimpleVal.createString(parent.td.tryGetFieldName());
                    return ret;
                }
                public override bool schemaIsSimple() {
                    bool ret = true;
                    return ret;
                }
                public fieldNameTraverser(schema.runtime.types.TypeDef.structTraverser a) {
                    parent = a;
                }
            }
        }
    }
}
