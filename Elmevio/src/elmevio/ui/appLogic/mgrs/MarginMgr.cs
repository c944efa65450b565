/*
 * Builds the cell-margin action and runs the margin dialog behind it. The constructor wraps a
 * ShowMarginSetupDialogProc in an Action whose enabled state follows InsertColFilter applied to
 * actionsEnabledM. Running that action reads the current table grid margin through marginFunc and
 * normalizes it. It then shows CellMarginSetupDialog bounded by MAX_X and MAX_Y and sends any
 * changed margin to logicMM. No dialog is shown when marginFunc returns no margin, and nothing is
 * sent when the dialog returns an error result or the same margins.
 */
using elmevio.logic.intf.appliers;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
    public class MarginMgr
    {
        /// <summary>
        /// Upper bounds for the horizontal and vertical margin values, handed to
        /// CellMarginSetupDialog on every show.
        /// </summary>
        private static readonly Length MAX_X = Length.createMM(297);
        private static readonly Length MAX_Y = Length.createMM(210);
        
        private readonly LogicCmd.MMIntf logicMM;
        private readonly ParentComp parentComp;
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;
        private readonly MarginFunc marginFunc;
        
        /// <summary>
        /// Public so other UI code can bind it; its enabled state follows the insert-column flag
        /// read from actionsEnabledM, not any margin-specific state.
        /// </summary>
        public readonly Action changeCellsMarginsAction;
        
        public MarginMgr(ParentComp pc, CompsFactory cFactory, LogicCmd.MMIntf logicMM, Model actionsEnabledM, MarginFunc marginFunc, Dictionary dictionary)
        {
            this.logicMM = logicMM;
            
            this.parentComp = pc;
            this.cFactory = cFactory;
            this.marginFunc = marginFunc;
            this.dictionary = dictionary;
            
            // An image of -1 selects ImageHelper.EMPTY, and null is passed as the selected model.
            this.changeCellsMarginsAction =
                MarginMgr.createAction(this.createShowMarginSetupDialogProc(),
                    -1,
                    dictionary.getCellMarginAction(),
                    null,
                    MarginMgr.getInsertColModel(actionsEnabledM)
                );
        }

        /// <summary>
        /// Any image value other than -1 is looked up through ImageHelper.getImage, and every
        /// action built here has no shortcut. The Action constructor takes enabled before selected,
        /// the reverse of this method's parameter order.
        /// </summary>
        public static Action createAction(Proc handle, int image, Model labelM, Model selectedOrNull, Model enabled)
        {
            return new Action(
                    handle,
                    image == -1 ? ImageHelper.EMPTY : ImageHelper.getImage(image),
                    Shortcut.createNone(),
                    labelM,
                    enabled,
                    selectedOrNull
            );
        }
        
        private static Model getInsertColModel(Model actionsEnabledM)
        {
            Filter filter = new InsertColFilter();

            return new FilterModel(actionsEnabledM, filter);
        }
        
        private Proc createShowMarginSetupDialogProc()
        {
            return new ShowMarginSetupDialogProc(this);
        }
        
        private void doShowMarginSetupDialog()
        {
            RSMargin margins = this.marginFunc.tryGetTableGridMargin();
            
            //if margins == null then there are no any cell, hence, no margins
            if(margins == null)
            {
            }
            else
            {
                //the user can change margins values that have too many decimals, hence, we normalize
                margins = margins.setLeft(LengthHelper.createMm(LengthHelper.calcMm(margins.getLeft())))
                                .setRight(LengthHelper.createMm(LengthHelper.calcMm(margins.getRight())))
                                .setTop(LengthHelper.createMm(LengthHelper.calcMm(margins.getTop())))
                                .setBottom(LengthHelper.createMm(LengthHelper.calcMm(margins.getBottom())));

                // The normalized value is also the baseline that showMarginSetupDialog compares
                // against, so a dialog confirmed without edits sends nothing.
                this.showMarginSetupDialog(margins);
            }
        }
        
        private void showMarginSetupDialog(RSMargin margins)
        {
            // The dialog result has three outcomes: a margin, an error that is ignored here, or
            // any other state, which is rejected by throwing.
            RSMarginResult result = CellMarginSetupDialog.show(this.parentComp, this.cFactory, margins, MAX_X, MAX_Y, this.dictionary);
            if(result.isResult())
            {
                RSMargin newMargins = result.asResult();
                // Only a margin that differs under eq reaches logicMM, so an unchanged
                // confirmation issues no table grid command.
                if(!margins.eq(newMargins))
                {
                    this.logicMM.changeTableGridMargin(newMargins);
                }
            } 
            else if(result.isError())
            {
                //do nothing
            }
            else
            {
                throw Err.errM(result);
            }
        }

        public class InsertColFilter : Filter
        {
            public virtual object filter(object o)
            {
                // Casts the model value to Enabled, so any other value type in actionsEnabledM
                // throws an InvalidCastException.
                return BoolOptionHelper.asBoolean(((Enabled)o).getActions().getInsert().getCanInsertCol());
            }
        }

        /// <summary>
        /// Adapter that gives the Action a Proc; because it is nested, it can call the private
        /// doShowMarginSetupDialog on its owner.
        /// </summary>
        public class ShowMarginSetupDialogProc : Proc
        {
            private readonly MarginMgr owner;

            public ShowMarginSetupDialogProc(MarginMgr owner)
            {
                this.owner = owner;
            }

            public virtual void run()
            {
                this.owner.doShowMarginSetupDialog();
            }
        }
    }
}
