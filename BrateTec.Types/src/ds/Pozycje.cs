/*
 * Defines three schema value types: Pozycje and RepParams are lists of Pozycja and RepParam
 * elements backed by an ObjectArray, and RepParam is a record of a name, a value and a
 * RepParamType. Their fields are readonly, and every change such as add, put or setName returns a
 * new instance instead of altering the receiver. The schema runtime reads each value through
 * traversers: ElementTraverser walks a list, and FieldTraverser exposes the record's three fields
 * by index. Values are built through Constr builders whose untyped views write into the owning
 * Constr, and RepParams builders nest RepParam builders, which nest RepParamType builders. The
 * required call order is constructor(), asUntyped(), one nextElemConstr or nextFieldConstr per
 * item, done(), and finally dispose().
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.@internal.datatypes;
namespace BrateTec.ds
{
    /// <summary>
    /// Ordered list of Pozycja elements that exposes itself to the schema runtime as an array.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Pozycje : SchemaTraverser, ImmObject
    {
        /// <summary>
        /// Shared zero-length list, and the starting value of every Constr before any element is
        /// added.
        /// </summary>
        public static readonly BrateTec.ds.Pozycje EMPTY = new BrateTec.ds.Pozycje();
        
        /// <summary>
        /// The same schema object as MetaSchemaDatasource.SCHEMA; all three types in this namespace
        /// point to it.
        /// </summary>
        public static readonly Schema SCHEMA = BrateTec.ds.MetaSchemaDatasource.SCHEMA;

        public const string TYPE_NAME = "Pozycje";
        
        /// <summary>
        /// Backing store for the elements. It is readonly, so a Pozycje wraps the same ObjectArray
        /// for its whole life.
        /// </summary>
        private readonly ObjectArray arr;
        /// <summary>
        /// Wraps the array without checking it. Only the mutators below call this, after they have
        /// checked any new element.
        /// </summary>
        private Pozycje(ObjectArray arr)
        {
            this.arr = arr;
        }
        /// <summary>
        /// Builds an empty list over ObjectArray.ZERO.
        /// </summary>
        public Pozycje():
            this(ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Compares backing arrays only. Equals screens out null and other types with `is`, so only
        /// a direct caller of eq has to pass a non-null list.
        /// </summary>
        public virtual bool eq(BrateTec.ds.Pozycje obj)
        {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(object obj)
        {
            return obj is BrateTec.ds.Pozycje && eq((BrateTec.ds.Pozycje) obj);
        }
        public virtual int size()
        {
            return arr.size();
        }
        /// <summary>
        /// Rejects a null element through SchemaException.ensure, then returns a new wrapper around
        /// arr.add(elem). The receiver keeps its own arr field.
        /// </summary>
        public virtual BrateTec.ds.Pozycje add(BrateTec.ds.Pozycja elem)
        {
            SchemaException.ensure(elem != null);
            return new BrateTec.ds.Pozycje(arr.add(elem));
        }
        /// <summary>
        /// Applies the same null rule as add, but passes both the index and the element to arr.put.
        /// </summary>
        public virtual BrateTec.ds.Pozycje put(int i, BrateTec.ds.Pozycja elem)
        {
            SchemaException.ensure(elem != null);
            return new BrateTec.ds.Pozycje(arr.put(i, elem));
        }
        public virtual BrateTec.ds.Pozycje insert(int pos, BrateTec.ds.Pozycja elem)
        {
            SchemaException.ensure(elem != null);
            return new BrateTec.ds.Pozycje(arr.insert(pos, elem));
        }
        /// <summary>
        /// Takes no element argument, so there is nothing to null-check. Bounds handling is left to
        /// ObjectArray.
        /// </summary>
        public virtual BrateTec.ds.Pozycje remove(int index)
        {
            return new BrateTec.ds.Pozycje(arr.remove(index));
        }
        public virtual BrateTec.ds.Pozycje move(int oldpos, int newpos)
        {
            return new BrateTec.ds.Pozycje(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements one at a time through add, so each element passes the null check
        /// again. For example, [a, b].concat([c]) produces [a, b] and then [a, b, c]. Concatenating
        /// EMPTY returns this same instance.
        /// </summary>
        public virtual BrateTec.ds.Pozycje concat(BrateTec.ds.Pozycje obj)
        {
            BrateTec.ds.Pozycje result = this;
            for (int index = 0; index < obj.size(); index++)
            {
                result = result.add(obj.get(index));
            }
            return result;
        }
        /// <summary>
        /// The cast holds because the add, put and insert methods in this class accept only
        /// Pozycja.
        /// </summary>
        public virtual BrateTec.ds.Pozycja get(int ix)
        {
            return (BrateTec.ds.Pozycja) arr.get(ix);
        }
        public virtual int find(BrateTec.ds.Pozycja elem)
        {
            return arr.find(elem);
        }
        /// <summary>
        /// Renders the elements in order with ", " between them, for example "[x, y]". An empty
        /// list gives "[]". The separator is skipped only after the last index, size() - 1.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("[");
            for (int index = 0; index < size(); index++)
            {
                buffer.append(get(index));
                if (index < size() - 1)
                {
                    buffer.append(", ");
                }
            }
            buffer.append("]");
            return buffer.ToString();
        }
        /// <summary>
        /// Delegates to arr, matching Equals, which also compares arr.
        /// </summary>
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
        /// <summary>
        /// Tells the schema runtime to read this value through schemaArrayTrav.
        /// </summary>
        public override bool schemaIsArray()
        {
            return true;
        }
        /// <summary>
        /// Each call returns a fresh traverser starting at position 0, so separate walks do not
        /// share progress.
        /// </summary>
        public override ArrayTraverser schemaArrayTrav()
        {
            return new BrateTec.ds.Pozycje.ElementTraverser(this);
        }
        /// <summary>
        /// Entry point for building a Pozycje element by element through Constr.
        /// </summary>
        [JavaFlags(25)]
        public static BrateTec.ds.Pozycje.Constr constructor()
        {
            return new BrateTec.ds.Pozycje.Constr();
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Builder that collects finished Pozycja values into a growing list. dispose succeeds only
        /// after the untyped view's done has run.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Accumulated result: it starts as EMPTY and gains one element for each finished
            /// element constructor.
            /// </summary>
            private BrateTec.ds.Pozycje constructed;
            /// <summary>
            /// Set by UntypedArrayConstr.done. It blocks dispose before that point and blocks a
            /// second done afterwards.
            /// </summary>
            private bool isDone;
            [JavaFlags(2)]
            public Constr()
            {
                constructed = EMPTY;
                isDone = false;
            }
            /// <summary>
            /// Each call creates a new view with its own nextOrNull, but every view writes into
            /// this builder's constructed and isDone.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new BrateTec.ds.Pozycje.Constr.UntypedArrayConstr(this);
            }
            public virtual BrateTec.ds.Pozycje dispose()
            {
                SchemaException.ensure(isDone);
                return constructed;
            }
            [JavaFlags(4227076)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            /// <summary>
            /// Untyped array builder that a generic driver uses to feed elements into the owning
            /// Constr.
            /// </summary>
            [JavaFlags(32), InnerAttribute()]
            public class UntypedArrayConstr : ArrayConstr
            {
                /// <summary>
                /// Constructor of the element currently being built. It is null until the first
                /// nextElemConstr call.
                /// </summary>
                private BrateTec.ds.Pozycja.Constr nextOrNull;
                private BrateTec.ds.Pozycje.Constr owner;
                /// <summary>
                /// Finishes the pending element and appends it to owner.constructed. It does
                /// nothing before the first element has been started.
                /// </summary>
                private void disposePrevious()
                {
                    if (nextOrNull != null)
                    {
                        owner.constructed = owner.constructed.add(nextOrNull.dispose());
                    }
                }
                /// <summary>
                /// Finishes the previous element before starting the next one, so elements are
                /// appended in call order. For example, three calls followed by done append three
                /// Pozycja values, the third of them during done.
                /// </summary>
                public override UntypedConstr nextElemConstr()
                {
                    disposePrevious();
                    nextOrNull = BrateTec.ds.Pozycja.constructor();
                    return nextOrNull.asUntyped();
                }
                /// <summary>
                /// Fails if the builder is already done. Otherwise it appends the last pending
                /// element, then marks the owner finished so dispose can return the list.
                /// </summary>
                public override void done()
                {
                    SchemaException.ensure(!owner.isDone);
                    disposePrevious();
                    owner.isDone = true;
                }
                public UntypedArrayConstr(BrateTec.ds.Pozycje.Constr owner)
                {
                    this.owner = owner;
                    ObjectImpl.getClass(owner);
                    nextOrNull = null;
                }
                [JavaFlags(4227076)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public new virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        /// <summary>
        /// Forward-only cursor over a Pozycje list for the schema runtime.
        /// </summary>
        [JavaFlags(32), InnerAttribute()]
        public class ElementTraverser : ArrayTraverser
        {
            private int position;
            private BrateTec.ds.Pozycje array;
            /// <summary>
            /// Fails once the end is reached, then advances and returns the element just passed.
            /// With two elements, the first call moves position from 0 to 1 and returns get(0), the
            /// second call moves it to 2 and returns get(1), and after that hasNext is false.
            /// </summary>
            public override SchemaTraverser next()
            {
                SchemaException.ensure(hasNext());
                position++;
                return array.get(position - 1);
            }
            public override bool hasNext()
            {
                return position < array.size();
            }
            public ElementTraverser(BrateTec.ds.Pozycje array)
            {
                this.array = array;
                ObjectImpl.getClass(array);
                position = 0;
            }
            [JavaFlags(4227076)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public new virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
    /// <summary>
    /// Record with a name, a value and a RepParamType. The schema runtime reads it as a three-field
    /// struct.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RepParam : SchemaTraverser, ImmObject
    {
        public static readonly Schema SCHEMA = BrateTec.ds.MetaSchemaDatasource.SCHEMA;

        public const string TYPE_NAME = "RepParam";
        
        /// <summary>
        /// Seed for the hash mix, and also the stored value whenever the mix comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -391533040;
        
        /// <summary>
        /// Cached hash code, where 0 means not yet computed. Because the fields are readonly,
        /// threads that compute it at the same time arrive at the same value.
        /// </summary>
        private int hash;
        
        private readonly string name;
        
        private readonly string value;
        
        private readonly BrateTec.ds.RepParamType type;
        /// <summary>
        /// Stores its arguments without checks. create and the setters perform the null checks
        /// before calling it.
        /// </summary>
        private RepParam(string name, string value, BrateTec.ds.RepParamType type)
        {
            hash = 0;
            this.name = name;
            this.value = value;
            this.type = type;
        }
        /// <summary>
        /// Public factory that rejects a null name, value or type through SchemaException.ensure.
        /// </summary>
        public static BrateTec.ds.RepParam create(string name, string value, BrateTec.ds.RepParamType type)
        {
            SchemaException.ensure(name != null);
            SchemaException.ensure(value != null);
            SchemaException.ensure(type != null);
            return new BrateTec.ds.RepParam(name, value, type);
        }
        public virtual string getName()
        {
            return name;
        }
        public virtual string getValue()
        {
            return value;
        }
        public virtual BrateTec.ds.RepParamType getType()
        {
            return type;
        }
        /// <summary>
        /// Each setter checks its new value, then builds a new record with that one field replaced
        /// and the other two copied.
        /// </summary>
        public virtual BrateTec.ds.RepParam setName(string name)
        {
            SchemaException.ensure(name != null);
            return new BrateTec.ds.RepParam(name, value, type);
        }
        public virtual BrateTec.ds.RepParam setValue(string value)
        {
            SchemaException.ensure(value != null);
            return new BrateTec.ds.RepParam(name, value, type);
        }
        public virtual BrateTec.ds.RepParam setType(BrateTec.ds.RepParamType type)
        {
            SchemaException.ensure(type != null);
            return new BrateTec.ds.RepParam(name, value, type);
        }
        public override bool Equals(object obj)
        {
            return obj is BrateTec.ds.RepParam && eq((BrateTec.ds.RepParam) obj);
        }
        /// <summary>
        /// A null argument gives false, and the same reference gives true. Otherwise all three
        /// fields must match, and the comparison stops at the first mismatch.
        /// </summary>
        public virtual bool eq(BrateTec.ds.RepParam obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqName(this, obj) && eqValue(this, obj) && eqType(this, obj);
        }
        /// <summary>
        /// Two null names count as equal, exactly one null counts as unequal, and otherwise the
        /// strings are compared by content. eqValue and eqType follow the same null rules.
        /// </summary>
        private static bool eqName(BrateTec.ds.RepParam o1, BrateTec.ds.RepParam o2)
        {
            string first = o1.getName();
            string second = o2.getName();
            if (first == null)
            {
                return second == null;
            }
            return second != null && StringImpl.equals(first, second);
        }
        private static bool eqValue(BrateTec.ds.RepParam o1, BrateTec.ds.RepParam o2)
        {
            string first = o1.getValue();
            string second = o2.getValue();
            if (first == null)
            {
                return second == null;
            }
            return second != null && StringImpl.equals(first, second);
        }
        /// <summary>
        /// Compares types with RepParamType.eq rather than by reference.
        /// </summary>
        private static bool eqType(BrateTec.ds.RepParam o1, BrateTec.ds.RepParam o2)
        {
            BrateTec.ds.RepParamType first = o1.getType();
            BrateTec.ds.RepParamType second = o2.getType();
            if (first == null)
            {
                return second == null;
            }
            return second != null && first.eq(second);
        }
        /// <summary>
        /// Produces text such as "{name=n, value=v, type=...}", where the type part comes from
        /// RepParamType's own ToString.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("name=");
            buffer.append(getName());
            buffer.append(", ");
            buffer.append("value=");
            buffer.append(getValue());
            buffer.append(", ");
            buffer.append("type=");
            buffer.append(getType());
            buffer.append("}");
            return buffer.ToString();
        }
        /// <summary>
        /// Computed only on first use: TYPE_HASH is XORed in turn with each field's hash plus its
        /// own fixed offset.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                result ^= StringImpl.hashCode(name) + -605825061;
                result ^= StringImpl.hashCode(value) + -1593319903;
                result ^= type.GetHashCode() + -605623158;
                // A mixed result of 0 is replaced by TYPE_HASH, so the 0 "not computed" marker
                // never forces a recomputation on every later call.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        public override bool schemaIsStruct()
        {
            return true;
        }
        /// <summary>
        /// Returns a new FieldTraverser that reads fields of this record.
        /// </summary>
        public override StructTraverser schemaStructTrav()
        {
            return new BrateTec.ds.RepParam.FieldTraverser(this);
        }
        [JavaFlags(25)]
        public static BrateTec.ds.RepParam.Constr constructor()
        {
            return new BrateTec.ds.RepParam.Constr();
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Builder that receives name, value and type strictly in that order from an untyped struct
        /// driver and then produces a RepParam.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Number of fields started so far: 0 before any field, 3 once the type field has been
            /// started.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Sub-constructor of a field that has been started but not yet finished. Each one is
            /// set back to null after it is disposed.
            /// </summary>
            private SimpleConstr nameConstrOrNull;
            private SimpleConstr valueConstrOrNull;
            private RepParamType.Constr typeConstrOrNull;
            /// <summary>
            /// Finished field values, filled in by disposePrevious and read by dispose.
            /// </summary>
            private string nameVal;
            private string valueVal;
            private BrateTec.ds.RepParamType typeVal;
            [JavaFlags(2)]
            public Constr()
            {
                next = 0;
                isDone = false;
                nameConstrOrNull = null;
                valueConstrOrNull = null;
                typeConstrOrNull = null;
            }
            public virtual UntypedConstr asUntyped()
            {
                return new BrateTec.ds.RepParam.Constr.UntypedStructConstr(this);
            }
            /// <summary>
            /// Requires done. create then checks again that all three values are non-null.
            /// </summary>
            public virtual BrateTec.ds.RepParam dispose()
            {
                SchemaException.ensure(isDone);
                return BrateTec.ds.RepParam.create(nameVal, valueVal, typeVal);
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227076)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            [JavaFlags(32), InnerAttribute()]
            public class UntypedStructConstr : StructConstr
            {
                private BrateTec.ds.RepParam.Constr owner;
                /// <summary>
                /// Finishes the field started most recently, at index next - 1. For example, after
                /// the first nextFieldConstr next is 1, so the following call finishes field 0, the
                /// name. An index of -1 means no field has been started.
                /// </summary>
                private void disposePrevious()
                {
                    int previous = owner.next - 1;
                    if (previous == -1)
                    {
                        return;
                    }
                    switch (previous)
                    {
                        case 0:
                            SchemaException.errN(owner.nameConstrOrNull);
                            // The name and value builders hold simple values, which are converted
                            // to strings here.
                            owner.nameVal = owner.nameConstrOrNull.dispose().asString();
                            owner.nameConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.errN(owner.valueConstrOrNull);
                            owner.valueVal = owner.valueConstrOrNull.dispose().asString();
                            owner.valueConstrOrNull = null;
                            break;
                        case 2:
                            SchemaException.errN(owner.typeConstrOrNull);
                            owner.typeVal = owner.typeConstrOrNull.dispose();
                            owner.typeConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Finishes the pending field, then starts field number next and increments next. A
                /// fourth call finishes the type and then throws, because only indices 0 to 2
                /// exist.
                /// </summary>
                public override UntypedConstr nextFieldConstr()
                {
                    disposePrevious();
                    int field = owner.next++;
                    switch (field)
                    {
                        case 0:
                            owner.nameConstrOrNull = SimpleConstr.create();
                            return owner.nameConstrOrNull;
                        case 1:
                            owner.valueConstrOrNull = SimpleConstr.create();
                            return owner.valueConstrOrNull;
                        case 2:
                            owner.typeConstrOrNull = BrateTec.ds.RepParamType.constructor();
                            return owner.typeConstrOrNull.asUntyped();
                    }
                    throw SchemaException.err();
                }
                /// <summary>
                /// Finishes the pending field and advances next, then throws, so no field of
                /// RepParam can be skipped.
                /// </summary>
                public override void skipNextOptField()
                {
                    disposePrevious();
                    owner.next++;
                    throw SchemaException.err();
                }
                /// <summary>
                /// Always throws, because RepParam has no defaulted fields.
                /// </summary>
                public override void skipNextDefField()
                {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Requires that all three fields have been started and that done has not run yet.
                /// It then finishes the type field and marks the builder done.
                /// </summary>
                public override void done()
                {
                    SchemaException.ensure(!owner.isDone);
                    SchemaException.ensure(owner.next == 3);
                    disposePrevious();
                    owner.isDone = true;
                }
                public UntypedStructConstr(BrateTec.ds.RepParam.Constr owner)
                {
                    this.owner = owner;
                    ObjectImpl.getClass(owner);
                }
                [JavaFlags(4227076)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public new virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        /// <summary>
        /// Exposes a RepParam's fields by index: 0 is the name, 1 the value and 2 the type.
        /// </summary>
        [JavaFlags(32), InnerAttribute()]
        public class FieldTraverser : StructTraverser
        {
            private BrateTec.ds.RepParam param;
            /// <summary>
            /// Name and value are wrapped in small simple-string traversers. The type is returned
            /// directly as its own traverser. Any other index throws.
            /// </summary>
            public override SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return new BrateTec.ds.RepParam.FieldTraverser.NameTraverser(this);
                    case 1:
                        return new BrateTec.ds.RepParam.FieldTraverser.ValueTraverser(this);
                    case 2:
                        return param.getType();
                }
                throw SchemaException.err();
            }
            /// <summary>
            /// Returns false for every index, since RepParam has no default values.
            /// </summary>
            public override bool isDefault(int fieldIndex)
            {
                return false;
            }
            public FieldTraverser(BrateTec.ds.RepParam param)
            {
                this.param = param;
                ObjectImpl.getClass(param);
            }
            [JavaFlags(4227076)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public new virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            /// <summary>
            /// Reads the name through parent at each call and returns it as a simple string value.
            /// </summary>
            [JavaFlags(32), InnerAttribute()]
            public class NameTraverser : SchemaTraverser
            {
                private BrateTec.ds.RepParam.FieldTraverser parent;
                public override SimpleVal schemaSimpleTrav()
                {
                    return SimpleVal.createString(parent.param.getName());
                }
                public override bool schemaIsSimple()
                {
                    return true;
                }
                public NameTraverser(BrateTec.ds.RepParam.FieldTraverser parent)
                {
                    this.parent = parent;
                    ObjectImpl.getClass(parent);
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227076)]
                public new virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
            /// <summary>
            /// Same as NameTraverser, but reads the value field.
            /// </summary>
            [JavaFlags(32), InnerAttribute()]
            public class ValueTraverser : SchemaTraverser
            {
                private BrateTec.ds.RepParam.FieldTraverser parent;
                public override SimpleVal schemaSimpleTrav()
                {
                    return SimpleVal.createString(parent.param.getValue());
                }
                public override bool schemaIsSimple()
                {
                    return true;
                }
                public ValueTraverser(BrateTec.ds.RepParam.FieldTraverser parent)
                {
                    this.parent = parent;
                    ObjectImpl.getClass(parent);
                }
                [JavaFlags(4227076)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public new virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
    }
    /// <summary>
    /// Ordered list of RepParam records that exposes itself to the schema runtime as an array. It
    /// works the same way as Pozycje.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RepParams : SchemaTraverser, ImmObject
    {
        /// <summary>
        /// Shared zero-length list, and the starting value of RepParams.Constr.
        /// </summary>
        public static readonly BrateTec.ds.RepParams EMPTY = new BrateTec.ds.RepParams();
        
        public static readonly Schema SCHEMA = BrateTec.ds.MetaSchemaDatasource.SCHEMA;

        public const string TYPE_NAME = "RepParams";
        
        private readonly ObjectArray arr;
        private RepParams(ObjectArray arr)
        {
            this.arr = arr;
        }
        public RepParams():
            this(ObjectArray.ZERO)
        {
        }
        public virtual bool eq(BrateTec.ds.RepParams obj)
        {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(object obj)
        {
            return obj is BrateTec.ds.RepParams && eq((BrateTec.ds.RepParams) obj);
        }
        public virtual int size()
        {
            return arr.size();
        }
        /// <summary>
        /// Rejects null, then returns a new wrapper around arr.add(elem). This receiver's arr field
        /// stays as it was.
        /// </summary>
        public virtual BrateTec.ds.RepParams add(BrateTec.ds.RepParam elem)
        {
            SchemaException.ensure(elem != null);
            return new BrateTec.ds.RepParams(arr.add(elem));
        }
        public virtual BrateTec.ds.RepParams put(int i, BrateTec.ds.RepParam elem)
        {
            SchemaException.ensure(elem != null);
            return new BrateTec.ds.RepParams(arr.put(i, elem));
        }
        public virtual BrateTec.ds.RepParams insert(int pos, BrateTec.ds.RepParam elem)
        {
            SchemaException.ensure(elem != null);
            return new BrateTec.ds.RepParams(arr.insert(pos, elem));
        }
        public virtual BrateTec.ds.RepParams remove(int index)
        {
            return new BrateTec.ds.RepParams(arr.remove(index));
        }
        public virtual BrateTec.ds.RepParams move(int oldpos, int newpos)
        {
            return new BrateTec.ds.RepParams(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements one at a time through add, so each element is null-checked again.
        /// Concatenating EMPTY returns this same instance.
        /// </summary>
        public virtual BrateTec.ds.RepParams concat(BrateTec.ds.RepParams obj)
        {
            BrateTec.ds.RepParams result = this;
            for (int index = 0; index < obj.size(); index++)
            {
                result = result.add(obj.get(index));
            }
            return result;
        }
        /// <summary>
        /// The cast holds because only RepParam values enter through add, put and insert.
        /// </summary>
        public virtual BrateTec.ds.RepParam get(int ix)
        {
            return (BrateTec.ds.RepParam) arr.get(ix);
        }
        public virtual int find(BrateTec.ds.RepParam elem)
        {
            return arr.find(elem);
        }
        /// <summary>
        /// Each element prints through RepParam.ToString, giving text such as "[{name=a, value=b,
        /// type=...}]".
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("[");
            for (int index = 0; index < size(); index++)
            {
                buffer.append(get(index));
                if (index < size() - 1)
                {
                    buffer.append(", ");
                }
            }
            buffer.append("]");
            return buffer.ToString();
        }
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
        public override bool schemaIsArray()
        {
            return true;
        }
        /// <summary>
        /// Each call returns an independent cursor starting at position 0.
        /// </summary>
        public override ArrayTraverser schemaArrayTrav()
        {
            return new BrateTec.ds.RepParams.ElementTraverser(this);
        }
        [JavaFlags(25)]
        public static BrateTec.ds.RepParams.Constr constructor()
        {
            return new BrateTec.ds.RepParams.Constr();
        }
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Builder that gathers finished RepParam records and returns them as a list once done has
        /// run.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private BrateTec.ds.RepParams constructed;
            private bool isDone;
            [JavaFlags(2)]
            public Constr()
            {
                constructed = EMPTY;
                isDone = false;
            }
            public virtual UntypedConstr asUntyped()
            {
                return new BrateTec.ds.RepParams.Constr.UntypedArrayConstr(this);
            }
            public virtual BrateTec.ds.RepParams dispose()
            {
                SchemaException.ensure(isDone);
                return constructed;
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227076)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            /// <summary>
            /// Untyped array builder that creates one RepParam.Constr per element and appends each
            /// record when the next element starts or when done is called.
            /// </summary>
            [JavaFlags(32), InnerAttribute()]
            public class UntypedArrayConstr : ArrayConstr
            {
                private BrateTec.ds.RepParam.Constr nextOrNull;
                private BrateTec.ds.RepParams.Constr owner;
                /// <summary>
                /// Finishes the pending RepParam builder and appends the record. That builder must
                /// itself have reached done first, or its dispose fails.
                /// </summary>
                private void disposePrevious()
                {
                    if (nextOrNull != null)
                    {
                        owner.constructed = owner.constructed.add(nextOrNull.dispose());
                    }
                }
                /// <summary>
                /// Finishes the previous record, then hands out the untyped struct view of a new
                /// RepParam builder.
                /// </summary>
                public override UntypedConstr nextElemConstr()
                {
                    disposePrevious();
                    nextOrNull = BrateTec.ds.RepParam.constructor();
                    return nextOrNull.asUntyped();
                }
                /// <summary>
                /// Fails on a second call. Otherwise it appends the last pending record and then
                /// allows dispose.
                /// </summary>
                public override void done()
                {
                    SchemaException.ensure(!owner.isDone);
                    disposePrevious();
                    owner.isDone = true;
                }
                public UntypedArrayConstr(BrateTec.ds.RepParams.Constr owner)
                {
                    this.owner = owner;
                    ObjectImpl.getClass(owner);
                    nextOrNull = null;
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227076)]
                public new virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        /// <summary>
        /// Forward-only cursor over a RepParams list for the schema runtime.
        /// </summary>
        [JavaFlags(32), InnerAttribute()]
        public class ElementTraverser : ArrayTraverser
        {
            private int position;
            private BrateTec.ds.RepParams array;
            /// <summary>
            /// Fails past the end. Otherwise it advances and returns the record at the old
            /// position, so a list of n records yields exactly n results.
            /// </summary>
            public override SchemaTraverser next()
            {
                SchemaException.ensure(hasNext());
                position++;
                return array.get(position - 1);
            }
            public override bool hasNext()
            {
                return position < array.size();
            }
            public ElementTraverser(BrateTec.ds.RepParams array)
            {
                this.array = array;
                ObjectImpl.getClass(array);
                position = 0;
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227076)]
            public new virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
