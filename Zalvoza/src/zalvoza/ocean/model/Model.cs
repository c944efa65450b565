/*
 * Abstract observable value: listeners can be registered and the current value read.
 */
namespace zalvoza.ocean.model {
public abstract class Model {
  public abstract void addListener(java.lang.Runnable r);

  public abstract object @get();
}
}
