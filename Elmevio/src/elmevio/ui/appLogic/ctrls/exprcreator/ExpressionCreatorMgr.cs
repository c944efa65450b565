/*
 * Builds one UI action that, when run, opens an expression dialog seeded with the current text of
 * exprM and hands any new, different text to creatorMM. The constructor stores its collaborators,
 * and the nested proc reads them through its back-reference each time the action runs.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator ;

using elmevio.ui.appLogic.ctrls.exprcreator.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

public class ExpressionCreatorMgr {
 private readonly ExpressionCreatorMM creatorMM ;

 private readonly ParentComp parentComp ;

 private readonly CompsFactory cFactory ;

 private readonly Dictionary dict ;

 private readonly Model exprM ;

 private readonly ExpressionCreatorIntf ecIntf ;

 private readonly ExpressionCreatorReturnType type ;

 /// <summary>
 /// Built once in the constructor; its enabled state comes from the caller's enabled model.
 /// </summary>
 public readonly Action creatorAction ;

 public ExpressionCreatorMgr(Model exprM , ExpressionCreatorMM mm , ParentComp pc , CompsFactory cFactory , Model enabled , Dictionary dict , ExpressionCreatorIntf ecIntf , ExpressionCreatorReturnType type) {
  this.creatorMM = mm ;
  this.dict = dict ;
  this.parentComp = pc ;
  this.cFactory = cFactory ;
  this.exprM = exprM ;
  this.ecIntf = ecIntf ;
  this.type = type ;
  // The proc must exist before the Action, which takes it as its first argument.
  Proc proc = this.doCreateProc();
  Model model = new ConstModel(BoolOption.createFalse());
  ImageOption image = ImageHelper.getImage(elmevio.ui.appLogic.resources.Icons.EXPRESSION_CREATOR);
  this.creatorAction = new Action(proc , image , Shortcut.createNone() , dict.getExpressionCreator() , enabled , model);
 }

 private Proc doCreateProc() {
  Proc proc = new ExprCreatorProc(this);
  return proc;
 }

 public class ExprCreatorProc : Proc {
  private readonly ExpressionCreatorMgr outer ;

  public ExprCreatorProc(ExpressionCreatorMgr outer) {
   this.outer = outer ;
  }

  public virtual void run() {
   // The cast assumes exprM holds a string; any other value type throws InvalidCastException.
   string current = (string) outer.exprM.get();
   string created = ExpressionCreatorDialog.tryShow(current , outer.parentComp , outer.cFactory , outer.dict , outer.ecIntf , outer.type);
   // A null result or an unchanged string is ignored, so with current "a+b" a returned "a+b" calls
   // nothing.
   if (created != null && !created.Equals(current)) {
    outer.creatorMM.created(created);
   }
  }
 }
}
