/*
 * Defines an immutable record of eight fields: an int id, three required strings, three more ints
 * and a required Pozycje value. Instances come either from create, which checks that the reference
 * fields are non-null, or from the nested Constr builder, which collects field values one at a
 * time in schema order and then calls create. Each set method returns a fresh copy with one field
 * replaced, so existing instances never change. The nested Traverser exposes the same fields by
 * index for schema-driven readers, while eq and a lazily cached hash code compare and combine all
 * eight fields.
 */
using System;

using schema.runtime.types;
using schema.runtime.err;

using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;

namespace BrateTec.ds
{
public class Faktura : SchemaTraverser, schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Refers to the schema held by MetaSchemaDatasource, so every Faktura reports that same schema
    /// instance.
    /// </summary>
    public static readonly Schema SCHEMA = BrateTec.ds.MetaSchemaDatasource.SCHEMA;
    public const String TYPE_NAME = "Faktura";
    /// <summary>
    /// Seed for GetHashCode, and also the value stored when the combined hash comes out as 0.
    /// </summary>
    private const int TYPE_HASH = 580164448;
    /// <summary>
    /// Cached hash code, where 0 means not computed yet. It is the only non-readonly field. It is
    /// filled on the first GetHashCode call and is not passed on by the set methods, so each copy
    /// computes its own.
    /// </summary>
    private int hash = 0;
    private readonly int id;
    private readonly String numerPelny;
    private readonly String dataWystawienia;
    private readonly String terminPlatnosci;
    private readonly int sprzedawcaId;
    private readonly int nabywcaId;
    private readonly int odbiorcaId;
    private readonly Pozycje pozycje;
    /// <summary>
    /// Private, so every instance passes through create or a set method, which do the null checks;
    /// the constructor itself only assigns.
    /// </summary>
    private Faktura(int id, String numerPelny,
            String dataWystawienia, String terminPlatnosci,
            int sprzedawcaId, int nabywcaId,
            int odbiorcaId, Pozycje pozycje) 
    {
        this.id = id;
        this.numerPelny = numerPelny;
        this.dataWystawienia = dataWystawienia;
        this.terminPlatnosci = terminPlatnosci;
        this.sprzedawcaId = sprzedawcaId;
        this.nabywcaId = nabywcaId;
        this.odbiorcaId = odbiorcaId;
        this.pozycje = pozycje;
    }
    /// <summary>
    /// Checks first, then builds. numerPelny, dataWystawienia, terminPlatnosci and pozycje must be
    /// non-null, and a null makes the matching ensure check fail before any object is made. The int
    /// fields accept any value, including 0 and negatives.
    /// </summary>
    public static Faktura create(int id, String numerPelny,
            String dataWystawienia, String terminPlatnosci,
            int sprzedawcaId, int nabywcaId,
            int odbiorcaId, Pozycje pozycje) 
    {
        SchemaException.ensure(true);
        SchemaException.ensure(numerPelny != null);
        SchemaException.ensure(dataWystawienia != null);
        SchemaException.ensure(terminPlatnosci != null);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(pozycje != null);

        Faktura ret = new Faktura(id, numerPelny, dataWystawienia,
                terminPlatnosci, sprzedawcaId, nabywcaId, odbiorcaId,
                pozycje);
        return ret;
    }

    /// <summary>
    /// The getters are virtual, and eq, GetHashCode, ToString and the traversers all read fields
    /// through them, so an override changes what every one of those sees.
    /// </summary>
    public virtual int getId() {
        int ret = this.id;
        return ret;
    }
    public virtual string getNumerPelny() {
        string ret = this.numerPelny;
        return ret;
    }
    public virtual string getDataWystawienia() {
        string ret = this.dataWystawienia;
        return ret;
    }
    public virtual string getTerminPlatnosci() {
        string ret = this.terminPlatnosci;
        return ret;
    }
    public virtual int getSprzedawcaId() {
        int ret = this.sprzedawcaId;
        return ret;
    }
    public virtual int getNabywcaId() {
        int ret = this.nabywcaId;
        return ret;
    }
    public virtual int getOdbiorcaId() {
        int ret = this.odbiorcaId;
        return ret;
    }
    public virtual Pozycje getPozycje() {
        Pozycje ret = this.pozycje;
        return ret;
    }

