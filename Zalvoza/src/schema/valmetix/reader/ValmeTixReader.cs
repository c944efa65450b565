/*
 * Builds a value from XML by walking the schema type alongside an untyped constructor, one element
 * at a time. parseXmlRoot opens the root element named after the type, and parseFromXml dispatches
 * on a registered converter first and otherwise on the constructor kind: array or dictionary,
 * struct, variant or simple value. Struct fields are read from attributes or child elements,
 * depending on the field type, and attribute text goes through parseFromString instead. A field
 * that is absent is skipped when it is optional or has a default, and otherwise reading fails.
 * Errors are either ValmeTixException from failed, which is also logged, or an Err error when
 * schema and constructor disagree.
 */
using schema.valmetix.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.valmetix.helpers;
using schema.valmetix.mapping;
using schema.valmetix.xmlscan.intf;
using schema.valmetix.intf;
using ocean.common;

namespace schema.valmetix.reader
{
	public class ValmeTixReader
	{
		/// <summary>
		/// Pairs the child element that matched with the variant label whose mapped name it
		/// carried.
		/// </summary>
		private class VariantBody
		{
			public readonly MyXmlIn.XmlElem elem;

			public readonly VariantLabel variant;

			public VariantBody(MyXmlIn.XmlElem elem, VariantLabel variant)
			{
				this.elem = elem;
				this.variant = variant;
			}
		}

		/// <summary>
		/// Consulted before any structural dispatch, in both parseFromXml and parseFromString.
		/// </summary>
		private readonly ConverterCol converters;

		private ValmeTixReader(ConverterCol converters)
		{
			this.converters = converters;
		}

		public static ValmeTixReader create(ConverterCol converters)
		{
			ValmeTixReader result = new ValmeTixReader(converters);
			return result;
		}

		public virtual void parseXmlRoot(XMLScan scan, TypeExt type, UntypedConstr constr)
		{
			string mainElem = XmlMapping.mapType(type);
			MyXmlIn.XmlElem @this = MyXmlIn.create(scan, mainElem);
			parseFromXml(@this.getBody(), type, constr);
			@this.close();
			// After the root element is closed the scanner must be at end of input; any following
			// token throws.
			if (!scan.peek().isEof())
			{
				throw failed("Unexpected end of file");
			}
		}

		private void parseFromXml(MyXmlIn.XmlBody @in, TypeExt typeExt, UntypedConstr constr)
		{
			Converter converter;
            // A converter wins even when the constructor is an array, struct or variant; it gets
            // the element's whole text.
            if ((converter = ConvUtils.tryGetConverter(typeExt, converters)) != null)
			{
				string readText = @in.readText();
				converter.construct(readText, constr);
			}
            else if (constr.isArray())
			{
				parseArrayOrDict(@in, typeExt, constr.asArray());
			}
            else if (constr.isStruct())
			{
				parseStruct(@in, typeExt, constr.asStruct());
			}
            else if (constr.isVariant())
			{
				parseVariant(@in, typeExt, constr.asVariant());
			}
            else if (constr.isSimple())
			{
				parsePrimitive(@in, typeExt, constr.asSimple());
			}
			else
			{
				throw Err.err();
			}
		}

		/// <summary>
		/// Used for attribute values. Only a converter or a Java primitive hint can build a value
		/// from text; array, struct and variant constructors and binary or immref hints throw
		/// ValmeTixException.
		/// </summary>
		private void parseFromString(string data, TypeExt type, UntypedConstr constr)
		{
			Converter converter;
            if ((converter = ConvUtils.tryGetConverter(type, converters)) != null)
			{
				converter.construct(data, constr);
				return;
			}
			if (constr.isArray() || constr.isStruct() ||constr.isVariant())
			{
				throw failed("Type " + type.getName() + " cannot be constructed from plain text.");
			}
			if (constr.isSimple())
			{
				PrimitiveTypeHint primitiveTypeHint = type.getJavaHints().tryGetType();
				if (primitiveTypeHint.isJava())
				{
					parsePrimitive(data, primitiveTypeHint.asJava().getType(), type.getName(), constr.asSimple());
					return;
				}
				if (primitiveTypeHint.isBinary() || primitiveTypeHint.isImmRef())
				{
					throw failed("Type " + type.getName() + " with hint " + primitiveTypeHint + " cannot be constructed from plain text.");
				}
				throw Err.err();
			}
			Err.err();
		}

