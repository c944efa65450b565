/*
 * Drives the query-parameter UI: the prompt-all and refresh-data actions, the parameter wizard and
 * parameter removal. State is read from three models: docM holds a DocumentOption, logicM an
 * ExtLogic and logicDocM a LogicDoc. Every change goes out through docMM or logicMM rather than
 * being applied here. PromptAllEnabledFilter enables the prompt-all action from docM and logicM,
 * and its PromptAllProc merges the prompt dialog's arguments into the document's existing ones.
 * doShowParamsDialog first checks canDisplayDialog, then seeds the wizard from the report schema
 * and applies its result in a single docMM call.
 */
using elmevio.logic.factory;
using elmevio.logic.intf;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using elmevio.ufn.helpers;
using elmevio.reportschema.document;
using elmevio.ui.framework;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.ctrls.exprcreator;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.lang;
using elmevio.ui.appLogic.mgrs.types;
using ocean.models;
using ocean.common;

namespace elmevio.ui.appLogic.mgrs
{
    //Parameters UI management
    public class OddlParamsMgr
    {
        private readonly ParentComp parentComp;
        private readonly CompsFactory cFactory;
        private readonly Model docM;
        private readonly DocumentCmd.MMIntf docMM;
        
        private readonly Model logicM;
        private readonly LogicCmd.MMIntf logicMM;
            
        private readonly ODDLDataSource dataSource;
        private readonly EntityFunc entityFunc;
        private readonly RSQueryExtractorIntf queryExtractor;
        private readonly Dictionary dictionary;
        
        /// <summary>
        /// Forwarded unchanged to OddlParamsWizard.show and not otherwise consulted here.
        /// </summary>
        private readonly bool userMode;
        
        /// <summary>
        /// Runs the caller-supplied refreshDataProc under the refreshEnabled model with F5 as its
        /// shortcut; this class does not decide when a refresh is possible.
        /// </summary>
        public readonly Action refreshDataAction;   //refresh db
        public readonly Action promptAllParamsAction;
        
        private readonly Model logicDocM;
        private readonly ExpressionCreatorFactory ecFactory;
        private readonly ExprTextFunc efunc;
        
        public OddlParamsMgr(ParentComp pc, CompsFactory cFactory, ExpressionCreatorFactory ecFactory, ExprTextFunc efunc, Model docM, DocumentCmd.MMIntf docMM,  Model logicM, LogicCmd.MMIntf logicMM,  Model enabled, Model refreshEnabled, ODDLDataSource dataSource, EntityFunc entityFunc, Model logicDocM, Proc refreshDataProc, Dictionary dictionary, bool userMode)
        {
            this.parentComp = pc;
            this.cFactory = cFactory;
            this.ecFactory = ecFactory;
            this.efunc = efunc;
            
            this.docM = docM;
            this.docMM = docMM;
            this.logicM = logicM;
            this.logicMM = logicMM;
            this.dataSource = dataSource;
            this.entityFunc = entityFunc;
            this.logicDocM = logicDocM;
            
            // The query extractor is created here rather than passed in, so each manager has its
            // own instance.
            this.queryExtractor = LogicFactory.createQueryExtractor();
            this.dictionary = dictionary;
            this.userMode = userMode;
            
            // Prompt-all has no image and no shortcut; its enabled model is built from docM and
            // logicM.
            promptAllParamsAction =
                OddlParamsMgr.createAction(this.createPromptAllProc(),     
                    dictionary.getOddlPromptAllParams(), 
                    -1, 
                    this.createPromptAllEnabledM(),
                    Shortcut.createNone());
            
            refreshDataAction = 
                OddlParamsMgr.createAction(refreshDataProc,
                    dictionary.getRefreshDataName(),
                    -1,
                    refreshEnabled,
                    Shortcut.createF5());
        }

        private Model createPromptAllEnabledM()
        {
            // Model order matters, because PromptAllEnabledFilter reads index 0 as the
            // DocumentOption and index 1 as the ExtLogic.
            return new MultiFilterModel(
                            new Model[]{this.docM, this.logicM},
                            new PromptAllEnabledFilter(this)
                        );
        }
        