    /// <summary>
    /// Copy-on-write: each set method builds a new Faktura with one field replaced and leaves this
    /// instance unchanged. For example, f.setId(7) returns a copy whose getId() is 7, while f keeps
    /// its old id. The setters for reference fields repeat the non-null check from create.
    /// </summary>
    public virtual Faktura setId(int id) {
        SchemaException.ensure(true);
        Faktura ret = new Faktura(id, this.numerPelny,
                this.dataWystawienia, this.terminPlatnosci,
                this.sprzedawcaId, this.nabywcaId, this.odbiorcaId,
                this.pozycje);
        return ret;
    }
    public virtual Faktura setNumerPelny(string numerPelny) {
        SchemaException.ensure(numerPelny != null);
        Faktura ret = new Faktura(this.id, numerPelny,
                this.dataWystawienia, this.terminPlatnosci,
                this.sprzedawcaId, this.nabywcaId, this.odbiorcaId,
                this.pozycje);
        return ret;
    }
    public virtual Faktura setDataWystawienia(string dataWystawienia) {
        SchemaException.ensure(dataWystawienia != null);
        Faktura ret = new Faktura(this.id, this.numerPelny,
                dataWystawienia, this.terminPlatnosci,
                this.sprzedawcaId, this.nabywcaId, this.odbiorcaId,
                this.pozycje);
        return ret;
    }
    public virtual Faktura setTerminPlatnosci(string terminPlatnosci) {
        SchemaException.ensure(terminPlatnosci != null);
        Faktura ret = new Faktura(this.id, this.numerPelny,
                this.dataWystawienia, terminPlatnosci,
                this.sprzedawcaId, this.nabywcaId, this.odbiorcaId,
                this.pozycje);
        return ret;
    }
    public virtual Faktura setSprzedawcaId(int sprzedawcaId) {
        SchemaException.ensure(true);
        Faktura ret = new Faktura(this.id, this.numerPelny,
                this.dataWystawienia, this.terminPlatnosci,
                sprzedawcaId, this.nabywcaId, this.odbiorcaId,
                this.pozycje);
        return ret;
    }
    public virtual Faktura setNabywcaId(int nabywcaId) {
        SchemaException.ensure(true);
        Faktura ret = new Faktura(this.id, this.numerPelny,
                this.dataWystawienia, this.terminPlatnosci,
                this.sprzedawcaId, nabywcaId, this.odbiorcaId,
                this.pozycje);
        return ret;
    }
    public virtual Faktura setOdbiorcaId(int odbiorcaId) {
        SchemaException.ensure(true);
        Faktura ret = new Faktura(this.id, this.numerPelny,
                this.dataWystawienia, this.terminPlatnosci,
                this.sprzedawcaId, this.nabywcaId, odbiorcaId,
                this.pozycje);
        return ret;
    }
    public virtual Faktura setPozycje(Pozycje pozycje) {
        SchemaException.ensure(pozycje != null);
        Faktura ret = new Faktura(this.id, this.numerPelny,
                this.dataWystawienia, this.terminPlatnosci,
                this.sprzedawcaId, this.nabywcaId, this.odbiorcaId,
                pozycje);
        return ret;
    }