		/// <summary>
		/// Binary content is expected inside a child element named smallblob. Its body is decoded
		/// by PrimitiveReader, and that element is closed only after the value has been handed to
		/// the constructor.
		/// </summary>
		private void readBinary(MyXmlIn.XmlBody @in, SimpleConstr constr)
		{
			MyXmlIn.XmlElem xmlElem = @in.readElem("smallblob");
			SchemaBinary obj = PrimitiveReader.readBinary(xmlElem.getBody());
			constr.done(SimpleVal.createBinary(obj));
			xmlElem.close();
		}

		private void parsePrimitive(string data, JavaSimpleTypeHint typeHint, string typeName, SimpleConstr constr)
		{
			// A null result means the text did not convert; the error message then quotes the raw
			// text.
			SimpleVal simpleVal = StringConverter.tryConvertFromString(data, typeHint);
			if (simpleVal != null)
			{
				constr.done(simpleVal);
				return;
			}
			throw failed("Primitive java type " + typeName + " with hint " + typeHint + " cannot be constructed from string: '" + data + "'");
		}

		/// <summary>
		/// Hints are checked in the order binary, Java, immref. A missing hint throws
		/// ValmeTixException, while an immref hint throws an Err error as an invalid schema.
		/// </summary>
		private void parsePrimitive(MyXmlIn.XmlBody @in, TypeExt type, SimpleConstr constr)
		{
			PrimitiveTypeHint primitiveTypeHint = type.getJavaHints().tryGetType();
			if (primitiveTypeHint == null)
			{
				throw failed("No hints about primitive type");
			}
			if (primitiveTypeHint.isBinary())
			{
				readBinary(@in, constr);
				return;
			}
			if (primitiveTypeHint.isJava())
			{
				parsePrimitive(@in.readText(), primitiveTypeHint.asJava().getType(), type.getName(), constr);
				return;
			}
			if (primitiveTypeHint.isImmRef())
			{
				throw Err.err("invalid schema - immref is unserializable");
			}
			throw Err.err();
		}

		/// <summary>
		/// A DictExtKey type goes to parseDictExtKey with its resolved entry type. An alias,
		/// extern, primitive, struct or variant type throws a mismatch. An array type becomes a
		/// dictionary when its Java hints say so, and a plain array otherwise.
		/// </summary>
		private void parseArrayOrDict(MyXmlIn.XmlBody @in, TypeExt typeExt, ArrayConstr constr)
		{
			Type type = typeExt.getType();
			if (type.isDictExtKey())
			{
				parseDictExtKey(@in, typeExt.resolveType(type.asDictExtKey()), constr);
				return;
			}
			if (type.isAlias() || type.isExtern() || type.isPrimitive() || type.isStruct() ||type.isVariant())
			{
				throw constrMismatch();
			}
			if (type.isArray())
			{
				string arrElem = type.asArray();
				TypeExt elemType = typeExt.resolveType(arrElem);
				if (typeExt.getJavaHints().isDict())
				{
					DictKey key = typeExt.getJavaHints().tryGetDictKey();
					parseDict(@in, elemType, key, constr);
					return;
				}
				parseArray(@in, elemType, constr);
			}
		}

		/// <summary>
		/// Every element is wrapped in a tag named after the element type, and reading stops at the
		/// first child that is not such a tag. With three matching children, nextElemConstr is
		/// called three times; with none, done still runs and yields an empty array.
		/// </summary>
		private void parseArray(MyXmlIn.XmlBody @in, TypeExt elemType, ArrayConstr constr)
		{
			string xmlElemName = XmlMapping.mapType(elemType);
            while (true)
            {
                MyXmlIn.XmlElem xmlElem = @in.tryReadElem(xmlElemName);
                if (xmlElem == null)
                {
                    break;
                }
                parseFromXml(xmlElem.getBody(), elemType, constr.nextElemConstr());
                xmlElem.close();
            }
			constr.done();
		}

