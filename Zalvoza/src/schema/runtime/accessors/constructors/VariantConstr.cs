/*
 * Abstract constructor for variant values, reached through isVariant and asVariant; a variant is
 * picked by name, either with a payload constructor from typedVariantConstr or with none through
 * untypedVariantConstr, then closed with done.
 */
namespace schema.runtime.accessors.constructors {
public abstract class VariantConstr :
  schema.runtime.accessors.constructors.UntypedConstr {
  public abstract schema.runtime.accessors.constructors.UntypedConstr
    typedVariantConstr(string variantName);

  public abstract void untypedVariantConstr(string variantName);

  public abstract void done();

  public override bool isVariant() { 
    bool result = true;
    return result;
  }

  public override schema.runtime.accessors.constructors.VariantConstr
    asVariant() {
    return this;
  }
} /*class schema.runtime.accessors.constructors.VariantConstr */
}
