/*
 * Collects a single SimpleVal: create makes an empty constructor, done stores the value once, and
 * dispose hands the value back. Both steps are guarded by SchemaException.ensure, so done must
 * come before dispose.
 */
namespace schema.runtime.accessors.constructors {
public class SimpleConstr : schema.runtime.accessors.constructors.UntypedConstr {
  private schema.runtime.accessors.types.SimpleVal result;
  private bool isDone;

  private SimpleConstr() {
    result = null;
    isDone = false;
  }

  public static schema.runtime.accessors.constructors.SimpleConstr create() {
    schema.runtime.accessors.constructors.SimpleConstr result =
      new schema.runtime.accessors.constructors.SimpleConstr();
    return result;
  }

  public void done(schema.runtime.accessors.types.SimpleVal val) {
    // A second call to done, or a null value, fails the ensure check before anything is assigned,
    // so the stored value stays unchanged.
    schema.runtime.err.SchemaException.ensure(!isDone && val != null);
    result = val;
    isDone = true;
  }

  public virtual schema.runtime.accessors.types.SimpleVal dispose() {
    // dispose does not reset isDone, so repeated calls return the same value.
    schema.runtime.err.SchemaException.ensure(isDone);
    schema.runtime.accessors.types.SimpleVal result = this.result;
    return result;
  }

  public override bool isSimple() { 
    bool result = true;
    return result;
  }

  public override schema.runtime.accessors.constructors.SimpleConstr asSimple() {
    return this;
  }
} /*class schema.runtime.accessors.constructors.SimpleConstr */
}
