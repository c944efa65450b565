/*
 * Produces an expression name not yet used in the given dictionary. A base prefix is chosen first:
 * the default "expression", a cleaned caller prefix, or an existing name stripped of trailing
 * digits. getFullIdent returns that prefix if it is free, and otherwise appends the lowest free
 * number counting up from 1.
 */
using System;
using elmevio.manip.impl.types;

namespace elmevio.manip.impl.common.helpers
{
	public class IdentGenerator
	{
		public static String getIdent(NewExprDict existingExpressions)
		{
			return getFullIdent("expression", existingExpressions);
		}

		public static String getIdent(String prefix, NewExprDict existingExpressions)
		{
			prefix = IdHelper.prepareLegalId(prefix);
			if ((prefix.Equals("")))
			{
				prefix = "expression";
			}
			return getFullIdent(prefix, existingExpressions);
		}

		public static String getSimilarIdent(String ident, NewExprDict existingExpressions)
		{
			String prefix = getPrefix(ident);
			if ((prefix.Equals("")))
			{
				prefix = "expression";
			}
			return getFullIdent(prefix, existingExpressions);
		}

		private static String getPrefix(String ident)
		{
			int ix = ident.Length;
			// Example: "total12" gives "total". An all-digit name gives an empty prefix, which the
			// caller replaces with the default.
			for (; (ix > 0) && (isDigit(ident[ix - 1])); ix--)
			{
			}
			String prefix = ident.Substring(0, (ix) - (0));
			return prefix;
		}

		private static String getFullIdent(String prefix, NewExprDict existingExpressions)
		{
			if ((existingExpressions.tryGet(prefix)) == null)
			{
				return prefix;
			}
			else
			{
				int i = 1;
				for (; (existingExpressions.tryGet(prefix + i)) != null; i++)
				{
				}
				return prefix + i;
			}
		}

		private static bool isDigit(char c)
		{
			return (c >= '0') && (c <= '9');
		}
	}
}
