/*
 * Adds report parameters and picks parameter names that are not yet taken. updateReportParams
 * walks a remapper array and adds an entity parameter or a value parameter for each add action,
 * then writes both collections back onto the report in one chain. createNewKeyName relies on
 * isNameInParams, which tests a candidate against both the keys and the values of an AllParams
 * set, and appends a growing counter until the candidate is free.
 */
namespace elmevio.manip.impl.data
{
    public class ContentRefUpdater
    {
        public ContentRefUpdater()
        {
        }

        public new virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }

        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        public static elmevio.reportschema.document.ReportSchema updateReportParams(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.SelectedRemapperArray remapper)
        {
            elmevio.reportschema.document.RSEntityParams entities = report.getEntityParams();
            elmevio.odl.intf.types.query.RSQueryValueParams values = report.getValueParams();
            
            elmevio.manip.impl.types.AllParams rNewKeyParams = elmevio.manip.impl.common.helpers.DataEnvHelpers.getAllParams(entities, values);
            
            // Each entry is checked for both action kinds independently, and entries of other
            // kinds add nothing.
            for (int i = 0; i < remapper.size(); i++)
            {
                if (remapper.get(i).getAction().isAddParam())
                {
                    elmevio.reportschema.AddParamAction action = remapper.get(i).getAction().asAddParam();
                    // The entity serves both as the map key and as the first argument of the new
                    // RSEntityParam, with getRef as its reference and null as its third argument.
                    entities = entities.put(action.getEntity(), elmevio.reportschema.document.RSEntityParam.create(action.getEntity(), action.getRef(), null));
                    rNewKeyParams = rNewKeyParams.put(action.getEntity(), action.getEntity());
                }
                
                if (remapper.get(i).getAction().isAddVParam())
                {
                    elmevio.reportschema.AddVParamAction action = remapper.get(i).getAction().asAddVParam();
                    // Value params are keyed by name and record the data type together with
                    // whether the param takes a list.
                    values = values.put(action.getName(), elmevio.odl.intf.types.query.ParamDataType.create(action.getType(), action.getIsList()));
                    rNewKeyParams = rNewKeyParams.put(action.getName(), action.getName());
                }
            }
            
            // The collections were only rebound to local variables above, so this chain is what
            // places them on the returned report.
            elmevio.reportschema.document.ReportSchema temp = report.setEntityParams(entities).setValueParams(values);
            return temp;
        }
        
        public static string createNewKeyName(elmevio.manip.impl.types.AllParams @params, string entKey)
        {
            string temp;
            // The bare key is returned when it is free. Otherwise a space and a counter starting
            // at 1 are appended until a free name is found; with "Order" and "Order 1" taken, the
            // result is "Order 2".
            if (!isNameInParams(@params, entKey))
            {
                temp = entKey;
            }
            else
            {
                int i = 1;
                for (;;)
                {
                    if (!isNameInParams(@params, new java.lang.StringBuffer().append(new java.lang.StringBuffer().append(entKey).append(" ").ToString()).append(i).ToString()))
                    {
                        temp = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append(entKey).append(" ").ToString()).append(i).ToString();
                        break;
                    }
                    i++;
                }
            }
            
            return temp;
        }

        private static bool isNameInParams(elmevio.manip.impl.types.AllParams @params, string entKey)
        {
            elmevio.manip.impl.types.AllParams.Entry[] all = @params.getAll();

            for (int i = 0; i < all.Length; i++)
            {
                // A name counts as taken if it equals either the value or the key of any entry.
                if (all[i].value.Equals(entKey) ||
                    all[i].key.Equals(entKey))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
