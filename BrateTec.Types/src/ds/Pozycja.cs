/*
 * Pozycja is a seven-field value with three int fields and four doubles. It is read through
 * getters and changed only by setX methods, which return new instances. Equals and GetHashCode
 * work from the same fields, and the hash is cached in the one field that is not readonly. The
 * schema runtime gets two paths: StructTrav hands out one small traverser per field index so a
 * serialiser can read each value, and Constr, driven through its UntypedImpl view, collects the
 * fields one at a time in fixed order before dispose passes them to create. Both paths use the
 * same index order as the Pozycja struct in SCHEMA.
 */
namespace BrateTec.ds
{
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using System;
    /// <summary>
    /// Immutable invoice line item: every field is readonly and each setX returns a new instance,
    /// so one instance can be shared freely. The field order id, fakturaId, towarId, ilosc,
    /// stawkaVat, cenaBrutto, cenaNetto is fixed here, in Constr and in StructTrav, and all three
    /// must stay in step.
    /// </summary>
    public class Pozycja : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// This is the same object as MetaSchemaDatasource.SCHEMA. Reading it makes sure that
        /// class's static field is initialised first, so the whole schema is built no later than
        /// the first read here.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = BrateTec.ds.MetaSchemaDatasource.SCHEMA;
        /// <summary>
        /// Equals the name of the struct definition that the shared schema puts for this type.
        /// </summary>
        public const string TYPE_NAME = "Pozycja";
        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as 0.
        /// </summary>
        private const int TYPE_HASH = 1280059004;
        /// <summary>
        /// Lazily computed hash cache. Zero means "not yet computed", which is why GetHashCode
        /// never stores zero.
        /// </summary>
        private int hash;
        /// <summary>
        /// id, fakturaId and towarId are ints and the other four are doubles. This split decides
        /// asInt versus asDouble in disposePrevious and createInt versus createDouble in the field
        /// traversers.
        /// </summary>
        private readonly int id;
        private readonly int fakturaId;
        private readonly int towarId;
        private readonly double ilosc;
        private readonly double stawkaVat;
        private readonly double cenaBrutto;
        private readonly double cenaNetto;
        /// <summary>
        /// Private, so instances come only from create, the setX copies and, via create,
        /// Constr.dispose. Values are stored as given: NaN, infinities and negative ids are all
        /// accepted.
        /// </summary>
        private Pozycja(int id, int fakturaId, int towarId, double ilosc, double stawkaVat, double cenaBrutto, double cenaNetto)
        {
            // Starts the cache empty; the hash is filled in on the first GetHashCode call.
            this.hash = 0;
            this.id = id;
            this.fakturaId = fakturaId;
            this.towarId = towarId;
            this.ilosc = ilosc;
            this.stawkaVat = stawkaVat;
            this.cenaBrutto = cenaBrutto;
            this.cenaNetto = cenaNetto;
            return;
        }
        /// <summary>
        /// Only public way to build an instance besides the builder. Constr.dispose also goes
        /// through here, so any rule added to the factory applies to both paths.
        /// </summary>
        public static BrateTec.ds.Pozycja create(int id, int fakturaId, int towarId, double ilosc, double stawkaVat, double cenaBrutto, double cenaNetto)
        {
            BrateTec.ds.Pozycja v = null;
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            // The arguments reach the constructor unchanged, in the same order as the parameter
            // list.
            v = new BrateTec.ds.Pozycja(id, fakturaId, towarId, ilosc, stawkaVat, cenaBrutto, cenaNetto);
            return v;
        }
        /// <summary>
        /// The getters are virtual, and eq, ToString and the field traversers all read through
        /// them, while GetHashCode reads the fields directly. A subclass that overrides a getter
        /// therefore changes equality and serialised output for that field but not the hash.
        /// </summary>
        public virtual int getId()
        {
            int v = 0;
            v = this.id;
            return v;
        }
        public virtual int getFakturaId()
        {
            int v = 0;
            v = this.fakturaId;
            return v;
        }
        public virtual int getTowarId()
        {
            int v = 0;
            v = this.towarId;
            return v;
        }
        public virtual double getIlosc()
        {
            double v = 0;
            v = this.ilosc;
            return v;
        }
        public virtual double getStawkaVat()
        {
            double v = 0;
            v = this.stawkaVat;
            return v;
        }
        public virtual double getCenaBrutto()
        {
            double v = 0;
            v = this.cenaBrutto;
            return v;
        }
        public virtual double getCenaNetto()
        {
            double v = 0;
            v = this.cenaNetto;
            return v;
        }
        /// <summary>
        /// Copy-on-set: this instance is left unchanged and the result gets a fresh hash cache of
        /// zero.
        /// </summary>
        public virtual BrateTec.ds.Pozycja setId(int id)
        {
            BrateTec.ds.Pozycja v = null;
            schema.runtime.err.SchemaException.ensure(true);
            // The other six fields are copied from this instance. Passing the current value still
            // builds a new object, which is equal to this one under Equals but is not the same
            // reference.
            v = new BrateTec.ds.Pozycja(id, this.fakturaId, this.towarId, this.ilosc, this.stawkaVat, this.cenaBrutto, this.cenaNetto);
            return v;
        }
        public virtual BrateTec.ds.Pozycja setFakturaId(int fakturaId)
        {
            BrateTec.ds.Pozycja v = null;
            schema.runtime.err.SchemaException.ensure(true);
            v = new BrateTec.ds.Pozycja(this.id, fakturaId, this.towarId, this.ilosc, this.stawkaVat, this.cenaBrutto, this.cenaNetto);
            return v;
        }
        public virtual BrateTec.ds.Pozycja setTowarId(int towarId)
        {
            BrateTec.ds.Pozycja v = null;
            schema.runtime.err.SchemaException.ensure(true);
            v = new BrateTec.ds.Pozycja(this.id, this.fakturaId, towarId, this.ilosc, this.stawkaVat, this.cenaBrutto, this.cenaNetto);
            return v;
        }
        public virtual BrateTec.ds.Pozycja setIlosc(double ilosc)
        {
            BrateTec.ds.Pozycja v = null;
            schema.runtime.err.SchemaException.ensure(true);
            // Works like setId, with only ilosc replaced. A NaN argument gives a copy that no
            // other instance is equal to under eq.
            v = new BrateTec.ds.Pozycja(this.id, this.fakturaId, this.towarId, ilosc, this.stawkaVat, this.cenaBrutto, this.cenaNetto);
            return v;
        }
        public virtual BrateTec.ds.Pozycja setStawkaVat(double stawkaVat)
        {
            BrateTec.ds.Pozycja v = null;
            schema.runtime.err.SchemaException.ensure(true);
            v = new BrateTec.ds.Pozycja(this.id, this.fakturaId, this.towarId, this.ilosc, stawkaVat, this.cenaBrutto, this.cenaNetto);
            return v;
        }
        public virtual BrateTec.ds.Pozycja setCenaBrutto(double cenaBrutto)
        {
            BrateTec.ds.Pozycja v = null;
            schema.runtime.err.SchemaException.ensure(true);
            v = new BrateTec.ds.Pozycja(this.id, this.fakturaId, this.towarId, this.ilosc, this.stawkaVat, cenaBrutto, this.cenaNetto);
            return v;
        }
        public virtual BrateTec.ds.Pozycja setCenaNetto(double cenaNetto)
        {
            BrateTec.ds.Pozycja v = null;
            schema.runtime.err.SchemaException.ensure(true);
            v = new BrateTec.ds.Pozycja(this.id, this.fakturaId, this.towarId, this.ilosc, this.stawkaVat, this.cenaBrutto, cenaNetto);
            return v;
        }
        /// <summary>
        /// Non-Pozycja arguments and null give false; the field-by-field work is done in eq.
        /// </summary>
        public override System.Boolean Equals(System.Object obj)
        {
            System.Boolean v = false;
            int v0_3;
            // The is-test is false for null, so the cast and eq only ever see a Pozycja or a
            // subclass of it. A subclass instance with the same field values counts as equal.
            if ((!(obj is BrateTec.ds.Pozycja)) || (!this.eq(((BrateTec.ds.Pozycja)obj))))
            {
                v0_3 = 0;
            }
            else
            {
                v0_3 = 1;
            }
            v = v0_3 != 0;
            return v;
        }
        /// <summary>
        /// A reference-equal argument is equal without comparing fields. Fields are then compared
        /// with ==/!=, so a NaN field makes two distinct instances unequal, while an instance still
        /// equals itself through the reference shortcut. 0.0 and -0.0 compare equal.
        /// </summary>
        public virtual System.Boolean eq(BrateTec.ds.Pozycja obj)
        {
            System.Boolean v = false;
            int v0_20;
            // Equals never passes null here, but eq is public, so direct callers get false for
            // null rather than an exception.
            if (obj == null)
            {
                v = false;
            }
            else
            {
                if (this != obj)
                {
                    // The checks stop at the first differing field, so the order only affects
                    // speed, not the result.
                    if ((((((((!BrateTec.ds.Pozycja.eqId(this, obj)) || (!BrateTec.ds.Pozycja.eqFakturaId(this, obj))) || (!BrateTec.ds.Pozycja.eqTowarId(this, obj))) || (!BrateTec.ds.Pozycja.eqIlosc(this, obj))) || (!BrateTec.ds.Pozycja.eqStawkaVat(this, obj))) || (!BrateTec.ds.Pozycja.eqCenaBrutto(this, obj))) || (!BrateTec.ds.Pozycja.eqCenaNetto(this, obj))))
                    {
                        v0_20 = 0;
                    }
                    else
                    {
                        v0_20 = 1;
                    }
                }
                else
                {
                    v0_20 = 1;
                }
                v = v0_20 != 0;
            }
            return v;
        }
        /// <summary>
        /// Each eqX helper compares one getter on both sides and yields true when the two values
        /// are equal. For example, ids 4 and 4 make != false, so the conditional gives 1 and the
        /// result is true.
        /// </summary>
        private static System.Boolean eqId(BrateTec.ds.Pozycja o1, BrateTec.ds.Pozycja o2)
        {
            System.Boolean v = false;
            v = (o1.getId() != o2.getId() ? 0 : 1) != 0;
            return v;
        }
        private static System.Boolean eqFakturaId(BrateTec.ds.Pozycja o1, BrateTec.ds.Pozycja o2)
        {
            System.Boolean v = false;
            v = (o1.getFakturaId() != o2.getFakturaId() ? 0 : 1) != 0;
            return v;
        }
        private static System.Boolean eqTowarId(BrateTec.ds.Pozycja o1, BrateTec.ds.Pozycja o2)
        {
            System.Boolean v = false;
            v = (o1.getTowarId() != o2.getTowarId() ? 0 : 1) != 0;
            return v;
        }
        private static System.Boolean eqIlosc(BrateTec.ds.Pozycja o1, BrateTec.ds.Pozycja o2)
        {
            System.Boolean v = false;
            // Worked case: 2.5 against 2.5 makes != false, so the result is true. NaN against NaN
            // makes != true, so the result is false.
            v = (o1.getIlosc() != o2.getIlosc() ? 0 : 1) != 0;
            return v;
        }
        private static System.Boolean eqStawkaVat(BrateTec.ds.Pozycja o1, BrateTec.ds.Pozycja o2)
        {
            System.Boolean v = false;
            v = (o1.getStawkaVat() != o2.getStawkaVat() ? 0 : 1) != 0;
            return v;
        }
        private static System.Boolean eqCenaBrutto(BrateTec.ds.Pozycja o1, BrateTec.ds.Pozycja o2)
        {
            System.Boolean v = false;
            v = (o1.getCenaBrutto() != o2.getCenaBrutto() ? 0 : 1) != 0;
            return v;
        }
        private static System.Boolean eqCenaNetto(BrateTec.ds.Pozycja o1, BrateTec.ds.Pozycja o2)
        {
            System.Boolean v = false;
            v = (o1.getCenaNetto() != o2.getCenaNetto() ? 0 : 1) != 0;
            return v;
        }
        /// <summary>
        /// Output looks like "{id=1, fakturaId=2, towarId=3, ilosc=1.0, ...}" with the fields in
        /// the schema order.
        /// </summary>
        public override System.String ToString()
        {
            System.String v = null;
            // Values are formatted by StringBuffer's append overloads rather than by .NET's own
            // ToString, so doubles come out in that library's text form.
            java.lang.StringBuffer v0 = new java.lang.StringBuffer();
            v0.append("{");
            v0.append("id=");
            // Appends follow the schema field order. Each value is preceded by its name, and every
            // value except the last is followed by ", "; the last is followed by "}".
            v0.append(this.getId());
            v0.append(", ");
            v0.append("fakturaId=");
            v0.append(this.getFakturaId());
            v0.append(", ");
            v0.append("towarId=");
            v0.append(this.getTowarId());
            v0.append(", ");
            v0.append("ilosc=");
            v0.append(this.getIlosc());
            v0.append(", ");
            v0.append("stawkaVat=");
            v0.append(this.getStawkaVat());
            v0.append(", ");
            v0.append("cenaBrutto=");
            v0.append(this.getCenaBrutto());
            v0.append(", ");
            v0.append("cenaNetto=");
            v0.append(this.getCenaNetto());
            v0.append("}");
            // The string is built afresh on every call; unlike the hash, it is not cached.
            v = v0.ToString();
            return v;
        }
        /// <summary>
        /// The hash is computed once and cached; this is sound only because every field it reads is
        /// readonly. Equal instances get equal hashes, because the same fields feed both this
        /// method and eq.
        /// </summary>
        public override int GetHashCode()
        {
            int v = 0;
            int v0 = 0;
            // Cache check: once a non-zero hash has been stored, later calls go straight to
            // returning it.
            if (this.hash == 0)
            {
                // Each field adds one XOR term offset by its own constant, so the same value in
                // two different fields contributes two different terms. For example, with id = 0
                // the first term is 0 - 1345880469 = -1345880469.
                v0 = TYPE_HASH;
                // The int terms use ordinary int arithmetic. Under C#'s default unchecked context,
                // a sum past the int range wraps instead of throwing.
                v0 = v0 ^ (this.id - 1345880469);
                v0 = v0 ^ (this.fakturaId + -2047958677);
                v0 = v0 ^ (this.towarId + 758276408);
                // Each double contributes its integer part XOR a scaled copy, so fractional parts
                // also change the hash. For example, ilosc = 0 makes both terms 0, so only the
                // added constant is mixed in.
                v0 = v0 ^ ((com.ms.vjsharp.util.Utilities.doubleToInt(this.ilosc) ^ com.ms.vjsharp.util.Utilities.doubleToInt((this.ilosc * -2.147483648e+009))) + -1604995156);
                // 0.0 and -0.0, which eq treats as equal, both make both doubleToInt terms 0, so
                // they also produce equal hashes.
                v0 = v0 ^ ((com.ms.vjsharp.util.Utilities.doubleToInt(this.stawkaVat) ^ com.ms.vjsharp.util.Utilities.doubleToInt((this.stawkaVat * -2.147483648e+009))) + -1230371156);
                v0 = v0 ^ ((com.ms.vjsharp.util.Utilities.doubleToInt(this.cenaBrutto) ^ com.ms.vjsharp.util.Utilities.doubleToInt((this.cenaBrutto * -2.147483648e+009))) + -1616205585);
                v0 = v0 ^ ((com.ms.vjsharp.util.Utilities.doubleToInt(this.cenaNetto) ^ com.ms.vjsharp.util.Utilities.doubleToInt((this.cenaNetto * -2.147483648e+009))) + -457083661);
                // A computed hash of 0 would look like "not cached" and be recomputed on every
                // call, so it is replaced by the seed.
                this.hash = (v0 == 0 ? TYPE_HASH : v0);
            }
            v = this.hash;
            return v;
        }
        /// <summary>
        /// Tells the serialisation runtime to read this value as a struct through schemaStructTrav.
        /// </summary>
        public override System.Boolean schemaIsStruct()
        {
            System.Boolean v = false;
            v = true;
            return v;
        }
        /// <summary>
        /// A new StructTrav bound to this instance is made on every call; nothing is cached.
        /// </summary>
        public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav()
        {
            schema.runtime.accessors.traversers.StructTraverser v = null;
            v = new Pozycja.StructTrav(this);
            return v;
        }
        /// <summary>
        /// Each call returns a fresh, independent builder. A builder yields a result only after its
        /// untyped view has seen all seven fields and done.
        /// </summary>
        public static BrateTec.ds.Pozycja.Constr constructor()
        {
            BrateTec.ds.Pozycja.Constr v = null;
            v = new BrateTec.ds.Pozycja.Constr();
            return v;
        }
        /// <summary>
        /// The shallow copy also copies the hash cache. A clone of an instance that has already
        /// been hashed therefore returns the stored value without recomputing it.
        /// </summary>
        public new virtual System.Object MemberwiseClone() /* throws java.lang.CloneNotSupportedException */
        {
            System.Object v = null;
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            v = base.MemberwiseClone();
            return v;
        }
        /// <summary>
        /// Builder with a forward-only cursor. next is the number of fields already started, 0 to
        /// 7. The xConstrOrNull slot is non-null only while that field is being filled. The xVal
        /// fields hold finished values.
        /// </summary>
        public class Constr
        {
            private int next;
            /// <summary>
            /// Set only by done. dispose refuses to build until it is true, and done refuses to run
            /// again once it is.
            /// </summary>
            private System.Boolean isDone;
            private schema.runtime.accessors.constructors.SimpleConstr idConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr fakturaIdConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr towarIdConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr iloscConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr stawkaVatConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr cenaBruttoConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr cenaNettoConstrOrNull;
            /// <summary>
            /// The xVal fields stay 0 until disposePrevious stores each finished value, and dispose
            /// is their only reader.
            /// </summary>
            private int idVal;
            private int fakturaIdVal;
            private int towarIdVal;
            private double iloscVal;
            private double stawkaVatVal;
            private double cenaBruttoVal;
            private double cenaNettoVal;
            /// <summary>
            /// A fresh builder: cursor at 0, no open slot and not done. The xVal fields keep C#'s
            /// default of 0.
            /// </summary>
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.idConstrOrNull = null;
                this.fakturaIdConstrOrNull = null;
                this.towarIdConstrOrNull = null;
                this.iloscConstrOrNull = null;
                this.stawkaVatConstrOrNull = null;
                this.cenaBruttoConstrOrNull = null;
                this.cenaNettoConstrOrNull = null;
                return;
            }
            /// <summary>
            /// Each call wraps the same builder state, so two untyped views advance one shared
            /// cursor.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                schema.runtime.accessors.constructors.UntypedConstr v = null;
                v = new Pozycja.Constr.UntypedImpl(this);
                return v;
            }
            public virtual BrateTec.ds.Pozycja dispose()
            {
                BrateTec.ds.Pozycja v = null;
                // Fails unless done() has finished all seven fields, so a half-filled builder
                // never produces a Pozycja.
                schema.runtime.err.SchemaException.ensure(this.isDone);
                // Nothing is changed by this call. dispose may therefore be called again after
                // done, and each call builds a new, equal Pozycja from the same stored values.
                v = BrateTec.ds.Pozycja.create(this.idVal, this.fakturaIdVal, this.towarIdVal, this.iloscVal, this.stawkaVatVal, this.cenaBruttoVal, this.cenaNettoVal);
                return v;
            }
            /// <summary>
            /// A shallow clone copies the cursor, flag and values, but shares any open SimpleConstr
            /// slot object with the original builder.
            /// </summary>
            public virtual System.Object MemberwiseClone() /* throws java.lang.CloneNotSupportedException */
            {
                System.Object v = null;
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                v = base.MemberwiseClone();
                return v;
            }
            /// <summary>
            /// Gives the runtime's default object text, which shows none of the builder's progress.
            /// </summary>
            public override System.String ToString()
            {
                System.String v = null;
                v = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                return v;
            }
            /// <summary>
            /// Drives the Constr state in schema order; fields cannot be visited out of order or
            /// revisited.
            /// </summary>
            public class UntypedImpl : schema.runtime.accessors.constructors.StructConstr
            {
                /// <summary>
                /// UntypedImpl keeps no state besides this reference; the cursor, slots and values
                /// all live in the Constr.
                /// </summary>
                private Pozycja.Constr constr;
                /// <summary>
                /// Finishes the field started most recently (index next - 1). With next = 0 nothing
                /// has been started, so nothing happens. For example, after three nextFieldConstr
                /// calls next is 3, and this disposes towarId (index 2).
                /// </summary>
                private void disposePrevious()
                {
                    int v = (this.constr.next - 1);
                    if (v != -1)
                    {
                        // Exactly one case runs per call, closing the single slot that is open.
                        switch (v)
                        {
                            case 0:
                                {
                                    // The slot must still be open; errN checks it before dispose
                                    // is called on it.
                                    schema.runtime.err.SchemaException.errN(this.constr.idConstrOrNull);
                                    // asInt reads the finished simple value. Cases 0 to 2 use
                                    // asInt and cases 3 to 6 use asDouble, matching the int and
                                    // double fields.
                                    this.constr.idVal = this.constr.idConstrOrNull.dispose().asInt();
                                    // Clearing the slot marks the field as finished.
                                    this.constr.idConstrOrNull = null;
                                    break;
                                }
                            case 1:
                                {
                                    schema.runtime.err.SchemaException.errN(this.constr.fakturaIdConstrOrNull);
                                    this.constr.fakturaIdVal = this.constr.fakturaIdConstrOrNull.dispose().asInt();
                                    this.constr.fakturaIdConstrOrNull = null;
                                    break;
                                }
                            case 2:
                                {
                                    schema.runtime.err.SchemaException.errN(this.constr.towarIdConstrOrNull);
                                    this.constr.towarIdVal = this.constr.towarIdConstrOrNull.dispose().asInt();
                                    this.constr.towarIdConstrOrNull = null;
                                    break;
                                }
                            case 3:
                                {
                                    schema.runtime.err.SchemaException.errN(this.constr.iloscConstrOrNull);
                                    this.constr.iloscVal = this.constr.iloscConstrOrNull.dispose().asDouble();
                                    this.constr.iloscConstrOrNull = null;
                                    break;
                                }
                            case 4:
                                {
                                    schema.runtime.err.SchemaException.errN(this.constr.stawkaVatConstrOrNull);
                                    this.constr.stawkaVatVal = this.constr.stawkaVatConstrOrNull.dispose().asDouble();
                                    this.constr.stawkaVatConstrOrNull = null;
                                    break;
                                }
                            case 5:
                                {
                                    schema.runtime.err.SchemaException.errN(this.constr.cenaBruttoConstrOrNull);
                                    this.constr.cenaBruttoVal = this.constr.cenaBruttoConstrOrNull.dispose().asDouble();
                                    this.constr.cenaBruttoConstrOrNull = null;
                                    break;
                                }
                            case 6:
                                {
                                    schema.runtime.err.SchemaException.errN(this.constr.cenaNettoConstrOrNull);
                                    this.constr.cenaNettoVal = this.constr.cenaNettoConstrOrNull.dispose().asDouble();
                                    this.constr.cenaNettoConstrOrNull = null;
                                    break;
                                }
                            default:
                                // Unreachable while next stays within 0 to 7, because done and the
                                // default branch of nextFieldConstr stop it from going further.
                                throw schema.runtime.err.SchemaException.err();
                        }
                    }
                    return;
                }
                /// <summary>
                /// Returns the slot for the next field in schema order, which the caller fills
                /// before the following call. The returned object is the one kept in the
                /// xConstrOrNull slot, so disposePrevious later reads exactly what the caller wrote
                /// into it.
                /// </summary>
                public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    schema.runtime.accessors.constructors.UntypedConstr v = null;
                    // The previous field must be converted into its xVal before the cursor moves
                    // on.
                    this.disposePrevious();
                    // v0 is the index being opened: 0 (id) on the first call, up to 6 (cenaNetto)
                    // on the seventh.
                    int v0 = this.constr.next;
                    // The cursor advances before the switch. An eighth call therefore disposes
                    // cenaNetto, leaves next at 8 and throws from the default branch.
                    this.constr.next = (this.constr.next + 1);
                    switch (v0)
                    {
                        case 0:
                            {
                                // A fresh SimpleConstr is made for each field. It stays open until
                                // the next nextFieldConstr, skipNextOptField or done call closes
                                // it through disposePrevious.
                                this.constr.idConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                v = this.constr.idConstrOrNull;
                                break;
                            }
                        case 1:
                            {
                                this.constr.fakturaIdConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                v = this.constr.fakturaIdConstrOrNull;
                                break;
                            }
                        case 2:
                            {
                                this.constr.towarIdConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                v = this.constr.towarIdConstrOrNull;
                                break;
                            }
                        case 3:
                            {
                                this.constr.iloscConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                v = this.constr.iloscConstrOrNull;
                                break;
                            }
                        case 4:
                            {
                                this.constr.stawkaVatConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                v = this.constr.stawkaVatConstrOrNull;
                                break;
                            }
                        case 5:
                            {
                                this.constr.cenaBruttoConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                v = this.constr.cenaBruttoConstrOrNull;
                                break;
                            }
                        case 6:
                            {
                                this.constr.cenaNettoConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                v = this.constr.cenaNettoConstrOrNull;
                                break;
                            }
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                    return v;
                }
                /// <summary>
                /// Every field is required. Skipping advances the cursor and then always throws, so
                /// any builder that reaches this point is left unusable.
                /// </summary>
                public override void skipNextOptField()
                {
                    // The previous field is still converted into its xVal before the throw.
                    this.disposePrevious();
                    this.constr.next = (this.constr.next + 1);
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// No field has a default value, matching isDefault, which always returns false.
                /// </summary>
                public override void skipNextDefField()
                {
                    // Unlike skipNextOptField, this neither disposes the previous field nor moves
                    // the cursor before throwing, so the builder state is left unchanged.
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Rejected on a second call, and also unless exactly seven fields have been
                /// started. Only then is the last field, cenaNetto, disposed.
                /// </summary>
                public override void done()
                {
                    schema.runtime.err.SchemaException.ensure(!this.constr.isDone);
                    schema.runtime.err.SchemaException.ensure(this.constr.next == 7);
                    // Must come after the next == 7 check, so only cenaNetto (index 6) is disposed
                    // here.
                    this.disposePrevious();
                    // Set last, so if disposePrevious throws, isDone stays false and dispose keeps
                    // refusing to build.
                    this.constr.isDone = true;
                    return;
                }
                public UntypedImpl(BrateTec.ds.Pozycja.Constr constr)
                {
                    // Stores a reference to the shared builder; none of its state is copied.
                    this.constr = constr;
                    com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
                    return;
                }
                /// <summary>
                /// A clone refers to the same Constr, so it advances the same cursor as the
                /// original view.
                /// </summary>
                public new virtual System.Object MemberwiseClone() /* throws java.lang.CloneNotSupportedException */
                {
                    System.Object v = null;
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    v = base.MemberwiseClone();
                    return v;
                }
                public override System.String ToString()
                {
                    System.String v = null;
                    v = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                    return v;
                }
            }
        }
        /// <summary>
        /// Read-only field view for the serialiser. Indexes 0 to 6 follow the same order as Constr;
        /// any other index throws.
        /// </summary>
        public class StructTrav : schema.runtime.accessors.traversers.StructTraverser
        {
            /// <summary>
            /// Every value handed out by the field traversers comes from this owner's getters.
            /// </summary>
            private Pozycja owner;
            /// <summary>
            /// A new traverser is made on every call. Each one reads the owner's value when it is
            /// asked, which is stable because the owner is immutable.
            /// </summary>
            public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                schema.runtime.accessors.traversers.SchemaTraverser v = null;
                int v0 = fieldIndex;
                switch (v0)
                {
                    // Worked case: index 3 gives an IloscTrav, whose value is getIlosc wrapped as
                    // a double simple value.
                    case 0:
                        {
                            v = new Pozycja.StructTrav.IdTrav(this);
                            break;
                        }
                    case 1:
                        {
                            v = new Pozycja.StructTrav.FakturaIdTrav(this);
                            break;
                        }
                    case 2:
                        {
                            v = new Pozycja.StructTrav.TowarIdTrav(this);
                            break;
                        }
                    case 3:
                        {
                            v = new Pozycja.StructTrav.IloscTrav(this);
                            break;
                        }
                    case 4:
                        {
                            v = new Pozycja.StructTrav.StawkaVatTrav(this);
                            break;
                        }
                    case 5:
                        {
                            v = new Pozycja.StructTrav.CenaBruttoTrav(this);
                            break;
                        }
                    case 6:
                        {
                            v = new Pozycja.StructTrav.CenaNettoTrav(this);
                            break;
                        }
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
                return v;
            }
            /// <summary>
            /// No field has a default, so every field is always written.
            /// </summary>
            public override System.Boolean isDefault(int fieldIndex)
            {
                // The index is not checked here. An out-of-range index therefore answers false
                // instead of throwing, as tryGetField does.
                System.Boolean v = false;
                v = false;
                return v;
            }
            /// <summary>
            /// Binds the traverser to one Pozycja without copying anything; values are read from
            /// the owner only when a field traverser is asked for them.
            /// </summary>
            public StructTrav(BrateTec.ds.Pozycja owner)
            {
                this.owner = owner;
                com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                return;
            }
            /// <summary>
            /// A clone still points at the same owner, so it reads the same values.
            /// </summary>
            public new virtual System.Object MemberwiseClone() /* throws java.lang.CloneNotSupportedException */
            {
                System.Object v = null;
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                v = base.MemberwiseClone();
                return v;
            }
            public override System.String ToString()
            {
                System.String v = null;
                v = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                return v;
            }
            /// <summary>
            /// Each field traverser holds only its parent StructTrav and reads through
            /// parent.owner, so it always reports the Pozycja that StructTrav was made for.
            /// </summary>
            public class IdTrav : schema.runtime.accessors.traversers.SchemaTraverser
            {
                private Pozycja.StructTrav parent;
                /// <summary>
                /// The int fields are exposed as int simple values and the four doubles as double
                /// values; this must match the asInt/asDouble reads in disposePrevious.
                /// </summary>
                public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
                {
                    schema.runtime.accessors.types.SimpleVal v = null;
                    // Worked case: for a Pozycja created with id 7, this returns an int simple
                    // value holding 7.
                    v = schema.runtime.accessors.types.SimpleVal.createInt(this.parent.owner.getId());
                    return v;
                }
                /// <summary>
                /// Always true, so this field is read as a simple value through schemaSimpleTrav
                /// and never as a struct.
                /// </summary>
                public override System.Boolean schemaIsSimple()
                {
                    System.Boolean v = false;
                    v = true;
                    return v;
                }
                public IdTrav(BrateTec.ds.Pozycja.StructTrav parent)
                {
                    this.parent = parent;
                    com.ms.vjsharp.lang.ObjectImpl.getClass(parent);
                    return;
                }
                /// <summary>
                /// A clone shares the same parent and so reads from the same Pozycja.
                /// </summary>
                public new virtual System.Object MemberwiseClone() /* throws java.lang.CloneNotSupportedException */
                {
                    System.Object v = null;
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    v = base.MemberwiseClone();
                    return v;
                }
                public override System.String ToString()
                {
                    System.String v = null;
                    v = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                    return v;
                }
            }
            /// <summary>
            /// Same shape as IdTrav, for index 1; fakturaId goes out as an int simple value.
            /// </summary>
            public class FakturaIdTrav : schema.runtime.accessors.traversers.SchemaTraverser
            {
                private Pozycja.StructTrav parent;
                public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
                {
                    schema.runtime.accessors.types.SimpleVal v = null;
                    v = schema.runtime.accessors.types.SimpleVal.createInt(this.parent.owner.getFakturaId());
                    return v;
                }
                public override System.Boolean schemaIsSimple()
                {
                    System.Boolean v = false;
                    v = true;
                    return v;
                }
                public FakturaIdTrav(BrateTec.ds.Pozycja.StructTrav parent)
                {
                    this.parent = parent;
                    com.ms.vjsharp.lang.ObjectImpl.getClass(parent);
                    return;
                }
                public new virtual System.Object MemberwiseClone() /* throws java.lang.CloneNotSupportedException */
                {
                    System.Object v = null;
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    v = base.MemberwiseClone();
                    return v;
                }
                public override System.String ToString()
                {
                    System.String v = null;
                    v = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                    return v;
                }
            }
            /// <summary>
            /// Index 2, the last of the three int fields.
            /// </summary>
            public class TowarIdTrav : schema.runtime.accessors.traversers.SchemaTraverser
            {
                private Pozycja.StructTrav parent;
                public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
                {
                    schema.runtime.accessors.types.SimpleVal v = null;
                    v = schema.runtime.accessors.types.SimpleVal.createInt(this.parent.owner.getTowarId());
                    return v;
                }
                public override System.Boolean schemaIsSimple()
                {
                    System.Boolean v = false;
                    v = true;
                    return v;
                }
                public TowarIdTrav(BrateTec.ds.Pozycja.StructTrav parent)
                {
                    this.parent = parent;
                    com.ms.vjsharp.lang.ObjectImpl.getClass(parent);
                    return;
                }
                public new virtual System.Object MemberwiseClone() /* throws java.lang.CloneNotSupportedException */
                {
                    System.Object v = null;
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    v = base.MemberwiseClone();
                    return v;
                }
                public override System.String ToString()
                {
                    System.String v = null;
                    v = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                    return v;
                }
            }
            /// <summary>
            /// Index 3, the first of four double traversers. It and the three after it use
            /// createDouble instead of createInt.
            /// </summary>
            public class IloscTrav : schema.runtime.accessors.traversers.SchemaTraverser
            {
                private Pozycja.StructTrav parent;
                public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
                {
                    schema.runtime.accessors.types.SimpleVal v = null;
                    // Worked case: ilosc 2.5 goes out as the double simple value 2.5, which a
                    // builder's disposePrevious reads back with asDouble.
                    v = schema.runtime.accessors.types.SimpleVal.createDouble(this.parent.owner.getIlosc());
                    return v;
                }
                public override System.Boolean schemaIsSimple()
                {
                    System.Boolean v = false;
                    v = true;
                    return v;
                }
                public IloscTrav(BrateTec.ds.Pozycja.StructTrav parent)
                {
                    this.parent = parent;
                    com.ms.vjsharp.lang.ObjectImpl.getClass(parent);
                    return;
                }
                public new virtual System.Object MemberwiseClone() /* throws java.lang.CloneNotSupportedException */
                {
                    System.Object v = null;
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    v = base.MemberwiseClone();
                    return v;
                }
                public override System.String ToString()
                {
                    System.String v = null;
                    v = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                    return v;
                }
            }
            /// <summary>
            /// Index 4: reads getStawkaVat and sends it out as a double simple value.
            /// </summary>
            public class StawkaVatTrav : schema.runtime.accessors.traversers.SchemaTraverser
            {
                private Pozycja.StructTrav parent;
                public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
                {
                    schema.runtime.accessors.types.SimpleVal v = null;
                    v = schema.runtime.accessors.types.SimpleVal.createDouble(this.parent.owner.getStawkaVat());
                    return v;
                }
                public override System.Boolean schemaIsSimple()
                {
                    System.Boolean v = false;
                    v = true;
                    return v;
                }
                public StawkaVatTrav(BrateTec.ds.Pozycja.StructTrav parent)
                {
                    this.parent = parent;
                    com.ms.vjsharp.lang.ObjectImpl.getClass(parent);
                    return;
                }
                public new virtual System.Object MemberwiseClone() /* throws java.lang.CloneNotSupportedException */
                {
                    System.Object v = null;
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    v = base.MemberwiseClone();
                    return v;
                }
                public override System.String ToString()
                {
                    System.String v = null;
                    v = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                    return v;
                }
            }
            /// <summary>
            /// Index 5: reads getCenaBrutto and sends it out as a double simple value.
            /// </summary>
            public class CenaBruttoTrav : schema.runtime.accessors.traversers.SchemaTraverser
            {
                private Pozycja.StructTrav parent;
                public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
                {
                    schema.runtime.accessors.types.SimpleVal v = null;
                    v = schema.runtime.accessors.types.SimpleVal.createDouble(this.parent.owner.getCenaBrutto());
                    return v;
                }
                public override System.Boolean schemaIsSimple()
                {
                    System.Boolean v = false;
                    v = true;
                    return v;
                }
                public CenaBruttoTrav(BrateTec.ds.Pozycja.StructTrav parent)
                {
                    this.parent = parent;
                    com.ms.vjsharp.lang.ObjectImpl.getClass(parent);
                    return;
                }
                public new virtual System.Object MemberwiseClone() /* throws java.lang.CloneNotSupportedException */
                {
                    System.Object v = null;
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    v = base.MemberwiseClone();
                    return v;
                }
                public override System.String ToString()
                {
                    System.String v = null;
                    v = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                    return v;
                }
            }
            /// <summary>
            /// Index 6, the last field. Adding a field to Pozycja would need another traverser like
            /// this one, a new tryGetField case, a new Constr slot and value, new cases in
            /// disposePrevious and nextFieldConstr, a larger count in done, and matching changes to
            /// create, eq, ToString and GetHashCode.
            /// </summary>
            public class CenaNettoTrav : schema.runtime.accessors.traversers.SchemaTraverser
            {
                private Pozycja.StructTrav parent;
                public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
                {
                    schema.runtime.accessors.types.SimpleVal v = null;
                    v = schema.runtime.accessors.types.SimpleVal.createDouble(this.parent.owner.getCenaNetto());
                    return v;
                }
                public override System.Boolean schemaIsSimple()
                {
                    System.Boolean v = false;
                    v = true;
                    return v;
                }
                public CenaNettoTrav(BrateTec.ds.Pozycja.StructTrav parent)
                {
                    this.parent = parent;
                    com.ms.vjsharp.lang.ObjectImpl.getClass(parent);
                    return;
                }
                public new virtual System.Object MemberwiseClone() /* throws java.lang.CloneNotSupportedException */
                {
                    System.Object v = null;
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    v = base.MemberwiseClone();
                    return v;
                }
                public override System.String ToString()
                {
                    System.String v = null;
                    v = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                    return v;
                }
            }
        }
    }
}
