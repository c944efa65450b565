/*
 * Read-write wrapper that forwards listeners, get and set unchanged to the wrapped ModelRW, so
 * subclasses override only what they change.
 */
namespace zalvoza.ocean.model {
public abstract class FilterModelRW : ModelRW {
  public readonly ModelRW baseModel;

  public FilterModelRW(ModelRW @base) {
    baseModel = @base;
  }

  public override void addListener(java.lang.Runnable r) {
    ((zalvoza.ocean.model.Model)baseModel).addListener(r);
  }

  public override object @get() {
    return ((zalvoza.ocean.model.Model)baseModel).@get();
  }

  public override void @set(object value) {
    ((zalvoza.ocean.model.Settable)baseModel).@set(value);
  }
}
}
