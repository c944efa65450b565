/*
 * Holds an immutable pair of ints, beg and end, built through create and copied by setBeg and
 * setEnd, each of which returns a new instance. No relation between beg and end is checked, so any
 * two ints are accepted, including beg greater than end. eq compares both fields, and GetHashCode
 * mixes them with fixed constants and caches the result.
 */
using jlang = java.lang;
using cor = com.ms.vjsharp.cor;
using odl = elmevio.odl;
using intf = elmevio.odl.intf;
using err = schema.runtime.err;
namespace elmevio.odl_sql.engine.sqlplan{
    [cor::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LevelId : schema.runtime.datatypes.ImmObject{
        private const int TYPE_HASH = 1734437791;
        
        /// <summary>
        /// Private, so create, setBeg and setEnd are the only ways in; hash starts at 0, meaning
        /// not yet computed.
        /// </summary>
        private LevelId(int beg, int end){
            this.hash = 0;
            this.beg = beg;
            this.end = end;
        }
        
        public static  LevelId create(int beg, int end){
            err::SchemaException.ensure(true);
            err::SchemaException.ensure(true);
            LevelId rc = new LevelId(beg, end);
            return rc;
        }
        
        public virtual int getBeg(){
            int tmp = this.beg;
            return tmp;
        }
        
        public virtual int getEnd(){
            int tmp = this.end;
            return tmp;
        }
        
        /// <summary>
        /// Returns a new pair that keeps this end and takes the given beg; the receiver is
        /// unchanged.
        /// </summary>
        public virtual LevelId setBeg(int beg){
            err::SchemaException.ensure(true);
            LevelId rc = new LevelId(beg, this.end);
            return rc;
        }
        
        public virtual LevelId setEnd(int end){
            err::SchemaException.ensure(true);
            LevelId rc = new LevelId(this.beg, end);
            return rc;
        }
        
        public override bool Equals(object obj){
            bool rc = obj is LevelId && eq((LevelId)obj);
            return rc;
        }
        
        public virtual bool eq(LevelId obj){
            bool rc;
            if (obj == null){
                rc = false;
            }
            else {
                // Identity short-cut; otherwise beg is compared first and end only if beg matches.
                if (this == obj){
                    rc = true;
                }
                else {
                    rc = LevelId.eqBeg(this, obj) && LevelId.eqEnd(this, obj);
                }
            }
            return rc;
        }
        
        private static bool eqBeg(LevelId o1, LevelId o2){
            int beg1 = o1.getBeg();
            int beg2 = o2.getBeg();
            bool rc = beg1 == beg2;
            return rc;
        }
        
        private static bool eqEnd(LevelId o1, LevelId o2){
            int end1 = o1.getEnd();
            int end2 = o2.getEnd();
            bool rc = end1 == end2;
            return rc;
        }

        /// <summary>
        /// Gives text such as {beg=2, end=5} for create(2, 5).
        /// </summary>
        public override string ToString(){
            jlang::StringBuffer buf = new jlang::StringBuffer();
            buf.append("{");
            buf.append("beg=");
            buf.append(this.getBeg());
            buf.append(", ");
            buf.append("end=");
            buf.append(this.getEnd());
            buf.append("}");
            string rc = buf.ToString();
            return rc;
        }

        /// <summary>
        /// Filled on the first call and reused afterwards, which holds because beg and end are
        /// readonly. Since + binds tighter than ^, each step is h ^ (field + constant), and the
        /// addition wraps on overflow in the default unchecked context.
        /// </summary>
        public override int GetHashCode(){
            if (this.hash == 0){
                int h = LevelId.TYPE_HASH;
                h = h ^ this.beg + 1227371828;
                h = h ^ this.end + 1227374987;
                // A computed 0 is swapped for TYPE_HASH, so the cache never keeps the
                // not-yet-computed marker.
                this.hash = (h != 0 ? h : LevelId.TYPE_HASH);
            }
            return this.hash;
        }
		
		private int hash;
		private readonly int end;
		private readonly int beg;
    }
}
