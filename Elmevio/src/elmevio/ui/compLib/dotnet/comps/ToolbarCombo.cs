/*
 * Shows a toolbar control made of two parts: a button for the currently selected action and a
 * narrow arrow that opens a popup menu of other actions. Creation is posted to the UI thread
 * through UIThread.postDlg. The constructor builds the panel, popup menu, button and arrow, then
 * listens through a WinFormsQueue to the selected model, the current action's enabled model and a
 * content-focus model. Picking a menu entry runs that action, stores it through the selected
 * setter and hands focus on; a change of the selected model rebuilds the button. Disposing the
 * handle's MultiDisposer reaches doDispose through MyDisposer.
 */
using elmevio.ui.compLib.dotnet.helpers;

using elmevio.ui.framework;
using elmevio.ui.framework.types;
using ocean.common;
using ocean.delegates;
using ocean.models;

using elmevio.ui.compLib.@base;

using System;

using System.Windows.Forms;

using System.Drawing;

using Action = elmevio.ui.compLib.@base.Action;
using ContextMenu = System.Windows.Forms.ContextMenu;

namespace elmevio.ui.compLib.dotnet.comps
{
  public class ToolbarCombo
  {
    private readonly  Model selected;
    private readonly  elmevio.ui.compLib.@base.Menu values;
    private readonly  ArgProc selectedSetter;
    private readonly  Proc focusTransfer;
    private readonly  ImageSet imageSet;
    private readonly  MultiDisposer disposer;
    private readonly  ContextMenu popupMenu;
    private readonly  MyContainerControl panel;
    /// <summary>
    /// Handle of the button for the current action; updateButtonComp replaces it on every rebuild,
    /// and it is null before the first build and after disposeButton.
    /// </summary>
    private           CompHandle button;
    /// <summary>
    /// Set by gotoClose; after that, updateButtonComp and doSelectedChanged return without doing
    /// anything.
    /// </summary>
    private           bool disposed=false;
    /// <summary>
    /// Handed to MenuConverter so that menu entries call invokerRun with their Action.
    /// </summary>
    private readonly  ArgProc invoker;
    private readonly  Combo combo;
    /// <summary>
    /// Action that Enter or Space runs; it is null while the current action is disabled.
    /// </summary>
    private           elmevio.ui.compLib.@base.Action actionOrNull;
    /// <summary>
    /// Set on key down of Enter, Space or Escape so that doKeyUp acts only when the press began in
    /// this panel.
    /// </summary>
    private           bool actionKeyDown=false;
    private           WinFormsQueue queue;
    /// <summary>
    /// Subscription to the enabled model of the current action; doSelectedChanged moves it to each
    /// newly selected action.
    /// </summary>
    private           Disposable enabledDisp;
    /// <summary>
    /// True while the arrow is hovered, selected or has its popup open; filterActiveMs feeds it
    /// into the button's selected model, so both parts highlight together.
    /// </summary>
    private readonly  SimpleModel activeM = new SimpleModel(java.lang.Boolean.FALSE);
    /// <summary>
    /// Tracks whether the panel has keyboard focus; repaints listen to it, and ToolbarButton
    /// receives it.
    /// </summary>
    private readonly  SimpleModel contentFocusM = new SimpleModel(java.lang.Boolean.FALSE);

    /// <summary>
    /// Posts invokeCreate to the UI thread and casts its result, so the caller gets back the
    /// panel's handle.
    /// </summary>
    public static CompHandle create(Model selected, ArgProc selectedSetter,
                                    elmevio.ui.compLib.@base.Menu values, Proc     focusTransfer,
                                    ImageSet imageSet)
    {
      Create dlg = new Create(invokeCreate);

      return (CompHandle) UIThread.postDlg(dlg, selected, selectedSetter,
                                           values, focusTransfer, imageSet);
    }

    private static CompHandle invokeCreate(Model selected, ArgProc selectedSetter,
                                           elmevio.ui.compLib.@base.Menu values, Proc     focusTransfer,
                                           ImageSet imageSet)
    {
      return (new ToolbarCombo(selected, selectedSetter, values, focusTransfer,
                               imageSet)).getHandle();
    }

