/*
 * Turns a type name into a TypeExt by looking the name up in a schema, following alias definitions
 * to their targets and following extern references into the schemas they point at. getType,
 * resolveAliases and getExternType call one another, so a chain of aliases and externs is followed
 * until a definition that is neither is reached.
 */
namespace schema.valmetix.helpers
{
	public class SchemaExt
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static  TypeExt getType(string typeRef, schema.runtime.types.Schema  schema)
		{
			schema.runtime.types.TypeDef  typeDef;
			typeDef = SchemaExt.resolveAliases(schema.getTypeDefs().tryGet(typeRef), schema);
			TypeExt tmp;
			// The TypeExt keeps typeRef, the name that was asked for, even when aliases led to
			// another definition.
			if (typeDef.getType().isExtern())
				tmp = SchemaExt.getExternType(typeDef.getType().asExtern());
			else
				tmp = TypeExt.create(typeRef, global::schema.runtime.types.FullType.create(schema, typeDef));
			return tmp;
		}
		private static  TypeExt getExternType(schema.runtime.types.ExternTypeRef  extref)
		{
			ocean.common.Err.errN(extref.tryGetSchema());
			schema.valmetix.helpers.TypeExt tmp;
			tmp = SchemaExt.getType(extref.getType(), extref.tryGetSchema());
			return tmp;
		}
		private static  schema.runtime.types.TypeDef  resolveAliases(schema.runtime.types.TypeDef  type, schema.runtime.types.Schema  schema)
		{
			schema.runtime.types.TypeDef tmp;
			if (type.getType().isAlias())
				tmp = SchemaExt.resolveAliases(schema.getTypeDefs().tryGet(type.getType().asAlias()), schema);
			else
				tmp = type;
			return tmp;
		}
		public SchemaExt()
		{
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
	}
}
