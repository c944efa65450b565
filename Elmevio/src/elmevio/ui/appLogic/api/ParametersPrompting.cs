/*
 * Decides which report parameters still need a prompt dialog. Parameters the caller already
 * supplied are removed by name, the dialog is shown only if any remain, and its answers are joined
 * with the supplied arguments.
 */
using System;
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.lang;

namespace elmevio.ui.appLogic.api
{
    // Wrapper class of ParamsPromptDialog's functionalities.
    public class ParametersPrompting
    {
        public static RSQueryArgs promptParameters(RSQueryValueParams valueParams, RSEntityParams entityParams, ODDLDataSource ds, 
                                                   ODDLSchema oddl, RSQueryArgs initQueryArgs, RSQueryArgs passedQueryArgs, Dictionary dictionary,
                                                   CompsFactory cFactory, ParentComp parentComp, UFNames ufn, 
                                                   SchemaPrivileges privilegesOrNull) 
        {
            // Each passed argument name is removed from both the value and the entity parameter
            // maps, so a supplied name is never prompted.
            for (int i = 0; i < passedQueryArgs.size(); i++){
                String argName = elmevio.odl.intf.types.query.RSQueryArgHelper.getArgName(passedQueryArgs.get(i));
                valueParams = removeArg(argName, valueParams);
                entityParams = removeArg(argName, entityParams);
            }
            RSQueryArgs result;
            // With nothing left to ask, the passed arguments are returned as they are and no
            // dialog is shown.
            if (valueParams.size() == 0 && entityParams.size() == 0) {
                result = passedQueryArgs;
            } else {
                RSQueryArgs promptArgs = ParamsPromptDialog.show(initQueryArgs, entityParams, valueParams, ds, oddl, cFactory, 
                                            parentComp, dictionary, ufn, privilegesOrNull, false /*all 'null allowed entity' props set to false*/);
                // Prompted arguments come first and the passed ones follow; initQueryArgs is only
                // handed to the dialog.
                result = promptArgs.concat(passedQueryArgs);
            }
            return result;
        }

        /// <summary>
        /// Returns the map unchanged when the name is absent, otherwise the map returned by remove.
        /// </summary>
        private static RSQueryValueParams removeArg(String argName, RSQueryValueParams valueParams)
        {
            ParamDataType par = valueParams.tryGet(argName);
            if (par != null) valueParams = valueParams.remove(argName);
            return valueParams;
        }

        private static RSEntityParams removeArg(String argName, RSEntityParams entityParams)
        {
            elmevio.reportschema.document.RSEntityParam par = entityParams.tryGet(argName);
            if (par != null) entityParams = entityParams.remove(argName);
            return entityParams;
        }
    }
}
