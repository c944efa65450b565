/*
 * Converts a data context and clipboard tail collections into report-schema and query parameter
 * types. Each tail conversion starts from the type's EMPTY value and folds in every entry by
 * reassigning the result of put, keyed by the entry key.
 */
namespace elmevio.manip.impl.common
{
  public class ContextConverter
  {
    public ContextConverter()
    {}

    public static elmevio.reportschema.clipboard.ClipboardDataContextOld toClipboardDataContext(elmevio.manip.impl.types.DataContext context)
    { 
      // Only the context's params and vparams are passed on to the clipboard form.
      elmevio.reportschema.clipboard.ClipboardDataContextOld c = elmevio.reportschema.clipboard.ClipboardDataContextOld.create(context.getParams(),context.getVparams());
      return c;
    }

    public static elmevio.reportschema.document.RSEntityParams toEntityParams(elmevio.reportschema.clipboard.EntityTails tails)
    {
      elmevio.reportschema.document.RSEntityParams entityParams = elmevio.reportschema.document.RSEntityParams.EMPTY;
      
        elmevio.reportschema.clipboard.EntityTails.Entry[] tailEntries = tails.getAll();
        for (int i=0; i<tailEntries.Length; i++)
        {
          // The key doubles as the param name and the tail supplies its type; the third argument
          // is always null here.
          entityParams = entityParams.put(tailEntries[i].key, elmevio.reportschema.document.RSEntityParam.create(tailEntries[i].key, tailEntries[i].value.getTailType(), null));
        }
      return entityParams;
    }

    private static elmevio.odl.intf.types.query.RSQueryValueParams toValueParams(elmevio.reportschema.clipboard.ValueTails tails)
    {
      elmevio.odl.intf.types.query.RSQueryValueParams valueParams = elmevio.odl.intf.types.query.RSQueryValueParams.EMPTY;

        elmevio.reportschema.clipboard.ValueTails.Entry[] tailEntries = tails.getAll();
        for (int i=0; i<tailEntries.Length; i++)
        {
          // The tail's list flag travels with its type, so list-valued tails stay list-valued.
          valueParams = valueParams.put(tailEntries[i].key, elmevio.odl.intf.types.query.ParamDataType.create(tailEntries[i].value.getTailType(), tailEntries[i].value.getIsList()));
        }
      return valueParams;
    }
  }
}
