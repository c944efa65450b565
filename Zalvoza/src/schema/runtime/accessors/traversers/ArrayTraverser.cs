/*
 * Iterates over array elements, with next yielding each one as a SchemaTraverser.
 */
namespace schema.runtime.accessors.traversers {
public abstract class ArrayTraverser {
  public abstract schema.runtime.accessors.traversers.SchemaTraverser next();
  public abstract bool hasNext();
} /*class schema.runtime.accessors.traversers.ArrayTraverser */
}
