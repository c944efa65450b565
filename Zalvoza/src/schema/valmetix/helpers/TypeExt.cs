/*
 * Pairs a resolved FullType with the name it was requested under, and at construction splits that
 * type definition's hints into XML hints and Java hints. Callers read the two hint sets and the
 * underlying Type through getters. resolveType looks up further names in the same schema as this
 * type.
 */
namespace schema.valmetix.helpers
{
	using System;

	public class TypeExt
	{
		private readonly schema.runtime.types.FullType type;
		private readonly string typeName;
		private readonly schema.valmetix.helpers.XmlHintsExt xmlHints;
		private readonly schema.runtime.helpers.JavaHintsExt javaHints;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static  schema.valmetix.helpers.TypeExt create(string typeRef, schema.runtime.types.FullType  type)
		{
			schema.valmetix.helpers.TypeExt tmp;
			tmp =  new TypeExt(typeRef, type);
			return tmp;
		}
		private  TypeExt(string typeName, schema.runtime.types.FullType  type)
		{
			this.type = type;
			this.typeName = typeName;

			// Both hint views are built once from the same hint array, so the getters do no
			// filtering later.
			schema.runtime.types.HintArray  allHints;
			allHints = type.getTypeDef().getHints();

			this.xmlHints = schema.valmetix.helpers.XmlHintsExt.create(allHints);
			this.javaHints = schema.runtime.helpers.JavaHintsExt.create(allHints);
		}
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public  schema.valmetix.helpers.TypeExt resolveType(string typeRef)
		{
			schema.valmetix.helpers.TypeExt tmp;
			tmp = schema.valmetix.helpers.SchemaExt.getType(typeRef, type.getSchema());
			return tmp;
		}
		public virtual  schema.valmetix.helpers.XmlHintsExt getXmlHints()
		{
			schema.valmetix.helpers.XmlHintsExt tmp;
			tmp = this.xmlHints;
			return tmp;
		}
		public virtual  schema.runtime.helpers.JavaHintsExt getJavaHints()
		{
			schema.runtime.helpers.JavaHintsExt tmp;
			tmp = this.javaHints;
			return tmp;
		}
		public virtual  schema.runtime.types.Type getType()
		{
			schema.runtime.types.Type tmp;
			tmp = this.type.getTypeDef().getType();
			return tmp;
		}
		public virtual  string getName()
		{
			string tmp;
			tmp = this.typeName;
			return tmp;
		}
		public override  string ToString()
		{
			string tmp;
			// Produces the form name=type: the requested name, then '=', then the FullType's own
			// text.
			tmp = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append(this.getName()).append("=").ToString()).append(((object)this.type)).ToString();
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
	}
}