        private Proc createPromptAllProc()
        {
            return new PromptAllProc(this);
        }
        
        
        /// <summary>
        /// Returns null when logic is None and throws for any option that is neither None nor
        /// Logic, so callers need only a null check.
        /// </summary>
        private ReportSchema tryGetReportSchema()
        {
            LogicOption logicOpt = this.getLogicOption();
            if(logicOpt.isNone()) {
                return null;
            } else if(logicOpt.isLogic()) {
                return logicOpt.asLogic().getRs();
            } else {
                throw Err.errM(logicOpt);
            }
        }
        
        
        /// <summary>
        /// Unlike MarginMgr.createAction, this takes a shortcut and always passes null as the
        /// selected model.
        /// </summary>
        private static Action createAction(Proc handle, Model labelM, int image, Model enabled, Shortcut shortcut)
        {
            return new Action(
                handle,
                image == -1 ? ImageHelper.EMPTY : ImageHelper.getImage(image),
                shortcut,
                labelM,
                enabled,
                null
            );
        }
        
        
        /// <summary>
        /// Decides from the document's ODDL state whether the wizard may open. Online,
        /// no-data-source and offline normal or error states allow it. Offline retrieving shows a
        /// failure message box and returns false, and any other state throws. A None logic throws
        /// with the message that the action is disabled.
        /// </summary>
        private bool canDisplayDialog(LogicOption logicOpt, elmevio.logic.intf.appliers.DocumentOption docOpt)
        {
            if(logicOpt.isLogic()) {
                ODDLState oddlState = ODDLHelper.getODDLState(docOpt);
                if(oddlState.isOffline()) {
                    OfflineState state = oddlState.asOffline();
                    if(state.isNormal() || state.isError())
                    {
                        return true;
                    }
                    else if(state.isRetrieving()) {
                        // Retrieving is the one state that blocks the dialog with user feedback
                        // instead of an exception.
                        this.showError(dictionary.getFailureCaption(), dictionary.getRetrievingOddl());
                        return false;
                    }
                    else
                    {
                        throw Err.errM(state);
                    }
                } else if (oddlState.isOnline()) {
                    return true;
                }
                else if (oddlState.isNoDataSource())
                {
                    return true;
                }
                else
                {
                    throw Err.err();
                }
            } else if(logicOpt.isNone()) {
                throw Err.err("Action is disabled");
            } else {
                throw Err.err();
            }
        }
        
        
        /// <summary>
        /// Opens the parameter wizard once canDisplayDialog allows it; entOrNull and keyOrNull go
        /// to the wizard unchanged.
        /// </summary>
        public virtual void doShowParamsDialog(EntityRef entOrNull, ODDLParamKey keyOrNull)
        {
            LogicOption logicOpt = this.getLogicOption();
            elmevio.logic.intf.appliers.DocumentOption docOpt = 
                            (elmevio.logic.intf.appliers.DocumentOption)docM.get();
            
            bool result = this.canDisplayDialog(logicOpt, docOpt);
            if(result == false) {
                return;
            }
            
            // The change dictionaries start from the schema's current parameters, each entry keyed
            // by its existing name, so the wizard edits from the current state.
            elmevio.logic.intf.types.EntityParamChangesDict entityParamsChanges = this.createEntityParamChanges(logicOpt.asLogic().getRs().getEntityParams());
            elmevio.logic.intf.types.ValueParamChangesDict valueParamsChanges = this.createValueParamChanges(logicOpt.asLogic().getRs().getValueParams());
            
            // The document's current query arguments seed the wizard, which reports back which
            // arguments to update and which to keep.
            elmevio.odl.intf.types.query.RSQueryArgs argsToUpdate = docOpt.tryGetDocument().getQueryArgs();
            
            // Schema and state are passed as models derived from docM rather than as values read
            // once here.
            ParamsWithArgsOption option = 
                OddlParamsWizard.show(
                        this.parentComp,
                        this.cFactory,
                        this.ecFactory,
                        this.efunc,
                        OddlParamsMgr.createODDLSchemaM(this.docM),
                        OddlParamsMgr.createODDLStateM(this.docM),
                        argsToUpdate,
                        entityParamsChanges,
                        valueParamsChanges,
                        logicDocM,
                        dictionary,
                        entOrNull,
                        keyOrNull,
                        OddlParamsMgr.getUFNames(logicM),
                        this.userMode,
                        this.dataSource
                    );
            if(option.isValue()) {
                ParamsWithArgs paramsWithArgs = option.asValue();
                // Arguments and the new entity and value parameters are applied together in one
                // setODDLArgsAndParams call, with the parameters wrapped as a SetODDLParams logic
                // command.
                this.docMM.setODDLArgsAndParams(
                    paramsWithArgs.getArgs(), 
                    paramsWithArgs.getArgsToUpdate(),
                    paramsWithArgs.getArgsNotToUpdate(),
                    elmevio.logic.intf.appliers.LogicCmd.createSetODDLParams(
                            elmevio.logic.intf.appliers.ODDLParams.create(
                                paramsWithArgs.getQparams(), 
                                paramsWithArgs.getVparams()
                            )
                        )
                );
                
            } else if(option.isNone())
            {
                //do nothing, the user has canceld or closed the dialog. 
            }
            else
            {
                throw Err.errM(option);
            }
        }
        
