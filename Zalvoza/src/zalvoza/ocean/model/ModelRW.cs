/*
 * Model whose value can also be replaced through Settable's set.
 */
namespace zalvoza.ocean.model {
public abstract class ModelRW : zalvoza.ocean.model.Model, zalvoza.ocean.model.Settable {
  public abstract void @set(object value);
}
}
