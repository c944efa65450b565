/*
 * Maps converter names to Converter objects in a HashMap, which is filled once from an array of
 * name/converter entries and read by name through tryGet.
 */
namespace schema.valmetix.intf
{
	using System;

	public class ConverterCol
	{
		private readonly java.util.Map  map;
		public  ConverterCol(ConverterCol.Entry[] convs)
		{
			map = new java.util.HashMap();
			int i;
			// Entries are added in array order, so with a duplicate key the later converter
			// replaces the earlier one; an empty array leaves the map empty.
			for (i = 0; (i < convs.Length); i++)
				map.put(convs[i].key, ((object)convs[i].converter));
		}
		public  ConverterCol()
		{
			map = new java.util.HashMap();
		}
		public virtual  schema.valmetix.intf.Converter tryGet(string key)
		{
			schema.valmetix.intf.Converter tmp;
			tmp = (schema.valmetix.intf.Converter)(object)map.get(key);
			return tmp;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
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
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Entry
		{
			[com.ms.vjsharp.cor.JavaFlags(18)]
			public readonly string  key;
			[com.ms.vjsharp.cor.JavaFlags(18)]
			public readonly schema.valmetix.intf.Converter  converter;
			/// <summary>
			/// Holds one name and one converter for the ConverterCol constructor; both fields are
			/// readonly and are set only here.
			/// </summary>
			public  Entry(string  key, schema.valmetix.intf.Converter  converter)
			{
				this.key = key;
				this.converter = converter;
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
}
