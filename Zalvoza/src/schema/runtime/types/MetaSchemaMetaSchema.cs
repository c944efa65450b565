/*
 * Builds, once at type initialisation, a Schema named MetaSchema whose type definitions describe
 * schemas themselves: Schema, TypeDef, Type, Field, VariantLabel, the hint types and the schema
 * value types. The static constructor chains puts into a TypeDefMap, using small helpers that fill
 * in empty hint arrays, and then wraps the map together with a generateMeta hint. Types refer to
 * each other only by name strings such as "FieldArray", so a misspelt name is not caught by the C#
 * compiler.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace schema.runtime.types {
  /// <summary>
  /// Holds only the static SCHEMA field; it has no instance state.
  /// SCHEMA is the meta-schema: the schema file that describes the types of this namespace, so a
  /// Schema value can itself be written and read by ValmeTix. Building it creates instances of
  /// those very types, so their SCHEMA members read this field when asked instead of copying it
  /// while their own types are still being initialised.
  /// </summary>
  public class MetaSchemaMetaSchema {

    public static readonly schema.runtime.types.Schema SCHEMA;

    static MetaSchemaMetaSchema() {
      // The JavaSimpleTypeHint labels list int, long, double, boolean and string in the same order
      // as that class's variant numbers 0 to 4. The JavaTypeHint struct lists type before isBoxed,
      // the order its FieldConstr and FieldTraverser use for indexes 0 and 1, so edit both sides
      // together. Labels given null carry no value, which is why JavaSimpleTypeHint's
      // typedVariantConstr always fails. TypeDefMap alone is built with TypeDef.create directly,
      // so that it can carry a dictionary hint keyed on the name field.
      TypeDefMap defs = TypeDefMap.create()
        .put(prim("string", JavaSimpleTypeHint.createString()))
        .put(prim("boolean", JavaSimpleTypeHint.createBoolean()))
        .put(def("Schema", Type.createStruct(FieldArray.EMPTY
          .add(fld("name", "string", false))
          .add(fld("typeDefs", "TypeDefMap", false))
          .add(fld("hints", "HintArray", false)))))
        .put(TypeDef.create("TypeDefMap", Type.createArray("TypeDef"), hints(JavaHint.mkDictionary("name")), null))
        .put(def("TypeDef", Type.createStruct(FieldArray.EMPTY
          .add(fld("name", "string", false))
          .add(fld("type", "Type", false))
          .add(fld("hints", "HintArray", false))
          .add(fld("fieldName", "string", true)))))
        .put(def("Type", Type.createVariant(VariantLabelArray.EMPTY
          .add(lbl("primitive", null))
          .add(lbl("array", "string"))
          .add(lbl("alias", "string"))
          .add(lbl("struct", "FieldArray"))
          .add(lbl("variant", "VariantLabelArray"))
          .add(lbl("extern", "ExternTypeRef"))
          .add(lbl("dictExtKey", "string")))))
        .put(def("FieldArray", Type.createArray("Field")))
        .put(def("Field", Type.createStruct(FieldArray.EMPTY
          .add(fld("name", "string", false))
          .add(fld("type", "string", false))
          .add(fld("optional", "boolean", false))
          .add(fld("hints", "HintArray", false)))))
        .put(def("VariantLabelArray", Type.createArray("VariantLabel")))
        .put(def("VariantLabel", Type.createStruct(FieldArray.EMPTY
          .add(fld("label", "string", false))
          .add(fld("type", "string", true))
          .add(fld("hints", "HintArray", false)))))
        .put(def("ExternTypeRef", Type.createStruct(FieldArray.EMPTY
          .add(fld("schemaRef", "SchemaRef", false))
          .add(fld("schema", "Schema", true))
          .add(fld("type", "string", false)))))
        .put(def("SchemaRef", Type.createArray("string")))
        .put(def("FullType", Type.createStruct(FieldArray.EMPTY
          .add(fld("schema", "Schema", false))
          .add(fld("typeDef", "TypeDef", false)))))
        .put(def("HintArray", Type.createArray("Hint")))
        .put(def("Hint", Type.createVariant(VariantLabelArray.EMPTY
          .add(lbl("java", "JavaHint"))
          .add(lbl("xml", "XmlHint")))))
        .put(def("JavaHints", Type.createArray("JavaHint")))
        .put(def("JavaHint", Type.createVariant(VariantLabelArray.EMPTY
          .add(lbl("type", "PrimitiveTypeHint"))
          .add(lbl("modelManipulator", null))
          .add(lbl("dictionary", "DictKey"))
          .add(lbl("list", null))
          .add(lbl("generateMeta", null)))))
        .put(def("DictKey", Type.createStruct(FieldArray.EMPTY
          .add(fld("name", "string", false)))))
        .put(def("PrimitiveTypeHint", Type.createVariant(VariantLabelArray.EMPTY
          .add(lbl("java", "JavaTypeHint"))
          .add(lbl("binary", null))
          .add(lbl("immRef", null)))))
        .put(def("JavaTypeHint", Type.createStruct(FieldArray.EMPTY
          .add(fld("type", "JavaSimpleTypeHint", false))
          .add(fld("isBoxed", "boolean", false)))))
        .put(def("JavaSimpleTypeHint", Type.createVariant(VariantLabelArray.EMPTY
          .add(lbl("int", null))
          .add(lbl("long", null))
          .add(lbl("double", null))
          .add(lbl("boolean", null))
          .add(lbl("string", null)))))
        .put(def("XmlHints", Type.createArray("XmlHint")))
        .put(def("XmlHint", Type.createVariant(VariantLabelArray.EMPTY
          .add(lbl("conversion", "string"))
          .add(lbl("rename", "string"))
          .add(lbl("noInline", null))
          .add(lbl("inline", null))
          .add(lbl("noAttr", null))
          .add(lbl("defaultValue", "SchemaValue"))
          .add(lbl("defaultTypeValue", null)))))
        .put(def("SchemaValue", Type.createVariant(VariantLabelArray.EMPTY
          .add(lbl("simple", "string"))
          .add(lbl("array", "SchemaValues"))
          .add(lbl("struct", "SchemaStructValue"))
          .add(lbl("variant", "SchemaVariantValue")))))
        .put(def("SchemaValues", Type.createArray("SchemaValue")))
        .put(def("SchemaStructValue", Type.createArray("SchemaFieldValue")))
        .put(def("SchemaFieldValue", Type.createStruct(FieldArray.EMPTY
          .add(fld("name", "string", false))
          .add(fld("value", "SchemaValue", false)))))
        .put(def("SchemaVariantValue", Type.createStruct(FieldArray.EMPTY
          .add(fld("name", "string", false))
          .add(fld("value", "SchemaValue", true)))))
        .put(def("SchemaDictBody", Type.createArray("SchemaDictBodyElem")))
        .put(def("SchemaDictBodyElem", Type.createStruct(FieldArray.EMPTY
          .add(fld("ref", "SchemaRef", false))
          .add(fld("schema", "Schema", false)))));
      // The generateMeta hint is attached to the schema as a whole rather than to any single type
      // definition.
      SCHEMA = Schema.create("MetaSchema", defs, hints(JavaHint.createGenerateMeta()));
    }

    /// <summary>
    /// Marks the type as primitive and attaches a java type hint with isBoxed false, so string and
    /// boolean map to unboxed Java types.
    /// </summary>
    private static TypeDef prim(string name, JavaSimpleTypeHint javaType) {
      return TypeDef.create(name, Type.createPrimitive(), hints(JavaHint.createType(PrimitiveTypeHint.mkJava(javaType, false))), null);
    }

    /// <summary>
    /// The arguments follow the TypeDef struct defined above: name, type, hints (left empty here),
    /// then fieldName, which is optional and passed as null.
    /// </summary>
    private static TypeDef def(string name, Type type) {
      return TypeDef.create(name, type, HintArray.EMPTY, null);
    }

    /// <summary>
    /// The arguments follow the Field struct: name, type name, optional flag, then hints, which are
    /// left empty.
    /// </summary>
    private static Field fld(string name, string type, bool optional) {
      return Field.create(name, type, optional, HintArray.EMPTY);
    }

    /// <summary>
    /// A null typeOrNull makes a label with no payload, which is why the VariantLabel struct's type
    /// field is optional.
    /// </summary>
    private static VariantLabel lbl(string label, string typeOrNull) {
      return VariantLabel.create(label, typeOrNull, HintArray.EMPTY);
    }

    /// <summary>
    /// Wraps one JavaHint in Hint's java label and returns a one-element HintArray; it is used for
    /// the primitives, TypeDefMap's dictionary hint and the schema-level generateMeta hint.
    /// </summary>
    private static HintArray hints(JavaHint hint) {
      return HintArray.EMPTY.add(Hint.createJava(hint));
    }

    public MetaSchemaMetaSchema() {
    }

    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override string ToString() {
      return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
  }
}
