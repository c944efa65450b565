/*
 * Abstract constructor for array values that answers true to isArray and returns itself from
 * asArray; subclasses supply nextElemConstr for each element and done to finish.
 */
namespace schema.runtime.accessors.constructors {
public abstract class ArrayConstr : schema.runtime.accessors.constructors.UntypedConstr {
  public abstract schema.runtime.accessors.constructors.UntypedConstr
    nextElemConstr();

  public abstract void done();

  public override bool isArray() { 
    bool result = true;
    return result;
  }

  public override schema.runtime.accessors.constructors.ArrayConstr asArray() {
    return this;
  }
} /*class schema.runtime.accessors.constructors.ArrayConstr */
}
