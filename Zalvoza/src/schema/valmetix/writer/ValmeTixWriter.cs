/*
 * Serialises a value, walked through a SchemaTraverser, into XML laid out by its schema type.
 * writeXmlRoot opens the root element, and writeXml dispatches each node. A registered converter
 * writes the node as text; otherwise arrays, dictionaries, structs, variants and primitives each
 * have their own writer, and these recurse back into writeXml for nested values. Type and
 * traverser move in step, with each nested TypeExt resolved from the enclosing one, and any
 * disagreement between them raises the error built by travMismatch. Struct fields and dictionary
 * records are written in two passes so that attributes come before child content.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.valmetix.common;
using schema.valmetix.helpers;
using schema.valmetix.intf;
using schema.valmetix.mapping;
using schema.valmetix.xmlout;
using Type = schema.runtime.types.Type;

namespace schema.valmetix.writer
{
	public class ValmeTixWriter
	{
		/// <summary>
		/// Converter lookup used at every node by writeXml and convertToString; a converter found
		/// for a type takes precedence over the traverser's structural kind.
		/// </summary>
		private readonly ConverterCol converters;
		
		/// <summary>
		/// The constructor is private, so this factory is the only way to build a writer.
		/// </summary>
		public static ValmeTixWriter create(ConverterCol converters)
		{
			ValmeTixWriter result = new ValmeTixWriter(converters);
			return result;
		}
		
		private ValmeTixWriter(ConverterCol converters)
		{
			this.converters = converters;
		}
		
		/// <summary>
		/// The root element is named by XmlMapping.mapType for the given type; its body is filled
		/// recursively and it is closed last, after every nested element has been closed.
		/// </summary>
		public virtual void writeXmlRoot(XMLOutput @out, TypeExt type, SchemaTraverser obj)
		{
			String command_typeName = XmlMapping.mapType(type);
			MyXmlOut.XmlElem command_rootElem = MyXmlOut.create(@out, command_typeName);
			this.writeXml(command_rootElem.getBody(), type, obj);
			command_rootElem.close();
		}
		
		private void writeXml(MyXmlOut.XmlBody @out, TypeExt type, SchemaTraverser obj)
		{
			Converter c;
			// The converter check comes first, so a type with a converter is written as text even
			// if its value is an array, struct or variant.
			if ((c = ConvUtils.tryGetConverter(type,converters)) != null)
			{
				String text = c.convertToText(obj);
				@out.text(text);
			}
			else if (obj.schemaIsArray())
			{
				this.writeArrayOrDict(@out, type, obj.schemaArrayTrav());
			}
			else if (obj.schemaIsStruct())
			{
				this.writeStruct(@out, type, obj.schemaStructTrav());
			}
			else if (obj.schemaIsVariant())
			{
				this.writeVariant(@out, type, obj.schemaVariantTrav());
			}
			else if (obj.schemaIsSimple())
			{
				this.writePrimitive(@out, type, obj.schemaSimpleTrav());
			}
			else
			{
				throw Err.err();
			}
		}
		
		private void writeBinary(MyXmlOut.XmlBody @out, SimpleVal val)
		{
			if (!val.isBinary())
				throw this.travMismatch();
			SchemaBinary b = val.asBinary();
			// Binary values are wrapped in a child element named smallblob rather than written as
			// the parent's text.
			MyXmlOut.XmlElem blob = @out.createElem("smallblob");
			PrimitiveWriter.writeBinary(blob.getBody(), b);
			blob.close();
		}
		
		private void writePrimitive(MyXmlOut.XmlBody @out, TypeExt typeExt, SimpleVal val)
		{
			// The type hint decides how the simple value is written; Err.ensure requires both a
			// primitive type and a non-null hint.
			PrimitiveTypeHint hint = typeExt.getJavaHints().tryGetType();
			Err.ensure(typeExt.getType().isPrimitive());
			Err.ensure(hint != null);
			if (hint.isBinary())
			{
				this.writeBinary(@out, val);
			}
			else if (hint.isJava())
			{
				String _str = StringConverter.convertToString(val);
				@out.text(_str);
			}
			else if (hint.isImmRef())
			{
				throw Err.err("invalid schema - immref is unserializable");
			}
			else
			{
				throw Err.err();
			}
		}
		
		private void writeVariant(MyXmlOut.XmlBody @out, TypeExt typeExt, VariantTraverser trav)
		{
			String variantName = trav.getVariantName();
			VariantLabel variant = this.figureVariant(variantName, typeExt);
			String variantLabel = XmlMapping.mapLabel(variant);
			// The element is named after the mapped label of the active alternative and is written
			// even when the variant carries no value, leaving it empty.
			MyXmlOut.XmlElem e = @out.createElem(variantLabel);
			SchemaTraverser valueTrav = trav.tryGetValue();
			if (valueTrav != null)
			{
				// The value's type is the label's declared type, resolved against the enclosing
				// type.
				TypeExt t = this.figureType(variant, typeExt);
				this.writeXml(e.getBody(), t, valueTrav);
			}
			e.close();
		}
		
		private TypeExt figureType(VariantLabel variant, TypeExt typeExt)
		{
			String typeName = variant.tryGetType();
			// A label with no declared type cannot hold the value the traverser offers.
			if (typeName == null)
			{
				throw this.travMismatch();
			}
			TypeExt t = typeExt.resolveType(typeName);
			return t;
		}
		
		private VariantLabel figureVariant(String label, TypeExt typeExt)
		{
			Type type = typeExt.getType();
			if (!type.isVariant())
			{
				throw this.travMismatch();
			}
			VariantLabelArray variants = type.asVariant();
			// Linear search with an exact, case-sensitive label match; the first match wins, and
			// no match means schema and traverser disagree.
			for (int i = 0; i < variants.size(); i++)
			{
				if (StringImpl.equals(variants.get(i).getLabel(), label))
				{
					return variants.get(i);
				}
			}
			throw this.travMismatch();
		}
		
		private void writeStruct(MyXmlOut.XmlBody @out, TypeExt typeExt, StructTraverser trav)
		{
			// Attribute-mapped fields go out in the first pass and element-mapped fields in the
			// second, so every attribute precedes child content; XMLOutput, which writeXmlRoot
			// hands to MyXmlOut, refuses attributes once content has been written.
			this.writeStruct(@out, typeExt, trav, true);
			this.writeStruct(@out, typeExt, trav, false);
		}
		
		private void writeStruct(MyXmlOut.XmlBody @out, TypeExt typeExt, StructTraverser trav, bool attrsWriteMode)
		{
			Type type = typeExt.getType();
			if (!type.isStruct())
				throw this.travMismatch();
			FieldArray flds = type.asStruct();
			for (int i = 0; i < flds.size(); i++)
			{
				Field fld = flds.get(i);
				// Index i addresses both the schema field and the traverser field, so the
				// traverser must list fields in schema order.
				TypeExt fldType = typeExt.resolveType(fld.getType());
				String field_xmlName = XmlMapping.mapField(fld);
				// Each field is written in exactly one of the two passes, chosen by whether its
				// resolved type maps to an attribute.
				if (XmlMapping.mapsToAttr(fldType))
				{
					if (attrsWriteMode)
					{
						this.writeFieldInAttr(@out, field_xmlName, fld, fldType, trav.tryGetField(i), trav.isDefault(i));
					}
				}
				else if (!attrsWriteMode)
				{
					this.writeFieldInElem(@out, field_xmlName, fld, fldType, trav.tryGetField(i), trav.isDefault(i));
				}
			}
		}
		
		private void writeFieldInElem(MyXmlOut.XmlBody @out, String xmlName, Field fld, TypeExt fldType, SchemaTraverser fieldValue, bool isDefault)
		{
			// An inlined field gets no wrapper element; its content goes straight into the parent
			// body, and it is written even when it holds the default.
			if (XmlMapping.isInlined(fld, fldType))
			{
				Err.errN(fieldValue);
				this.writeXml(@out, fldType, fieldValue);
			}
			else if (!isDefault && fieldValue != null)
			{
				MyXmlOut.XmlElem elem = @out.createElem(xmlName);
				this.writeXml(elem.getBody(), fldType, fieldValue);
				elem.close();
			}
		}
		
		private void writeFieldInAttr(MyXmlOut.XmlBody @out, String xmlName, Field fld, TypeExt fldType, SchemaTraverser fieldValue, bool isDefault)
		{
			// Default or absent values produce no attribute at all.
			if (!isDefault && fieldValue != null)
			{
				String text = this.convertToString(fldType, fieldValue);
				@out.attr(xmlName, text);
			}
		}
		
		private String convertToString(TypeExt type, SchemaTraverser obj)
		{
			Converter c;
			String result;
			if ((c = ConvUtils.tryGetConverter(type,converters)) != null)
			{
				result = c.convertToText(obj);
			}
			else if (obj.schemaIsArray() || obj.schemaIsStruct() || obj.schemaIsVariant())
			{
				throw Err.err("Type " + type.getName() + " cannot be written as plain text.");
			}
			else if (obj.schemaIsSimple())
			{
				result = StringConverter.convertToString(obj.schemaSimpleTrav());
			}
			else
			{
				throw Err.err();
			}
			return result;
		}
		
		private void writeArrayOrDict(MyXmlOut.XmlBody @out, TypeExt typeExt, ArrayTraverser traverser)
		{
			Type type = typeExt.getType();
			// Dictionaries with an external key are checked before the other kinds and are written
			// with the resolved element type.
			if (type.isDictExtKey())
			{
				this.writeDictExtKey(@out, typeExt.resolveType(type.asDictExtKey()), traverser);
				return;
			}
			if (type.isAlias() || type.isExtern() || type.isPrimitive() || type.isStruct() || type.isVariant())
				throw this.travMismatch();
			if (type.isArray())
			{
				TypeExt elem = typeExt.resolveType(type.asArray());
				// The dict hint, not the schema type, decides whether an array is written as a
				// dictionary keyed by a record field.
				if (typeExt.getJavaHints().isDict())
				{
					this.writeDict(@out, elem, typeExt.getJavaHints().tryGetDictKey(), traverser);
				}
				else
				{
					this.writeArray(@out, elem, traverser);
				}
			}
			else
			{
				throw Err.err();
			}
		}
		
		private void writeArray(MyXmlOut.XmlBody @out, TypeExt elemType, ArrayTraverser trav)
		{
			// Every traversed item becomes its own child element, all named by XmlMapping.mapType
			// of the element type.
			String elemXmlName = XmlMapping.mapType(elemType);
			MyXmlOut.XmlElemStream strm = @out.createStream(elemXmlName);
			while (trav.hasNext())
			{
				MyXmlOut.XmlElem e = strm.createElem();
				this.writeXml(e.getBody(), elemType, trav.next());
				e.close();
			}
		}
		
		private void writeDictExtKey(MyXmlOut.XmlBody @out, TypeExt elemType, ArrayTraverser trav)
		{
			// Each entry becomes an elem element whose key attribute holds the entry key; the
			// attribute is set before the entry's content is written into the same body.
			MyXmlOut.XmlElemStream strm = @out.createStream("elem");
			while (trav.hasNext())
			{
				SchemaTraverser arrayElem = trav.next();
				// Every item of such an array must be a key/entry pair.
				Err.ensure(arrayElem.schemaIsDictExtKey());
				DictExtKeyElemTraverser elemTrav = arrayElem.schemaDictExtKeyTrav();
				MyXmlOut.XmlElem e = strm.createElem();
				MyXmlOut.XmlBody elemBody = e.getBody();
				elemBody.attr("key", elemTrav.getKey());
				this.writeXml(elemBody, elemType, elemTrav.getEntry());
				e.close();
			}
		}
		
		private void writeDict(MyXmlOut.XmlBody @out, TypeExt elemType, DictKey key, ArrayTraverser trav)
		{
			MyXmlOut.XmlElemStream strm = @out.createStream("elem");
			while (trav.hasNext())
			{
				MyXmlOut.XmlElem e = strm.createElem();
				SchemaTraverser record = trav.next();
				MyXmlOut.XmlBody elemOut = e.getBody();
				// Uses the same attributes-then-elements passes as writeStruct, with one record
				// per elem element.
				this.writeDictElem(elemOut, elemType, key.getName(), record, true);
				this.writeDictElem(elemOut, elemType, key.getName(), record, false);
				e.close();
			}
		}
		
		private void writeDictElem(MyXmlOut.XmlBody @out, TypeExt typeExt, String keyFieldName, SchemaTraverser obj, bool attrsWriteMode)
		{
			if (!obj.schemaIsStruct())
			{
				throw Err.err("Dictionary element must be a record");
			}
			StructTraverser trav = obj.schemaStructTrav();
			Type type = typeExt.getType();
			if (!type.isStruct())
				throw this.travMismatch();
			FieldArray flds = type.asStruct();
			for (int i = 0; i < flds.size(); i++)
			{
				Field fld = flds.get(i);
				TypeExt fieldType = typeExt.resolveType(fld.getType());
				String xmlName;
				// The field named by the dict key, matched case-insensitively, is renamed key; for
				// example, with a key named Id a field id is written as key="..." when it maps to
				// an attribute.
				if (StringImpl.equalsIgnoreCase(fld.getName(), keyFieldName))
				{
					xmlName = "key";
				}
				else
				{
					xmlName = XmlMapping.mapField(fld);
				}
				if (XmlMapping.mapsToAttr(fieldType))
				{
					if (attrsWriteMode)
					{
						this.writeFieldInAttr(@out, xmlName, fld, fieldType, trav.tryGetField(i), trav.isDefault(i));
					}
				}
				else if (!attrsWriteMode)
				{
					this.writeFieldInElem(@out, xmlName, fld, fieldType, trav.tryGetField(i), trav.isDefault(i));
				}
			}
		}
		
		/// <summary>
		/// Returns the error rather than throwing it, so callers write throw this.travMismatch()
		/// and the compiler sees the branch end.
		/// </summary>
		private java.lang.Error travMismatch()
		{
			java.lang.Error t = Err.err("Mismatch between meta-schema and traverser");
			return t;
		}
	}
}
