/*
 * Builds, once, the schema named "Registration" that the registration types share. It holds five
 * primitive types with Java type hints, a two-label variant RegistrationKeyType, a RegistrationKey
 * struct with one keyType field, and RegisteredData as an array of RegistrationKey.
 * RegisteredData, RegistrationKey and RegistrationKeyType copy this same SCHEMA instance into
 * their own SCHEMA fields in their static constructors. The names defined here and the names those
 * accessor classes use must therefore agree.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.registration.types {
  public class MetaSchemaRegistration {

    /// <summary>
    /// Set once, when the class is first used; every class that reads it gets the same instance.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = MetaSchemaRegistration.createSchema();

    public MetaSchemaRegistration() {
    }

    private static schema.runtime.types.Schema createSchema() {
      // Each put returns a map that is reassigned to defs, so a put whose result is not assigned
      // would lose that definition.
      schema.runtime.types.TypeDefMap defs = schema.runtime.types.TypeDefMap.create();
      defs = defs.put(primitive("string", schema.runtime.types.JavaSimpleTypeHint.createString()));
      defs = defs.put(primitive("int", schema.runtime.types.JavaSimpleTypeHint.createInt()));
      defs = defs.put(primitive("long", schema.runtime.types.JavaSimpleTypeHint.createLong()));
      defs = defs.put(primitive("double", schema.runtime.types.JavaSimpleTypeHint.createDouble()));
      defs = defs.put(primitive("boolean", schema.runtime.types.JavaSimpleTypeHint.createBoolean()));
      // The labels "sdk" and "elmevio" are given no type, matching RegistrationKeyType, whose
      // variants carry no value. These strings must match the names that RegistrationKeyType
      // parses and prints.
      defs = defs.put(schema.runtime.types.TypeDef.create("RegistrationKeyType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("sdk", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("elmevio", null, hints()))), hints(), null));
      // Refers to the type of its single field by the name "RegistrationKeyType" rather than by
      // object.
      defs = defs.put(schema.runtime.types.TypeDef.create("RegistrationKey", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("keyType", "RegistrationKeyType", false, hints()))), hints(), null));
      // The element type of the array is also given by name.
      defs = defs.put(schema.runtime.types.TypeDef.create("RegisteredData", schema.runtime.types.Type.createArray("RegistrationKey"), hints(), null));
      return schema.runtime.types.Schema.create("Registration", defs, hints(javaHint(schema.runtime.types.JavaHint.createGenerateMeta())));
    }

    /// <summary>
    /// Folds any number of hints into a HintArray, reassigning after each add. With no arguments it
    /// returns an empty array, which is what most definitions above pass.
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
    /// Wraps a Java simple type hint into a primitive TypeDef; all five primitives pass the same
    /// false flag to mkJava.
    /// </summary>
    private static schema.runtime.types.TypeDef primitive(string name, schema.runtime.types.JavaSimpleTypeHint type) {
      return schema.runtime.types.TypeDef.create(name, schema.runtime.types.Type.createPrimitive(), hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.mkJava(type, false)))), null);
    }
  }
}
