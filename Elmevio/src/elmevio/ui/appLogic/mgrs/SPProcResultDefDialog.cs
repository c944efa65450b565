/*
 * Builds a dialog or an embeddable panel for defining the result columns of a stored procedure or
 * entity and choosing which of them form the primary key. The constructor works out the starting
 * columns: it takes the stored definition if one exists, or, for a return entity, asks the user
 * and guesses the columns by calling the procedure with constant arguments through a type
 * retriever. Column names are made unique, then handed to a PrimaryKeySelection panel. The static
 * show overloads build and run a modal dialog and return the dialogResult that the OK and Cancel
 * procs leave behind. The create method builds the same panel with no dialog or buttons and fills
 * it straight away.
 */
namespace elmevio.ui.appLogic.mgrs
{
using System;
using ocean.common;
using ocean.models;
using elmevio.odl;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.appLogic;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.ui.lang;
using Action = elmevio.ui.compLib.@base.Action;

public class SPProcResultDefDialog {
    
    private readonly ProcTypeRetriver procTypeRetriverOrNull;
    private readonly CompsFactory cFactory;
    private readonly ParentComp pc;
    private readonly Panel colsPanel;
    private readonly CompHandle handle;
    private readonly String fName;
    private readonly Function function;
    private readonly Proc focusTransfer;
    private int ids;
    private readonly Dictionary dictionary;
    /// <summary>
    /// Holds a boxed Java Boolean that AutoProc sets to TRUE only after a successful guess; OkProc
    /// copies it into the ResultDef it produces.
    /// </summary>
    private readonly SimpleModel checkedResSM = new SimpleModel(java.lang.Boolean.FALSE);
    private const int DEFAULT_SCROLL_PANEL_WIDTH = 700;
    private const int DEFAULT_SCROLL__PANEL_HEIGHT = 450;
    private readonly  ErrorDialog dialog;
    
    private readonly  FunctionArgsDialog fArgsDialogOrNull;
    private DialogHandle mainDialog;
    /// <summary>
    /// Starts as none and is overwritten by OkProc or CancelProc; the private show returns it once
    /// the modal dialog closes.
    /// </summary>
    private SPResultDefOption dialogResult;
    
    private readonly ODDLSchema oddlSchema;
    private readonly bool isReturnEntity;
    /// <summary>
    /// True when no full dialog is built or no starting columns were found; show then skips
    /// mainDialog, which is only created in full mode, and returns none.
    /// </summary>
    private readonly bool dontShow;
    private readonly bool canChangeName;
    private readonly PrimaryKeySelection pkSel;
    
