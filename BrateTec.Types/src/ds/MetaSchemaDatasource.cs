/*
 * Builds the one type schema named "Datasource" and keeps it in a static field that Pozycja reuses
 * as its own SCHEMA. createSchema passes a TypeDefMap through a chain of put calls, always keeping
 * the returned map in defs. It registers five primitive types, a root struct XMLDataSource, array
 * and struct pairs for the root's three collections and for RepParams, and a variant RepParamType.
 * The private helpers only shorten those calls: hints turns any number of Hint values into a
 * HintArray, javaHint wraps a JavaHint as a Hint, and primitive builds one hinted primitive
 * definition. Instances have no fields, so their clone and ToString carry no data.
 */
namespace BrateTec.ds
{
    using System;
    /// <summary>
    /// Holds the SCHEMA static for this namespace; instances carry no state, so the clone and
    /// ToString below only route through the J# object runtime.
    /// </summary>
    public class MetaSchemaDatasource
    {
        /// <summary>
        /// Set once by the static initialiser. Pozycja.SCHEMA copies this reference, so both fields
        /// name the same Schema object rather than two equal ones.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = MetaSchemaDatasource.createSchema();
        public MetaSchemaDatasource()
        {
            return;
        }
        /// <summary>
        /// Public virtual counterpart of the protected object.MemberwiseClone. The class has no
        /// instance fields, so the shallow copy holds no data and differs from a new instance only
        /// by identity.
        /// </summary>
        public virtual System.Object MemberwiseClone() /* throws java.lang.CloneNotSupportedException */
        {
            System.Object v = null;
            // The runtime clone call runs first, so its check can throw before any copy is made.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // base.MemberwiseClone makes the actual shallow copy. It is returned as object, so
            // callers must cast it back.
            v = base.MemberwiseClone();
            return v;
        }
        public override System.String ToString()
        {
            System.String v = null;
            // The text comes from ObjectImpl.jloToString instead of object.ToString, so its format
            // is whatever that runtime produces for this object.
            v = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            return v;
        }

