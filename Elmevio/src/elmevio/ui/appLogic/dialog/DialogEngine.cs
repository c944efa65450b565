/*
 * Tracks validation errors for a dialog's inputs and exposes a validity model plus a header label
 * whose text and color reflect them. Each input's value and enabled models trigger an
 * InputChangedProc, which recomputes that one input's error, adjusts the running count of failing
 * inputs, sets validity and header color from that count, and shows the first failing input's
 * error in the header. The errs array holds one error per input plus a final slot with the
 * original header text, used when no input fails. Panels built by getHeaderPanel and
 * getContentPanel bind to the engine's models.
 */
using java.lang;
using ocean.common;
using ocean.models;
using elmevio.ui.compLib.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.helpers;
using zalvoza.ocean.datatypes;

namespace elmevio.ui.appLogic.dialog {
  public class DialogEngine : Disposable {
    private readonly CompsFactory cFactory;

    public DialogEngine(CompsFactory cFactory, DialogContent content) {
      this.cFactory = cFactory;
      valid = new SimpleModel(Boolean.TRUE);
      header = new SimpleModel(content.header.get());
      color = new SimpleModel(ColorHelper.BLACK);
      inputs = content.retrieveModels();
      // One extra slot: with 3 inputs errs has length 4 and errs[3] keeps the original header
      // text.
      int cnt = this.inputs.size() + 1;
      errs = new string[cnt];
      errs[this.inputs.size()] = (string) this.header.get();
      count = 0;
      disposer = new MultiDisposer();
      handle = content.handle;
      startListening();
    }

    private Model getModel(int i) {
      Model ret = ((DialogContent.Input) this.inputs.get(i)).model;
      return ret;
    }

    private bool isInputEnabled(int i) {
      bool ret = ((Boolean) getEnabledModel(i).get()).booleanValue();
      return ret;
    }

    private Model getEnabledModel(int i) {
      Model ret = ((DialogContent.Input) this.inputs.get(i)).enabled;
      return ret;
    }

    /// <summary>
    /// Disabled inputs never report an error; an enabled input's current value is cast by its field
    /// type and yields the error text of its semantic or syntactic invalid state, or null when
    /// valid, while any other state or type raises through Err.errM.
    /// </summary>
    private string tryGetError(int i) {
      if (isInputEnabled(i)) {
        InputFiledType type = ((DialogContent.Input) this.inputs.get(i)).type;
        if (type.isString()) {
          StringInput si = (StringInput) ((DialogContent.Input) this.inputs.get(i)).model.get();
          if (si.isValid()) {
            return null;
          } else if (si.isSemInvalid()) {
            return si.asSemInvalid().getError();
          } else if (si.isSynInvalid()) {
            return si.asSynInvalid().getError();
          } else {
            throw Err.errM(si);
          }
        } else if (type.isInt()) {
          IntInput ii = (IntInput) ((DialogContent.Input) this.inputs.get(i)).model.get();
          if (ii.isValid()) {
            return null;
          } else if (ii.isSemInvalid()) {
            return ii.asSemInvalid().getError();
          } else if (ii.isSynInvalid()) {
            return ii.asSynInvalid().getError();
          } else {
            throw Err.errM(ii);
          }
        } else if (type.isDouble()) {
          DoubleInput di = (DoubleInput) ((DialogContent.Input) this.inputs.get(i)).model.get();
          // Double inputs carry their validity state on the body rather than on the value itself.
          DoubleInputBody dib = di.getBody();
          if (dib.isValid()) {
            return null;
          } else if (dib.isSemInvalid()) {
            return dib.asSemInvalid().getError();
          } else if (dib.isSynInvalid()) {
            return dib.asSynInvalid().getError();
          } else {
            throw Err.errM(di);
          }
        } else {
          throw Err.errM(type);
        }
      } else {
        return null;
      }
    }

    private readonly SimpleModel valid;
    private readonly SimpleModel header;
    private readonly SimpleModel color;
    private readonly string[] errs;
    /// <summary>
    /// Number of inputs whose errs entry is non-null.
    /// </summary>
    private int count;
    private ObjectArray inputs;
    private readonly MultiDisposer disposer;
    private readonly CompHandle handle;

