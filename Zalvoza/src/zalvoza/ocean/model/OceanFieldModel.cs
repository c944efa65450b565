/*
 * Exposes one field of a record held by another model; get casts the base value to ImmRecord and
 * looks up key.
 */
using zalvoza.ocean.datatypes;

namespace zalvoza.ocean.model {
public class OceanFieldModel : zalvoza.ocean.model.FilterModel {
  private readonly string key;

  public OceanFieldModel(zalvoza.ocean.model.Model @base, string key) : base(@base) {
    this.key = key;
  }

  public override object @get() {
    return ((zalvoza.ocean.datatypes.ImmRecord)baseModel.@get()).@get(key);
  }
}
}
