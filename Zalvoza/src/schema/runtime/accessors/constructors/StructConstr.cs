/*
 * Abstract constructor for struct values, reached through isStruct and asStruct; subclasses supply
 * a constructor for the next field, skip the next optional or defaulted field, and finish with
 * done.
 */
namespace schema.runtime.accessors.constructors {
public abstract class StructConstr :
  schema.runtime.accessors.constructors.UntypedConstr {
  public abstract schema.runtime.accessors.constructors.UntypedConstr
    nextFieldConstr();

  public abstract void skipNextOptField();

  public abstract void skipNextDefField();

  public abstract void done();

  public override bool isStruct() { 
    bool result = true;
    return result;
  }

  public override schema.runtime.accessors.constructors.StructConstr
    asStruct() {
    return this;
  }
} /*class schema.runtime.accessors.constructors.StructConstr */
}