    private SPResultColArray resColumnsOrNull;
    
    
    /// <summary>
    /// width and height are accepted but not used here; in full mode the branches below pick the
    /// starting columns: the stored definition, else a guess for return entities only, else
    /// nothing, which sets dontShow.
    /// </summary>
    private SPProcResultDefDialog(ParentComp pc, CompsFactory factory, ProcTypeRetriver procTypeRetrOrNull,
            String fn, Function function, FunctionArgsDialog fArgsDialogOrNull,
            ErrorDialog dialog, ODDLSchema oddlSchema, Model titleM, Dictionary dictionary, bool isReturnEntity, bool createFulldialog, bool canChangeName, int width, int height,
            SPResultColArray resColumnsOrNull) {
      this.oddlSchema = oddlSchema;
      this.canChangeName = canChangeName;
      this.dialogResult = SPResultDefOption.createNone();
      this.procTypeRetriverOrNull = procTypeRetrOrNull;
      this.pc = pc;
      this.cFactory = factory;
      this.fName = fn;
      this.function = function;
      
      this.fArgsDialogOrNull = fArgsDialogOrNull;
      this.dialog = dialog;
      this.dictionary = dictionary;
      this.isReturnEntity = isReturnEntity;
      this.focusTransfer = new FocusTransferProc(this
      );
      this.resColumnsOrNull = resColumnsOrNull;
      this.colsPanel = FrameworkCreator.createPanel(new UniLayout(2, 0, 5, 5));
      
      if (createFulldialog) {
        SPResultDef curRet = StoredProcHelper.tryGetCurRet(isReturnEntity, fName, oddlSchema);
        if (curRet != null) {
          this.resColumnsOrNull = syncResult(curRet);
          dontShow = false;
        } else if (!isReturnEntity) {
          dontShow = true;
        } else { 
          // A guess runs during construction, so confirmation and failure message boxes can appear
          // before the dialog itself exists.
          SPResultColArray guessedCols = tryGuess(fName, function);
          if (guessedCols == null)
            dontShow = true;
          else {
            this.resColumnsOrNull = guessedCols;
            dontShow = false;
          }
        }
      } else {
        dontShow = true;
      }
      
      int margin = 5;
      
      Insets insets = Insets.create(margin, margin, margin, margin );
      Panel mainPanel = FrameworkCreator.createPanelWithInsets(insets, new UniLayout(1, 0, 0, 10));
      
      // With no starting columns the key selector starts from an empty column array, so the
      // selector always gets a non-null array.
      SPResultColArray resCols = (this.resColumnsOrNull != null) ? this.resColumnsOrNull : SPResultColArray.EMPTY;
      pkSel = new PrimaryKeySelection(cFactory, dictionary, resCols, canChangeName);
      mainPanel.add(pkSel.createMainPanel(), ImmOption.createNone());
      
      
      //buttons
      if (createFulldialog) {
        Panel bp = FrameworkCreator.createPanel(new ButtonsLayout());
        CompHandle b1 = cFactory.createButton(createOKAction(), focusTransfer);
        CompHandle b2 = cFactory.createButton(createCancelAction(), focusTransfer);
        bp.add(b1, ImmOption.createNone());
        bp.add(b2, ImmOption.createNone());
        // The auto-refresh button is only offered for return entities, the only case where a guess
        // through the retriever is attempted.
        if (isReturnEntity) {
          CompHandle b3 = cFactory.createButton(createAutoAction(), focusTransfer);
          bp.add(b3, ImmOption.createNone());
        }
        addToPanel(mainPanel, bp.getHandle());
        
        // mainDialog exists only in full mode; the button procs and the private show depend on it,
        // so they must not run on a panel made by create.
        mainDialog = cFactory.createDialog(titleM);
        mainDialog.setCompWithDefaultButton(mainPanel.getHandle().getComp(), b1.getComp(), null);
      }
      
      // handle is set in both modes; show and dispose release it.
      handle = mainPanel.getHandle();
    }
    
    private Action createCancelAction() {
      Proc proc = new CancelProc(this
      );
      Action action = new Action(proc, dictionary.getCancel(), ImageOption.createNone());
      return action;
    }
    
    private Action createOKAction() {
      Proc proc = new OkProc(this
      );
      Action action = new Action(proc, dictionary.getOk(), ImageOption.createNone());
      return action;
    }
    
    
    /// <summary>
    /// Returns true only for YES; NO or closing the box returns false; OK, CANCEL or APPLY cannot
    /// come from a YES_NO box and throw.
    /// </summary>
    private bool doConfirmNoPK() {
      MsgBoxResult res2 = MsgBox.show(pc, cFactory, MsgBoxIcon.createWARNING(), dictionary.getGuessWarningCaption(),
              dictionary.getPrimaryKeyNotSetWarning(), ButtonsConsts.YES_NO, dictionary);
      bool result;
      if (res2.isNO() || res2.isDialogCancel()) {
        result = false;
      } else if (res2.isYES()) {
        result = true;
      } else {
        if (res2.isOK() || res2.isCANCEL() || res2.isAPPLY())
          throw Err.err("internal error");
        else
          throw Err.errM(res2);
      }
      return result;
    }
    
    /// <summary>
    /// Counts columns flagged as key columns; OkProc uses a count of zero to trigger the no-key
    /// warning.
    /// </summary>
    private int countPKCols(SPResultDef res) {
      SPResultColArray cols = res.getCols();
      int n = 0;
      for (int i = 0; i < cols.size(); i++) {
        if (cols.get(i).getIsKeyCol())
          n++;
      }
      return n;
    }
    
    /// <summary>
    /// Returns the first name seen a second time, or null; for columns A, B, A it returns A at the
    /// third column.
    /// </summary>
    private String tryGetNotUniqueName(SPResultDef res) {
      java.util.Set names = new java.util.HashSet();
      SPResultColArray cols = res.getCols();
      int colsCount = cols.size();
      for (int i = 0; i < colsCount; i++) {
        SPResultCol col = cols.get(i);
        if (names.contains(col.getName()))
          return col.getName();
        else
          names.add(col.getName());
      }
      return null;
    }
    
    private CompHandle createTextLabel(CompsFactory cFactory, Model nameM) {
      CompHandle lbl = cFactory.createTextLabel(nameM);
      return lbl;
    }
    
    private Action createAutoAction() {
      Proc proc = new AutoProc(this
      );
      Action action = new Action(proc, dictionary.getSpRefresh(), ImageOption.createNone());
      return action;
    }
    
