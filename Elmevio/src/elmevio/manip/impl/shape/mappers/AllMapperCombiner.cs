/*
 * Chains two mappers so that each page-break pointer and each caret passes through the first
 * mapper and then the second, in that fixed order.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.manip.impl.shape.intf;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

namespace elmevio.manip.impl.shape.mappers {
    [JavaInterfaces("1;elmevio/manip/impl/shape/intf/AllMapper;")]
    public class AllMapperCombiner : AllMapper {
        
        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull) {
            RSLinePtr result;
            if (pBrOrNull == null) {
                result = null;
            } else {
                // A null from the first mapper means the pointer has no image, so the second
                // mapper is skipped and null is returned.
                RSLinePtr tmp = ((PageBreakMapper)this.firstMapper).tryMap(pBrOrNull);
                if (tmp == null) {
                    result = null;
                } else {
                    result = ((PageBreakMapper)this.secondMapper).tryMap(tmp);
                }
            }
            return result;
        }
        
        public virtual RSCaret map(RSCaret sel) {
            // Unlike tryMap, a null caret is rejected rather than passed through; the first
            // mapper's output feeds the second directly.
            Err.ensure(sel != null);
            RSCaret result = ((CaretMapper)this.secondMapper).map(((CaretMapper)this.firstMapper).map(sel));
            return result;
        }
        
        /// <summary>
        /// The order of these two fields decides which mapping is applied first.
        /// </summary>
        readonly AllMapper firstMapper;
        
        readonly AllMapper secondMapper;
        
        public AllMapperCombiner(AllMapper firstMapper, AllMapper secondMapper) {
            this.firstMapper = firstMapper;
            this.secondMapper = secondMapper;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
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
    }
}
