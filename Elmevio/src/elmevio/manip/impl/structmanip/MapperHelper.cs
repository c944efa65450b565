/*
 * Rewrites a content block's modifiers and then its links through the given mapper using
 * ContentModifierRemapper, and returns the content with both replaced.
 */
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.structmanip
{
    public class MapperHelper
    {
        public static RSContent mapContentCondSel(RSContent content, CondSelMapper mapper)
        {
            elmevio.reportschema.document.RSContentModifierArray modifiers = ContentModifierRemapper.remap(content.getContentModifiers(), mapper);
            // The links below are read from the content that already carries the remapped
            // modifiers.
            content = content.setContentModifiers(modifiers);
            elmevio.reportschema.document.RSContentLinks links = ContentModifierRemapper.remap(content.getLinks(), mapper);
            content = content.setLinks(links);
            return content;
        }
    }
}