    private static Disposable addToPanel(Panel panel, CompHandle comp) {
      Disposable result = panel.add(comp, ImmOption.createNone());
      return result;
    }
    
    /// <summary>
    /// Each step can end the guess with null: the user declining, no argument dialog, the user
    /// cancelling it, a non-constant argument, no retriever, or the retriever finding nothing. Only
    /// the last two failures that involve a value show the failure message.
    /// </summary>
    private SPResultColArray tryGuess(String name, Function function) {
      bool gotIt = doConfirm();
      SPResultColArray result;
      if (!gotIt) {
        result = null;
      } else {
        FunctionParams fps = function.getParams();
        int paramsCount = fps.size();
        ProcAgrs args = ProcAgrs.EMPTY;
        FunctionArgsDialog fArgsDialog = fArgsDialogOrNull;
        if (fArgsDialog == null) {
          result = null;
        } else {
          // Arguments are requested with an empty query environment and empty expression
          // dictionary, so parameters or references to other queries cannot be resolved.
          ValueExprs argExprs = fArgsDialog.tryGetArgs(name, ExtendedEnv.create(QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY),
                  ExprDict.EMPTY), true);
          if (argExprs == null) {
            result = null;
          } else {
            // argExprs is read by parameter position, so it is expected to hold one expression per
            // function parameter.
            for (int i = 0; i < paramsCount; i++) {
              ValueExpr expr = argExprs.get(i);
              TypedValue tv = tryGetValue(expr);
              if (tv == null) {
                dialog.show(dictionary.getFailureCaption(), dictionary.getRetrieveProcRetFail());
                // Returns at the first argument without a constant value, before any procedure
                // call is built.
                return null;
              }
              args = args.add(tv);
            }
            UserProcCall upc = UserProcCall.create(name, args);
            ProcTypeRetriver retriver = procTypeRetriverOrNull;
            if (retriver == null) result = null;
            else {
              SPResultDef ret = retriver.tryRetriveProcType(upc);
              if (ret == null) {
                dialog.show(dictionary.getFailureCaption(), dictionary.getRetrieveProcRetFail());
                result = null;
              } else {
                SPResultColArray cols = this.syncResult(ret);
                result = cols;
              }
            }
          }
        }
      }
      return result;
    }
    
    private bool doConfirm() {
      MsgBoxResult res = MsgBox.show(pc, cFactory, MsgBoxIcon.createWARNING(), dictionary.getGuessWarningCaption(),
              dictionary.getGuessWarning(), ButtonsConsts.YES_NO, dictionary);
      bool result;
      if (res.isNO() || res.isDialogCancel()) {
        result = false;
      } else if (res.isYES()) {
        result = true;
      } else {
        if (res.isOK() || res.isCANCEL() || res.isAPPLY())
          throw Err.err("internal error");
        else
          throw Err.errM(res);
      }
      return result;
    }
    
    /// <summary>
    /// Only constant expressions yield a value; every other listed kind gives null, which makes the
    /// guess fail, and an unlisted kind throws.
    /// </summary>
    private TypedValue tryGetValue(ValueExpr expr) {
      TypedValue result;
      if (expr.isConstVal()) {
        result = expr.asConstVal();
      } else if (expr.isParentheses() || expr.isValueParam() || expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr()
              || expr.isAttribute() || expr.isValueRef() || expr.isValueRef() || expr.isAggregation() || expr.isCmpMany() || expr.isExists() || expr.isCount()
              || expr.isExprRef() || expr.isError() || expr.isSpecialSql() || expr.isForExpr() || expr.isAggregationWithRef() || expr.isCmpManyWithRef()
              || expr.isExistsWithRef() || expr.isCountWithRef() || expr.isHierarchyExpr()) {
        result = null;
      } else {
        throw Err.errM(expr);
      }
      return result;
    }
    
    /// <summary>
    /// Takes the columns of a definition and renames duplicates; used for stored, guessed and
    /// passed-in columns alike.
    /// </summary>
    private SPResultColArray syncResult(SPResultDef ret) {
      SPResultColArray resColsArr = ret.getCols();
      resColsArr = this.makeUniqueNames(resColsArr);
      SPResultColArray result = resColsArr;
      return result;
    }
    