        /// <summary>
        /// Definitions refer to each other only through name strings. For example, the root struct
        /// names "Klienci" before that definition is put a few lines later. Renaming a definition
        /// therefore means changing every string that names it, in struct fields and array element
        /// types alike.
        /// </summary>
        private static schema.runtime.types.Schema createSchema() {
            schema.runtime.types.TypeDefMap defs = schema.runtime.types.TypeDefMap.create();
            // Only "string", "int" and "double" are used as field types below. "long" and
            // "boolean" are registered, but no field in this schema names them.
            defs = defs.put(primitive("string", schema.runtime.types.JavaSimpleTypeHint.createString()));
            defs = defs.put(primitive("int", schema.runtime.types.JavaSimpleTypeHint.createInt()));
            defs = defs.put(primitive("long", schema.runtime.types.JavaSimpleTypeHint.createLong()));
            defs = defs.put(primitive("double", schema.runtime.types.JavaSimpleTypeHint.createDouble()));
            defs = defs.put(primitive("boolean", schema.runtime.types.JavaSimpleTypeHint.createBoolean()));
            // Root struct: each of its three fields is typed by one of the array definitions that
            // follow, not by a struct directly.
            defs = defs.put(schema.runtime.types.TypeDef.create("XMLDataSource", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
                        .add(schema.runtime.types.Field.create("klienci", "Klienci", false, hints()))
                        .add(schema.runtime.types.Field.create("faktury", "Faktury", false, hints()))
                        .add(schema.runtime.types.Field.create("towary", "Towary", false, hints()))), hints(), null));
            // Each collection is written as a pair: an array TypeDef whose element type is given
            // by name, followed by the struct of that name.
            defs = defs.put(schema.runtime.types.TypeDef.create("Klienci", schema.runtime.types.Type.createArray("Klient"), hints(), null));
            // Klient.nazwa is the only field in this schema created with true as the third
            // Field.create argument; every other field passes false.
            defs = defs.put(schema.runtime.types.TypeDef.create("Klient", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
                        .add(schema.runtime.types.Field.create("id", "int", false, hints()))
                        .add(schema.runtime.types.Field.create("imie", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("nazwisko", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("nazwa", "string", true, hints()))
                        .add(schema.runtime.types.Field.create("ulica", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("nrDomu", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("nrLokalu", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("miasto", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("kodPocztowy", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("nip", "string", false, hints()))), hints(), null));
            defs = defs.put(schema.runtime.types.TypeDef.create("Faktury", schema.runtime.types.Type.createArray("Faktura"), hints(), null));
            // Faktura is the only struct with a non-primitive field. pozycje is typed by the
            // Pozycje array, which the root struct does not list, so in this schema Pozycja values
            // are reached only through Faktura.pozycje.
            defs = defs.put(schema.runtime.types.TypeDef.create("Faktura", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
                        .add(schema.runtime.types.Field.create("id", "int", false, hints()))
                        .add(schema.runtime.types.Field.create("numerPelny", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("dataWystawienia", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("terminPlatnosci", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("sprzedawcaId", "int", false, hints()))
                        .add(schema.runtime.types.Field.create("nabywcaId", "int", false, hints()))
                        .add(schema.runtime.types.Field.create("odbiorcaId", "int", false, hints()))
                        .add(schema.runtime.types.Field.create("pozycje", "Pozycje", false, hints()))), hints(), null));
            defs = defs.put(schema.runtime.types.TypeDef.create("Pozycje", schema.runtime.types.Type.createArray("Pozycja"), hints(), null));
            // Three int fields followed by four double fields, in the same order that Pozycja's
            // constructor, builder and traverser use. Changing the order or a type here means
            // changing that class as well.
            defs = defs.put(schema.runtime.types.TypeDef.create("Pozycja", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
                        .add(schema.runtime.types.Field.create("id", "int", false, hints()))
                        .add(schema.runtime.types.Field.create("fakturaId", "int", false, hints()))
                        .add(schema.runtime.types.Field.create("towarId", "int", false, hints()))
                        .add(schema.runtime.types.Field.create("ilosc", "double", false, hints()))
                        .add(schema.runtime.types.Field.create("stawkaVat", "double", false, hints()))
                        .add(schema.runtime.types.Field.create("cenaBrutto", "double", false, hints()))
                        .add(schema.runtime.types.Field.create("cenaNetto", "double", false, hints()))), hints(), null));
            defs = defs.put(schema.runtime.types.TypeDef.create("Towary", schema.runtime.types.Type.createArray("Towar"), hints(), null));
            defs = defs.put(schema.runtime.types.TypeDef.create("Towar", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
                        .add(schema.runtime.types.Field.create("id", "int", false, hints()))
                        .add(schema.runtime.types.Field.create("nazwa", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("jm", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("cenaNetto", "double", false, hints()))
                        .add(schema.runtime.types.Field.create("stawkaVAT", "double", false, hints()))), hints(), null));
            // RepParams is not a field of XMLDataSource, and no other definition here names it, so
            // it is registered as a standalone type.
            defs = defs.put(schema.runtime.types.TypeDef.create("RepParams", schema.runtime.types.Type.createArray("RepParam"), hints(), null));
            defs = defs.put(schema.runtime.types.TypeDef.create("RepParam", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
                        .add(schema.runtime.types.Field.create("name", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("value", "string", false, hints()))
                        .add(schema.runtime.types.Field.create("type", "RepParamType", false, hints()))), hints(), null));
            // A variant with five labels. Only "entity" passes a type name, "string", as its
            // second argument; the other four pass null.
            defs = defs.put(schema.runtime.types.TypeDef.create("RepParamType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
                        .add(schema.runtime.types.VariantLabel.create("decimal", null, hints()))
                        .add(schema.runtime.types.VariantLabel.create("boolean", null, hints()))
                        .add(schema.runtime.types.VariantLabel.create("text", null, hints()))
                        .add(schema.runtime.types.VariantLabel.create("datetime", null, hints()))
                        .add(schema.runtime.types.VariantLabel.create("entity", "string", hints()))), hints(), null));
            // Apart from the primitives, this schema-level hint is the only non-empty hint list.
            // Every field, label and non-primitive TypeDef above calls hints() with no arguments.
            return schema.runtime.types.Schema.create("Datasource", defs, hints(javaHint(schema.runtime.types.JavaHint.createGenerateMeta())));
        }

        /// <summary>
        /// Called with no arguments, list has length 0, so the loop body never runs and a new empty
        /// HintArray is returned. As with defs.put, add's return value is kept on every pass
        /// instead of relying on arr itself changing.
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
        /// Each primitive is a TypeDef with a primitive Type and a single Java hint naming its
        /// simple type. The false passed to mkJava is the same for all five.
        /// </summary>
        private static schema.runtime.types.TypeDef primitive(string name, schema.runtime.types.JavaSimpleTypeHint type) {
            return schema.runtime.types.TypeDef.create(name, schema.runtime.types.Type.createPrimitive(), hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.mkJava(type, false)))), null);
        }
    }
}