		/// <summary>
		/// Entries are elem children whose key attribute is read before the value is parsed from
		/// the same body. A missing key attribute passes a null key to done.
		/// </summary>
		private void parseDictExtKey(MyXmlIn.XmlBody @in, TypeExt elemType, ArrayConstr constr)
		{
            while (true)
            {
                MyXmlIn.XmlElem xmlElem = @in.tryReadElem("elem");
                if (xmlElem == null)
                {
                    break;
                 }
                UntypedConstr untypedConstr = constr.nextElemConstr();
                // The array constructor must hand out DictExtKey element constructors here;
                // anything else fails the ensure.
                Err.ensure(untypedConstr.isDictExtKey());
                DictExtKeyElemConstr dictExtKeyElemConstr = untypedConstr.asDictExtKey();
                MyXmlIn.XmlBody body = xmlElem.getBody();
                string key = body.tryReadAttr("key");
                parseFromXml(body, elemType, dictExtKeyElemConstr.entryConstr());
                dictExtKeyElemConstr.done(key);
                xmlElem.close();
            }
			constr.done();
		}

		/// <summary>
		/// Each elem child becomes one struct, with the key field named by the DictKey.
		/// </summary>
		private void parseDict(MyXmlIn.XmlBody @in, TypeExt elemType, DictKey key, ArrayConstr constr)
		{
            while (true)
            {
                MyXmlIn.XmlElem xmlElem = @in.tryReadElem("elem");
                if (xmlElem == null)
                {
                    break;
                }
                parseDictElem(xmlElem.getBody(), elemType, key.getName(), constr.nextElemConstr().asStruct());
                xmlElem.close();
            }
			constr.done();
		}

		/// <summary>
		/// Works like parseStruct, except that the field whose name matches keyFieldName, ignoring
		/// case, is looked up under the XML name key. For example, a field Id with keyFieldName id
		/// is read from a key attribute or a key element.
		/// </summary>
		private void parseDictElem(MyXmlIn.XmlBody @in, TypeExt elemTypeExt, string keyFieldName, StructConstr constr)
		{
			Type type = elemTypeExt.getType();
			if (!type.isStruct())
			{
				throw constrMismatch();
			}
			FieldArray fieldArray = type.asStruct();
			int num = 0;
			while (true)
			{
				if (num >= fieldArray.size())
				{
					break;
				}
				Field field = fieldArray.get(num);
				string xmlName;
				if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(field.getName(), keyFieldName))
				{
					xmlName = "key";
				}
				else
				{
					xmlName = XmlMapping.mapField(field);
				}
				TypeExt fldType = elemTypeExt.resolveType(field.getType());
				if (XmlMapping.mapsToAttr(fldType))
				{
					constrFieldFromAttr(@in, xmlName, field, fldType, constr);
				}
				else
				{
					constrFieldFromElem(@in, xmlName, field, fldType, constr);
				}
				num++;
			}
			constr.done();
		}

		/// <summary>
		/// A label with a type parses the element body into a typed constructor. A label without
		/// one only records the label and leaves the body unread. done is called before the element
		/// is closed.
		/// </summary>
		private void parseVariant(MyXmlIn.XmlBody @in, TypeExt typeExt, VariantConstr constr)
		{
			VariantBody variantBody = tryParseVariantElem(@in, typeExt);
			if (variantBody == null)
			{
				throw failed("Variant type '" + typeExt.getName() + "' cannot be read");
			}
			MyXmlIn.XmlElem elem = variantBody.elem;
			VariantLabel variant = variantBody.variant;
			string label = variant.getLabel();
			if (variant.tryGetType() != null)
			{
				TypeExt variantType = typeExt.resolveType(variant.tryGetType());
				parseFromXml(elem.getBody(), variantType, constr.typedVariantConstr(label));
			}
			else
			{
				constr.untypedVariantConstr(label);
			}
			constr.done();
			elem.close();
		}

