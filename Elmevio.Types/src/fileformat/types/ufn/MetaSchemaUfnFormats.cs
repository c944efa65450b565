/*
 * Builds the "UfnFormats" schema once, when the class is initialised. It registers five primitive
 * types, each with a Java type hint, then the struct, variant and array definitions for expression
 * formats. Each definition refers to the others by name string: for example, ExprFormat's "number"
 * label names BaseNumberFormat, which in turn uses GroupFormat and NumberFormat. The GroupFormat
 * class reads its SCHEMA from here. The private helpers only assemble hint arrays and primitive
 * definitions.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  public class MetaSchemaUfnFormats {

    /// <summary>
    /// Filled by createSchema during static initialisation; GroupFormat's static constructor reads
    /// it from here.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = MetaSchemaUfnFormats.createSchema();

    /// <summary>
    /// Holds no state; everything useful is static.
    /// </summary>
    public MetaSchemaUfnFormats() {
    }

    private static schema.runtime.types.Schema createSchema() {
      // Each put result is assigned back to defs, and the final defs value is what goes into the
      // schema.
      schema.runtime.types.TypeDefMap defs = schema.runtime.types.TypeDefMap.create();
      // These primitive names are the ones used as field and payload type strings in the
      // definitions below.
      defs = defs.put(primitive("string", schema.runtime.types.JavaSimpleTypeHint.createString()));
      defs = defs.put(primitive("int", schema.runtime.types.JavaSimpleTypeHint.createInt()));
      defs = defs.put(primitive("long", schema.runtime.types.JavaSimpleTypeHint.createLong()));
      defs = defs.put(primitive("double", schema.runtime.types.JavaSimpleTypeHint.createDouble()));
      defs = defs.put(primitive("boolean", schema.runtime.types.JavaSimpleTypeHint.createBoolean()));
      // ExprFormat has seven labels. Only "plain" has a null payload type; number and percent
      // share BaseNumberFormat, and datetimeNew carries DateFormat.
      defs = defs.put(schema.runtime.types.TypeDef.create("ExprFormat", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("plain", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("deprecatedDatetime", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("number", "BaseNumberFormat", hints()))
            .add(schema.runtime.types.VariantLabel.create("percent", "BaseNumberFormat", hints()))
            .add(schema.runtime.types.VariantLabel.create("price", "PriceFormat", hints()))
            .add(schema.runtime.types.VariantLabel.create("enum", "EnumFormat", hints()))
            .add(schema.runtime.types.VariantLabel.create("datetimeNew", "DateFormat", hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("DateFormat", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("datetime", "string", false, hints()))
            .add(schema.runtime.types.Field.create("calendar", "CalendarKind", false, hints()))
            .add(schema.runtime.types.Field.create("numberFormat", "NumberFormat", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("CalendarKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("gregorian", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("persian", null, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("NumberFormat", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("european", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("arabicIndic", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("easternArabicIndic", null, hints()))), hints(), null));
      // Field names are matched exactly as written (digtSep, digtsAfterSep), so editing these
      // strings renames the schema fields.
      defs = defs.put(schema.runtime.types.TypeDef.create("BaseNumberFormat", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("digtSep", "string", false, hints()))
            .add(schema.runtime.types.Field.create("digtsAfterSep", "int", false, hints()))
            .add(schema.runtime.types.Field.create("grouping", "GroupFormat", false, hints()))
            .add(schema.runtime.types.Field.create("numberFormat", "NumberFormat", false, hints()))), hints(), null));
      // Mirrors the GroupFormat class: "none" without payload is variant 0, and "group" with an
      // int is variant 1.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupFormat", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("group", "int", hints()))), hints(), null));
      // Field names curency and numer are the schema's names as written; numer reuses
      // BaseNumberFormat.
      defs = defs.put(schema.runtime.types.TypeDef.create("PriceFormat", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("curency", "string", false, hints()))
            .add(schema.runtime.types.Field.create("numer", "BaseNumberFormat", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("EnumFormat", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("values", "EnumValues", false, hints()))
            .add(schema.runtime.types.Field.create("defaultValue", "EnumDefault", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("EnumDefault", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("value", "string", hints()))), hints(), null));
      // Declares an array of EnumValue, with a Java dictionary hint naming "key", the key field of
      // EnumValue below.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnumValues", schema.runtime.types.Type.createArray("EnumValue"), hints(javaHint(schema.runtime.types.JavaHint.mkDictionary("key"))), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("EnumValue", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("key", "string", false, hints()))
            .add(schema.runtime.types.Field.create("value", "string", false, hints()))), hints(), null));
      // Only the "define" label carries a payload, a string; "none" and "default" carry nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("BreakSymbolFormat", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("default", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("define", "string", hints()))), hints(), null));
      // Names the schema "UfnFormats" and attaches the generate-meta Java hint to it.
      return schema.runtime.types.Schema.create("UfnFormats", defs, hints(javaHint(schema.runtime.types.JavaHint.createGenerateMeta())));
    }

    /// <summary>
    /// Copies the arguments into a HintArray, keeping each add result; called with no arguments it
    /// yields the empty array that most definitions use.
    /// </summary>
    private static schema.runtime.types.HintArray hints(params schema.runtime.types.Hint[] list) {
      schema.runtime.types.HintArray arr = new schema.runtime.types.HintArray();
      for (int i = 0; i < list.Length; i++) {
        arr = arr.add(list[i]);
      }
      return arr;
    }

    /// <summary>
    /// Wraps an XmlHint as a Hint, in the same way javaHint wraps a JavaHint.
    /// </summary>
    private static schema.runtime.types.Hint xmlHint(schema.runtime.types.XmlHint hint) {
      return schema.runtime.types.Hint.createXml(hint);
    }

    private static schema.runtime.types.Hint javaHint(schema.runtime.types.JavaHint hint) {
      return schema.runtime.types.Hint.createJava(hint);
    }

    /// <summary>
    /// Defines a named primitive type whose only hint is the Java type built from the given simple
    /// type hint.
    /// </summary>
    private static schema.runtime.types.TypeDef primitive(string name, schema.runtime.types.JavaSimpleTypeHint type) {
      return schema.runtime.types.TypeDef.create(name, schema.runtime.types.Type.createPrimitive(), hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.mkJava(type, false)))), null);
    }
  }
}
