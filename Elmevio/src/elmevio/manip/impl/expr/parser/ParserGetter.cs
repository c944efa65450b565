/*
 * Turns expression-parser tokens and variable-reference paths into schema-level objects: domain
 * expressions, entity references, link expressions, and a data type inferred from a literal's
 * text. getDomainExpr picks a path by token kind. A varref token goes through parseLinkExpr, which
 * drops empty path segments and then looks up the entity bound to the path's environment
 * reference. That entity is the starting point for UFNParser, and an empty-named EntityRef stands
 * in when none is found. A domain-all token resolves its entity name through findEntity instead.
 */
using System;

using  elmevio.manip.impl.err;
using  elmevio.manip.impl.types;
using  elmevio.manip.impl.common.helpers;
using  elmevio.odl.helpers;
using  elmevio.odl.intf.types.erschema;
using  elmevio.odl.intf.types.query;
using  elmevio.odl.intf.types.datatypes;
using  elmevio.ufn.intf.types;
using StringArray = elmevio.manip.impl.types.StringArray;


namespace elmevio.manip.impl.expr.parser
{
	public class ParserGetter
	{
		
		/// <summary>
		/// Only varref and domain-all tokens are accepted; these are exactly the kinds for which
		/// ParserHelper.isDomain returns true. Any other token kind raises an internal error.
		/// </summary>
		public static DomainExpr getDomainExpr(ERSchema schema, ExprToken token, UFNames ufn, DataEnv env)
		{
			if (token.isVarref())
			{
				return DomainExpr.createLink(parseLinkExpr(schema, ufn, token.asVarref(), env));
			}
			else if (token.isDomainAll())
			{
				return DomainExpr.createAll(findEntity(schema, token.asDomainAll().getEntity(), ufn));
			}
			else
			{
				throw ManipErrors.internalError();
			}
		}

		public static EntityRef getEntityRef(ERSchema schema, string entityName, UFNames ufn)
		{
			return findEntity(schema, entityName, ufn);
		}

		public static LinkExpr parseLinkExpr(ERSchema schema, UFNames ufn, VarRefPath path, DataEnv env)
		{
			path = removeEmptyRels(path);
			// The environment is queried with the path's env ref paired with an empty entity name,
			// which is the same key shape used to build the resulting LinkExpr.
			EntityType entityCtx = DataEnvHelpers.tryGetEntity(env, EnvRef.create(path.getEnvRef(), EntityRef.create("")));
			EntityRef aux;
			if (entityCtx == null)
			{
				aux = EntityRef.create("");
			}
			else
			{
				aux = EntityRefHelpers.tryGetEntity(entityCtx);
				if (aux == null)
				{
					aux = EntityRef.create("");
				}
			}
			// The segments are resolved relative to aux, which is the entity bound in the
			// environment, or an empty-named EntityRef when there is no binding or no entity can
			// be taken from it.
			LinkPath linkPath = UFNParser.parseVarRefPath(path.getPath(), ufn, aux, schema);
			return ParserHelper.mkLinkExpr(EnvRef.create(path.getEnvRef(), EntityRef.create("")), linkPath);
		}

		/// <summary> removeEmptyRels ( "" "a" ) = ( "a" ) 
		/// removeEmptyRels ( "" "a" "b" ) = ( "a" "b" ) 
		/// removeEmptyRels ( "" ) = ( )
		/// </summary>
		public static VarRefPath removeEmptyRels(VarRefPath path)
		{
			StringArray inList = path.getPath();
			StringArray outList = StringArray.EMPTY;
			int size, i;
			// Non-empty segments keep their order, so ("", "a", "", "b") yields ("a", "b").
			// outList is reassigned with the result of each add.
			for (size = inList.size(), i = 0; i < size; i++)
			{
				string rel = inList.get(i);
				if (!rel.Equals(""))
				{
					outList = outList.add(rel);
				}
			}
			return path.setPath(outList);
		}


		private static EntityRef findEntity(ERSchema schema, string entName, UFNames ufn)
		{
			// A name that resolves as a UF name wins; otherwise the text itself is used verbatim
			// as the entity name.
			EntityRef nameOrNull = UFNParser.tryGetEntityFromUFName(entName, ufn);
			EntityRef result;
			if (nameOrNull != null)
			{
				result = nameOrNull;
			}
			else
			{
				result = EntityRef.create(entName);
			}
			return result;
		}


		public static DataType getDataTypeForNumber(string expr)
		{
			// Integer is tested before decimal, so text accepted as an integer is typed Integer
			// even if it also validates as a decimal. Text matching none of the checks becomes
			// String. A null expr yields Integer, because isInteger returns true for null.
			if (ParserHelper.isInteger(expr))
			{
				return DataType.createInteger();
			}
			else if (ParserHelper.isNumber(expr))
			{
				return DataType.createDecimal();
			}
			else if (ParserHelper.isDatetime(expr))
			{
				return DataType.createDatetime();
			}
			else
			{
				return DataType.createString();
			}
		}
	}
}
