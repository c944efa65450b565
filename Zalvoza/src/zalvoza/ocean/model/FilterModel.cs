/*
 * Base for models that wrap another model, forwarding listener registration to it while subclasses
 * supply get.
 */
namespace zalvoza.ocean.model {
public abstract class FilterModel : zalvoza.ocean.model.Model {
  public readonly zalvoza.ocean.model.Model baseModel;

  public FilterModel(zalvoza.ocean.model.Model @base) {
    baseModel = @base;
  }

  public override void addListener(java.lang.Runnable r) {
    baseModel.addListener(r);
  }
}
}
