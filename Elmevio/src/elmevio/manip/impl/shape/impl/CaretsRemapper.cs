/*
 * Runs a CaretMapper over both ends of each dual caret, beginning then end, and writes the pair
 * back at the same index, so the count and order stay the same. An empty array is returned as
 * given.
 */
using elmevio.reportschema;
using elmevio.manip.impl;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.manip.impl.err;
using elmevio.manip.impl.shape;
using elmevio.manip.impl.shape.impl;
using elmevio.manip.impl.shape.intf;
using elmevio.manip.impl.shape.mappers;
namespace elmevio.manip.impl.shape.impl
{
	public class CaretsRemapper
	{
        public static RSDualCaretArray remap(RSDualCaretArray carets, CaretMapper mapper)
        {

            for (int i = 0; i < carets.size(); i++)
            {
                RSDualCaret dc = RSDualCaret.create(mapper.map(carets.get(i).getBeg()),
                                                    mapper.map(carets.get(i).getEnd()));
                carets = carets.put(i, dc);
            }
            return carets;
        }
	}
}
