/*
 * Reads one keyed dictionary element: its key as a string and its entry as a SchemaTraverser.
 */
namespace schema.runtime.accessors.traversers {
public abstract class DictExtKeyElemTraverser {
  public abstract schema.runtime.accessors.traversers.SchemaTraverser
    getEntry();

  public abstract string getKey();
} /*class schema.runtime.accessors.traversers.DictExtKeyElemTraverser */
}