    /// <summary>
    /// Builds a new array in order, renaming each column against those already added; columns ID,
    /// ID, ID1 become ID, ID1, ID11, because the third name ID1 is already taken and gets suffix 1.
    /// </summary>
    private SPResultColArray makeUniqueNames(SPResultColArray resColsArr) {
      SPResultColArray newResArray = SPResultColArray.EMPTY;
      int resArraySize = resColsArr.size();
      for (int i = 0; i < resArraySize; i++) {
        SPResultCol oldResCol = resColsArr.get(i);
        String name = getName(newResArray, oldResCol.getName());
        newResArray = newResArray.add(oldResCol.setName(name));
      }
      SPResultColArray result = newResArray;
      return result;
    }
    
    /// <summary>
    /// Appends an increasing counter to the original name, not to the last attempt: with ID and ID1
    /// taken, ID becomes ID2.
    /// </summary>
    private String getName(SPResultColArray newResArray, String name) {
      String origName = name;
      int cnt = 1;
      while (exists(newResArray, name)) {
        name = origName + cnt;
        cnt++;
      }
      String result = name;
      return result;
    }
    
    /// <summary>
    /// Linear, case-sensitive scan, so names differing only by case count as distinct.
    /// </summary>
    private bool exists(SPResultColArray newResArray, String name) {
      int len = newResArray.size();
      for (int i = 0; i < len; i++) {
        if (newResArray.get(i).getName().Equals(name)) {
          return true;
        }
      }
      return false;
    }
    
    /// <summary>
    /// Full-dialog entry for procedures: the column set is a return entity, so a guess may be
    /// offered, and procDialog decides whether column names can be edited.
    /// </summary>
    public static SPResultDefOption show(ParentComp pc, CompsFactory factory, String fn, Function function, ProcTypeRetriver procTypeRetriver,
                                         FunctionArgsDialog fArgsDialog, ErrorDialog dialog, ODDLSchema oddlSchema, bool procDialog, Dictionary dictionary) {
      Model title = dictionary.getSpResultDialogTitle();
      SPProcResultDefDialog dlg = new SPProcResultDefDialog(pc, factory, procTypeRetriver, fn, function, fArgsDialog, dialog, oddlSchema, title, dictionary, true,
              true, procDialog, DEFAULT_SCROLL_PANEL_WIDTH, DEFAULT_SCROLL__PANEL_HEIGHT, null);
      SPResultDefOption result = dlg.show();
      return result;
    }

    /// <summary>
    /// Entity entry: no retriever and a parameterless table function, and not a return entity, so
    /// only a stored definition can open the dialog; otherwise none is returned without showing
    /// anything.
    /// </summary>
    public static SPResultDefOption show(ParentComp pc, CompsFactory factory, String entity, FunctionArgsDialog fArgsDialog, ErrorDialog dialog,
                                         ODDLSchema oddlSchema, Dictionary dictionary) {
      Model title = dictionary.getSetPrimaryKeys();
      SPProcResultDefDialog dlg = new SPProcResultDefDialog(pc, factory, null, entity,
              Function.create(FunctionParams.EMPTY, ReturnType.createTable()), fArgsDialog, dialog, oddlSchema, title, dictionary, false, true, false,
              DEFAULT_SCROLL_PANEL_WIDTH, DEFAULT_SCROLL__PANEL_HEIGHT, null);
      SPResultDefOption result = dlg.show();
      return result;
    }
    
    /// <summary>
    /// Builds the panel without a dialog or buttons; the caller places getHandle, reads getResult
    /// and calls dispose.
    /// </summary>
    public static SPProcResultDefDialog create(ParentComp pc, CompsFactory factory, String entity, ErrorDialog dialog,
                                               ODDLSchema oddlSchema, Dictionary dictionary, SPResultColArray resColumns, int width, int height) {
      Model title = dictionary.getSetPrimaryKeys();
      SPProcResultDefDialog dlg = new SPProcResultDefDialog(pc, factory, null, entity,
              Function.create(FunctionParams.EMPTY, ReturnType.createTable()), null, dialog, oddlSchema, title, dictionary, false, false, false, width,
              height, resColumns);
      dlg.fill(resColumns);
      return dlg;
    }
    
    /// <summary>
    /// showModal blocks until a proc closes the dialog, after which the panel is disposed and the
    /// stored result returned.
    /// </summary>
    private SPResultDefOption show() {
      SPResultDefOption result;
      if (this.dontShow) {
        handle.dispose();
        result = SPResultDefOption.createNone();
      } else {
        mainDialog.showModal(pc, true);
        handle.dispose();
        result = dialogResult;
      }
      return result;
    }
    
