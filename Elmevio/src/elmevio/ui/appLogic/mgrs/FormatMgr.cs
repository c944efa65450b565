/*
 * Wires the paragraph-settings command into the UI. The constructor stores the models and helpers
 * it is given, and builds showParDialogAction around a ShowParDialogProc, so running the action
 * calls doShowParDialog. That method reads the current logic option from logicM and acts only when
 * a logic is loaded. It then takes the page size from the report schema, checks that a border
 * style can be obtained and shows ParSettingsDialog with the style held in styleM. Any change the
 * dialog returns is forwarded to logicMM.changeParSettings.
 */
using ocean.common;
using ocean.models;
using elmevio.ui.framework;
using elmevio.ui.compLib.@base;
using elmevio.ui.elmevioCompLib.@base;

namespace elmevio.ui.appLogic.mgrs
{
    public class FormatMgr
	{
		//Hodnoty predavane z App do FormatMgr
		private readonly Model enabled;
		private readonly Model borderM;
		private readonly BorderMM borderMM;
		private readonly Model logicM;
		private readonly Model styleM;
        private readonly elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly ElmevioCompsFactory gFactory;
		private readonly elmevio.ui.appLogic.intf.StyleFunc borderGetter;
		private readonly elmevio.ui.appLogic.dialogs.ErrorDialog errorDialog;
		private readonly elmevio.ui.lang.Dictionary dictionary;
		public readonly elmevio.ui.compLib.@base.Action showParDialogAction;
        private Model userColorM;
        private elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM;

		public FormatMgr(
			ParentComp pc,
			CompsFactory cFactory,
            ElmevioCompsFactory gFactory,
			appLogic.intf.StyleFunc borderGetter,
			Model borderM,
			BorderMM borderMM,
			Model logicM,
			elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM,
			Model styleM,
			Model enabled,
			dialogs.ErrorDialog errorDialog,
			lang.Dictionary dictionary,
            Model userColorM,
            elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM)
		{
			// This must be assigned before the action is built at the end of the constructor,
			// because createAction receives this proc; the same call also receives the enabled
			// model.
			this.doShowParProc = new FormatMgr.ShowParDialogProc(this);
			this.parentComp = pc;
			this.cFactory = cFactory;
            this.gFactory = gFactory;
			this.borderGetter = borderGetter;
			this.borderM = borderM;
			this.borderMM = borderMM;
			this.logicM = logicM;
			this.logicMM = logicMM;
            this.userColorM = userColorM;
            this.configMM = configMM;
			this.styleM = styleM;
			this.enabled = enabled;
			this.errorDialog = errorDialog;
			this.dictionary = dictionary;
			showParDialogAction = LogicMgr.createAction(doShowParProc, -1, dictionary.getParActionName(), null, enabled);
		}

		private void doShowParDialog()
		{
			elmevio.logic.intf.appliers.LogicOption logicOption = this.getLogicOption();
            // With no logic loaded, the command does nothing; an option that is neither none nor
            // logic reaches the exception in the final branch.
            if (logicOption.isNone())
            {
            }
            else if (logicOption.isLogic())
            {
                elmevio.reportschema.document.PageDim rs1 = logicOption.asLogic().getRs().getPageSize();
                // The border style is not passed to the dialog and only gates it: a null result
                // shows the operation-failed error, and no dialog opens.
                elmevio.logic.intf.types.BorderModify bsi = borderGetter.tryGetBorderStyle();
                elmevio.logic.intf.types.ParSettingsModify psModify;
                if (bsi == null)
                {
                    psModify = null;
                    errorDialog.showOperationFailed();
                }
                else
                {
                    psModify = ParSettingsDialog.tryShow(
                        parentComp, rs1, cFactory, this.getStyleFromModel(),
                        gFactory, errorDialog, dictionary, userColorM, configMM);
                    // A null result from tryShow means no settings came back, so logicMM is left
                    // unchanged.
                    if (psModify != null)
                    {
                        logicMM.changeParSettings(psModify);
                    }
                }
            }
            else
            {
                throw Err.errM(logicOption);
            }
		}

		private elmevio.logic.intf.appliers.LogicOption getLogicOption()
		{
			// The value held by logicM is cast to ExtLogic, so any other value makes the cast
			// throw InvalidCastException.
			return ((elmevio.logic.intf.appliers.ExtLogic)logicM.@get()).getLogicOption();
		}

		/// <summary>
		/// Returns the first paragraph's tab positions only when getEqualInAllPar reports them
		/// equal in every paragraph; a null style or differing positions yield a new empty
		/// RSHTabPosArray.
		/// </summary>
		private static elmevio.reportschema.document.RSHTabPosArray initHTabPosStyle(elmevio.reportschema.RSHTabPosStyle hTabPosStyleOrNull)
		{
			elmevio.reportschema.document.RSHTabPosArray hTabPosArray;
			if (hTabPosStyleOrNull == null)
			{
				//style don't exists
				hTabPosArray = new elmevio.reportschema.document.RSHTabPosArray();
			}
			else
			{
				hTabPosArray = hTabPosStyleOrNull.getFirstParTabPos();
				if (!hTabPosStyleOrNull.getEqualInAllPar())
				{
					hTabPosArray = new elmevio.reportschema.document.RSHTabPosArray();
				}
			}
			return hTabPosArray;
		}

		private elmevio.logic.intf.types.ELStyle getStyleFromModel()
		{
			return (elmevio.logic.intf.types.ELStyle)styleM.@get();
		}
		
		private readonly Proc doShowParProc;

		/// <summary>
		/// Adapter that lets the action call the private doShowParDialog; because it is nested, it
		/// can reach that private member through the stored FormatMgr.
		/// </summary>
		public class ShowParDialogProc : Proc
		{
			private readonly FormatMgr formatMgr;

			public ShowParDialogProc(FormatMgr formatMgr)
			{
				this.formatMgr = formatMgr;
			}

			public virtual void run()
			{
				formatMgr.doShowParDialog();
			}
		}
	}
}
