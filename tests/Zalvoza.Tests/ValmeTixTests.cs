/*
 * Builds values of the meta-schema and of a schema with one typedef, writes them to XML with
 * ValmeTix, and reads them back through the matching constructor, checking equality with eq. A
 * small traverser feeds a binary value straight to the writer, and a SimpleConstr collects it on
 * the way back. A Field with its name attribute removed shows the error the reader raises when a
 * required field is missing.
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.valmetix;
using schema.valmetix.common;
using Xunit;

namespace Zalvoza.Tests
{
	/// <summary>
	/// ValmeTix writing meta-tier values to XML and reading them back through their constructors.
	/// </summary>
	public class ValmeTixTests
	{
		/// <summary>
		/// The meta-schema, with a typedef added that carries a field name, xml hints (a rename
		/// and a variant default value) and an extern type whose optional schema is absent.
		/// </summary>
		private static Schema sampleSchema()
		{
			// The meta-schema describes schemas themselves, so here it is both the schema of the
			// value and the base of the value being written.
			Schema meta = MetaSchemaMetaSchema.SCHEMA;
			// A non-ASCII rename and a variant default value check that hints carrying text and
			// nested values survive XML.
			HintArray hints = HintArray.EMPTY
				.add(Hint.createXml(XmlHint.createRename("zażółć")))
				.add(Hint.createXml(XmlHint.createDefaultValue(SchemaValue.mkVariant("one", SchemaValue.createSimple("1")))));
			// The extern type has no schema (null), which must read back as null, and the field
			// name extraField differs from the built-in typedefs, which have none.
			TypeDef extra = TypeDef.create("Extra", Type.mkExtern(new SchemaRef().add("other"), null, "Other"), hints, "extraField");
			// The schema returned is the result of setTypeDefs, with Extra added to the existing
			// typedef map.
			return meta.setTypeDefs(meta.getTypeDefs().put(extra));
		}

		/// <summary>
		/// Through a file, as the product's documents go.
		/// </summary>
		[Fact]
		public void SchemaValueRoundTripsThroughXmlFile()
		{
			Schema value = sampleSchema();
			// GetTempFileName creates an empty file for the writer to fill. The finally block
			// deletes it whether the test passes or fails.
			string file = System.IO.Path.GetTempFileName();
			Schema read;
			try
			{
				ValmeTix.writeXMLFile(value, file, MetaSchemaMetaSchema.SCHEMA, "Schema");
				// The root element carries the schema's name, MetaSchema, as an attribute.
				Assert.Contains("<Schema name=\"MetaSchema\">", System.IO.File.ReadAllText(file));

				Schema.Constr constr = Schema.constructor();
				ValmeTix.readXMLFile(file, MetaSchemaMetaSchema.SCHEMA, "Schema", constr.asUntyped());
				read = constr.dispose();
			}
			finally
			{
				System.IO.File.Delete(file);
			}

			Assert.True(value.eq(read));
			// Beyond eq, these lines check that Extra keeps its field name, that the built-in
			// TypeDef typedef reads back with none, and that the extern schema stays null.
			TypeDef extra = read.getTypeDefs().tryGet("Extra");
			Assert.Equal("extraField", extra.tryGetFieldName());
			Assert.Null(read.getTypeDefs().tryGet("TypeDef").tryGetFieldName());
			Assert.Null(extra.getType().asExtern().tryGetSchema());
		}

		/// <summary>
		/// A minimal traverser: it reports a simple value and returns the one it was given, which
		/// is enough for writeXML to write this single value.
		/// </summary>
		private sealed class BinaryTrav : SchemaTraverser
		{
			private readonly SimpleVal val;

			public BinaryTrav(SimpleVal val)
			{
				this.val = val;
			}

			public override bool schemaIsSimple()
			{
				return true;
			}

			public override SimpleVal schemaSimpleTrav()
			{
				return val;
			}
		}

		[Fact]
		public void BinaryValueRoundTripsAsBase64()
		{
			// A primitive typedef with a binary Java hint, so the value is written as encoded
			// bytes.
			Schema blobSchema = Schema.create("Blobs", TypeDefMap.create().put(TypeDef.create("blob", Type.createPrimitive(),
				HintArray.EMPTY.add(Hint.createJava(JavaHint.createType(PrimitiveTypeHint.createBinary()))), null)), HintArray.EMPTY);
			sbyte[] bytes = new sbyte[100];
			// Casting i * 37 to sbyte wraps around, so the 100 bytes hold both negative and
			// positive values. For example, i = 4 gives 148, which is stored as -108.
			for (int i = 0; i < bytes.Length; i++)
				bytes[i] = (sbyte)(i * 37);
			SchemaBinary value = SchemaBinary.create(bytes);

			string xml = ValmeTix.writeXML(new BinaryTrav(SimpleVal.createBinary(value)), blobSchema, "blob");
			Assert.Contains("<smallblob>", xml);

			// SimpleConstr collects a single primitive, which asBinary turns back into bytes for
			// the comparison.
			SimpleConstr constr = SimpleConstr.create();
			ValmeTix.readXMLString(xml, blobSchema, "blob", constr);
			Assert.True(value.eq(constr.dispose().asBinary()));
		}

		[Fact]
		public void MissingRequiredFieldIsRejected()
		{
			string xml = ValmeTix.writeXML(Field.create("count", "int", true, HintArray.EMPTY), MetaSchemaMetaSchema.SCHEMA, "Field");
			// Stripping the name attribute leaves a Field with no name for the reader.
			string withoutName = xml.Replace("name=\"count\"", "");

			ValmeTixException e = Assert.Throws<ValmeTixException>(() =>
				ValmeTix.readXMLString(withoutName, MetaSchemaMetaSchema.SCHEMA, "Field", Field.constructor().asUntyped()));
			// The message names the field that is missing.
			Assert.Equal("Cannot read field: name", e.getMessage());
		}
	}
}