    /// <summary>
    /// Order matters: the panel must exist before the popup menu, which it owns, and before
    /// updateButtonComp adds the button to it; the queue must exist before any listener is
    /// registered.
    /// </summary>
    private ToolbarCombo(Model selected, ArgProc selectedSetter,
                         elmevio.ui.compLib.@base.Menu values, Proc     focusTransfer,
                         ImageSet imageSet)
    {
      this.focusTransfer = focusTransfer;
      this.selected = selected;
      this.selectedSetter = selectedSetter;
      this.values = values;
      this.imageSet = imageSet;

      invoker = new ArgProcDelegate(invokerRun);

      disposer = new MultiDisposer();

      panel = createPanel();
      popupMenu = createPopupMenu(disposer, panel);

      panel.Enabled = true;

      panel.GotFocus += new EventHandler(doFocusGain);
      panel.LostFocus += new EventHandler(doFocusLost);

      panel.KeyDown += new KeyEventHandler(doKeyDown);
      panel.KeyUp += new KeyEventHandler(doKeyUp);

      // combo is still null here, so updateButtonComp's null check skips resetting the arrow on
      // this first build.
      updateButtonComp();

      // The arrow writes activeM through its setter, and the tuned action built in
      // updateButtonComp reads it back.
      combo = new Combo(activeM.getModel(), activeM.getSetter(), this);
      combo.Enabled = true;
      combo.TabStop = false;
      // The arrow docks right and the button docks left, which splits the fixed 32-pixel panel
      // between them.
      combo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
      combo.Dock   = DockStyle.Right;
      panel.Controls.Add(combo);

      queue = new WinFormsQueue(panel);

      disposer.add(selected.addListener(queue, createSelectedChanged()));
      // The enabled model of the current action is observed; the selected listener moves this
      // subscription to each newly chosen action.
      enabledDisp =
                   ((Action) selected.get()).enabled.addListener(queue,
                                                                 createEnabledChanged());
      disposer.add(
          contentFocusM.getModel().addListener(queue, createFocusChanged()));

      disposer.add(new MyDisposer(this));
    }

    /// <summary>
    /// The param is cast to Action, so converted menu entries must pass Action instances. Arrow
    /// state is cleared first to drop its highlight; then the handler runs, the action is recorded
    /// as selected, and focus moves on.
    /// </summary>
    private void invokerRun(object param)
    {
      combo.selected = false;
      combo.popupShown = false;
      combo.changeSel();

      Action action = (Action)param;

      action.handler.run();

      selectedSetter.run(action);

      focusTransfer.run();
    }

    private void doFocusGain(object o, EventArgs e)
    {
      contentFocusM.set(java.lang.Boolean.TRUE);
    }

    /// <summary>
    /// Also clears the arrow state, so a popup flag left set does not keep the highlight after
    /// focus leaves.
    /// </summary>
    private void doFocusLost(object o, EventArgs e)
    {
      combo.selected = false;
      combo.popupShown = false;
      combo.changeSel();
      contentFocusM.set(java.lang.Boolean.FALSE);
    }

    /// <summary>
    /// Refresh redraws the panel and its children, so the arrow repaints and picks up the new
    /// isFocused value in invokePaint.
    /// </summary>
    private void doFocusChanged()
    {
      panel.Refresh();
    }

    private Proc createFocusChanged()
    {
      return new ProcDelegate(doFocusChanged);
    }

    /// <summary>
    /// Becomes true on GotFocus and false on LostFocus, or when updateButtonComp finds the action
    /// disabled.
    /// </summary>
    private bool isFocused()
    {
      return ((java.lang.Boolean) contentFocusM.getModel().get()).booleanValue();
    }

    /// <summary>
    /// Enter, Space and Escape only set a flag here, and the work happens in doKeyUp. Left and
    /// Right move focus to the previous or next tab-stop sibling, with wrapping. Up and Down toggle
    /// the popup the same way a mouse click on the arrow does.
    /// </summary>
    private void doKeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode.Equals(KEY_ENTER) || e.KeyCode.Equals(KEY_SPACE)
                                            || e.KeyCode.Equals(KEY_ESCAPE))
      {
        actionKeyDown = true;
        e.Handled = true;

        return;
      }

      if (e.KeyCode.Equals(KEY_LEFT))
      {
        panel.Parent.SelectNextControl(panel, false, true, true,
                                       true);
        e.Handled = true;

        return;
      }

