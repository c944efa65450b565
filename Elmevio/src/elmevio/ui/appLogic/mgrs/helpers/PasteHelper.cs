/*
 * Checks used when pasting: whether a function reference names a table-valued function, and
 * whether a remapper selection is a single function mapping. It also replaces the arguments of a
 * function held in the clipboard.
 */
namespace elmevio.ui.appLogic.mgrs.helpers
{
    using elmevio.reportschema.clipboard;
    using elmevio.odl.intf.types.query;
    using elmevio.reportschema;
    using elmevio.odl.intf.types.erschema;
    using ocean.common;

    public class PasteHelper : object
    {
        /// <summary>
        /// A name missing from the schema counts as not a table function. Simple and unknown return
        /// types give false, table gives true, and any other kind throws.
        /// </summary>
        public static bool isTableFun(FunctionRef @ref, ERSchema schema)
        {
            Function fun = schema.getFunctions().tryGet(@ref.getFn());
            if (fun == null)
            {
                return false;
            }

            ReturnType rType = fun.getReturnType();
            if (rType.isSimple() || rType.isUnknown())
            {
                return false;
            }
            else if (rType.isTable()) return true;
            else throw Err.errM(rType);
        }

        /// <summary>
        /// True only for exactly one selected remapper whose action is a function. An empty or
        /// multi-item selection gives false without any action being examined.
        /// </summary>
        public static bool isFunctionMapping(SelectedRemapperArray sarr)
        {
            if (sarr.size() != 1)
            {
                return false;
            }
            RemapperAction action = sarr.get(0).getAction();

            if (action.isAddParam() || action.isAddOptParam() || action.isLinkTo() || action.isDomainAll() || action.isIterGroup() || action.isAddVParam()
                || action.isLinkToValue())
            {
                return false;
            }
            else if(action.isFunction()) return true;
            else throw Err.errM(action);
        }

        /// <summary>
        /// Only an entity-part clipboard holding a function changes, and for it a new clipboard is
        /// built with args set. Empty, content, value, attribute and entity clipboards come back as
        /// the same object, and any other kind throws.
        /// </summary>
        public static RSClipboard setFunctionArgs(RSClipboard clip, ValueExprs args)
        {
            if (clip.isEmpty() || clip.isContent() || clip.isValue())
            {
                return clip;
            }
            if (clip.isEntityPart())
            {
                EntityPart ep = clip.asEntityPart();
                if (ep.isFun())
                {
                    FunctionClipboardExt fn = ep.asFun();
                    RSClipboard resUI = RSClipboard.createEntityPart(EntityPart.createFun(fn.setArgs(args)));
                    return resUI;
                }
                else if (ep.isAttr())
                {
                    return clip;
                }
                else if (ep.isEntity())
                {
                    return clip;
                }
                else throw Err.errM(ep);
            }
            else throw Err.errM(clip);
        }
    }
}
