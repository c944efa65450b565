/*
 * Builds the schema that describes the configuration file format, once, in the initializer of
 * SCHEMA, which Configuration.SCHEMA reads. createSchema first registers five primitive types with
 * Java type hints, then the Configuration struct and the struct, array and variant types it
 * reaches. Each type refers to the others by name string. The small helper methods wrap hints so
 * that each definition fits in a single expression. Configuration's builder and traverser number
 * its fields 0 to 9 in the order they are listed here.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  public class MetaSchemaConfiguration {

    /// <summary>
    /// Built by createSchema when the class is first initialized; every later read gets the same
    /// Schema object.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = MetaSchemaConfiguration.createSchema();

    public MetaSchemaConfiguration() {
    }

    /// <summary>
    /// Builds the whole type map and wraps it in a schema named Configuration. defs is reassigned
    /// from every put, so the map that is kept is always the one put returns. New definitions must
    /// be added the same way.
    /// </summary>
    private static schema.runtime.types.Schema createSchema() {
      schema.runtime.types.TypeDefMap defs = schema.runtime.types.TypeDefMap.create();
      // The primitive types come first. Struct fields and variant labels below refer to them by
      // these strings: lang uses string and rowLimit uses int.
      defs = defs.put(primitive("string", schema.runtime.types.JavaSimpleTypeHint.createString()));
      defs = defs.put(primitive("int", schema.runtime.types.JavaSimpleTypeHint.createInt()));
      defs = defs.put(primitive("long", schema.runtime.types.JavaSimpleTypeHint.createLong()));
      defs = defs.put(primitive("double", schema.runtime.types.JavaSimpleTypeHint.createDouble()));
      defs = defs.put(primitive("boolean", schema.runtime.types.JavaSimpleTypeHint.createBoolean()));
      // Ten fields, none with hints. Their order is the index order 0 to 9 used by the switches in
      // Configuration's FieldConstr and FieldTraverser. Reordering or inserting a field here means
      // changing those switches and the constructor argument order to match.
      defs = defs.put(schema.runtime.types.TypeDef.create("Configuration", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("exportPaths", "ExportPaths", false, hints()))
            .add(schema.runtime.types.Field.create("grsHistory", "GrsHistory", false, hints()))
            .add(schema.runtime.types.Field.create("ufsHistory", "FSPathHistory", false, hints()))
            .add(schema.runtime.types.Field.create("serverHistory", "ServerHistory", false, hints()))
            .add(schema.runtime.types.Field.create("visualFlags", "VisualFlags", false, hints()))
            .add(schema.runtime.types.Field.create("toolbarFlags", "ToolbarFlags", false, hints()))
            .add(schema.runtime.types.Field.create("lang", "string", false, hints()))
            .add(schema.runtime.types.Field.create("ufsCompConfig", "UFSCompConfig", false, hints()))
            .add(schema.runtime.types.Field.create("mode", "ConfigMode", false, hints()))
            .add(schema.runtime.types.Field.create("colors", "RGBColors", false, hints()))), hints(), null));
      // Wraps a Configuration together with a config file location given as an FSPathOption and a
      // boolean quietMode.
      defs = defs.put(schema.runtime.types.TypeDef.create("FullConfig", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("config", "Configuration", false, hints()))
            .add(schema.runtime.types.Field.create("configFile", "FSPathOption", false, hints()))
            .add(schema.runtime.types.Field.create("quietMode", "boolean", false, hints()))), hints(), null));
      // Both histories carry an XML no-inline hint; these are the only field-level hints in this
      // schema.
      defs = defs.put(schema.runtime.types.TypeDef.create("ExportPaths", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("exportPathHistory", "FSPathHistory", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("imagesPathHistory", "FSPathHistory", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))), hints(), null));
      // An array is defined by naming only its element type. FSPathHistory is a list of FSPath
      // structs, each holding one path string.
      defs = defs.put(schema.runtime.types.TypeDef.create("FSPathHistory", schema.runtime.types.Type.createArray("FSPath"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("FSPath", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("path", "string", false, hints()))), hints(), null));
      // In a variant, a label given null instead of a type name, like none here, has no type of
      // its own. The path label names FSPath.
      defs = defs.put(schema.runtime.types.TypeDef.create("FSPathOption", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("path", "FSPath", hints()))), hints(), null));
      // Each history entry pairs a file path with a DataLimit, which is either fetchAll with no
      // type or rowLimit with an int.
      defs = defs.put(schema.runtime.types.TypeDef.create("GrsHistory", schema.runtime.types.Type.createArray("GrsWithLimit"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("GrsWithLimit", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("fileName", "FSPath", false, hints()))
            .add(schema.runtime.types.Field.create("dataLimit", "DataLimit", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("DataLimit", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("fetchAll", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("rowLimit", "int", hints()))), hints(), null));
      // Each server entry pairs a DatabaseServerOption with a ServerState, which is online,
      // offline or noDataSource.
      defs = defs.put(schema.runtime.types.TypeDef.create("ServerHistory", schema.runtime.types.Type.createArray("ServerWithState"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("ServerWithState", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("server", "DatabaseServerOption", false, hints()))
            .add(schema.runtime.types.Field.create("state", "ServerState", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("ServerState", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("online", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("offline", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("noDataSource", null, hints()))), hints(), null));
      // Four kinds of server entry: none, a DatabaseServer, an XMLFile given by uri and xsd, or an
      // OracleDatabaseServer. The Oracle descriptor is itself a variant of two structs, defined
      // just below.
      defs = defs.put(schema.runtime.types.TypeDef.create("DatabaseServerOption", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("server", "DatabaseServer", hints()))
            .add(schema.runtime.types.VariantLabel.create("xml", "XMLFile", hints()))
            .add(schema.runtime.types.VariantLabel.create("oracle", "OracleDatabaseServer", hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("DatabaseServer", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("address", "string", false, hints()))
            .add(schema.runtime.types.Field.create("database", "string", false, hints()))
            .add(schema.runtime.types.Field.create("user", "string", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("XMLFile", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("uri", "string", false, hints()))
            .add(schema.runtime.types.Field.create("xsd", "string", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("OracleDatabaseServer", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("descriptor", "OracleDatabaseServerDescriptor", false, hints()))
            .add(schema.runtime.types.Field.create("user", "string", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("OracleDatabaseServerDescriptor", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("jdbcThin", "OracleJdbcThinDatabaseServerDescriptor", hints()))
            .add(schema.runtime.types.VariantLabel.create("dotnetOleDb", "OracleDotnetOleDbDatabaseServerDescriptor", hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("OracleJdbcThinDatabaseServerDescriptor", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("address", "string", false, hints()))
            .add(schema.runtime.types.Field.create("database", "string", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("OracleDotnetOleDbDatabaseServerDescriptor", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("provider", "string", false, hints()))
            .add(schema.runtime.types.Field.create("datasource", "string", false, hints()))), hints(), null));
      // Five booleans and a Zoom. Of Zoom's labels, only normal names a type (double); pageWidth
      // and allPage name none.
      defs = defs.put(schema.runtime.types.TypeDef.create("VisualFlags", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("showSpecialSigns", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("showTableLines", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("showAllVariables", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("showFormulas", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("zoom", "Zoom", false, hints()))
            .add(schema.runtime.types.Field.create("showToolbox", "boolean", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("Zoom", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("normal", "double", hints()))
            .add(schema.runtime.types.VariantLabel.create("pageWidth", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("allPage", null, hints()))), hints(), null));
      // Ten independent booleans with no nesting.
      defs = defs.put(schema.runtime.types.TypeDef.create("ToolbarFlags", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("repository", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("standard", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("format", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("border", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("view", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("oddl", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("advancedFormat", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("page", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("dataToolbar", "boolean", false, hints()))), hints(), null));
      // Nesting chain: UFSCompConfig holds compOpts, whose only field is a UFSWorkingMode. Of that
      // variant's five labels, only custom names a type, CustomOptions.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFSCompConfig", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("userMode", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("compOpts", "UFSCompOptions", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("UFSCompOptions", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ufsWorkingMode", "UFSWorkingMode", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("UFSWorkingMode", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("fullEdit", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("withReady", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("readOnly", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("onlyUFN", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("custom", "CustomOptions", hints()))), hints(), null));
      // Thirteen fields. Four of them, addUFNames, showUFNames, showParams and showUserDefRel,
      // name types defined right after this one.
      defs = defs.put(schema.runtime.types.TypeDef.create("CustomOptions", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("differentIconsForUFNames", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("addUFNames", "AddUFNames", false, hints()))
            .add(schema.runtime.types.Field.create("isTreeEditable", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("canEditUFNames", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("useDefaultExprFormat", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("showUFNames", "ShowUFNames", false, hints()))
            .add(schema.runtime.types.Field.create("showFun", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("showStack", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("showParams", "ShowParams", false, hints()))
            .add(schema.runtime.types.Field.create("showUserDefRel", "ShowUserDefRel", false, hints()))
            .add(schema.runtime.types.Field.create("showUFExpr", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("showTypes", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("confirmRemove", "boolean", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("AddUFNames", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("ask", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("auto", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("never", null, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("ShowUFNames", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("showUFName", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("separateUFN", "SeparateUFN", false, hints()))
            .add(schema.runtime.types.Field.create("separateOther", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("ufnFirst", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("validOnly", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("showOther", "boolean", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("SeparateUFN", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("yes", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("no", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("both", null, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("ShowParams", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("folder", null, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("ShowUserDefRel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("showSeparateFolder", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("showInEntity", "boolean", false, hints()))), hints(), null));
      // Type of Configuration.mode: readOnly or readWrite, neither naming a type.
      defs = defs.put(schema.runtime.types.TypeDef.create("ConfigMode", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("readOnly", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("readWrite", null, hints()))), hints(), null));
      // Colors are a list of r, g, b int triples; nothing in this schema limits the range of the
      // components.
      defs = defs.put(schema.runtime.types.TypeDef.create("RGBColors", schema.runtime.types.Type.createArray("RGBColor"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RGBColor", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("r", "int", false, hints()))
            .add(schema.runtime.types.Field.create("g", "int", false, hints()))
            .add(schema.runtime.types.Field.create("b", "int", false, hints()))), hints(), null));
      // The schema takes the same name as its root struct and carries a single schema-level hint
      // built from JavaHint.createGenerateMeta.
      return schema.runtime.types.Schema.create("Configuration", defs, hints(javaHint(schema.runtime.types.JavaHint.createGenerateMeta())));
    }

    /// <summary>
    /// Collects any number of hints, and a call with no arguments gives an empty HintArray. As with
    /// defs, arr is reassigned from each add so that the returned array is the one kept.
    /// </summary>
    private static schema.runtime.types.HintArray hints(params schema.runtime.types.Hint[] list) {
      schema.runtime.types.HintArray arr = new schema.runtime.types.HintArray();
      for (int i = 0; i < list.Length; i++) {
        arr = arr.add(list[i]);
      }
      return arr;
    }

    /// <summary>
    /// Wraps an XML hint as a general Hint so it can be passed to hints.
    /// </summary>
    private static schema.runtime.types.Hint xmlHint(schema.runtime.types.XmlHint hint) {
      return schema.runtime.types.Hint.createXml(hint);
    }

    /// <summary>
    /// Wraps a Java hint as a general Hint so it can be passed to hints.
    /// </summary>
    private static schema.runtime.types.Hint javaHint(schema.runtime.types.JavaHint hint) {
      return schema.runtime.types.Hint.createJava(hint);
    }

    /// <summary>
    /// Defines a primitive type under the given name. Its only hint maps it to the given Java
    /// simple type through PrimitiveTypeHint.mkJava.
    /// </summary>
    private static schema.runtime.types.TypeDef primitive(string name, schema.runtime.types.JavaSimpleTypeHint type) {
      return schema.runtime.types.TypeDef.create(name, schema.runtime.types.Type.createPrimitive(), hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.mkJava(type, false)))), null);
    }
  }
}