    /// <summary>
    /// The is-check rejects null and other types before the cast, so the cast cannot fail.
    /// </summary>
    public override bool Equals(Object obj) {
        return obj is Faktura && this.eq((Faktura) obj);
    }
    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it compares fields in
    /// declaration order with short-circuit &amp;&amp;, so the first unequal field ends the
    /// comparison, and the nested pozycje comparison runs only when all seven simpler fields match.
    /// </summary>
    public virtual bool eq(Faktura obj) {
        if(obj == null)
            return false;
        else if(this == obj)
            return true;
        else
            return
                eqId(this, obj) &&
                eqNumerPelny(this, obj) &&
                eqDataWystawienia(this, obj) &&
                eqTerminPlatnosci(this, obj) &&
                eqSprzedawcaId(this, obj) &&
                eqNabywcaId(this, obj) &&
                eqOdbiorcaId(this, obj) &&
                eqPozycje(this, obj);
    }
    private static bool eqId(Faktura o1, Faktura o2) {
        int v1 = o1.getId();
        int v2 = o2.getId();
        return (v1 == v2);
    }
    /// <summary>
    /// Two nulls count as equal and a null against a non-null as unequal; otherwise the strings are
    /// compared ordinally with Equals.
    /// </summary>
    private static bool eqNumerPelny(Faktura o1, Faktura o2) {
        String v1 = o1.getNumerPelny();
        String v2 = o2.getNumerPelny();
        return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
    }
    private static bool eqDataWystawienia(Faktura o1, Faktura o2) {
        String v1 = o1.getDataWystawienia();
        String v2 = o2.getDataWystawienia();
        return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
    }
    private static bool eqTerminPlatnosci(Faktura o1, Faktura o2) {
        String v1 = o1.getTerminPlatnosci();
        String v2 = o2.getTerminPlatnosci();
        return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
    }
    private static bool eqSprzedawcaId(Faktura o1, Faktura o2) {
        int v1 = o1.getSprzedawcaId();
        int v2 = o2.getSprzedawcaId();
        return (v1 == v2);
    }
    private static bool eqNabywcaId(Faktura o1, Faktura o2) {
        int v1 = o1.getNabywcaId();
        int v2 = o2.getNabywcaId();
        return (v1 == v2);
    }
    private static bool eqOdbiorcaId(Faktura o1, Faktura o2) {
        int v1 = o1.getOdbiorcaId();
        int v2 = o2.getOdbiorcaId();
        return (v1 == v2);
    }
    /// <summary>
    /// Delegates to Pozycje.eq, so equality goes through the nested value's contents and not just
    /// its reference.
    /// </summary>
    private static bool eqPozycje(Faktura o1, Faktura o2) {
        Pozycje v1 = o1.getPozycje();
        Pozycje v2 = o2.getPozycje();
        return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
    }

