/*
 * Lets the user edit, in a modal OK/Cancel dialog, the basic filter conditions that an existing
 * filter expression places on one value-reference field. The constructor splits the incoming
 * expression into two parts: conditions on that field become editable rows in a FiltersComp, and
 * all other conditions are kept in exprWithOutFieldOrNull. The static show builds the dialog and
 * redisplays it until the user cancels or every row validates. Validated rows are then appended to
 * the kept conditions, with the extended part carried over. The nested classes give the row
 * factory, content handle, add button and count label access to the dialog's private state.
 */
#region Imports

using elmevio.logic.intf.types;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.filter.types;

using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.ctrls.exprcreator;
using elmevio.ui.compLib.@base;

using elmevio.ui.framework;
using elmevio.ui.framework.types;

using elmevio.ui.lang;

using ocean.common;

using ocean.models;

#endregion

namespace elmevio.ui.appLogic.filter
{
    public class FilterForExprDialog
    {
        /// <summary>
        /// Height passed to createScrollPanel for the area that holds the filter rows;
        /// SCROLL_PANEL_WIDTH is the width.
        /// </summary>
        private const int SCROLL_PANEL_HEIGHT=95;
        private const int SCROLL_PANEL_WIDTH=475;
          
        private readonly CompsFactory cFactory;

        private readonly FilterMgr.EntityFunc entityFunc;
        private readonly FilterMgr.EntityLabelFunc labelFunc;

        private readonly ParentComp pc;

        private readonly ExpressionCreatorIntf ecIntf;
        private readonly FilterValidator validator;

        private readonly Dictionary dictionary;

        private readonly CompHandle mainPanel;

        private readonly FiltersComp filters;

        private readonly BasicFilterField arg;
        /// <summary>
        /// Assigned by splitExprs during construction. It holds the input expression minus the
        /// edited field's conditions, and tryGetExpressionsWithError builds its result on top of
        /// it.
        /// </summary>
        private FilterExpr exprWithOutFieldOrNull;

        private FilterForExprDialog(
            CompsFactory factory,
            FilterExpr expr,
            ValueRefExpr avlExpr,
            FilterMgr.EntityFunc entityFunc,
            FilterMgr.EntityLabelFunc labelFunc,
            ParentComp parentComp,
            Dictionary dictionary,
            ExpressionCreatorIntf ecIntf)
        {
            this.cFactory=factory;
            this.pc=parentComp;
            this.ecIntf=ecIntf;

            this.labelFunc=labelFunc;
            this.entityFunc=entityFunc;

            this.dictionary=dictionary;

            this.validator=new FilterValidator(
                entityFunc,
                labelFunc,
                parentComp,
                factory,
                dictionary);

            // The same field value serves two purposes: it picks which existing conditions are
            // editable, and it seeds every new blank row.
            this.arg=BasicFilterField.createRefExpr(avlExpr);

            // splitExprs runs here, before createModels, so exprWithOutFieldOrNull is set as a
            // side effect. filters must exist before createMainPanel runs, because the panel and
            // its count label read from it.
            this.filters=new FiltersComp(
                this.createModels(this.arg,this.splitExprs(expr,this.arg)),
                factory,
                this.createBasicFiltersCompFact(),
                dictionary);


            this.mainPanel=this.createMainPanel();
        }
       
        private CompHandle createMainPanel()
        {
            Panel main=FrameworkCreator.createPanel(new UniLayout(1,2));


            Panel panel=FrameworkCreator.createPanel(new UniLayout(1,2,0,5));
            panel.add(this.filters.getHandle(),ImmOption.createNone());

            CompHandle scroll=this.cFactory.createScrollPanel(
                panel.getHandle(),
                SCROLL_PANEL_WIDTH,
                SCROLL_PANEL_HEIGHT,
                false);

            // The label follows the filters' list-size model, so its text switches through
            // ChosenLabelFilter as rows are added or removed.
            CompHandle count=this.cFactory.createTextLabel(this.getChosenLabelModel());

            // Adds the count label before the scroll area, so it sits ahead of the rows within the
            // main layout.
            main.add(count,ImmOption.createNone());
            main.add(scroll,ImmOption.createNone());
            
            return main.getHandle();
           
        }
             

        /// <summary>
        /// Partitions the basic conditions by whether their expression equals field, keeping the
        /// original order in both parts. Example: [a(field), b, c(field)] returns [a, c] and stores
        /// the expression with only [b].
        /// </summary>
        private BasicFilterExprs splitExprs(FilterExpr expr,BasicFilterField field)
        {
            BasicFilterExprs list=BasicFilterExprs.EMPTY;
            BasicFilterExprs rest=BasicFilterExprs.EMPTY;

            BasicFilterExprs old=expr.getBasic();
            for(int i=0,n=old.size();i<n;i++)
            {
                BasicFilterExpr curr=old.get(i);
                if(curr.getExpr().eq(field))
                {
                    list=list.add(curr);
                }
                else
                {
                    rest=rest.add(curr);
                }
            }

            this.exprWithOutFieldOrNull=expr.setBasic(rest);

            return list;
        }

