/*
 * Collects a dialog's header model, body component handle and a list of inputs, each pairing a
 * field type with its value model and enabled model; inputs can be added only until retrieveModels
 * hands the list out.
 */
using ocean.common;
using ocean.models;
using elmevio.ui.framework;
using elmevio.ui.appLogic.dialog.types;
using zalvoza.ocean.datatypes;

namespace elmevio.ui.appLogic.dialog {
  public class DialogContent {
    public readonly Model header;

    public DialogContent(Model header, CompHandle handle) {
      this.header = header;
      inputs = ObjectArray.ZERO;
      this.handle = handle;
      retrieved = false;
    }

    public virtual void addInput(Model input, Model enabled, InputFiledType type) {
      bool a = true;
      // retrieved ^ true is true only while retrieved is false, so calling addInput after
      // retrieveModels fails this check.
      Err.ensure((retrieved ^ a));
      inputs = this.inputs.add(new DialogContent.Input(type, input, enabled));
    }

    public virtual ObjectArray retrieveModels() {
      retrieved = true;
      ObjectArray ret = this.inputs;
      return ret;
    }

    private ObjectArray inputs;
    public readonly CompHandle handle;
    private bool retrieved;

    public class Input {
      public readonly InputFiledType type;
      public readonly Model model;
      public readonly Model enabled;

      public Input(InputFiledType type, Model model, Model enabled) {
        this.type = type;
        this.model = model;
        this.enabled = enabled;
      }
    }
  }
}
