/*
 * Decides how schema fields, types and variant labels appear in XML: the name to write, whether a
 * field maps to an attribute, whether it is inlined, and whether it has a default. A name comes
 * from a rename hint when one exists, and otherwise from the schema name.
 */
namespace schema.valmetix.mapping
{
	public class XmlMapping
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static  bool mapsToAttr(schema.valmetix.helpers.TypeExt  fldType)
		{
			schema.valmetix.helpers.XmlHintsExt  typeHints;
			typeHints = fldType.getXmlHints();
			bool tmp;
			// The checks run in order and the first match decides. A NoAttr hint rules out an
			// attribute even for a convertable type; a converter hint then makes the field an
			// attribute; a primitive type becomes one only with a Java type hint whose isJava is
			// true.
			if (typeHints.hasNoAttrs())
			{
				tmp = false;
			}
			else if (schema.valmetix.mapping.ConvUtils.isConvertable(fldType))
			{
				tmp = true;
			}
			else if (fldType.getType().isPrimitive())
			{
				schema.runtime.types.PrimitiveTypeHint  fieldTypeHint;
				fieldTypeHint = fldType.getJavaHints().tryGetType();
				tmp = (((fieldTypeHint != null)
							&& fieldTypeHint.isJava()) ? true : false);
			}
			else
			{
				tmp = false;
			}
			return tmp;
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static  bool hasDefault(schema.runtime.types.Field  fld)
		{
			schema.valmetix.helpers.XmlHintsExt  hints;
			// Reads the field's own hints, not those of its type.
			hints = schema.valmetix.helpers.XmlHintsExt.create(fld.getHints());
			bool tmp;
			tmp = hints.hasDefaultVal();
			return tmp;
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static  bool isOptional(schema.runtime.types.Field  fld)
		{
			bool tmp;
			tmp = fld.getOptional();
			return tmp;
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static  bool isInlined(schema.runtime.types.Field  fld, schema.valmetix.helpers.TypeExt  fldtype)
		{
			schema.valmetix.helpers.XmlHintsExt  hints;
			hints = schema.valmetix.helpers.XmlHintsExt.create(fld.getHints());
			bool tmp;
			// The result is true only for a field that is not optional, has isDict false, and has
			// either an Inline hint or an array type without a NoInline hint. A required array
			// field with no hints is inlined, and adding NoInline stops that; a non-array field
			// with Inline is inlined; no optional field is inlined.
			tmp = !((schema.valmetix.mapping.XmlMapping.isOptional(fld)
						|| (!fldtype.getType().isArray() || hints.hasNoInline()) && !hints.hasInline()) 
						|| fldtype.getJavaHints().isDict()) ? true : false;
			return tmp;
		}
		private static  string map(schema.runtime.types.HintArray  hints, string name)
		{
			string tmp;
			string rename;
			rename = schema.valmetix.helpers.XmlHintsExt.create(hints).tryGetRename();
			tmp = (rename != null) ? rename : name;
			return tmp;
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static  string mapField(schema.runtime.types.Field  fld)
		{
			string tmp;
			tmp = schema.valmetix.mapping.XmlMapping.map(fld.getHints(), fld.getName());
			return tmp;
		}
		public static  string mapType(schema.valmetix.helpers.TypeExt  type)
		{
			string name;
			name = type.getName();
			string rename;
			rename = type.getXmlHints().tryGetRename();
			string tmp;
			tmp = (rename != null) ? rename : name;
			return tmp;
		}
		public static  string mapLabel(schema.runtime.types.VariantLabel  variant)
		{
			string tmp;
			tmp = schema.valmetix.mapping.XmlMapping.map(variant.getHints(), variant.getLabel());
			return tmp;
		}
		public  XmlMapping()
		{
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual  object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object o = base.MemberwiseClone();
			return o;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override  string ToString()
		{
			string s = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return s;
		}
	}
}