        /// <summary>
        /// With no matching conditions, returns a single blank row for avlExpr, so the dialog never
        /// opens with zero rows. Otherwise it returns one prefilled model per condition.
        /// </summary>
        private SimpleModel[] createModels(BasicFilterField avlExpr,BasicFilterExprs exprs)
        {
            if(exprs.size()==0)
            {
                return new SimpleModel[] { this.createModel(avlExpr)};
            }
            else
            {
                SimpleModel[] res=new SimpleModel[exprs.size()];
                for(int i=0,n=exprs.size();i<n;i++)
                {
                    BasicFilterExpr curr=exprs.get(i);
                    res[i]=FilterExprComp.createBasicFModel(
                        curr.getExpr(),
                        curr.getOperator(),
                        this.entityFunc);
                }
                return res;
            }
        }

        /// <summary>
        /// Builds a row for expr with no operator chosen and empty arguments.
        /// tryGetExpressionsWithError skips such rows until the user picks an operator.
        /// </summary>
        private SimpleModel createModel(BasicFilterField expr)
        {
            return new SimpleModel(
                BasicFilterM.create(
                    expr,
                    FilterExprOpKindOption.createNone(),
                    FilterExprOpArgs.EMPTY));
        }

        /// <summary>
        /// Public entry point: constructs the dialog, runs it once, and returns the edited
        /// expression, or none when nothing new was confirmed.
        /// </summary>
        public static FilterExprsOption show(
            ParentComp parentComp,
            CompsFactory factory,
            FilterExpr expr,
            ValueRefExpr avlExpr,
            FilterMgr.EntityFunc entityFunc,
            FilterMgr.EntityLabelFunc labelFunc,
            Dictionary dictionary,
            ExpressionCreatorIntf ecIntf)
        {
            FilterForExprDialog dialog=new FilterForExprDialog(
                factory,
                expr,
                avlExpr,
                entityFunc,
                labelFunc,
                parentComp,
                dictionary,
                ecIntf);

            return dialog.show(expr);
        }

        private FiltersComp.FilterCompFactory createBasicFiltersCompFact()
        {
            return new BasicFilterCompFactory(this);
        }

        private void dispose()
        {
            this.mainPanel.dispose();
        }

        private CompHandle getHandle()
        {
            return new MainPanelHandle(this);
        }

        /// <summary>
        /// Each pass rebuilds the left button bar with an add-filter action and shows the same
        /// content handle again. The loop leaves only on Cancel, or on OK when every row validates.
        /// An OK with an invalid row shows the dialog again with the rows kept as they were.
        /// </summary>
        private FilterExprsOption show(FilterExpr init)
        {

            FilterExpr exprWithErrOrNull=null;
            DialogResult result;
            for(;;)
            {
                DialogLeftButtons list=new DialogLeftButtons(this.cFactory);
                 list.addButton(
                    new elmevio.ui.compLib.@base.Action (
                    new AddFilterProc(this),
                    this.dictionary.getAddFilter(),
                    ImageOption.createNone()));

                result=OkCancelDialog.showWithLeftButtons(
                    this.pc,
                    this.cFactory,
                    this.dictionary.getFilterForExprDialogTitle(),
                    new DialogContent(this.getHeaderLabelM(),this.getHandle()),
                    this.dictionary,
                    list.getHandle());

                if(this.isOk(result))
                {
                    exprWithErrOrNull=this.tryGetExpressionsWithError();
                }

                if(exprWithErrOrNull!=null || !this.isOk(result))
                {
                    break;
                }
            }

            // Disposes mainPanel once, after the last showing. MainPanelHandle's dispose is empty,
            // so the panel survives each pass of the loop.
            this.dispose();

            return this.asFilterExprsOption(init,result,exprWithErrOrNull);
        }

        /// <summary>
        /// Only OK and CANCEL are expected; any other dialog result raises an error instead of
        /// being read as a cancel.
        /// </summary>
        private bool isOk(DialogResult result)
        {
            if(result.isOK())
            {
                return true;
            }
            else
            {
                if(result.isCANCEL())
                {
                    return false;
                }
                else
                {
                    throw Err.errM(result);
                }
            }
        }

        private Model getHeaderLabelM()
        {
            // Fills the header text with the display name that labelFunc gives for the edited
            // field.
            return this.dictionary.getFilterForExprHeaderLabel(new ConstModel(this.labelFunc.getFilterName(this.arg)));
        }

