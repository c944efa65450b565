/*
 * Builds the dialog for editing an expression. A functions tree and a fields tree sit above a rich
 * text box bound to exprSM, with an info label bound to infoSM below. The static tryShow creates
 * an instance and shows it through CustomMsgBox with OK and Cancel. MyValidator keeps OK from
 * closing the dialog until validateExpr passes, first a syntax check and then a semantic check
 * against the requested return type. The handler classes route tree events back: selecting an
 * entry shows its text in the info label, inserting one puts text at the cursor, and any edit
 * clears the info.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator
{
    using ocean.models;
    using ocean.common;
    using elmevio.ui.framework;
    using elmevio.ui.framework.types;
    using elmevio.ui.appLogic.layouts;
    using elmevio.ui.appLogic.helpers;
    using elmevio.ui.appLogic.comps;
    using elmevio.ui.appLogic.comps.types;
    using elmevio.ui.appLogic.ctrls.exprcreator.types;
    using elmevio.ui.appLogic.ctrls.exprcreator.helpers;
    using elmevio.ui.appLogic.dialogs;
    using elmevio.ui.lang;
    using elmevio.logic.intf.types;
    using elmevio.ui.compLib.@base;
    using elmevio.ui.compLib.types;

    public class ExpressionCreatorDialog
    {
        /// <summary>
        /// Shared empty, non-error info used whenever the label is cleared.
        /// </summary>
        private static readonly InfoLabelData EMPTY_INFO = InfoLabelData.create("", false);
        private readonly CompHandle mainComp;
        private readonly Dictionary dict;
        /// <summary>
        /// Holds the expression string; the text box reads and writes it, and getExpr flattens it.
        /// </summary>
        private readonly SimpleModel exprSM;
        private readonly SimpleModel infoSM;
        private readonly TextBoxHandle exprBox;
        private readonly ExpressionCreatorIntf ecIntf;
        /// <summary>
        /// The return type the expression must have, passed to the semantic check.
        /// </summary>
        private readonly ExpressionCreatorReturnType type;

        private ExpressionCreatorDialog(ParentComp pc, SimpleModel exprSM, CompsFactory cFactory, Dictionary dict,
                                        ExpressionCreatorIntf ecIntf, ExpressionCreatorReturnType type)
        {
            this.dict = dict;
            this.exprSM = exprSM;
            this.infoSM = new SimpleModel(EMPTY_INFO);
            this.ecIntf = ecIntf;
            this.type = type;
            // Done before the text box is created, so the box opens showing the reformatted text.
            exprSM.set(ecIntf.reformatExpression((string)exprSM.get()));

            // Must be created before createInformationBox, which receives the box's focus
            // transfer.
            this.exprBox = createExpresionBox(cFactory);

            FunctionsTree.FunctionsTreeMM funcMM =  getFunctionsMM();
            CompHandle funTree = new FunctionsTree(cFactory, funcMM, ecIntf.getSpecialFunctionsAccess(), dict).getHandle();

            FieldsTree.FieldsTreeMM fieldMM =  getFieldsMM();
            CompHandle fieldTree = new FieldsTree(cFactory, fieldMM, dict, ecIntf).getHandle();

            CompHandle infoComp = createInformationBox(pc, infoSM.getModel(), exprBox.getFocusTransfer(), cFactory);

            // Headings go in the top row, with the functions tree below on the left and the fields
            // tree on the right.
            Panel gridpanel = FrameworkCreator.createPanel(new GridLayout(10, 5));
            addToGridPanel(gridpanel, mkLabel(dict.getAvailableFunctions(), cFactory), GridLocation.createTopLeft());
            addToGridPanel(gridpanel, mkLabel(dict.getAvailableFields(), cFactory), GridLocation.createTopRight());
            addToGridPanel(gridpanel, funTree,   GridLocation.createLeft());
            addToGridPanel(gridpanel, fieldTree, GridLocation.createRight());
            Panel tablepanel = FrameworkCreator.createPanel(new TableLayout(1));
            // The grid, heading, text box and info label are stacked in one column; the two
            // numbers are passed as the top and bottom margin values.
            addToTablePanel(tablepanel, gridpanel.getHandle(), 0, 10);
            addToTablePanel(tablepanel, mkLabel(dict.getCreatedExpression(), cFactory), 0, 5);
            addToTablePanel(tablepanel, exprBox.getHandle(), 0, 0);
            addToTablePanel(tablepanel, infoComp, 10, 0);
            mainComp = tablepanel.getHandle();
        }

        private CompHandle mkLabel(Model expr, CompsFactory cFactory)
        {
            CompHandle comp =  cFactory.createTextLabel(expr);
            return comp;
        }

        private void addToGridPanel(Panel panel, CompHandle comp, GridLocation location)
        {
            ImmOption constraint =  GridLayout.createLocation(location);
            panel.add(comp, constraint);
        }

        private static void addToTablePanel(Panel panel, CompHandle handle, int top, int bottom)
        {
            {
                ImmOption constraint =  TableLayout.createMargin(top, 0, bottom, 0);
                panel.add(handle, constraint);
            }
        }

        /// <summary>
        /// Joins the lines of the text into one line. Each line is trimmed, and a space follows
        /// every line whose untrimmed length is nonzero. Example: "a +\n  b\n" gives groups "a +",
        /// "  b" and "", so the result is "a + b ". A line of spaces only adds a lone space.
        /// </summary>
        private string getExpr()
        {
            string expr = (string) exprSM.get();
            StringBuild builder = new StringBuild(expr.Length+1);
            int from = 0;

            // i runs up to len inclusive, so a last line without a trailing newline is still
            // flushed.
            for (int i=0, len=expr.Length; i<=len; i++) {
                if (i==len || expr[i]=='\n') {
                    string group = expr.Substring(from, i-from);
                    builder.append(group.Trim());
                    if(group.Length>0)
                        builder.append(' ');
                    from = i+1;
                }
            }
            
            string result = builder.dispose();
            return result;
        }

        private CompHandle createInformationBox(ParentComp pc, Model model, Proc focusTransfer, CompsFactory cFactory)
        {
            CompHandle result =  InfoLabel.create(pc, model, 470, focusTransfer, cFactory, dict );
            return result;
        }

        private TextBoxHandle createExpresionBox(CompsFactory cFactory)
        {
            Model maySwitchToExpert = new ConstModel( java.lang.Boolean.TRUE );
            // The change proc runs on edits and clears any info shown. The switch-to-expert model
            // is a constant TRUE.
            TextBoxHandle ret =  cFactory.createRichTextBox(10, 60, exprSM.getModel(), exprSM.getSetter(), maySwitchToExpert, this.getExprChangedProc(), true);
            return ret;
        }

        private Proc getExprChangedProc()
        {
            Proc syncDif = new ExprChangedProc(this);
            return syncDif;
        }

        private FieldsTree.FieldsTreeMM getFieldsMM()
        {
            FieldsTree.FieldsTreeMM mm = new FieldsHandler(this);
            return mm;
        }

        /// <summary>
        /// After inserting, the cursor is moved using the info's index minus the inserted length;
        /// for example length 8 with index 3 passes -5. Focus then returns to the box.
        /// </summary>
        private void doInsertField(FieldSpecInfo fsi)
        {
            exprBox.insertTextAtCursor( fsi.getInfo() );
            exprBox.moveCursor(fsi.getIx()-fsi.getInfo().Length, true);
            exprBox.getFocusTransfer().run();
        }
        
        private FunctionsTree.FunctionsTreeMM getFunctionsMM()
        {
            FunctionsTree.FunctionsTreeMM mm = new FunctionsHandler(this);
            return mm;
        }

        /// <summary>
        /// argSpecIx is -1 when a function is inserted without an argument spec.
        /// </summary>
        private void doInsertFunction(int argSpecIx, FunctionSpec fs)
        {
            FunctionSpecInfo fnsi = FunctionHelper.getFuncInfo( argSpecIx, fs );
            exprBox.insertTextAtCursor( fnsi.getInfo() );
            exprBox.moveCursor(fnsi.getIx()-fnsi.getInfo().Length, true);
            exprBox.getFocusTransfer().run();
        }

        /// <summary>
        /// Shows desc as an error, places the cursor at ix and focuses the box so the user lands on
        /// the problem.
        /// </summary>
        private void showErrorInformation(int ix, string desc)
        {
            this.showInfo( InfoLabelData.create( desc, true ) );
            exprBox.moveCursor(ix, false);
            exprBox.getFocusTransfer().run();
        }

        private void showInfo(InfoLabelData data)
        {
            infoSM.set(data);
        }

        /// <summary>
        /// Returns the flattened expression on OK and null for Cancel, Yes, No, Apply or closing
        /// the dialog.
        /// </summary>
        public static string tryShow(string expr, ParentComp pc, CompsFactory cFactory, Dictionary dict,
                                     ExpressionCreatorIntf ecIntf, ExpressionCreatorReturnType type)
        {
            SimpleModel exprSM =  new SimpleModel( expr );
            ExpressionCreatorDialog that = new ExpressionCreatorDialog(pc, exprSM, cFactory, dict, ecIntf, type);
            string ret =  that.tryShow( pc, cFactory );
            return ret;
        }

        private string tryShow(ParentComp pc, CompsFactory cFactory)
        {
            MsgBoxValidator mv = new MyValidator(this);
            MsgBoxResult result = CustomMsgBox.show( pc, cFactory, this.dict.getExpressionCreatorDialog(), this.mainComp, ButtonsConsts.OK_CANCEL, mv, dict );
            string ret;
            // getExpr is the same flattening that validateExpr checked, so the returned text is
            // the validated text.
            if( result.isOK() )
                ret = this.getExpr();
            else
            if( result.isCANCEL() || result.isYES() || result.isNO() || result.isAPPLY() || result.isDialogCancel() )
                ret = null;
            else
                throw Err.errM( result );
            return ret;
        }

        private class MyValidator : MsgBoxValidator
        {
            private readonly ExpressionCreatorDialog parent;

            public MyValidator(ExpressionCreatorDialog parent)
            {
                this.parent = parent;
            }

            public virtual bool isValid(MsgBoxResult result)
            {
                bool ret;
                // Only OK is validated; every other button passes, so Cancel always closes the
                // dialog.
                if( result.eq( MsgBoxResult.createOK() ) )
                    ret = parent.validateExpr();
                else
                    ret = true;
                return ret;
            }
        }

        public class ExprChangedProc : Proc
        {
            private readonly ExpressionCreatorDialog owner;

            public ExprChangedProc(ExpressionCreatorDialog owner)
            {
                this.owner = owner;
            }

            public virtual void run()
            {
                // Clears the info on each edit so an earlier error message disappears.
                owner.showInfo( EMPTY_INFO );
            }
        }

        public class FieldsHandler : FieldsTree.FieldsTreeMM
        {
            private readonly ExpressionCreatorDialog owner;

            public FieldsHandler(ExpressionCreatorDialog owner)
            {
                this.owner = owner;
            }

            public virtual void insertField(FieldSpecInfo fsi)
            {
                owner.doInsertField( fsi );
            }

            public virtual void selectedField(FieldSpecInfo fsi)
            {
                owner.showInfo( InfoLabelData.create( fsi.getInfo(), false ) );
            }

            public virtual void selectedEmpty()
            {
                owner.showInfo( EMPTY_INFO );
            }
        }

        public class FunctionsHandler : FunctionsTree.FunctionsTreeMM
        {
            private readonly ExpressionCreatorDialog owner;

            public FunctionsHandler(ExpressionCreatorDialog owner)
            {
                this.owner = owner;
            }

            public virtual void insertFunction(FunctionSpec fs)
            {
                // No argument spec applies here, hence -1.
                owner.doInsertFunction( -1, fs );
            }

            public virtual void selectedFunction(FunctionSpec fs)
            {
                owner.showInfo( InfoLabelData.create( fs.getDesc(), false ) );
            }

            public virtual void insertFunctionWithArgSpec(FunctionArgSpec fas)
            {
                owner.doInsertFunction( fas.getSpec(), fas.getFunc() );
            }

            public virtual void selectedFunctionWithArgSpec(FunctionArgSpec fas)
            {
                owner.showInfo( InfoLabelData.create( fas.getDesc(), false ) );
            }

            public virtual void selectedEmpty()
            {
                owner.showInfo( EMPTY_INFO );
            }
        }

        /// <summary>
        /// The semantic check runs only after the syntax check passes. A type mismatch has no
        /// position, so the cursor goes to 0. A syntax error moves the cursor to the error's index.
        /// An option that is neither ok nor error raises through Err.errM.
        /// </summary>
        private bool validateExpr()
        {
            string expr = this.getExpr();
            ExprCorrectOption co = ecIntf.checkSyntaxExprCorrect( expr );
            bool ret;
            if( co.isOk() )
            {
                bool ok =  ecIntf.checkSemanticExprCorrect( expr, type );
                if( !ok ) {
                    string tm =  (string)this.dict.getTypeMismatch().get();
                    this.showErrorInformation( 0, tm );
                }
                ret = ok;
            }
            else
            if( co.isError() )
            {
                ExprErrorDescr err = co.asError();        
                string errDescr =  ExprErrorHelper.getErrorDesc( err, this.dict );
                this.showErrorInformation( err.getIx(), errDescr );
                ret = false;
            }
            else
                throw Err.errM( co );
            
            return ret;
        }

        private static Color mkColor(bool error)
        {
            Color col;
            // Error gives pure red (255, 0, 0); otherwise the color is transparent.
            if (error)
                col = Color.createColor( RGB.create( 255, 0, 0 ) );
            else
                col = Color.createTransparent();
            return col;
        }
    }
}
