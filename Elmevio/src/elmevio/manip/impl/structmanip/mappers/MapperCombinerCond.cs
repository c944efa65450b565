/*
 * Chains two mappers: the second maps whatever the first returns. Null input, or null from the
 * first mapper, gives null without calling the second.
 */
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.structmanip.mappers {
    /** Combiner as it comes. */
    public class MapperCombinerCond : CondSelMapper {
        
        readonly CondSelMapper firstMapper;
        
        readonly CondSelMapper secondMapper;
        
        public MapperCombinerCond(CondSelMapper firstMapper, CondSelMapper secondMapper) {
            this.firstMapper = firstMapper;
            this.secondMapper = secondMapper;
        }
        
        public virtual RSCondSel tryMap(RSCondSel selOrNull) {
            if (selOrNull == null) {
                return null;
            } else {
                RSCondSel tempSel = firstMapper.tryMap(selOrNull);
                if (tempSel == null) {
                    return null;
                } else {
                    RSCondSel res = secondMapper.tryMap(tempSel);
                    return res;
                }
            }
        }
    }
}
