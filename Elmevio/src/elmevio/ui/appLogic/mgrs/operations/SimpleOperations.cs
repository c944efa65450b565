/*
 * Forwards editing actions to the logic command interface: undo and redo, the four text
 * alignments, and bold, italic and underline toggles. Each toggle reads the current font from the
 * style model and sends a modification that sets only one font field.
 */
using ocean.common;
using ocean.models;

using elmevio.reportschema.@base;

using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;

using elmevio.reportschema.document;

using Boolean = java.lang.Boolean;

namespace elmevio.ui.appLogic.mgrs.operations
{
   public class SimpleOperations
   {
      private readonly LogicCmd.MMIntf logicMM;
      private readonly Model styleM;

      public SimpleOperations(LogicCmd.MMIntf logicMM, Model styleM)
      {
         this.logicMM = logicMM;
         this.styleM = styleM;
      }

      public virtual void doUndoProc()
      {
         logicMM.undo();
      }

      public virtual void doRedoProc()
      {
         logicMM.redo();
      }

      public virtual void changeItalicStyle()
      {
         // A null italic value counts as not italic, so the first toggle turns italic on.
         Boolean italicOrNot = getStyleFromModel().getFont().tryGetItalic();
         bool isItalic = isTrue(italicOrNot);
         italicOrNot = italicOrNot = !isItalic ? Boolean.TRUE : Boolean.FALSE;

         // Only the italic argument is non-null in this modification.
         logicMM.modifyFont(StyleModify.create(null, italicOrNot, null, null, null, null, null, null, null, null, null));
      }

      public virtual void changeBoldStyle()
      {
         // A null bold value counts as not bold, so toggling sends TRUE.
         Boolean boldOrNot = getStyleFromModel().getFont().tryGetBold();

         bool isBold = isTrue(boldOrNot);
         boldOrNot = !isBold ? Boolean.TRUE : Boolean.FALSE;

         logicMM.modifyFont(StyleModify.create(boldOrNot, null, null, null, null, null, null, null, null, null, null));
      }

      public virtual void changeUnderlineStyle()
      {
         Underline underlineOrNot = getStyleFromModel().getFont().tryGetUnderline();

         // isUnderlined returns true for null or a none underline. Toggling then sends Single, and
         // any other underline becomes None.
         bool underlined = isUnderlined(underlineOrNot);
         underlineOrNot = !underlined ? Underline.createNone() : Underline.createSingle();
         logicMM.modifyFont(StyleModify.create(null, null, null, underlineOrNot, null, null, null, null, null, null, null));
      }

      public virtual void alignLeft()
      {
         logicMM.changeTextAlign(RSTextAlign.createLeft());
      }

      public virtual void alignRight()
      {
         logicMM.changeTextAlign(RSTextAlign.createRight());
      }

      public virtual void alignCenter()
      {
         logicMM.changeTextAlign(RSTextAlign.createCenter());
      }

      public virtual void justify()
      {
         logicMM.changeTextAlign(RSTextAlign.createJustify());
      }

      private ELStyle getStyleFromModel()
      {
         ELStyle styleImp = (ELStyle) styleM.get();
         return styleImp;
      }

      /// <summary>
      /// Maps a null Boolean to false, otherwise its value.
      /// </summary>
      private static bool isTrue(Boolean bold)
      {
         bool eval = bold != null ? bold.booleanValue() : false;
         return eval;
      }

      private static bool isUnderlined(Underline underlineOrNull)
      {
         bool underlined = (underlineOrNull == null || underlineOrNull.eq(Underline.createNone()));
         return underlined;
      }
   }
}
