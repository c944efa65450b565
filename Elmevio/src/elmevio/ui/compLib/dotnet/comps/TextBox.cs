/*
 * Binds a Windows Forms text box to a text model. User edits are reported through setText, and
 * model changes are written back into the control. Creation goes through UIThread.postDlg, either
 * as a plain box that returns a CompHandle or as a rich box that returns a TextBoxHandle for
 * cursor moves, text insertion and focus transfer. Outgoing text has "\r\n" turned into "\n", and
 * incoming text has "\n" turned into "\r\n". The applyingModel flag stops a model-driven write
 * from being raised as a user edit. The fields previous and position remember the control text and
 * caret between writes so that cursor moves and insertions can be computed. The enabled and
 * editable models drive Enabled and ReadOnly. After gotoClose sets disposed, every model callback
 * and handle operation returns early.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using elmevio.ui.compLib;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.framework;
using elmevio.ui.compLib.@base;
using java.lang;

using ocean.common;
using ocean.delegates;
using ocean.models;

using Boolean = java.lang.Boolean;

namespace elmevio.ui.compLib.dotnet.comps {
  public class TextBox {
    private delegate CompHandle Create(int rows, int columns, 
        Model textM, ArgProc setText, Model enabled, 
        Proc enterKeyAction, bool isPassword);
    public static CompHandle create(int rows, int columns,
        Model textM, ArgProc setText, Model enabled, 
        Proc enterKeyAction, bool isPassword) {
      return (CompHandle) UIThread.postDlg(new Create(
        invokeCreate), rows, columns, textM, setText, enabled, 
        enterKeyAction, isPassword);
    }
            
    private static CompHandle invokeCreate(int rows, int columns,
        Model textM, ArgProc setText, Model enabled,
        Proc enterKeyAction, bool isPassword) {
      // The plain variant passes no extra key action, hides the selection when unfocused, and uses
      // a constant TRUE editable model, so only a null setText makes it read-only.
      return new TextBox(rows, columns, textM, setText, enabled, enterKeyAction,
        isPassword, null, false, new ConstModel(Boolean.TRUE)).getHandle();
    }

    private delegate TextBoxHandle CreateRich(int rows, int columns, 
      Model textM, ArgProc setText, Model enabled,
      Proc enterKeyActionOrNull, Proc keyActionOrNull, bool preserveSelection,
      Model editable);
    public static TextBoxHandle createRich(int rows, int columns, 
      Model textM, ArgProc setText, Model enabled,
      Proc enterKeyActionOrNull, Proc keyActionOrNull, bool preserveSelection,
      Model editable) {
      // The editable argument is passed on to the new text box.
      return (TextBoxHandle) UIThread.postDlg(new CreateRich(
        invokeCreateRich), rows, columns, textM, setText, enabled, 
        enterKeyActionOrNull, keyActionOrNull, preserveSelection, editable);
    }

    private static TextBoxHandle invokeCreateRich(int rows, 
      int columns, Model textM, ArgProc setText, Model enabled,
      Proc enterKeyActionOrNull, Proc keyActionOrNull, bool preserveSelection,
      Model editable) {
      // The rich variant is never a password box.
      return new TextBox(rows, columns, textM, setText, enabled,
        enterKeyActionOrNull, false, keyActionOrNull, preserveSelection,
        editable).getTextBoxHandle();
    }
    private readonly Model textM;
    private readonly ArgProc setText;
    private readonly MyWinTextBox comp;
    private readonly MultiDisposer disposer;
    private readonly Model enabled;
    private readonly Model editable;
    private readonly Proc enterKeyActionOrNull;  
    private readonly Proc keyActionOrNull;    
    private readonly int rows; 
    private bool disposed = false;
    private readonly Monitor sync = new Monitor();
    /// <summary>
    /// The control text in "\r\n" form as last written from the model or built by
    /// insertTextAtCursor; moveCursor measures against it.
    /// </summary>
    private string previous;
    /// <summary>
    /// The caret offset in control ("\r\n") terms, kept across model rewrites so the caret can be
    /// restored.
    /// </summary>
    private int position = 0;
    /// <summary>
    /// True only while the control text is written from the model; MyWinTextBox.OnTextChanged skips
    /// raising TextChanged while it is set.
    /// </summary>
    private bool applyingModel = false;
    /// <summary>
    /// Whether the next GotFocus selects all text; doCompLostFocus clears it when focus leaves the
    /// whole form.
    /// </summary>
    private bool selectOnFocus = true;
    
    private TextBox(int rows, int columns, Model textM, ArgProc setText,
        Model enabled, Proc enterKeyActionOrNull, bool isPassword,
        Proc keyActionOrNull, bool preserveSelection, Model editable) {
      // Err.ensure is called with rows and columns both positive.
      Err.ensure(rows > 0 && columns > 0);
      this.rows = rows;
      this.textM = textM;
      this.setText = setText;
      this.enabled = enabled;
      this.editable = editable;
      comp = new MyWinTextBox(this);
      this.enterKeyActionOrNull = enterKeyActionOrNull;
      this.keyActionOrNull = keyActionOrNull;
      if (rows > 1) {
        comp.Multiline = true;
        // For example, a PreferredHeight of 20 gives 16 per row, so 3 rows make the box 48 high.
        int oneLineHeight = comp.PreferredHeight - 4;
        comp.Height = oneLineHeight * rows;
        comp.AcceptsReturn = true;
        comp.ScrollBars = ScrollBars.Vertical;
      }

      // Cannot do this for multi lines because AcceptsEnter does not work. (Weird...)      
      if (rows == 1) {
        if (isPassword) comp.PasswordChar = '*';
      }
      // With preserveSelection true, HideSelection is false and the selection stays visible after
      // the box loses focus.
      comp.HideSelection = !preserveSelection;
      // The width is the width of "m" in the control's font times the column count; for example, 8
      // px times 20 columns gives 160.
      comp.Width = StringMeasure.measureDisplayStringWidth(
        comp.CreateGraphics(), "m", comp.Font) * columns;
      
      // Without setText, no TextChanged handler is attached, so user edits are never reported.
      if (setText == null) comp.ReadOnly = true;
      else comp.TextChanged += doCompTextChanged;
      comp.GotFocus += doCompGotFocus;
      comp.LostFocus += doCompLostFocus;
      ProcDispatcher queue = new WinFormsQueue(comp);
      
      // KeyDown handles this key that have no character representation, 
      // unlike KeyPress.
      addKeyAction();        
      disposer = new MultiDisposer();
      
      Proc textChanged = new ProcDelegate(doTextChanged);
      // Each handler is run once before its listener is added, so the control starts with the
      // model's text and states; this first run also initialises previous.
      textChanged.run(); // sets the text
      disposer.add(textM.addListener(queue, textChanged));
      
      Proc enabledChanged = new ProcDelegate(doEnabledChanged);
      enabledChanged.run(); // sets 'enabled'
      disposer.add(enabled.addListener(queue, enabledChanged));
      
      Proc editableChanged = new ProcDelegate(doEditableChanged);        
      // If setText is null, the box stays read-only whatever the editable model says.
      doEditableChanged(); // sets 'editable'      
      disposer.add(editable.addListener(queue, editableChanged));
      
      CompHelper.initControl(comp);
    }

    private CompHandle getHandle() {
      // The preferred size comes from the control as it is when the handle is requested.
      Model prefSizeM = CompHelper.getConstPreferredSizeModel(comp);
      return CompHelper.createHandleWithDisposer(comp, prefSizeM, disposer, 
        gotoClose);
    }
    
    private void gotoClose() { disposed = true; }

    private TextBoxHandle getTextBoxHandle() {
      return new MyTextBoxHandle(this);
    }
        
    /// <summary>
    /// Each method wraps the matching TextBox method in a delegate object together with this
    /// handle's own monitor and passes it to WinFormsHelper with the control; the R variant returns
    /// the result.
    /// </summary>
    private class MyTextBoxHandle : TextBoxHandle {
      private readonly TextBox parent;
      private readonly Monitor sync = new Monitor();
      
      public MyTextBoxHandle(TextBox parent) { this.parent = parent; }
      
      private delegate CompHandle GetHandleDlg();
      public CompHandle getHandle() {
        GetHandleDlg dlg = parent.getHandle;
        ResultProc proc = new ResultDelegateWithArgs(dlg, sync);
        return (CompHandle) WinFormsHelper.invokeInsideWinFormsR(parent.comp, proc);
      }

      private delegate void InsertTextAtCursorDlg(string text);
      public void insertTextAtCursor(string text) {
        InsertTextAtCursorDlg c = parent.insertTextAtCursor;
        Proc p = new DelegateWithArgs(c, sync, text);
        WinFormsHelper.invokeInsideWinForms(parent.comp, p);
      }
      
      private delegate void MoveCursorDlg(int chars, bool relative);
      public void moveCursor(int chars, bool relative) {
        MoveCursorDlg c = parent.moveCursor;
        Proc p = new DelegateWithArgs(c, sync, chars, relative);
        WinFormsHelper.invokeInsideWinForms(parent.comp, p);
      }
      
      public Proc getFocusTransfer() {
        return (Proc) WinFormsHelper.invokeInsideWinFormsR(
          parent.comp, new ResultDelegateWithArgs(
            new GetFocusTransferDlg(parent.getFocusTransfer), sync));
      }        
      
      private delegate Proc GetFocusTransferDlg();          
    }

    /// <summary>
    /// The edit goes out through setText in "\n" form. The caret is then saved, and the control is
    /// rewritten from textM with applyingModel set so the rewrite is not reported again. Finally
    /// the caret is put back at the saved offset.
    /// </summary>
    private void doCompTextChanged(object sender, EventArgs e) {
      string text = comp.Text;
      setText.run(text.Replace("\r\n", "\n"));
      // Get the cursor's position immediately.
      position = comp.getCaretPosition();
      applyingModel = true;
      // setting text to a new content (with newlines in place of lineFeeds)
      // erases the current cursor position, so it is restored afterwards.
      comp.Text = ((string) textM.get()).Replace("\n", "\r\n");
      applyingModel = false;
      comp.setCaretPosition(position);      
    }
    
    private void doCompLostFocus(object sender, EventArgs e) {
      // For controls not on a form, nothing changes.
      if (comp.FindForm() == null) return;
      // If focus went to another window, returning to the form will not select all text; a focus
      // move within the form leaves selectOnFocus true.
      if (!comp.FindForm().ContainsFocus) { selectOnFocus = false; }
    }

    private void doCompGotFocus(object sender, EventArgs e) {
      // This selects all text on focus, then re-arms the flag so that the next focus selects all
      // again.
      if (selectOnFocus) {
        comp.SelectionStart = 0;
        comp.SelectionLength = comp.TextLength;        
      }
      selectOnFocus = true;
    }

    private void doTextChanged() {
      // even controls that don't get disposed seem to get UI calls after disposed.
      if (disposed) return;      
      string text = ((string) textM.get()).Replace("\n", "\r\n");
      previous = text;
      applyingModel = true;
      comp.Text = text;
      applyingModel = false;
      // The caret is restored to the stored position after the rewrite, and the view scrolls to
      // it.
      comp.setCaretPosition(position);      
      comp.ScrollToCaret(); 
    }
    
    private void doEnabledChanged() {
      if (disposed) return;
      Boolean state = (Boolean) enabled.get();
      if (state.booleanValue()) comp.Enabled = true;
      else comp.Enabled = false;
    }
    
    private void doEditableChanged() {
      if (disposed) return;
      Boolean state = (Boolean) editable.get();            
      // ReadOnly is cleared only when editable is true and setText exists.
      if (state.booleanValue() && setText != null) comp.ReadOnly = false;
      else comp.ReadOnly = true;      
    }

    /// <summary>
    /// The returned Proc queues invokeFocus through BeginInvoke, so the focus change runs later on
    /// the control's thread.
    /// </summary>
    public Proc getFocusTransfer() { return new ProcDelegate(focus); }

    private void focus() {
      ProcHandler dlg = new ProcHandler(invokeFocus);
      comp.BeginInvoke(dlg);
    }

    private void invokeFocus() {
      if (disposed) return;      
      // SelectionStart is saved before Focus because the GotFocus handler may select all text; the
      // selection is then collapsed back to the saved start.
      int start = comp.SelectionStart;
      comp.Focus();
      // keeps the top left corner of visible portion, doesn't set selection
      // to something weird.
      comp.SelectionLength = 0;
      comp.SelectionStart = start;      
    }

    /// <summary>
    /// Moves count model characters, where a newline is one character but two in the control.
    /// Relative moves start from position, clamped to the text length, and absolute moves start
    /// from 0.
    /// </summary>
    private void moveCursor(int chars, bool relative) {    
      if (disposed) return;
      int start = relative ? System.Math.Min(position, previous.Length) : 0;
      int p = previous.Substring(0, start).Replace("\r\n", "\n").Length;
      // p is position of last used char, not position of cursor itself
      int newP = start;
      int dir = 1;
      if (chars < 0) {
        p += chars;
        chars = 0 - chars;
        dir = -1;
      }

      // Each newline in internal format text occupies two characters while 
      // only one newline is shown when setting them in textfield. Number
      // of characters we can skip for the cursor must be adjusted for newlines.        
      string text = previous.Replace("\r\n", "\n");
      // Moves that go past either end of the text are ignored.
      if (p >= 0 && p + chars <= text.Length) {
        // For example, with previous "ab\r\ncd", position 5 and chars -2: p becomes 4-2=2, the
        // substring "\nc" widens to "\r\nc" (3 characters), and the caret moves to 5-3=2, just
        // after "b".
        newP += dir * text.Substring(p, chars).Replace("\n", "\r\n").Length;
        comp.setCaretPosition(newP);
        position = newP;
      }
    }
    
    /// <summary>
    /// This replaces the current selection with the text in "\r\n" form, using textM rather than
    /// the control as the base. It records the caret and the new content, then reports the result
    /// through setText. For example, with content "ab", the caret at 1 and "X\nY" inserted, the
    /// result is "aX\r\nYb" with position 5. The control itself is rewritten only when textM's
    /// listener runs doTextChanged.
    /// </summary>
    private void insertTextAtCursor(string text) {      
      if (disposed) return;      
      text = text.Replace("\n", "\r\n");
      string content = ((string) textM.get()).Replace("\n", "\r\n");      
      int start = comp.getCaretPosition();
      int len = comp.getSelectionLength();
      content = content.Remove(start, len).Insert(start, text);
      position = start + text.Length;
      previous = content;
      setText.run(content.Replace("\r\n", "\n"));    
    }
    
    private class MyWinTextBox : System.Windows.Forms.TextBox {
      private TextBox parent;
      
      public MyWinTextBox(TextBox parent) { this.parent = parent; }
      
      protected override void OnTextChanged(EventArgs e) {
        // Suppressing the event during model writes keeps doCompTextChanged from echoing the
        // model's own text back through setText.
        if (!parent.isApplyingModel()) base.OnTextChanged(e);
      }
      
      public int getCaretPosition() { return SelectionStart; }

      public int getSelectionLength() { return SelectionLength; }      
      
      public void setCaretPosition(int p) {
        // InsertText in OS X changes selection length. Set it to 0.
        SelectionStart = p;
        SelectionLength = 0;        
      }  
    }
    
    private void addKeyAction() {
      // The KeyDown handler is attached only when at least one of the two actions exists.
      if (enterKeyActionOrNull != null || keyActionOrNull != null) {
        comp.KeyDown += new KeyEventHandler(Comp_KeyDown);
      }    
    }
        
    private void Comp_KeyDown(object sender, KeyEventArgs e) {
      // On Enter, both actions run. The general action runs for every key, and e.Handled is never
      // set, so the key still reaches the text box.
      if (e.KeyCode == Keys.Enter && enterKeyActionOrNull != null)
        enterKeyActionOrNull.run();
      if (keyActionOrNull != null) keyActionOrNull.run();
    }
    
    private bool isApplyingModel() { return applyingModel; }
  }
}