        /// <summary>
        /// Each call builds a new FilterModel that maps the DocumentOption in docM to its server
        /// ODDL state.
        /// </summary>
        private static Model createODDLStateM(Model docM)
        {
            Filter oddlStateFilter = new ODDLStateFilter();
            
            return new FilterModel(docM, oddlStateFilter);
        }
        
        private static Model createODDLSchemaM(Model docM)
        {
            Filter oddlValueFilter = new ODDLSchemaFilter();
            return new FilterModel(docM, oddlValueFilter);
        }
        
        
        /// <summary>
        /// Falls back to a 5000-row limit when there is no document or the document carries no
        /// limit; for example, a null from tryGetDataLimit yields DataLimit.createRowLimit(5000).
        /// </summary>
        private static DataLimit getDataLimit(DocumentOption docOpt)
        {
            elmevio.logic.intf.appliers.Document document = docOpt.tryGetDocument();
            DataLimit limit = document != null ? 
                            document.tryGetDataLimit() : null;
            return limit != null ? limit : DataLimit.createRowLimit(5000);
        }
        
        /// <summary>
        /// Error box with a single OK button; the title and message are models, so callers pass
        /// dictionary entries directly.
        /// </summary>
        private void showError(Model titleM, Model messageM)
        {
            MsgBox.show(
                    this.parentComp,
                    this.cFactory,
                    MsgBoxIcon.createERROR(),
                    titleM,
                    messageM,
                    ButtonsConsts.OK,
                    this.dictionary
            );
        }
        
        /// <summary>
        /// Assumes logicM holds an ExtLogic, so any other value fails the cast.
        /// </summary>
        private elmevio.logic.intf.appliers.LogicOption getLogicOption()
        {
            return ((elmevio.logic.intf.appliers.ExtLogic)logicM.get()).getLogicOption();
        }
        
        private elmevio.odl.intf.types.query.RSQueryValueParams getValueParams(elmevio.logic.intf.appliers.Logic logic)
        {
            return logic.getRs().getValueParams();
        }
        
        private elmevio.reportschema.document.RSEntityParams getEntityParams(elmevio.logic.intf.appliers.Logic logic)
        {
            return logic.getRs().getEntityParams();
        }
        
        /// <summary>
        /// Returns entName when the params have no such key, otherwise the first free name formed
        /// by appending a space and a counter starting at 1. Example: with Orders and Orders 1
        /// present, Orders yields Orders 2. The loop has no upper bound and stops only on a free
        /// name.
        /// </summary>
        private string generateUniqueName(elmevio.reportschema.document.RSEntityParams qparams, string entName)
        {
            if(!this.isInsideParams(qparams, entName))
            {
                return entName;
            }

            for(int i = 1; ; i ++) {
                if(!this.isInsideParams(qparams, entName + " " + i))
                {
                    return entName + " " + i;
                }
            }
        }
        
        private bool isInsideParams(elmevio.reportschema.document.RSEntityParams qparams, string entName)
        {
            return qparams.hasKey(entName);
        }
        