    private void startListening() {
      ProcQueue q = new ProcQueue(new Monitor());
      {
        for (int i = 0; i < this.inputs.size(); i++) {
          Proc proc = this.getProc(i);
          // The same proc listens to both models, so disabling an input re-evaluates it and clears
          // its error.
          this.disposer.add(this.getModel(i).addListener(q, proc));
          this.disposer.add(this.getEnabledModel(i).addListener(q, proc));
        }
      }
      {
        // Seeds errs and count before any change arrives; the header text and color are not
        // touched here.
        for (int i = 0; i < this.inputs.size(); i++) {
          errs[i] = this.tryGetError(i);
          if (errs[i] != null) {
            count += 1;
          }
        }
      }
      if (count == 0) {
        valid.set(Boolean.TRUE);
      } else {
        valid.set(Boolean.FALSE);
      }
    }

    /// <summary>
    /// Drives validity and header color together: black when valid, red otherwise.
    /// </summary>
    private void setEnabled(bool enabled) {
      if (enabled) {
        valid.set(Boolean.TRUE);
        color.set(ColorHelper.BLACK);
      } else {
        valid.set(Boolean.FALSE);
        color.set(ColorHelper.RED);
      }
    }

    private Proc getProc(int i) {
      Proc ret = new DialogEngine.InputChangedProc(this, i);
      return ret;
    }

    public virtual Model getValidGetter() {
      Model ret = valid.getModel();
      return ret;
    }

    public virtual CompHandle getHeaderPanel() {
      Panel headerPanel = FrameworkCreator.createHeader(new UniLayout(0,0));
      Model textColor = new ConstModel(Color.createTransparent());
      CompsHelper.addToPanel(headerPanel, cFactory.createRichTextLabel(-1, this.color.getModel(), textColor, false, this.header.getModel(), -1, false));
      CompHandle ret = headerPanel.getHandle();
      return ret;
    }

    public virtual CompHandle getContentPanel() {
      int margins = 12;
      // Margin of 12 for three of the inset arguments and 0 for the second.
      Panel contentPanel = FrameworkCreator.createPanelWithInsets(Insets.create(margins, 0, margins, margins), new GridLayout());
      contentPanel.add(handle, GridLayout.createLocation(GridLocation.createCenter()));
      CompHandle ret = contentPanel.getHandle();
      return ret;
    }

    /// <summary>
    /// The next input change resets the color from the error count and may replace the text with
    /// the first error.
    /// </summary>
    public virtual void setHeaderError(string text) {
      header.set(text);
      color.set(ColorHelper.RED);
    }

    public virtual void setHeaderNormal(string text) {
      header.set(text);
      color.set(ColorHelper.BLACK);
    }

    public virtual void dispose() {
      disposer.dispose();
    }

    public class InputChangedProc : Proc {
      private DialogEngine dialogEngine;
      public readonly int index;
      public virtual void run() {
          string e = this.dialogEngine.tryGetError(this.index);
          // Compares the previous entry with the new one: null to non-null adds 1, non-null to
          // null subtracts 1, anything else leaves count unchanged.
          if (this.dialogEngine.errs[this.index] == null) {
            if (e != null) {
              this.dialogEngine.count = this.dialogEngine.count + 1;
            }
          } else if (e == null) {
            this.dialogEngine.count = this.dialogEngine.count + -1;
          }
          DialogEngine engine = this.dialogEngine;
          int noErrors;
          if (this.dialogEngine.count != 0) {
            noErrors = 0;
          } else {
            noErrors = 1;
          }
          engine.setEnabled(noErrors != 0);
          // Stored only after the count adjustment, which needs the previous entry.
          this.dialogEngine.errs[this.index] = e;
          // Starts at the header slot, so with no failing input the original header text is
          // picked.
          int first = this.dialogEngine.inputs.size();
          {
            for (int i = 0; i < this.dialogEngine.inputs.size(); i++) {
              if (((this.dialogEngine.errs[i] != null)) && (i < first)) {
                first = i;
              }
            }
          }
          // With errs of null, "bad", "worse", "Title", first is 1 and the header shows "bad";
          // with all inputs passing it shows "Title".
          string f = this.dialogEngine.errs[first];
          if (f != null) {
            this.dialogEngine.header.set(f);
          }
      }

      public InputChangedProc(DialogEngine dialogEngine, int index) {
        this.dialogEngine = dialogEngine;
        this.index = index;
      }
    }
  }
}