        private Model getChosenLabelModel()
        {
            return new FilterModel(
                this.filters.getListSizeModel(),
                new ChosenLabelFilter(this));
        }

      
        /// <summary>
        /// Returns a filter only when the dialog ended with OK, a valid expression was built, and
        /// that expression is not equal to the initial one. Otherwise, including when the user
        /// confirms without changes, it returns none.
        /// </summary>
        private FilterExprsOption asFilterExprsOption(
            FilterExpr init,
            DialogResult result,
            FilterExpr exprOrNull)
        {
            if(result.eq(DialogResult.createOK())
                && exprOrNull!=null
                && !init.eq(exprOrNull))
            {
                return FilterExprsOption.createFilter(exprOrNull);
            }
            else
            {
                return FilterExprsOption.createNone();
            }
        }
        
        //return null when expression has an error, the validator shows the error information
        private FilterExpr tryGetExpressionsWithError()
        {
            // The null check guards against the split not having produced a remainder; in that
            // case an error is raised.
            FilterExpr crFilterExpr=this.exprWithOutFieldOrNull;
            if(crFilterExpr==null)
            {
                throw Err.err();
            }
            else
            {
                BasicFilterExprs res=crFilterExpr.getBasic();
                // Walks the rows in display order. Rows without an operator are ignored, and the
                // first row the validator rejects aborts the whole result. Each accepted condition
                // is appended after the kept conditions, so edited conditions end up after the
                // others.
                for(int i=0,n=this.filters.size();i<n;i++)
                {
                    BasicFilterM pair=(BasicFilterM)this.filters.getExprModel(i).get();
                    FilterExprOpKindOption opOption=pair.getOp();
                    if(opOption.isNone())
                    {
                        continue;
                    }
                    else
                    {
                        if(opOption.isOp())
                        {
                            FilterExprOpKind op=opOption.asOp();
                            BasicFilterExpr res2=this.validator.tryGetBasicExpWithError(pair.getArg(),op,pair.getArgs());
                            if(res2==null)
                            {
                                return null;
                            }
                            else
                            {
                                res=res.add(res2);
                            }
                        }
                        else
                        {
                            // An option that is neither none nor an operator is not handled and
                            // raises an error.
                            throw Err.errM(opOption);
                        }
                    }
                }
                // Rebuilds the filter from the combined basic list and the input's untouched
                // extended part.
                return FilterExpr.create(res,crFilterExpr.getExtended());
            }
        }

        public class EmptyProc : Proc
        {
            public EmptyProc()
            {
            }

            public virtual void run()
            {
            }
        }

        /// <summary>
        /// Builds each filter row from the dialog's shared parent, component factory, entity
        /// function, dictionary and expression creator. Every row is therefore wired the same way,
        /// whether it came from the input or from the add button.
        /// </summary>
        public class BasicFilterCompFactory : FiltersComp.FilterCompFactory
        {
            private FilterForExprDialog dialog;

            public BasicFilterCompFactory(FilterForExprDialog dialog)
            {
                this.dialog=dialog;
            }

            public virtual CompHandle createFilter(SimpleModel filterM)
            {
                return FilterExprComp.createFilter(
                    this.dialog.pc,
                    this.dialog.cFactory,
                    filterM,
                    null,
                    this.dialog.entityFunc,
                    this.dialog.dictionary,
                    this.dialog.ecIntf);
            }
        }

        /// <summary>
        /// Wraps the content for OkCancelDialog. getComp forwards to mainPanel, while dispose does
        /// nothing so the panel can be shown on every pass.
        /// </summary>
        public class MainPanelHandle : CompHandle
        {
            private FilterForExprDialog dialog;

            public MainPanelHandle(FilterForExprDialog dialog)
            {
                this.dialog=dialog;
            }

            public virtual void dispose()
            {
            }

            public virtual Comp getComp()
            {
                return this.dialog.mainPanel.getComp();
            }
        }

        /// <summary>
        /// The add-filter button's action: appends another blank row for the same field to the
        /// filters list.
        /// </summary>
        public class AddFilterProc : Proc
        {
            private FilterForExprDialog dialog;

            public AddFilterProc(FilterForExprDialog dialog)
            {
                this.dialog=dialog;
            }

            public virtual void run()
            {
                this.dialog.filters.addExpFilter(this.dialog.createModel(this.dialog.arg));
            }
        }

        /// <summary>
        /// Turns the list size, supplied as a java.lang.Integer, into the count label's text. A
        /// size above zero gives the "chosen" text; zero or less gives the empty-list label.
        /// </summary>
        public class ChosenLabelFilter : Filter
        {
            private FilterForExprDialog dialog;

            public ChosenLabelFilter(FilterForExprDialog dialog)
            {
                this.dialog=dialog;
            }

            public virtual object filter(object o)
            {
                int i=((java.lang.Integer)o).intValue();
                if(i>0)
                {
                    return (string)this.dialog.dictionary.getFilterChosen().get();
                }
                else
                {
                    return (string)this.dialog.dictionary.getFilterBasicEmptyLabel().get();
                }
            }
        }
    }
}