        private elmevio.logic.intf.types.ValueParamChangesDict createValueParamChanges(elmevio.odl.intf.types.query.RSQueryValueParams @params)
        {
            elmevio.odl.intf.types.query.RSQueryValueParams.Entry[] all = @params.getAll();
            elmevio.logic.intf.types.ValueParamChangesDict result = elmevio.logic.intf.types.ValueParamChangesDict.EMPTY;
            for (int i = 0; i < all.Length; i++) {
                elmevio.odl.intf.types.query.RSQueryValueParams.Entry entry = all[i];
                ocean.common.Err.errN(entry);
                // The entry key is passed as both the first and the last argument, along with the
                // value's simple type and list.
                result = result.put(elmevio.logic.intf.types.ValueParamChanges.create(entry.key, entry.value.getSimpleType(), entry.value.getList(), entry.key));
            }
            return result;
        }
        
        private elmevio.logic.intf.types.EntityParamChangesDict createEntityParamChanges(elmevio.reportschema.document.RSEntityParams @params)
        {
            elmevio.reportschema.document.RSEntityParams.Entry[] all = @params.getAll();
            elmevio.logic.intf.types.EntityParamChangesDict result = elmevio.logic.intf.types.EntityParamChangesDict.EMPTY;
            for (int i = 0; i < all.Length; i++) {
                elmevio.reportschema.document.RSEntityParams.Entry entry = all[i];
                ocean.common.Err.errN(entry);
                // As with value params, the key is passed twice, together with the entity value
                // and its display expression.
                result = result.put(elmevio.logic.intf.types.EntityParamChanges.create(entry.key, entry.value, entry.value.tryGetDisplayExpr(), entry.key));
            }
            return result;
        }
        
        
        /// <summary>
        /// Delegates directly to logicMM, with no confirmation or state check here.
        /// </summary>
        public virtual void removeOddlParam(ODDLParamKey key)
        {
            this.logicMM.removeOddlParam(key);
        }

        private static UFNames getUFNames(Model logicM)
        {
                // Reads the user-function list from the ExtLogic in logicM and passes it through
                // UFNHelpers.getEnhancedUFNames for the wizard.
                return UFNHelpers.getEnhancedUFNames(((ExtLogic)logicM.get()).getUfs());
        }

        public class PromptAllEnabledFilter : MultiFilter
        {
            private readonly OddlParamsMgr owner;

            public PromptAllEnabledFilter(OddlParamsMgr owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Returns java.lang.Boolean objects because the model value is an object. Returns
            /// FALSE when there is no document, when logic is None, or when the schema has no
            /// entity or value parameters; for example, 0 entity and 2 value params give 2 &gt; 0,
            /// so the result is TRUE. An option that is neither None nor Logic throws.
            /// </summary>
            public virtual object filter(object[] os)
            {
                elmevio.logic.intf.appliers.DocumentOption docOpt 
                    = (elmevio.logic.intf.appliers.DocumentOption)os[0];
                ocean.common.Err.errN(docOpt);
                if(docOpt.tryGetDocument() == null)
                {
                    return java.lang.Boolean.FALSE;
                }
                
                elmevio.logic.intf.appliers.ExtLogic extLogic 
                    = (elmevio.logic.intf.appliers.ExtLogic)os[1];
                ocean.common.Err.errN(extLogic);
                LogicOption logicOpt = extLogic.getLogicOption();
                if(logicOpt.isNone())
                {
                    return java.lang.Boolean.FALSE;
                }
                else if(logicOpt.isLogic())
                {
                    elmevio.reportschema.document.ReportSchema rs = logicOpt.asLogic().getRs();
                    bool hasAnyParams = rs.getEntityParams().size() + rs.getValueParams().size() > 0;
                    if(!hasAnyParams)
                    {
                        return java.lang.Boolean.FALSE;
                    }
                }
                else
                {
                    throw Err.errM(this);
                }
           
                return java.lang.Boolean.TRUE;
            }
        }

        public class PromptAllProc : Proc
        {
            private readonly OddlParamsMgr owner;

            public PromptAllProc(OddlParamsMgr owner)
            {
                this.owner = owner;
            }

