/*
 * Wraps an ExecuteRes together with a crossCut flag, as an immutable value. create and setRes
 * reject a null res, and the setters return new instances. Equality compares the flag first and
 * then the wrapped result through ExecuteRes.eq. The hash is computed once from both fields and
 * cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.odl_sql.engine.impl.virtualdriver.types
{
    public class ExtExecuteResult
        : ImmObject
    {
        private const int TYPE_HASH = -1531402383;
        /// <summary>
        /// Lazy hash cache, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly bool crossCut;
        private readonly ExecuteRes res;
        private ExtExecuteResult(bool crossCut, ExecuteRes res)
        {
            this.hash = 0;
            this.crossCut = crossCut;
            this.res = res;
        }
        public static ExtExecuteResult create(bool crossCut, ExecuteRes res)
        {
            // A bool cannot be null, so this check always passes, and only res is actually
            // checked.
            SchemaException.ensure(true);
            SchemaException.ensure(res != null);
            return new ExtExecuteResult(crossCut, res);
        }
        public virtual bool getCrossCut()
        {
            return this.crossCut;
        }
        public virtual ExecuteRes getRes()
        {
            return this.res;
        }
        public virtual ExtExecuteResult setCrossCut(bool crossCut)
        {
            // Always passes, as in create, so setCrossCut accepts either flag value.
            SchemaException.ensure(true);
            return new ExtExecuteResult(crossCut, this.res);
        }
        public virtual ExtExecuteResult setRes(ExecuteRes res)
        {
            SchemaException.ensure(res != null);
            return new ExtExecuteResult(this.crossCut, res);
        }
        public override bool Equals(object obj)
        {
            return obj is ExtExecuteResult && this.eq((ExtExecuteResult)obj);
        }
        public virtual bool eq(ExtExecuteResult obj)
        {
            // The flag is compared first, as a cheap test, before the nested ExecuteRes
            // comparison.
            return obj != null && (object.ReferenceEquals(this, obj) || (ExtExecuteResult.eqCrossCut(this, obj) && ExtExecuteResult.eqRes(this, obj)));
        }
        private static bool eqCrossCut(ExtExecuteResult o1, ExtExecuteResult o2)
        {
            bool crossCut = o1.getCrossCut();
            bool crossCut2 = o2.getCrossCut();
            // Maps each flag to 1 or 0 and compares the results, so two trues or two falses are
            // equal.
            return (crossCut ? 1 : 0) == (crossCut2 ? 1 : 0);
        }
        private static bool eqRes(ExtExecuteResult o1, ExtExecuteResult o2)
        {
            ExecuteRes res = o1.getRes();
            ExecuteRes res2 = o2.getRes();
            return (res != null) ? (res2 != null && res.eq(res2)) : (res2 == null);
        }
        public override string ToString()
        {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("crossCut=");
            // Example output: "{crossCut=true, res={rowsets=..., stmt=...}}".
            stringBuffer.append(this.getCrossCut());
            stringBuffer.append(", ");
            stringBuffer.append("res=");
            stringBuffer.append((object)this.getRes());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = TYPE_HASH;
                // The false and true constants are bitwise complements of each other, so flipping
                // the flag flips every bit of this term.
                num ^= ((!this.crossCut) ? -623886131 : 623886130);
                // Calls res.GetHashCode, which relies on res being non-null as create and setRes
                // require. ExecuteRes caches its own hash, so the call is cheap after the first
                // time.
                num ^= (this.res.GetHashCode() + 1227387216);
                // A zero result is replaced by TYPE_HASH, which keeps 0 free to mean "not cached".
                this.hash = ((num != 0) ? num : TYPE_HASH);
            }
            return this.hash;
        }
        [JavaFlags(4227076), JavaThrownExceptions(new string[]
        {
            "1;java/lang/CloneNotSupportedException;"
        })]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
