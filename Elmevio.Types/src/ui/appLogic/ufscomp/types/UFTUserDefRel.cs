/*
 * Holds an immutable record pairing a required user-defined relation with optional names for its
 * "from" and "to" entities and a required set of equality-condition names. Instances come only
 * from create, which rejects a null relation or null condition names. Each set method returns a
 * new instance with one field replaced. Equality compares all four fields and treats two nulls as
 * equal. GetHashCode combines the same four fields and caches the result in hash_, so it is
 * computed at most once per instance.
 */
namespace elmevio.ui.appLogic.ufscomp.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTUserDefRel : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the combined hash, and the value stored instead when the combined hash comes
        /// out as zero.
        /// </summary>
        private const int TYPE_HASH = -496698814;
        /// <summary>
        /// Cached hash code, where 0 means not computed yet. GetHashCode fills it in on first use,
        /// which is why it is the only field that is not readonly.
        /// </summary>
        private int hash_;
        /// <summary>
        /// Never null: create and setRel both check it, and GetHashCode calls its GetHashCode
        /// without a null test.
        /// </summary>
        private readonly elmevio.ufn.intf.types.UFUserDefRel rel;
        /// <summary>
        /// Optional: create and setEntFromUFName accept null here, and eq and GetHashCode handle
        /// the null case.
        /// </summary>
        private readonly string entFromUFName_;
        private readonly string entToUFName_;
        /// <summary>
        /// Never null: create and setEqCondsUFNames check it, and GetHashCode calls its GetHashCode
        /// without a null test.
        /// </summary>
        private readonly elmevio.ui.appLogic.ufscomp.types.EqCondsUFNames eqCondsUFNames;
        /// <summary>
        /// Private so that every instance passes through create or a set method, which apply the
        /// null checks. hash_ starts at 0, so every new copy computes its own hash.
        /// </summary>
        private UFTUserDefRel(elmevio.ufn.intf.types.UFUserDefRel rel, string entFromUFName, string entToUFName, elmevio.ui.appLogic.ufscomp.types.EqCondsUFNames eqCondsUFNames) {
            this.hash_ = 0;
            this.rel = rel;
            this.entFromUFName_ = entFromUFName;
            this.entToUFName_ = entToUFName;
            this.eqCondsUFNames = eqCondsUFNames;
        }
        /// <summary>
        /// Checks the two required arguments before building the instance. SchemaException.ensure
        /// fails on a false condition, so a null rel or a null eqCondsUFNames never yields an
        /// instance. Either name may be null.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel create(elmevio.ufn.intf.types.UFUserDefRel rel, string entFromUFNameOrNull, string entToUFNameOrNull, elmevio.ui.appLogic.ufscomp.types.EqCondsUFNames eqCondsUFNames) {
            int b;
            if (rel == null) {
                b = 0;
            } else {
                b = 1;
            }
            schema.runtime.err.SchemaException.ensure(b != 0);
            int c;
            if (eqCondsUFNames == null) {
                c = 0;
            } else {
                c = 1;
            }
            schema.runtime.err.SchemaException.ensure(c != 0);
            elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel a = new elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel(rel, entFromUFNameOrNull, entToUFNameOrNull, eqCondsUFNames);
            return a;
        }
        public virtual elmevio.ufn.intf.types.UFUserDefRel getRel() {
            elmevio.ufn.intf.types.UFUserDefRel a = rel;
            return a;
        }
        /// <summary>
        /// May return null, as the try prefix signals. Callers must handle the case of no "from"
        /// name.
        /// </summary>
        public virtual string tryGetEntFromUFName() {
            string a = entFromUFName_;
            return a;
        }
        public virtual string tryGetEntToUFName() {
            string a = entToUFName_;
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.EqCondsUFNames getEqCondsUFNames() {
            elmevio.ui.appLogic.ufscomp.types.EqCondsUFNames a = eqCondsUFNames;
            return a;
        }
        /// <summary>
        /// Copy-with: returns a new instance with rel replaced and the other three fields carried
        /// over. This instance is unchanged, and the new one starts with an empty hash cache.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel setRel(elmevio.ufn.intf.types.UFUserDefRel rel) {
            int b;
            if (rel == null) {
                b = 0;
            } else {
                b = 1;
            }
            schema.runtime.err.SchemaException.ensure(b != 0);
            elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel a = new elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel(rel, entFromUFName_, entToUFName_, eqCondsUFNames);
            return a;
        }
        /// <summary>
        /// Accepts null, which clears the "from" name in the returned copy. No check is needed
        /// because this field is optional.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel setEntFromUFName(string entFromUFNameOrNull) {
            elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel a = new elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel(rel, entFromUFNameOrNull, entToUFName_, eqCondsUFNames);
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel setEntToUFName(string entToUFNameOrNull) {
            elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel a = new elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel(rel, entFromUFName_, entToUFNameOrNull, eqCondsUFNames);
            return a;
        }
        /// <summary>
        /// Replaces the condition names in a copy, keeping the same non-null rule as create.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel setEqCondsUFNames(elmevio.ui.appLogic.ufscomp.types.EqCondsUFNames eqCondsUFNames) {
            int b;
            if (eqCondsUFNames == null) {
                b = 0;
            } else {
                b = 1;
            }
            schema.runtime.err.SchemaException.ensure(b != 0);
            elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel a = new elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel(rel, entFromUFName_, entToUFName_, eqCondsUFNames);
            return a;
        }
        /// <summary>
        /// Returns false for null and for objects of other types, because the is test fails before
        /// eq is called.
        /// </summary>
        public override bool Equals(object obj) {
            int b;
            if (obj is elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel && eq((elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel)obj)) {
                b = 1;
            } else {
                b = 0;
            }
            bool a = b != 0;
            return a;
        }
        /// <summary>
        /// Checks null first (false), then the same reference (true), then compares the four fields
        /// in order. The || chain stops at the first field that differs.
        /// </summary>
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel obj) {
            bool a;
            if (obj == null) {
                a = false;
            } else {
                if ((object)this == (object)obj) {
                    a = true;
                } else {
                    int b;
                    if (!elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel.eqRel(this, obj) || !elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel.eqEntFromUFName(this, obj) || !elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel.eqEntToUFName(this, obj) || !elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel.eqEqCondsUFNames(this, obj)) {
                        b = 0;
                    } else {
                        b = 1;
                    }
                    a = b != 0;
                }
            }
            return a;
        }
        /// <summary>
        /// Null-aware comparison, the same pattern as the three helpers below: both null counts as
        /// equal, exactly one null as unequal, and otherwise the relation's own eq decides.
        /// </summary>
        private static bool eqRel(elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel o1, elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel o2) {
            elmevio.ufn.intf.types.UFUserDefRel a = o1.getRel();
            elmevio.ufn.intf.types.UFUserDefRel b = o2.getRel();
            int d;
            if (a == null) {
                if (b != null) {
                    d = 0;
                } else {
                    d = 1;
                }
            } else {
                if (b != null && a.eq(b)) {
                    d = 1;
                } else {
                    d = 0;
                }
            }
            bool c = d != 0;
            return c;
        }
        /// <summary>
        /// Compares strings by content through StringImpl.equals, not by reference. For example,
        /// two instances whose "from" names are separate "A" strings compare equal.
        /// </summary>
        private static bool eqEntFromUFName(elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel o1, elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel o2) {
            string a = o1.tryGetEntFromUFName();
            string b = o2.tryGetEntFromUFName();
            int d;
            if (a == null) {
                if (b != null) {
                    d = 0;
                } else {
                    d = 1;
                }
            } else {
                if (b != null && com.ms.vjsharp.lang.StringImpl.equals(a, (object)b)) {
                    d = 1;
                } else {
                    d = 0;
                }
            }
            bool c = d != 0;
            return c;
        }
        private static bool eqEntToUFName(elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel o1, elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel o2) {
            string a = o1.tryGetEntToUFName();
            string b = o2.tryGetEntToUFName();
            int d;
            if (a == null) {
                if (b != null) {
                    d = 0;
                } else {
                    d = 1;
                }
            } else {
                if (b != null && com.ms.vjsharp.lang.StringImpl.equals(a, (object)b)) {
                    d = 1;
                } else {
                    d = 0;
                }
            }
            bool c = d != 0;
            return c;
        }
        private static bool eqEqCondsUFNames(elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel o1, elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel o2) {
            elmevio.ui.appLogic.ufscomp.types.EqCondsUFNames a = o1.getEqCondsUFNames();
            elmevio.ui.appLogic.ufscomp.types.EqCondsUFNames b = o2.getEqCondsUFNames();
            int d;
            if (a == null) {
                if (b != null) {
                    d = 0;
                } else {
                    d = 1;
                }
            } else {
                if (b != null && a.eq(b)) {
                    d = 1;
                } else {
                    d = 0;
                }
            }
            bool c = d != 0;
            return c;
        }
        /// <summary>
        /// Gives text such as {rel=..., entFromUFName=..., entToUFName=..., eqCondsUFNames=...}.
        /// Each part is built from the field's own string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer a = new java.lang.StringBuffer();
            a.append("{");
            a.append("rel=");
            a.append((object)getRel());
            a.append(", ");
            a.append("entFromUFName=");
            a.append(tryGetEntFromUFName());
            a.append(", ");
            a.append("entToUFName=");
            a.append(tryGetEntToUFName());
            a.append(", ");
            a.append("eqCondsUFNames=");
            a.append((object)getEqCondsUFNames());
            a.append("}");
            string b = a.ToString();
            return b;
        }
        /// <summary>
        /// XORs the seed with one term per field. Each term adds a fixed offset to the field's
        /// hash. A null name contributes the offset alone, so null and non-null names give
        /// different terms.
        /// </summary>
        public override int GetHashCode() {
            int a;
            if (hash_ == 0) {
                a = TYPE_HASH;
                a ^= rel.GetHashCode() + 1227387209;
                // Hashes the string through StringImpl.hashCode, to match the StringImpl.equals
                // comparison used in eqEntFromUFName.
                a ^= entFromUFName_ != null ? com.ms.vjsharp.lang.StringImpl.hashCode(entFromUFName_) + 658936033 : 658936033;
                a ^= entToUFName_ != null ? com.ms.vjsharp.lang.StringImpl.hashCode(entToUFName_) + 1636313522 : 1636313522;
                a ^= eqCondsUFNames.GetHashCode() + 736435362;
                // Zero marks the cache as empty, so a real result of zero is stored as TYPE_HASH.
                // Otherwise that hash would be recomputed on every call.
                hash_ = a != 0 ? a : TYPE_HASH;
            }
            int b = hash_;
            return b;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // The result of base.MemberwiseClone is a shallow copy: it shares the same rel and
            // eqCondsUFNames objects and copies the current hash_ value.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
