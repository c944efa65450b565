/*
 * Base class for the constructor kinds. Here each is* query returns false and each as* cast throws
 * Err.err, and each subclass shown overrides only its own pair, to return true and itself. Callers
 * test a kind with is* before they narrow with as* to reach the methods of that kind.
 */
namespace schema.runtime.accessors.constructors {
public abstract class UntypedConstr {
  public virtual bool isStruct() { 
    bool result = false;
    return result;
  }

  public virtual bool isArray() { 
    bool result = false;
    return result;
  }

  public virtual bool isVariant() { 
    bool result = false;
    return result;
  }

  public virtual bool isSimple() { 
    bool result = false;
    return result;
  }

  public virtual bool isDictExtKey() { 
    bool result = false;
    return result;
  }

  /// <summary>
  /// Throws for any subclass that does not override it; the other as* methods follow the same
  /// pattern.
  /// </summary>
  public virtual schema.runtime.accessors.constructors.StructConstr asStruct() {
    throw ocean.common.Err.err();
  }

  public virtual schema.runtime.accessors.constructors.ArrayConstr asArray() {
    throw ocean.common.Err.err();
  }

  public virtual schema.runtime.accessors.constructors.VariantConstr asVariant() {
    throw ocean.common.Err.err();
  }

  public virtual schema.runtime.accessors.constructors.SimpleConstr asSimple() {
    throw ocean.common.Err.err();
  }

  public virtual schema.runtime.accessors.constructors.DictExtKeyElemConstr
    asDictExtKey() {
    throw ocean.common.Err.err();
  }
} /*class schema.runtime.accessors.constructors.UntypedConstr */
}
