/*
 * Combines a readable model and a separate Settable into one ModelRW: listeners and get go to the
 * model, and set goes to the settable, so writes reach the model only if the settable updates it.
 */
using zalvoza.ocean.datatypes;
using java.lang;

namespace zalvoza.ocean.model {
public class SettableModel : zalvoza.ocean.model.ModelRW {
  private zalvoza.ocean.model.Model model;

  private zalvoza.ocean.model.Settable settable;

  public SettableModel(zalvoza.ocean.model.Model model, zalvoza.ocean.model.Settable settable) {
    this.model = model;
    this.settable = settable;
  }

  public override void addListener(java.lang.Runnable r) {
    this.model.addListener(r);
  }

  public override object @get() {
    return this.model.@get();
  }

  public override void @set(object value) {
    settable.@set(value);
  }
}
}
