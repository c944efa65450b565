using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.datatypes {
  public class MetaSchemaDatatypes {

    public static readonly schema.runtime.types.Schema SCHEMA = MetaSchemaDatatypes.createSchema();

    public MetaSchemaDatatypes() {
    }

    private static schema.runtime.types.Schema createSchema() {
      schema.runtime.types.TypeDefMap defs = schema.runtime.types.TypeDefMap.create();
      defs = defs.put(primitive("string", schema.runtime.types.JavaSimpleTypeHint.createString()));
      defs = defs.put(primitive("int", schema.runtime.types.JavaSimpleTypeHint.createInt()));
      defs = defs.put(primitive("long", schema.runtime.types.JavaSimpleTypeHint.createLong()));
      defs = defs.put(primitive("double", schema.runtime.types.JavaSimpleTypeHint.createDouble()));
      defs = defs.put(primitive("boolean", schema.runtime.types.JavaSimpleTypeHint.createBoolean()));
      defs = defs.put(schema.runtime.types.TypeDef.create("TypedValues", schema.runtime.types.Type.createArray("TypedValue"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("TypedValue", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("value", "string", true, hints()))
            .add(schema.runtime.types.Field.create("type", "DataType", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("DataType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("integer", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("boolean", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("decimal", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("string", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("datetime", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("error", null, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("DataValueArray", schema.runtime.types.Type.createArray("string"), hints(), null));
      return schema.runtime.types.Schema.create("Datatypes", defs, hints(javaHint(schema.runtime.types.JavaHint.createGenerateMeta())));
    }

    private static schema.runtime.types.HintArray hints(params schema.runtime.types.Hint[] list) {
      schema.runtime.types.HintArray arr = new schema.runtime.types.HintArray();
      for (int i = 0; i < list.Length; i++) {
        arr = arr.add(list[i]);
      }
      return arr;
    }

    private static schema.runtime.types.Hint xmlHint(schema.runtime.types.XmlHint hint) {
      return schema.runtime.types.Hint.createXml(hint);
    }

    private static schema.runtime.types.Hint javaHint(schema.runtime.types.JavaHint hint) {
      return schema.runtime.types.Hint.createJava(hint);
    }

    private static schema.runtime.types.TypeDef primitive(string name, schema.runtime.types.JavaSimpleTypeHint type) {
      return schema.runtime.types.TypeDef.create(name, schema.runtime.types.Type.createPrimitive(), hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.mkJava(type, false)))), null);
    }
  }
}