      if (e.KeyCode.Equals(KEY_RIGHT))
      {
        panel.Parent.SelectNextControl(panel, true, true, true,
                                       true);
        e.Handled = true;

        return;
      }

      if (e.KeyCode.Equals(KEY_UP) || e.KeyCode.Equals(KEY_DOWN))
      {
        if (!combo.popupShown)
        {
          combo.popupShown = true;
          popupMenu.Show(panel, combo.getContextLocation());
        }
        else
        {
          combo.popupShown = false;
        }

        combo.changeSel();
        e.Handled = true;

        return;
      }
    }

    /// <summary>
    /// The released key decides what happens. Enter or Space runs actionOrNull, which does nothing
    /// while the action is disabled. Escape clears the arrow state. In both cases the panel
    /// repaints and focus is handed on.
    /// </summary>
    private void doKeyUp(object sender, KeyEventArgs e)
    {
      if (actionKeyDown)
      {
        actionKeyDown = false;
        e.Handled = true;

        if (e.KeyCode.Equals(KEY_ENTER) || e.KeyCode.Equals(KEY_SPACE))
        {
          if (actionOrNull != null)
          {
            actionOrNull.run();
          }
        }
        else if (e.KeyCode.Equals(KEY_ESCAPE))
        {
          combo.selected = false;
          combo.popupShown = false;
          combo.changeSel();
        }

        panel.Refresh();
        focusTransfer.run();
      }
    }

    /// <summary>
    /// Disposing combo also removes its own listener and sets its disposing flag, so later
    /// changeSel or refresh calls are ignored.
    /// </summary>
    private void doDispose()
    {
      if (enabledDisp != null)
      {
        enabledDisp.dispose();
        enabledDisp = null;
      }

      disposeButton();
      combo.dispose();
    }

    /// <summary>
    /// Combines os[0], the action's selected BoolOption, with os[1], the activeM Boolean, and
    /// returns true when either one is true. For example, none with TRUE gives true, and false with
    /// FALSE gives false. A BoolOption that is neither none, false nor true throws through
    /// Err.errM.
    /// </summary>
    private object filterActiveMs(object[] os)
    {
      BoolOption valueFromSelected = (BoolOption) os[0];
      bool       value;

      if (valueFromSelected.isNone() || valueFromSelected.isFalse())
      {
        value = false;
      }
      else if (valueFromSelected.isTrue())
      {
        value = true;
      }
      else
      {
        throw Err.errM(valueFromSelected);
      }

      value = ((java.lang.Boolean) os[1]).booleanValue() ? true : value;

      if (!value)
      {
        return BoolOption.createFalse();
      }

      return BoolOption.createTrue();
    }

    /// <summary>
    /// Rebuilds the button for the current action. It runs from the constructor, on selection
    /// change and on enabled change. Focus is remembered only if an earlier button existed and the
    /// panel was focused and enabled; this lets the panel be reselected afterwards, so a rebuild
    /// does not drop keyboard focus.
    /// </summary>
    private void updateButtonComp()
    {
      if (disposed)
      {
        return;
      }

      if (combo != null)
      {
        combo.popupShown = false;
        combo.changeSel();
      }

      Action action = (Action) selected.get();
      bool  enabled = ((java.lang.Boolean) action.enabled.get()).booleanValue();

      // A disabled action drops content focus, so isFocused below is false and the panel is not
      // reselected.
      if (!enabled)
      {
        contentFocusM.set(java.lang.Boolean.FALSE);
      }

      bool focused = false;

      if ((button != null) && isFocused() && panel.Enabled)
      {
        focused = true;
      }

      disposeButton();

      MultiFilter  filter = new MultiFilterDelegate(filterActiveMs);
      // Without a selected model of its own, a constant false makes the highlight follow activeM
      // alone.
      Model selectedMeantedOrNone = (action.selectedOrNull == null)
                                         ? (Model)new ConstModel(BoolOption.createFalse())
                                         : (Model)action.selectedOrNull;
      Model[]      models = new Model[]{selectedMeantedOrNone, activeM.getModel()};
      Model      activeSelected = new MultiFilterModel(models, filter);
      // Only the selected model is replaced; the handler, image, shortcut, label and enabled model
      // are passed through unchanged.
      Action   actionTuned = new Action (action.handler, action.image, action.shortcut, action.label, action.enabled, activeSelected);

      button = createToolbarButton(actionTuned, focusTransfer);

      // actionOrNull is only set when the new action is enabled; otherwise it is cleared, so
      // Enter or Space runs nothing.
      if (enabled)
      {
        actionOrNull = actionTuned;
      }
      else
      {
        actionOrNull = null;
      }

      Control comp = getNativeComponent(button);
      comp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      comp.Dock   = DockStyle.Left;
      
      panel.Controls.Add(comp);
      panel.Refresh();

      if (focused)
      {
        panel.Select();
      }
    }

    /// <summary>
    /// Removes the native control from the panel before disposing the handle; does nothing when
    /// there is no button.
    /// </summary>
    private void disposeButton()
    {
      if (button != null)
      {
        Control comp = getNativeComponent(button);
        panel.Controls.Remove(comp);

        button.dispose();
        button = null;
      }
    }

    /// <summary>
    /// The preferred size comes from the panel, whose bounds are pinned at 32x21, and the disposer
    /// passed here holds all the subscriptions made in the constructor.
    /// </summary>
    private CompHandle getHandle()
    {
      Model pSizeModel = CompHelper.getConstPreferredSizeModel(panel);

      return CompHelper.createHandleWithDisposer(panel, pSizeModel, disposer, gotoClose);
    }

    private void gotoClose()
    {
      disposed = true;
    }

    /// <summary>
    /// Only image actions are supported: an action with no image, or any other kind of image,
    /// throws through Err.err.
    /// </summary>
    private CompHandle createToolbarButton(Action action, Proc focusTransfer)
    {
      if (action.image.isImage())
      {
        System.Drawing.Image image = FrameworkGetter.getNativeImage(imageSet,
                                                     action.image.asImage());

        return ToolbarButton.create(false, image, action, focusTransfer,
                                    contentFocusM.getModel());
      }

      if (action.image.isNone())
      {
        throw Err.err();
      }

      throw Err.err();
    }

    /// <summary>
    /// Unwraps a component handle to the WinForms Control it wraps.
    /// </summary>
    private static Control getNativeComponent(CompHandle ch)
    {
      return (Control) ch.getComp().icomp.getNativeComp();
    }

    /// <summary>
    /// Sets 32x21 up front, and SetBoundsCore keeps it at that size afterwards.
    /// </summary>
    private static MyContainerControl createPanel()
    {
      MyContainerControl comp = MyContainerControl.create();
      comp.Size = new Size(32, 21);
      CompHelper.initControl(comp);

      return comp;
    }

    private Proc createSelectedChanged()
    {
      return new ProcDelegate(doSelectedChanged);
    }

    /// <summary>
    /// The enabled subscription moves to the new action before the rebuild, so enabled changes on
    /// the old action no longer rebuild the button.
    /// </summary>
    private void doSelectedChanged()
    {
      if (disposed)
      {
        return;
      }

      if (enabledDisp != null)
      {
        enabledDisp.dispose();
      }

      enabledDisp = ((Action) selected.get()).enabled.addListener(queue, createEnabledChanged());
      updateButtonComp();
    }

    private void updateAction()
    {
      Action action = (Action)selected.get();
      bool  enabled = ((java.lang.Boolean)action.enabled.get()).booleanValue();

      if (!enabled)
      {
        actionOrNull = null;
      }
    }

    /// <summary>
    /// Any enabled change triggers a full button rebuild, not just an update of actionOrNull.
    /// </summary>
    private Proc createEnabledChanged()
    {
      return new ProcDelegate(updateButtonComp);
    }

    /// <summary>
    /// Wraps each menu entry so that choosing it goes through invoker and then invokerRun.
    /// </summary>
    private elmevio.ui.compLib.@base.Menu convertMenu(elmevio.ui.compLib.@base.Menu menu)
    {
      return MenuConverter.convert(menu, invoker);
    }

    private ContextMenu createPopupMenu(MultiDisposer disp, Control ctrl)
    {
      return ContextMenuHelper.createContextMenu(convertMenu(values), imageSet, disp, ctrl);
    }

    /// <summary>
    /// Panel that hosts the button and the arrow, with user painting and double buffering turned
    /// on. Its IButtonControl members are empty: DialogResult is always None, and NotifyDefault and
    /// PerformClick do nothing.
    /// </summary>
    private class MyContainerControl : Control, IButtonControl
    {
      public static MyContainerControl create()
      {
        return (MyContainerControl) UIThread.postDlg(new Create(invokeCreate));
      }

      private static MyContainerControl invokeCreate()
      {
        return new MyContainerControl();
      }

      private MyContainerControl()
      {
        base.SetStyle(ControlStyles.UserPaint, true);
        base.SetStyle(ControlStyles.DoubleBuffer, true);
        base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        CompHelper.initControl(this);
      }

      /// <summary>
      /// Marking the arrow keys, Enter and Space as input keys makes them reach KeyDown and KeyUp
      /// instead of being used for form navigation. Escape is not listed here.
      /// </summary>
      protected override bool IsInputKey(Keys keyData)
      {
        if (keyData.Equals(KEY_UP) || keyData.Equals(KEY_DOWN)
                                      || keyData.Equals(KEY_LEFT)
                                      || keyData.Equals(KEY_RIGHT)
                                      || keyData.Equals(KEY_ENTER)
                                      || keyData.Equals(KEY_SPACE))
        {
          return true;
        }

        return base.IsInputKey(keyData);
      }

      /// <summary>
      /// Ignores the requested width and height, so docking or layout always leaves the panel at
      /// 32x21.
      /// </summary>
      protected override void SetBoundsCore(int x, int y, int width,
                                            int         height, BoundsSpecified specified)
      {
        width = 32;
        height = 21;

        base.SetBoundsCore(x, y, width, height, specified);
      }

      public DialogResult DialogResult
      {
        get
        {
          return DialogResult.None;
        }

        set
        {

        }
      }

      public void NotifyDefault(bool value) { }

      public void PerformClick() { }

      private delegate MyContainerControl Create();
    }

    /// <summary>
    /// The 11-pixel-wide arrow strip that opens the popup and reports hover, popup and selected
    /// state into activeM.
    /// </summary>
    private class Combo : Control
    {
      private readonly ArgProc selSetter;

      private readonly Model sel;

      private readonly Disposable disp;

      /// <summary>
      /// A small downward triangle with its base from x=3 to x=9 at y=10 and its tip at (6,13).
      /// </summary>
      private Point[] polygon = {
                                  new Point(3, 10), new Point(9, 10),
                                  new Point(6, 13)
                                };
      /// <summary>
      /// The same triangle moved one pixel left and two up; drawn in black over the gray one, it
      /// leaves the gray showing as a shadow.
      /// </summary>
      private Point[] polygonWidhShadow = {
                                            new Point(2, 8), new Point(8, 8),
                                            new Point(5, 11)
                                          };

      private readonly ToolbarCombo parent;

      private bool mouseEnter   = false;
      public  bool popupShown   = false;
      public  bool selected     = false;
      private bool disposing    = false;

      /// <summary>
      /// The flag is set before unsubscribing and disposing, so callbacks that arrive meanwhile are
      /// skipped.
      /// </summary>
      public void dispose()
      {
        disposing = true;
        disp.dispose();
        Dispose();
      }

      /// <summary>
      /// Writes TRUE when any one of the three flags is set. For example, if the mouse leaves while
      /// the popup is shown, it still writes TRUE.
      /// </summary>
      public void changeSel()
      {
        if (disposing)
        {
          return;
        }

        if (mouseEnter || popupShown || selected)
        {
          selSetter.run(java.lang.Boolean.TRUE);
        }
        else
        {
          selSetter.run(java.lang.Boolean.FALSE);
        }
      }

      public Combo(Model sel, ArgProc selSetter, ToolbarCombo parent)
      {
        this.sel       = sel;
        this.parent    = parent;
        this.selSetter = selSetter;

        this.Size      = new Size(LIST_BUTTON_WIDTH, 21);

        SetStyle(ControlStyles.Selectable, true);
        SetStyle(ControlStyles.ResizeRedraw, true);
        SetStyle(ControlStyles.UserPaint, true);

        Proc     proc  = new ProcDelegate(refresh);
        WinFormsQueue queue = new WinFormsQueue(this);

        // Every change to activeM repaints the arrow.
        disp = sel.addListener(queue, proc);

        Paint      += new PaintEventHandler(doPaint);
        MouseDown  += new MouseEventHandler(mouseDown);
        MouseEnter += new EventHandler(doMouseEnter);
        MouseLeave += new EventHandler(mouseExit);

        CompHelper.initControl(this);
      }

      private void refresh()
      {
        if (disposing)
        {
          return;
        }

        Refresh();
      }

      private void doPaint(object sender, PaintEventArgs e)
      {
        invokePaint(e.Graphics, Size, BackColor);
      }

      /// <summary>
      /// Panel focus also highlights the arrow, even though it is not part of activeM.
      /// </summary>
      private void invokePaint(Graphics g, Size s, Color bg)
      {
        if (mouseEnter || selected || popupShown
                               || parent.isFocused())
        {
          drawSelected(g, s, bg);
        }
        else
        {
          drawNormal(g, s, bg);
        }
      }

      private void drawNormal(Graphics g, Size s, Color bg)
      {
        Rectangle  r = new Rectangle(Point.Empty, s);
        SolidBrush bgBrush = new SolidBrush(bg);

        SolidBrush blackBrush = new SolidBrush(Color.Black);

        g.FillRectangle(bgBrush, r);
        g.FillPolygon(blackBrush, polygon);
      }

      /// <summary>
      /// Fills with highlight color at alpha 90 and draws a one-pixel border at width-1 and
      /// height-1, so the border stays inside the control.
      /// </summary>
      private void drawSelected(Graphics g, Size s, Color bg)
      {
        Rectangle  r = new Rectangle(Point.Empty, s);
        SolidBrush selBrush = new SolidBrush(Color.FromArgb(90, SystemColors.Highlight));

        SolidBrush blackBrush = new SolidBrush(Color.Black);

        SolidBrush greayBrush = new SolidBrush(Color.Gray);

        g.FillRectangle(selBrush, r);

        Pen selPen = new Pen(SystemColors.Highlight);

        g.DrawRectangle(selPen, r.Left, r.Top, r.Width-1, r.Height-1);

        g.FillPolygon(greayBrush, polygon);
        g.FillPolygon(blackBrush, polygonWidhShadow);
      }

      /// <summary>
      /// Returns (0, panel height) in panel coordinates, which puts the popup just below the
      /// panel's left edge.
      /// </summary>
      public Point getContextLocation()
      {
        Size parentSize = parent.panel.Size;

        return new Point(0, parentSize.Height);
      }

      /// <summary>
      /// Selecting the panel first gives it keyboard focus for the key handlers. A click while the
      /// popup flag is set only clears the flag.
      /// </summary>
      private void mouseDown(object sender, MouseEventArgs e)
      {
        parent.panel.Select();

        if (!popupShown)
        {
          popupShown = true;

          parent.popupMenu.Show(parent.panel, getContextLocation());
        }
        else
        {
          popupShown = false;
        }

        changeSel();
      }

      private void doMouseEnter(object sender, EventArgs e)
      {
        mouseEnter = true;

        changeSel();
      }

      private void mouseExit(object sender, EventArgs e)
      {
        mouseEnter = false;

        changeSel();
      }
    }

    private delegate CompHandle Create(Model selected, ArgProc selectedSetter,
                                       elmevio.ui.compLib.@base.Menu values, Proc     focusTransfer,
                                       ImageSet imageSet);

    /// <summary>
    /// Lets the MultiDisposer reach doDispose when the handle is disposed.
    /// </summary>
    private class MyDisposer : Disposable
    {
      private readonly ToolbarCombo parent;

      public MyDisposer(ToolbarCombo parent)
      {
        this.parent = parent;
      }

      public void dispose()
      {
        parent.doDispose();
      }
    }

    // Keys
    private const Keys KEY_UP     = Keys.Up;
    private const Keys KEY_DOWN   = Keys.Down;
    private const Keys KEY_LEFT   = Keys.Left;
    private const Keys KEY_RIGHT  = Keys.Right;
    private const Keys KEY_ESCAPE = Keys.Escape;
    private const Keys KEY_ENTER  = Keys.Enter;
    private const Keys KEY_SPACE  = Keys.Space;
    /// <summary>
    /// Width of the arrow strip, out of the panel's fixed 32 pixels.
    /// </summary>
    private const int LIST_BUTTON_WIDTH = 11;
  }
}