    /// <summary>
    /// Produces "{id=..., numerPelny=..., ..., pozycje=...}" with the fields in declaration order,
    /// separated by ", ". Pozycje is appended through its own string form. For an id of 3 the text
    /// starts "{id=3, numerPelny=".
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("{");
        buffer.append("id=");
        buffer.append(getId());
        buffer.append(", ");
        buffer.append("numerPelny=");
        buffer.append(getNumerPelny());
        buffer.append(", ");
        buffer.append("dataWystawienia=");
        buffer.append(getDataWystawienia());
        buffer.append(", ");
        buffer.append("terminPlatnosci=");
        buffer.append(getTerminPlatnosci());
        buffer.append(", ");
        buffer.append("sprzedawcaId=");
        buffer.append(getSprzedawcaId());
        buffer.append(", ");
        buffer.append("nabywcaId=");
        buffer.append(getNabywcaId());
        buffer.append(", ");
        buffer.append("odbiorcaId=");
        buffer.append(getOdbiorcaId());
        buffer.append(", ");
        buffer.append("pozycje=");
        buffer.append(getPozycje());
        buffer.append("}");
        return buffer.ToString();
    }

    /// <summary>
    /// Computed once and then cached in the hash field. Starting from TYPE_HASH, each field's hash
    /// plus a per-field constant is XORed in, and the int additions wrap on overflow in the default
    /// unchecked context. A result of 0 is replaced by TYPE_HASH, so the cached value is never 0
    /// and the zero check does not force a recomputation on every call.
    /// </summary>
    public override int GetHashCode() {
        if(hash == 0) {
            // This local shadows the field, so partial results stay local and only the final value
            // is written to this.hash.
            int hash = TYPE_HASH;
            hash ^= (getId()) + -1345880469;
            // A null string contributes 0 before its constant is added, which matches the null
            // handling in eq.
            hash ^= (getNumerPelny() == null
                    ? 0
                    : com.ms.vjsharp.lang.StringImpl.hashCode(getNumerPelny())) + 517164927;
            hash ^= (getDataWystawienia() == null
                    ? 0
                    : com.ms.vjsharp.lang.StringImpl.hashCode(getDataWystawienia())) + 751729015;
            hash ^= (getTerminPlatnosci() == null
                    ? 0
                    : com.ms.vjsharp.lang.StringImpl.hashCode(getTerminPlatnosci())) + 1090429448;
            hash ^= (getSprzedawcaId()) + -1181080989;
            hash ^= (getNabywcaId()) + 1419222198;
            hash ^= (getOdbiorcaId()) + -1807949912;
            // There is no null guard here because create and setPozycje both require a non-null
            // pozycje.
            hash ^= (getPozycje().GetHashCode()) + 1506701136;
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }
        return this.hash;
    }
    /// <summary>
    /// Tells schema readers to treat this value as a struct and to walk it through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
        return true;
    }
    public override StructTraverser schemaStructTrav() {
        return new Traverser(this);
    }
    /// <summary>
    /// Each call returns a fresh builder, and each builder yields one build, because done may run
    /// only once on it.
    /// </summary>
    public static Constr constructor() {
        return new Constr();
    }
    /// <summary>
    /// Builder that receives the eight field values in schema order. A caller gets a Traverser
    /// through asUntyped and calls nextFieldConstr once per field, filling each returned
    /// constructor. It then calls done, and finally dispose to obtain the Faktura.
    /// </summary>
    public class Constr
    {
        public class Traverser : StructConstr
        {
            /// <summary>
            /// Every Traverser made from the same Constr shares its next counter and field slots,
            /// so calling asUntyped again does not restart the sequence.
            /// </summary>
            private Constr outer;
            public Traverser(Constr outer) {
                this.outer = outer;
            }
            /// <summary>
            /// Before handing out the constructor for the next field, this finalizes the previous
            /// field into its Val slot. The counter is read and then incremented, so the first call
            /// (next 0) returns the id constructor and leaves next at 1. A ninth call matches no
            /// case and throws after advancing next to 9.
            /// </summary>
            public override UntypedConstr nextFieldConstr() {
                this.disposePrevious();
                switch (outer.next++) {
                    case 0: {
                        return outer.idConstrOrNull = SimpleConstr.create();
                    }
                    case 1: {
                        return outer.numerPelnyConstrOrNull = SimpleConstr.create();
                    }
                    case 2: {
                        return outer.dataWystawieniaConstrOrNull = SimpleConstr.create();
                    }
                    case 3: {
                        return outer.terminPlatnosciConstrOrNull = SimpleConstr.create();
                    }
                    case 4: {
                        return outer.sprzedawcaIdConstrOrNull = SimpleConstr.create();
                    }
                    case 5: {
                        return outer.nabywcaIdConstrOrNull = SimpleConstr.create();
                    }
                    case 6: {
                        return outer.odbiorcaIdConstrOrNull = SimpleConstr.create();
                    }
                    case 7: {
                        // Field 7 is a nested structure, so it gets a Pozycje builder viewed as
                        // untyped. Its result is collected later by disposePrevious.
                        return (outer.pozycjeConstrOrNull = Pozycje.constructor()).asUntyped();
                    }
                }
                throw SchemaException.err();
            }
    
            /// <summary>
            /// No field of this type is optional, so skipping always throws. The previous field is
            /// still finalized and next is still advanced before the throw.
            /// </summary>
            public override void skipNextOptField() {
                this.disposePrevious();
                switch (outer.next++) {
                    default: {
                        throw SchemaException.err();
                    }
                }
            }
    
            /// <summary>
            /// No field has a default value either, so this always throws.
            /// </summary>
            public override void skipNextDefField() {
                throw SchemaException.err();
            }
            /// <summary>
            /// Requires that done has not run yet and that exactly eight fields were requested
            /// (next == 8). It then finalizes the last field, pozycje, and marks the builder
            /// finished so that dispose may proceed.
            /// </summary>
            public override void done() {
                SchemaException.ensure(!outer.isDone);
                SchemaException.ensure(outer.next == 8);
                this.disposePrevious();
                outer.isDone = true;
            }
            /// <summary>
            /// Turns the constructor for field next - 1 into a value. The stored constructor is
            /// disposed, the result is read as an int or a string to match the field, and the slot
            /// is then cleared to null. At next 0 there is no previous field, so nothing happens; a
            /// next above 8 lands in default and throws.
            /// </summary>
            private void disposePrevious() {
                switch (outer.next - 1) {
                    case -1: {
                        return;
                    }
                    case 0: {
                        SchemaException.errN(outer.idConstrOrNull);
                        outer.idVal = outer.idConstrOrNull.dispose().asInt();
                        outer.idConstrOrNull = null;
                        return;
                    }
                    case 1: {
                        SchemaException.errN(outer.numerPelnyConstrOrNull);
                        outer.numerPelnyVal = outer.numerPelnyConstrOrNull.dispose().asString();
                        outer.numerPelnyConstrOrNull = null;
                        return;
                    }
                    case 2: {
                        SchemaException.errN(outer.dataWystawieniaConstrOrNull);
                        outer.dataWystawieniaVal = outer.dataWystawieniaConstrOrNull.dispose().asString();
                        outer.dataWystawieniaConstrOrNull = null;
                        return;
                    }
                    case 3: {
                        SchemaException.errN(outer.terminPlatnosciConstrOrNull);
                        outer.terminPlatnosciVal = outer.terminPlatnosciConstrOrNull.dispose().asString();
                        outer.terminPlatnosciConstrOrNull = null;
                        return;
                    }
                    case 4: {
                        SchemaException.errN(outer.sprzedawcaIdConstrOrNull);
                        outer.sprzedawcaIdVal = outer.sprzedawcaIdConstrOrNull.dispose().asInt();
                        outer.sprzedawcaIdConstrOrNull = null;
                        return;
                    }
                    case 5: {
                        SchemaException.errN(outer.nabywcaIdConstrOrNull);
                        outer.nabywcaIdVal = outer.nabywcaIdConstrOrNull.dispose().asInt();
                        outer.nabywcaIdConstrOrNull = null;
                        return;
                    }
                    case 6: {
                        SchemaException.errN(outer.odbiorcaIdConstrOrNull);
                        outer.odbiorcaIdVal = outer.odbiorcaIdConstrOrNull.dispose().asInt();
                        outer.odbiorcaIdConstrOrNull = null;
                        return;
                    }
                    case 7: {
                        SchemaException.errN(outer.pozycjeConstrOrNull);
                        // The Pozycje builder's dispose already returns a Pozycje, so no
                        // conversion is needed.
                        outer.pozycjeVal = outer.pozycjeConstrOrNull.dispose();
                        outer.pozycjeConstrOrNull = null;
                        return;
                    }
                    default: {
                        throw SchemaException.err();
                    }
                }
            }
        }
        /// <summary>
        /// Index of the next field to hand out; disposePrevious also uses it to find which field to
        /// finalize.
        /// </summary>
        private int next = 0;
        private bool isDone = false;
        private SimpleConstr idConstrOrNull = null;
        private SimpleConstr numerPelnyConstrOrNull = null;
        private SimpleConstr dataWystawieniaConstrOrNull = null;
        private SimpleConstr terminPlatnosciConstrOrNull = null;
        private SimpleConstr sprzedawcaIdConstrOrNull = null;
        private SimpleConstr nabywcaIdConstrOrNull = null;
        private SimpleConstr odbiorcaIdConstrOrNull = null;
        private Pozycje.Constr pozycjeConstrOrNull = null;
        /// <summary>
        /// Values collected so far. They are complete, and passed to create, only after done has
        /// run.
        /// </summary>
        private int idVal;
        private String numerPelnyVal;
        private String dataWystawieniaVal;
        private String terminPlatnosciVal;
        private int sprzedawcaIdVal;
        private int nabywcaIdVal;
        private int odbiorcaIdVal;
        private Pozycje pozycjeVal;

        public virtual UntypedConstr asUntyped() {
            return 
                new Traverser(this);
        }

        /// <summary>
        /// Requires done to have run. Create then repeats the null checks, so a null string or
        /// pozycje value collected from the field constructors is rejected here as well.
        /// </summary>
        public virtual Faktura dispose() {
            SchemaException.ensure(isDone);
            return
                Faktura.create(this.idVal,
                        this.numerPelnyVal, this.dataWystawieniaVal,
                        this.terminPlatnosciVal, this.sprzedawcaIdVal,
                        this.nabywcaIdVal, this.odbiorcaIdVal,
                        this.pozycjeVal);
        }
    }
    /// <summary>
    /// Read-only view of a Faktura for schema-driven code. Field indexes 0 to 7 follow the same
    /// order as the builder and the constructor parameters.
    /// </summary>
    public class Traverser : StructTraverser {
        private Faktura outer;
        public Traverser(Faktura outer) {
            this.outer = outer;
        }
        /// <summary>
        /// Indexes 0 to 6 get small wrappers that turn the int or string field into a SimpleVal.
        /// Index 7 returns the Pozycje object itself as a SchemaTraverser. Any other index throws,
        /// and each call creates a new wrapper.
        /// </summary>
        public override SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
                case 0: {
                    return new Traverser0(this);
                }
                case 1: {
                    return new Traverser1(this);
                }
                case 2: {
                    return new Traverser2(this);
                }
                case 3: {
                    return new Traverser3(this);
                }
                case 4: {
                    return new Traverser4(this);
                }
                case 5: {
                    return new Traverser5(this);
                }
                case 6: {
                    return new Traverser6(this);
                }
                case 7: {
                    return outer.getPozycje();
                }
                default: {
                    throw SchemaException.err();
                }
            }
        }
        /// <summary>
        /// No field has a default value, so every field is reported as present.
        /// </summary>
        public override bool isDefault(int fieldIndex) {
            return false;
        }
        /// <summary>
        /// Each wrapper reads the Faktura through outer.outer at call time. Because the Faktura is
        /// immutable, repeated calls return the same value.
        /// </summary>
        public class Traverser0 : SchemaTraverser {
            private Traverser outer;
            public Traverser0(Traverser outer) {
                this.outer = outer;
            }
            public override SimpleVal schemaSimpleTrav() {
                return SimpleVal.createInt(outer.outer.getId());
            }
            public override bool schemaIsSimple() {
                return true;
            }
        }
        public class Traverser1 : SchemaTraverser {
            private Traverser outer;
            public Traverser1(Traverser outer) {
                this.outer = outer;
            }
            public override SimpleVal schemaSimpleTrav() {
                // The string fields are wrapped with createString; every path that builds a
                // Faktura checks that they are non-null.
                return SimpleVal.createString(outer.outer.getNumerPelny());
            }
            public override bool schemaIsSimple() {
                return true;
            }
        }
        public class Traverser2 : SchemaTraverser {
            private Traverser outer;
            public Traverser2(Traverser outer) {
                this.outer = outer;
            }
            public override SimpleVal schemaSimpleTrav() {
                return SimpleVal.createString(outer.outer.getDataWystawienia());
            }
            public override bool schemaIsSimple() {
                return true;
            }
        }
        public class Traverser3 : SchemaTraverser {
            private Traverser outer;
            public Traverser3(Traverser outer) {
                this.outer = outer;
            }
            public override SimpleVal schemaSimpleTrav() {
                return SimpleVal.createString(outer.outer.getTerminPlatnosci());
            }
            public override bool schemaIsSimple() {
                return true;
            }
        }
        public class Traverser4 : SchemaTraverser {
            private Traverser outer;
            public Traverser4(Traverser outer) {
                this.outer = outer;
            }
            public override SimpleVal schemaSimpleTrav() {
                return SimpleVal.createInt(outer.outer.getSprzedawcaId());
            }
            public override bool schemaIsSimple() {
                return true;
            }
        }
        public class Traverser5 : SchemaTraverser {
            private Traverser outer;
            public Traverser5(Traverser outer) {
                this.outer = outer;
            }
            public override SimpleVal schemaSimpleTrav() {
                return SimpleVal.createInt(outer.outer.getNabywcaId());
            }
            public override bool schemaIsSimple() {
                return true;
            }
        }
        public class Traverser6 : SchemaTraverser {
            private Traverser outer;
            public Traverser6(Traverser outer) {
                this.outer = outer;
            }
            public override SimpleVal schemaSimpleTrav() {
                return SimpleVal.createInt(outer.outer.getOdbiorcaId());
            }
            public override bool schemaIsSimple() {
                return true;
            }
        }
    }
}
}
