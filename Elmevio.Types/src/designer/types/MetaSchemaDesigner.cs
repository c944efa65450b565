/*
 * Builds, once at class load, the schema named Designer that describes DesignerCommand and the
 * types it depends on. createSchema starts from an empty TypeDefMap and reassigns the result of
 * each put. It registers primitive types with Java type hints, then the DesignerCommand struct,
 * then RSQueryArgs with its element and value types. The static helpers build hint arrays and
 * typedefs so those definitions stay short.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.designer.types {
  public class MetaSchemaDesigner {

    /// <summary>
    /// Initialised from createSchema during static field initialisation. DesignerCommand.SCHEMA
    /// reads this field.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = MetaSchemaDesigner.createSchema();

    public MetaSchemaDesigner() {
    }

    private static schema.runtime.types.Schema createSchema() {
      // The map is threaded through each put by reassignment, so defs always holds the result of
      // the latest put.
      schema.runtime.types.TypeDefMap defs = schema.runtime.types.TypeDefMap.create();
      defs = defs.put(primitive("string", schema.runtime.types.JavaSimpleTypeHint.createString()));
      defs = defs.put(primitive("int", schema.runtime.types.JavaSimpleTypeHint.createInt()));
      defs = defs.put(primitive("long", schema.runtime.types.JavaSimpleTypeHint.createLong()));
      defs = defs.put(primitive("double", schema.runtime.types.JavaSimpleTypeHint.createDouble()));
      defs = defs.put(primitive("boolean", schema.runtime.types.JavaSimpleTypeHint.createBoolean()));
      // The field order here (dataSource, reportFilePath, ufnFilePath, params, language) is the
      // same index order that DesignerCommand's traverser and constructor use.
      defs = defs.put(schema.runtime.types.TypeDef.create("DesignerCommand", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("dataSource", "string", false, hints()))
            .add(schema.runtime.types.Field.create("reportFilePath", "string", false, hints()))
            .add(schema.runtime.types.Field.create("ufnFilePath", "string", false, hints()))
            .add(schema.runtime.types.Field.create("params", "RSQueryArgs", false, hints()))
            .add(schema.runtime.types.Field.create("language", "string", false, hints()))), hints(), null));
      // RSQueryArgs is an array of RSQueryArg, and each RSQueryArg pairs a name with an
      // RSQueryArgValue.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryArgs", schema.runtime.types.Type.createArray("RSQueryArg"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryArg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("value", "RSQueryArgValue", false, hints()))), hints(), null));
      // RSQueryArgValue is a variant. The value label carries a DataValueArray of strings, while
      // none is created with a null type and so carries no payload.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryArgValue", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("value", "DataValueArray", hints()))
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("DataValueArray", schema.runtime.types.Type.createArray("string"), hints(), null));
      return schema.runtime.types.Schema.create("Designer", defs, hints(javaHint(schema.runtime.types.JavaHint.createGenerateMeta())));
    }

    /// <summary>
    /// Folds the given hints into a HintArray by reassigning the result of each add. Calling
    /// hints() with no arguments yields an empty array.
    /// </summary>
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

    /// <summary>
    /// Wraps a named primitive typedef in a Java type hint built from the given simple type hint.
    /// </summary>
    private static schema.runtime.types.TypeDef primitive(string name, schema.runtime.types.JavaSimpleTypeHint type) {
      return schema.runtime.types.TypeDef.create(name, schema.runtime.types.Type.createPrimitive(), hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.mkJava(type, false)))), null);
    }
  }
}
