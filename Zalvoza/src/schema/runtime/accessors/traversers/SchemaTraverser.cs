/*
 * A traverser reports the schema kind it holds through the schemaIs* queries and hands out the
 * matching typed traverser through the schema*Trav methods. Here every query returns false and
 * every accessor throws Err.err, so a subclass overrides the pair for its own kind.
 */
namespace schema.runtime.accessors.traversers {
public abstract class SchemaTraverser {
  public virtual bool schemaIsStruct() { 
    bool result = false;
    return result;
  }

  public virtual bool schemaIsArray() { 
    bool result = false;
    return result;
  }

  public virtual bool schemaIsVariant() { 
    bool result = false;
    return result;
  }

  public virtual bool schemaIsSimple() { 
    bool result = false;
    return result;
  }

  public virtual bool schemaIsDictExtKey() { 
    bool result = false;
    return result;
  }

  public virtual schema.runtime.accessors.traversers.StructTraverser
    schemaStructTrav() {
    throw ocean.common.Err.err();
  }

  public virtual schema.runtime.accessors.traversers.ArrayTraverser
    schemaArrayTrav() {
    throw ocean.common.Err.err();
  }

  public virtual schema.runtime.accessors.traversers.VariantTraverser
    schemaVariantTrav() {
    throw ocean.common.Err.err();
  }

  /// <summary>
  /// Simple values have no separate traverser type, so the SimpleVal itself is returned.
  /// </summary>
  public virtual schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
    throw ocean.common.Err.err();
  }

  public virtual schema.runtime.accessors.traversers.DictExtKeyElemTraverser
    schemaDictExtKeyTrav() {
    throw ocean.common.Err.err();
  }
} /*class schema.runtime.accessors.traversers.SchemaTraverser */
}