        /// <summary>
        /// Labels are tried in declaration order, and the first one whose mapped name is the next
        /// child element wins; null means no label matched.
        /// </summary>
        private VariantBody tryParseVariantElem(MyXmlIn.XmlBody @in, TypeExt typeExt)
        {
            Type type = typeExt.getType();
			if (!type.isVariant())
			{
				throw constrMismatch();
			}
			VariantLabelArray variantLabelArray = type.asVariant();
			MyXmlIn.XmlElem xmlElem = null;
			VariantLabel variantLabel = null;
			for (int i = 0; i < variantLabelArray.size(); i++)
			{
				variantLabel = variantLabelArray.get(i);
				string xmlName = XmlMapping.mapLabel(variantLabel);
				xmlElem = @in.tryReadElem(xmlName);
				if (xmlElem != null)
				{
					break;
				}
			}

			VariantBody result = ((xmlElem != null) ? new VariantBody(xmlElem, variantLabel) : null);
            return result;
        }

		/// <summary>
		/// Each field in declaration order either takes a constructor, is skipped or throws, so the
		/// constructor's field position stays in step with the field index.
		/// </summary>
		private void parseStruct(MyXmlIn.XmlBody @in, TypeExt typeExt, StructConstr structConstr)
		{
			Type type = typeExt.getType();
			if (!type.isStruct())
			{
				throw constrMismatch();
			}
			FieldArray fieldArray = type.asStruct();
			int num = 0;
			while (true)
			{
				if (num >= fieldArray.size())
				{
					break;
				}
				Field field = fieldArray.get(num);
				TypeExt fieldType = typeExt.resolveType(field.getType());
				string xmlName = XmlMapping.mapField(field);
				if (XmlMapping.mapsToAttr(fieldType))
				{
					constrFieldFromAttr(@in, xmlName, field, fieldType, structConstr);
				}
				else
				{
					constrFieldFromElem(@in, xmlName, field, fieldType, structConstr);
				}
				num++;
			}
			structConstr.done();
		}

		private void constrFieldFromElem(MyXmlIn.XmlBody @in, string xmlName, Field fld, TypeExt fldType, StructConstr structConstr)
		{
			// An inlined field is parsed straight from the parent body with no wrapper element, so
			// it is never treated as missing here.
			if (XmlMapping.isInlined(fld, fldType))
			{
				parseFromXml(@in, fldType, structConstr.nextFieldConstr());
				return;
			}
			MyXmlIn.XmlElem xmlElem = @in.tryReadElem(xmlName);
			if (xmlElem == null)
			{
				skipField(fld, structConstr);
				return;
			}
			parseFromXml(xmlElem.getBody(), fldType, structConstr.nextFieldConstr());
			xmlElem.close();
		}

		private void constrFieldFromAttr(MyXmlIn.XmlBody @in, string xmlName, Field fld, TypeExt fldType, StructConstr structConstr)
		{
			string text = @in.tryReadAttr(xmlName);
			if (text == null)
			{
				skipField(fld, structConstr);
				return;
			}
			parseFromString(text, fldType, structConstr.nextFieldConstr());
		}

		/// <summary>
		/// Optional is checked before default; a field that is neither makes the whole read fail.
		/// </summary>
		private void skipField(Field fld, StructConstr structConstr)
		{
			if (XmlMapping.isOptional(fld))
			{
				structConstr.skipNextOptField();
			}
			else if (XmlMapping.hasDefault(fld))
			{
				structConstr.skipNextDefField();
			}
			else
			{
				throw failed("Cannot read field: " + fld.getName());
			}
		}

		/// <summary>
		/// Returns the error for the caller to throw.
		/// </summary>
		private java.lang.Error constrMismatch()
		{
			java.lang.Error result = Err.err("Mismatch between meta-schema and constructor");
			return result;
		}

		/// <summary>
		/// Throws itself, so a caller's throw failed(...) never reaches its own throw; the return
		/// type only lets the call be written as a throw statement.
		/// </summary>
		private ValmeTixException failed(string msg)
		{
			Err.info(msg);
			throw new ValmeTixException(msg);
		}
	}
}
