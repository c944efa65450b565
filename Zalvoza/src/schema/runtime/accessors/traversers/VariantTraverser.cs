/*
 * Reads a variant: the name of the chosen variant and, through tryGetValue, a traverser for its
 * payload.
 */
namespace schema.runtime.accessors.traversers {
public abstract class VariantTraverser {
  public abstract schema.runtime.accessors.traversers.SchemaTraverser
    tryGetValue();

  public abstract string getVariantName();
} /*class schema.runtime.accessors.traversers.VariantTraverser */
}
