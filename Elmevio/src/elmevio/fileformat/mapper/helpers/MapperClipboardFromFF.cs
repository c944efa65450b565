/*
 * Converts clipboard contents read from the file format into the report-schema clipboard model. It
 * also converts file-format scalar link paths into the query types of the odl interface. The
 * public map(RSClipboardOld) tests the variant tags in order and hands each payload either to a
 * private overload of map or to a sibling mapper for parameters, queries, entity schema or values.
 * Nested records are rebuilt field by field through their create factories. All methods are static
 * and keep no state, so calls may come in any order.
 */
namespace elmevio.fileformat.mapper.helpers
{
    public class MapperClipboardFromFF
    {
        /// <summary>
        /// Rebuilds the context record that content and cut-paragraph clipboards share: params go
        /// through MapperRSFromFF and vparams through MapperRSQueryFromFF, in the positional order
        /// create expects.
        /// </summary>
        private static elmevio.reportschema.clipboard.ClipboardDataContextOld map(elmevio.fileformat.types.clipboard.ClipboardDataContextOld c)
        {
            elmevio.reportschema.clipboard.ClipboardDataContextOld ret = elmevio.reportschema.clipboard.ClipboardDataContextOld.create(elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(c.getParams()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(c.getVparams()));
            return ret;
        }
        
        /// <summary>
        /// Only the first tag test that holds decides the variant, so a value that reports several
        /// tags maps as the earliest one. A value that matches none makes the method throw the
        /// result of Err.errM(r) instead of returning.
        /// </summary>
        public static elmevio.reportschema.clipboard.RSClipboardOld map(elmevio.fileformat.types.clipboard.RSClipboardOld r)
        {
            elmevio.reportschema.clipboard.RSClipboardOld ret;
            
            if (r.isEmpty())
                ret = elmevio.reportschema.clipboard.RSClipboardOld.createEmpty();
            else if (r.isContent())
                ret = elmevio.reportschema.clipboard.RSClipboardOld.createContent(map(r.asContent()));
            else if (r.isCutPar())
                ret = elmevio.reportschema.clipboard.RSClipboardOld.createCutPar(map(r.asCutPar()));
            else if (r.isEntity())
                ret = elmevio.reportschema.clipboard.RSClipboardOld.createEntity(elmevio.fileformat.mapper.helpers.MapperErschemaFromFF.map(r.asEntity()));
            else if (r.isAttribute())
                ret = elmevio.reportschema.clipboard.RSClipboardOld.createAttribute(map(r.asAttribute()));
            else if (r.isValue())
                ret = elmevio.reportschema.clipboard.RSClipboardOld.createValue(elmevio.fileformat.mapper.helpers.MapperOdlFromFF.map(r.asValue()));
            else
                throw ocean.common.Err.errM(r);
            
            return ret;
        }
        
        /// <summary>
        /// The context goes through the private context overload above and the cut content through
        /// MapperRSFromFF, the same split the content clipboard uses.
        /// </summary>
        private static elmevio.reportschema.clipboard.CutParClipboard map(elmevio.fileformat.types.clipboard.CutParClipboard c)
        {
            elmevio.reportschema.clipboard.CutParClipboard ret = elmevio.reportschema.clipboard.CutParClipboard.create(map(c.getContext()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(c.getContent()));
            return ret;
        }
        
        private static elmevio.reportschema.clipboard.ContentClipboard map(elmevio.fileformat.types.clipboard.ContentClipboard c)
        {
            elmevio.reportschema.clipboard.ContentClipboard ret = elmevio.reportschema.clipboard.ContentClipboard.create(map(c.getContext()), elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(c.getContent()));
            return ret;
        }
        
        /// <summary>
        /// Both the entity and the attribute are converted by MapperErschemaFromFF; C# picks each
        /// overload by the static type of the getter's result.
        /// </summary>
        private static elmevio.reportschema.clipboard.AttributeClipboard map(elmevio.fileformat.types.clipboard.AttributeClipboard a)
        {
            elmevio.reportschema.clipboard.AttributeClipboard ret = elmevio.reportschema.clipboard.AttributeClipboard.create(elmevio.fileformat.mapper.helpers.MapperErschemaFromFF.map(a.getEntity()), elmevio.fileformat.mapper.helpers.MapperErschemaFromFF.map(a.getAttribute()));
            return ret;
        }
        
        /// <summary>
        /// Aggregate paths recurse into the private AggrLinkPath overload below, and simple ones go
        /// straight to MapperRSQueryFromFF. Any other tag throws the result of Err.errM(s).
        /// </summary>
        public static elmevio.odl.intf.types.query.ScalarLinkPath map(elmevio.fileformat.types.query.ScalarLinkPath s)
        {
            elmevio.odl.intf.types.query.ScalarLinkPath ret;
            
            if (s.isAggr())
                ret = elmevio.odl.intf.types.query.ScalarLinkPath.createAggr(map(s.asAggr()));
            else if (s.isSimple())
                ret = elmevio.odl.intf.types.query.ScalarLinkPath.createSimple(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(s.asSimple()));
            else
                throw ocean.common.Err.errM(s);
            
            return ret;
        }
        
        /// <summary>
        /// The link path and the aggregation kind are each converted by MapperRSQueryFromFF and
        /// passed to create in that order.
        /// </summary>
        private static elmevio.odl.intf.types.query.AggrLinkPath map(elmevio.fileformat.types.query.AggrLinkPath a)
        {
            elmevio.odl.intf.types.query.AggrLinkPath ret = elmevio.odl.intf.types.query.AggrLinkPath.create(elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(a.getLinkPath()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(a.getAggrKind()));
            return ret;
        }
    }
}
