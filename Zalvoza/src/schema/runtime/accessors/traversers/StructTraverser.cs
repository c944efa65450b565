/*
 * Reads struct fields by index, returning each as a SchemaTraverser and reporting whether a field
 * holds its default.
 */
namespace schema.runtime.accessors.traversers {
public abstract class StructTraverser {
  public abstract schema.runtime.accessors.traversers.SchemaTraverser
    tryGetField(int fieldIndex);

  public abstract bool isDefault(int fieldIndex);
} /*class schema.runtime.accessors.traversers.StructTraverser */
}
