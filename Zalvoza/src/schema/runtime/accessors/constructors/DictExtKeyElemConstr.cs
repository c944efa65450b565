/*
 * Abstract constructor for a keyed dictionary element, reached through isDictExtKey and
 * asDictExtKey; subclasses supply the entry's constructor through entryConstr and receive the key
 * in done.
 */
namespace schema.runtime.accessors.constructors {
public abstract class DictExtKeyElemConstr :
  schema.runtime.accessors.constructors.UntypedConstr {
  public abstract schema.runtime.accessors.constructors.UntypedConstr
    entryConstr();

  public abstract void done(string key);

  public override bool isDictExtKey() { 
    bool result = true;
    return result;
  }

  public override schema.runtime.accessors.constructors.DictExtKeyElemConstr
    asDictExtKey() {
    return this;
  }
} /*class schema.runtime.accessors.constructors.DictExtKeyElemConstr */
}
