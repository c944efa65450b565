/*
 * Turns report-schema clipboard values back into their file-format counterparts, the reverse of
 * MapperClipboardFromFF. It uses the same tag dispatch, with the ToFF sibling mappers in place of
 * the FromFF ones. Only map(RSClipboardOld) is public; the private overloads rebuild the context,
 * content, cut-paragraph and attribute payloads, and nothing is kept between calls.
 */
namespace elmevio.fileformat.mapper.helpers
{
    public class MapperClipboardToFF
    {
        /// <summary>
        /// Params go through MapperRSToFF and vparams through MapperRSQueryToFF, matching the
        /// positional order of create.
        /// </summary>
        private static elmevio.fileformat.types.clipboard.ClipboardDataContextOld map(elmevio.reportschema.clipboard.ClipboardDataContextOld c)
        {
            elmevio.fileformat.types.clipboard.ClipboardDataContextOld ret = elmevio.fileformat.types.clipboard.ClipboardDataContextOld.create(elmevio.fileformat.mapper.helpers.MapperRSToFF.map(c.getParams()), elmevio.fileformat.mapper.helpers.MapperRSQueryToFF.map(c.getVparams()));
            return ret;
        }
        
        /// <summary>
        /// Tags are tested in the same order as in the reverse mapper, and each variant becomes the
        /// file-format variant of the same name. An unmatched tag throws the result of Err.errM(r).
        /// </summary>
        public static elmevio.fileformat.types.clipboard.RSClipboardOld map(elmevio.reportschema.clipboard.RSClipboardOld r)
        {
            elmevio.fileformat.types.clipboard.RSClipboardOld ret;
            
            if (r.isEmpty())
                ret = elmevio.fileformat.types.clipboard.RSClipboardOld.createEmpty();
            else if (r.isContent())
                ret = elmevio.fileformat.types.clipboard.RSClipboardOld.createContent(map(r.asContent()));
            else if (r.isCutPar())
                ret = elmevio.fileformat.types.clipboard.RSClipboardOld.createCutPar(map(r.asCutPar()));
            else if (r.isEntity())
                ret = elmevio.fileformat.types.clipboard.RSClipboardOld.createEntity(elmevio.fileformat.mapper.helpers.MapperErschemaToFF.map(r.asEntity()));
            else if (r.isAttribute())
                ret = elmevio.fileformat.types.clipboard.RSClipboardOld.createAttribute(map(r.asAttribute()));
            else if (r.isValue())
                ret = elmevio.fileformat.types.clipboard.RSClipboardOld.createValue(elmevio.fileformat.mapper.helpers.MapperOdlToFF.map(r.asValue()));
            else
                throw ocean.common.Err.errM(r);
            
            return ret;
        }
        
        /// <summary>
        /// Like the content overload below, this builds the pair from the context overload and
        /// MapperRSToFF for the content.
        /// </summary>
        private static elmevio.fileformat.types.clipboard.CutParClipboard map(elmevio.reportschema.clipboard.CutParClipboard c)
        {
            elmevio.fileformat.types.clipboard.CutParClipboard ret = elmevio.fileformat.types.clipboard.CutParClipboard.create(map(c.getContext()), elmevio.fileformat.mapper.helpers.MapperRSToFF.map(c.getContent()));
            return ret;
        }
        
        private static elmevio.fileformat.types.clipboard.ContentClipboard map(elmevio.reportschema.clipboard.ContentClipboard c)
        {
            elmevio.fileformat.types.clipboard.ContentClipboard ret = elmevio.fileformat.types.clipboard.ContentClipboard.create(map(c.getContext()), elmevio.fileformat.mapper.helpers.MapperRSToFF.map(c.getContent()));
            return ret;
        }
        
        /// <summary>
        /// Entity and attribute both go through MapperErschemaToFF, with the overload chosen by the
        /// static type of each getter.
        /// </summary>
        private static elmevio.fileformat.types.clipboard.AttributeClipboard map(elmevio.reportschema.clipboard.AttributeClipboard a)
        {
            elmevio.fileformat.types.clipboard.AttributeClipboard ret = elmevio.fileformat.types.clipboard.AttributeClipboard.create(elmevio.fileformat.mapper.helpers.MapperErschemaToFF.map(a.getEntity()), elmevio.fileformat.mapper.helpers.MapperErschemaToFF.map(a.getAttribute()));
            return ret;
        }
    }
}