    /// <summary>
    /// Returns the first name the ODL identifier validator rejects, or null; a new validator is
    /// created for each column.
    /// </summary>
    private String tryGetBadName(SPResultDef res) {
      SPResultColArray cols = res.getCols();
      int colsCount = cols.size();
      for (int i = 0; i < colsCount; i++) {
        SPResultCol col = cols.get(i);
        String name = col.getName();
        if (!ODLFactory.createValidator().isIdentValid(name)) {
          return name;
        }
      }
      return null;
    }
    
    /// <summary>
    /// Wraps the columns currently held by the key selector, including any edits and key flags.
    /// </summary>
    public virtual SPResultDef getResult() {
      SPResultDef result = SPResultDef.create(pkSel.getResult());
      return result;
    }
    
    public virtual CompHandle getHandle() {
      CompHandle result = handle;
      return result;
    }
    
    public virtual void dispose() {
      handle.dispose();
    }
    
    /// <summary>
    /// The key selector is refreshed with the passed columns, or with the stored definition when
    /// no columns are passed. Names are made unique first.
    /// </summary>
    private void fill(SPResultColArray resColumns) {
      // resColumns must not be null, since its size is read before any other check.
      if (resColumns.size() > 0)
        pkSel.refreshCols(this.syncResult(SPResultDef.create(resColumns)));
      else {
        SPResultDef curRet = StoredProcHelper.tryGetCurRet(isReturnEntity, fName, oddlSchema);
        if (curRet != null)
          pkSel.refreshCols(this.syncResult(curRet));
      }
    }

    /// <summary>
    /// Passed to every button as its focus-transfer callback; run does nothing.
    /// </summary>
    public class FocusTransferProc : Proc {
      private SPProcResultDefDialog owner;
      
      public FocusTransferProc(SPProcResultDefDialog owner) {
        this.owner = owner;
      }
      
      public virtual void run() {
      }
    }
    
    public class CancelProc : Proc {
      private SPProcResultDefDialog owner;
      
      public CancelProc(SPProcResultDefDialog owner) {
        this.owner = owner;
      }
      
      /// <summary>
      /// Clears any earlier result so that show returns none after a cancel.
      /// </summary>
      public virtual void run() {
        owner.dialogResult = SPResultDefOption.createNone();
        owner.mainDialog.close();
      }
    }
    
    public class OkProc : Proc {
      private SPProcResultDefDialog owner;
      
      public OkProc(SPProcResultDefDialog owner) {
        this.owner = owner;
      }
      
      /// <summary>
      /// Checks run in order: no columns, a duplicate name, an invalid identifier, then a missing
      /// key. Each failure shows a message and returns without closing, so the user can correct the
      /// columns.
      /// </summary>
      public virtual void run() {
        SPResultDef res = owner.getResult();
        if (res.getCols().size() == 0) {
          // Only this check also resets dialogResult; the others leave any earlier value
          // untouched.
          owner.dialogResult = SPResultDefOption.createNone();
          owner.dialog.show(owner.dictionary.getMessageError(), owner.dictionary.getNoCols());
          return;
        }
        String badName = owner.tryGetNotUniqueName(res);
        if (badName != null) {
          owner.dialog.show(owner.dictionary.getMessageError(), owner.dictionary.getColsNotUnique(new ConstModel(badName)));
          return;
        }
        badName = owner.tryGetBadName(res);
        if (badName != null) {
          owner.dialog.show(owner.dictionary.getMessageError(), owner.dictionary.getBadIdentifier(new ConstModel(badName)));
          return;
        }
        bool checkedRes = ((java.lang.Boolean) owner.checkedResSM.get()).booleanValue();
        int pkCount = owner.countPKCols(res);
        // The no-key question is asked only when the count is zero; answering NO keeps the dialog
        // open.
        if (pkCount == 0 && !owner.doConfirmNoPK())
          return;
        owner.dialogResult = SPResultDefOption.createResultDef(ResultDef.create(res, checkedRes));
        owner.mainDialog.close();
      }
    }
    
    public class AutoProc : Proc {
      private SPProcResultDefDialog owner;
      
      public AutoProc(SPProcResultDefDialog owner) {
        this.owner = owner;
      }
      
      /// <summary>
      /// On success the key selector is reloaded with the guessed columns and the flag set; on
      /// failure the flag is cleared and the columns already shown stay in place.
      /// </summary>
      public virtual void run() {
        SPResultColArray cols = owner.tryGuess(owner.fName, owner.function);
        if (cols != null) {
          owner.checkedResSM.set(java.lang.Boolean.TRUE);
          owner.pkSel.refreshCols(cols);
        } else {
          owner.checkedResSM.set(java.lang.Boolean.FALSE);
        }
      }
    }
    
}

}
