/*
 * Hands out names for generated SQL: table aliases t1, t2, …, value references vr1, vr2, … and
 * table references tr1, tr2, …. Each kind has its own counter starting at 1. A gen call returns
 * the current number and advances only that kind's counter, so the three sequences run
 * independently. getCopy snapshots all three counters; afterwards the copy and the original
 * advance separately and can hand out the same names.
 */
using elmevio.odl_sql;

#pragma warning disable 108

namespace elmevio.odl_sql.engine.planner.common {
    public class AliasGen {
        private int nextAlias;
        private int nextValRef;
        private int nextTableRef;

        /// <summary>
        /// Only getCopy uses this, to carry the current counters into the new instance.
        /// </summary>
        private AliasGen(int nextAlias, int nextValRef, int nextTableRef) {
            this.nextAlias = nextAlias;
            this.nextValRef = nextValRef;
            this.nextTableRef = nextTableRef;
        }

        public AliasGen() {
            nextAlias = 1;
            nextValRef = 1;
            nextTableRef = 1;
        }

        public virtual string genAlias() {
            // On the third call this returns "t3" and leaves the counter at 4.
            string result = "t" + nextAlias;
            nextAlias++;
            return result;
        }

        public virtual string genValRef() {
            string result = "vr" + nextValRef;
            nextValRef++;
            return result;
        }

        public virtual string genTblRef() {
            string result = "tr" + nextTableRef;
            nextTableRef++;
            return result;
        }

        public virtual AliasGen getCopy() {
            // Counters are ints, so the copy starts from the same numbers and not from 1.
            AliasGen result = new AliasGen(nextAlias, nextValRef, nextTableRef);
            return result;
        }

        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);

        }

        ///<summary>Creates a new object that is a copy of the current instance.</summary>
        ///<returns>A new object that is a copy of this instance.</returns>
        public new virtual object MemberwiseClone() {
            return com.ms.vjsharp.lang.ObjectImpl.clone(this);
        }
    }
}