            public virtual void run()
            {
                // Exits without any message when there is no document or report schema; otherwise
                // it shows ParamsPromptDialog and writes the merged arguments back through docMM.
                elmevio.logic.intf.appliers.DocumentOption docOpt = (elmevio.logic.intf.appliers.DocumentOption)this.owner.docM.get();
                
                elmevio.logic.intf.appliers.Document doc = docOpt.tryGetDocument();
                elmevio.reportschema.document.ReportSchema rs = this.owner.tryGetReportSchema();
                if(rs == null || doc == null)
                {
                    return;
                }
                
                // User functions come from logicDocM here, whereas the wizard path reads them from
                // logicM.
                LogicDoc logicDoc = (LogicDoc) this.owner.logicDocM.get();
                UFNames ufNames = logicDoc.getUfs().getNames();
                
                // ODDLSchemaFilter stops at getSchema() of the ODDL value; this path goes one
                // level further, to the ODDLSchema itself.
                ODDLSchema schema 
                    = ODDLHelper.getODDLValue(docOpt)
                        .getSchema()
                        .getSchema();
                
                elmevio.odl.intf.types.query.RSQueryArgs initArgs = doc.getQueryArgs();
                elmevio.odl.intf.types.query.RSQueryArgs args = 
                        ParamsPromptDialog.show(
                            initArgs,
                            rs.getEntityParams(),
                            rs.getValueParams(),
                            this.owner.dataSource, 
                            schema,
                            OddlParamsMgr.createODDLStateM(this.owner.docM), 
                            this.owner.cFactory,
                            this.owner.parentComp,
                            this.owner.dictionary,
                            ufNames,
                            logicDoc.getUfs().tryGetPrivileges(),
                            true
                        );
                // Each returned argument replaces the argument of the same name in initArgs. A
                // returned argument whose name is not already in initArgs is not added, and the
                // original order is kept.
                for (int i = 0; i < args.size(); i++) 
                {
                    elmevio.odl.intf.types.query.RSQueryArg arg =  args.get(i);
                    
                    initArgs = this.replaceArgValue(initArgs, arg);
                }

                // Every entity parameter's name is marked as not to update, whatever the dialog
                // returned.
                ArgNamesDict argsNotToUpdate = this.getArgsNotToUpdate(rs.getEntityParams());

                this.owner.docMM.setODDLArgsAndArgsNotToUpdate(initArgs, argsNotToUpdate);
            }
            
            /// <summary>
            /// Builds an ArgNamesDict holding an ArgName for each entity parameter key; with no
            /// entity params the result stays ArgNamesDict.EMPTY.
            /// </summary>
            private ArgNamesDict getArgsNotToUpdate(RSEntityParams entityParams)
            {
                ArgNamesDict ant = ArgNamesDict.EMPTY;
                //loop over ent params
                foreach (RSEntityParams.Entry entry in entityParams.getAll()) 
                {
                    ocean.common.Err.errN(entry);
                    ant = ant.put(ArgName.create(entry.key));
                }
                return ant;
            }
            
            /// <summary>
            /// Rebuilds the list in order, swapping in toReplace wherever an argument's name
            /// matches. Example: [a=1, b=2] with b=5 gives [a=1, b=5]; when no name matches, the
            /// result has the same arguments as the input.
            /// </summary>
            private elmevio.odl.intf.types.query.RSQueryArgs replaceArgValue(elmevio.odl.intf.types.query.RSQueryArgs initArgs, elmevio.odl.intf.types.query.RSQueryArg toReplace)
            {
                elmevio.odl.intf.types.query.RSQueryArgs retAnt = elmevio.odl.intf.types.query.RSQueryArgs.EMPTY;
                
                for (int i = 0; i < initArgs.size() ; i++) 
                {
                    elmevio.odl.intf.types.query.RSQueryArg arg = initArgs.get(i);
                    
                    if(elmevio.odl.intf.types.query.RSQueryArgHelper.getArgName(arg).Equals(elmevio.odl.intf.types.query.RSQueryArgHelper.getArgName(toReplace)))
                    {
                        retAnt = retAnt.add(toReplace);
                    } 
                    else 
                    {
                        retAnt = retAnt.add(arg);
                    }
                }
                
                return retAnt;
            }
        }

        public class ODDLStateFilter : Filter
        {
            public virtual object filter(object o)
            {
                DocumentOption docOpt = (DocumentOption)o;
                // Walks from the DocumentOption through its store and server state to the ODDL
                // state, returned as an object for the FilterModel.
                object result = docOpt.getStore().getServerState().getOddlState();
                return result;
            }
        }

        public class ODDLSchemaFilter : Filter
        {
            public virtual object filter(object o)
            {
                DocumentOption docOpt = (DocumentOption)o;
                return ODDLHelper.getODDLValue(docOpt).getSchema();
            }
        }
    }
}
