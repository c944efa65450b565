/*
 * Finds the converter that a type's XML hints name, taking it from a ConverterCol.
 */
namespace schema.valmetix.mapping
{
	using System;

	public class ConvUtils
	{
		public static  bool isConvertable(schema.valmetix.helpers.TypeExt  type)
		{
			bool tmp;
			tmp = (type.getXmlHints().tryGetConverterName() != null);
			return tmp;
		}
		public static  schema.valmetix.intf.Converter tryGetConverter(schema.valmetix.helpers.TypeExt  type, schema.valmetix.intf.ConverterCol  converters)
		{
			schema.valmetix.intf.Converter tmp;
			string converterName;
			converterName = type.getXmlHints().tryGetConverterName();
			if (converterName == null)
			{
				tmp = null;
			}
			else
			{
				schema.valmetix.intf.Converter converter;
				converter = converters.tryGet(converterName);
				if (converter == null)
					throw new schema.valmetix.common.ValmeTixException(new java.lang.StringBuffer().append("Missing conversion ").append(converterName).ToString());
				tmp = converter;
			}
			return tmp;
		}
		public  ConvUtils()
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
