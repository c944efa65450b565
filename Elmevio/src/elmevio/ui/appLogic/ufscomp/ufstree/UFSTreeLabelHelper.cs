/*
 * Builds the display strings for tree nodes: parameters, entities, functions, fields, links,
 * user-defined relations, expressions and value parameters. Each public overload picks a base name
 * and may replace it with the node's UFN name, depending on oHelp.showUFNames() and the editable
 * flag. Non-editable labels then get type, direction or cardinality suffixes, most of them only
 * when oHelp.showTypes() is on. Localized words such as type names and the not-found marker come
 * from the Dictionary argument. The isRelOneToOne overloads share isMany, and unrecognized return
 * types, data types or quantities throw via Err.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.ui.appLogic.ufscomp.types;
using elmevio.ufn.intf.types;
using elmevio.ui.lang;
using java.lang;
using StringBuffer=java.lang.StringBuffer;
using ocean.common;
using elmevio.odl.intf.types.datatypes;
namespace elmevio.ui.appLogic.ufscomp.ufstree
{
	/// <summary>
	/// <p>
	/// Vrátí label tak, aby se dal vypsat: e_atrib [KL : atm_char].
	/// </p>
	/// Metoda vrací typ i anglický název
	/// </summary>
	public class UFSTreeLabelHelper
	{
		/// Vrátí label tak, aby se dal vypsat: e_atrib [KL : atm_char]. 
		/// 
		public static string getLabel(UFTParamNd paramNd, UFTEntityNd paramOrNull, OptionsHelper oHelp, Dictionary dict, bool editable, bool contextParam)
		{
			// When an entity node is supplied, its label (and its UFN handling) replaces the raw
			// entity string from paramNd.
			string name = (paramOrNull != null) ? getLabel(paramOrNull, oHelp, dict, editable) : paramNd.getEntity();
			string typeIdent;
			if (oHelp.showTypes())
			{
				if (contextParam)
				{
					typeIdent = " [" + dict.getParameter().get() + " " + name + "]";
				}
				else
				{
					typeIdent = " [" + name + "]";
				}
			}
			else if (contextParam)
			{
				// With types hidden, a context parameter still shows the parameter word alone in
				// brackets.
				typeIdent = " [" + dict.getParameter().get() + "]";
			}
			else
			{
				typeIdent = "";
			}
			string label;
			// Editable mode returns just the name, not the node title. Otherwise, for title
			// "Customer", name "e_cust", types shown and no context, the result is "Customer
			// [e_cust]".
			if (editable)
			{
				label = name;
			}
			else
			{
				label = paramNd.getTitle() + typeIdent;
			}
			return label;
		}
		
		/// Vrátí label pro vybranou entitu 
		public static string getLabel(UFTEntityNd entity, OptionsHelper oHelp, Dictionary dict, bool editable)
		{
			string name = entity.getEntity().getEntityName();
			string ufnNameOrNull = entity.tryGetUfnName();
			// The UFN-only flag is passed along so that the helper below can add the not-found
			// suffix.
			string label = getLabel(name, ufnNameOrNull, entity.getIsUFNOnly(), oHelp, dict, editable);
			return label;
		}
		
		public static string getLabel(string ident, UFTEntityNd entity, OptionsHelper oHelp, Dictionary dict, bool editable)
		{
			// Labels an entity under an alias. Non-editable output with types shown is "ident
			// [entityLabel]"; in editable mode the entity label alone is returned.
			string label = getLabel(entity, oHelp, dict, editable);
			string res;
			if (editable)
			{
				res = label;
			}
			else
			{
				string typeIdent =  !oHelp.showTypes() ? "" : " [" + label + "]";
				res = ident + typeIdent;
			} 
			return res;
		}
		
		/// Vrátí popis pro parametr funkce pro vlastní dialog 
		public static string getLabel(FunctionParam param, OptionsHelper oHelp, Dictionary dictionary)
		{
			// For a decimal parameter "amount" with types shown, the result is "amount : <decimal
			// word>".
			string label = param.getName() + getReturnLabel(param.getType(), oHelp, dictionary);
			return label;
		}
		
		private static string getLabel(string name, string ufnNameOrNull, bool isUFNOnly, OptionsHelper oHelp, Dictionary dict, bool editable)
		{
			// UFN-only nodes get " (<not found>)", which is appended only when the label is not
			// editable.
			string ufnSufix =  !isUFNOnly ? "" : " (" + dict.getNotFound().get() + ")";
			string tmp = name;
			if (ufnNameOrNull != null)
			{
				// In editable mode an existing UFN name wins at once, whatever showUFNames says.
				// Example: name "e_atrib", no UFN name, UFN-only, not editable gives "e_atrib
				// (<not found>)".
				if (editable)
					return ufnNameOrNull;
				if (oHelp.showUFNames())
				{
					tmp = ufnNameOrNull;
				} 
			}
			string label;
			if (editable)
				label = tmp;
			else
				label = tmp + ufnSufix;
			return label;
		}
		
		private static string getLabel(string name, string ufnNameOrNull, OptionsHelper oHelp, Dictionary dictionary, bool editable)
		{
			// Same name choice as the helper above but without the not-found suffix. Editable mode
			// also forces the UFN name.
			if (ufnNameOrNull != null)
			{
				if (oHelp.showUFNames() || editable)
				{
					name = ufnNameOrNull;
				} 
			} 
			string label = name;
			return label;
		}
		
		public static string getLabel(UFTFunNd nd, OptionsHelper oHelp, Dictionary dictionary, bool editable)
		{
			string fnOnly = nd.getName().getFn();
			string ufnNameOrNull = nd.tryGetUfnName();
			// Unlike entities, editable mode does not force the UFN name here; only showUFNames
			// swaps it in.
			if (oHelp.showUFNames() && ufnNameOrNull != null)
			{
				fnOnly = ufnNameOrNull;
			} 
			string label;
			if (editable)
				label = fnOnly;
			else
				label = fnOnly + getReturnLabel(nd.getFunction().getReturnType(), oHelp, dictionary);
			return label;
		}
		
		public static string getLabel(string ident, UFTFunNd nd, OptionsHelper oHelp, Dictionary dictionary, bool editable)
		{
			string ufnName = nd.tryGetUfnName();
			// The UFN name is used whenever it exists, independent of showUFNames, and is shown in
			// brackets only when types are shown.
			string name = ufnName != null ?  ufnName : nd.getName().getFn();
			string label;
			if (editable)
				label = name;
			else
				label = ident + (!oHelp.showTypes() ? "" : " [" + name + "]") + getReturnLabel(nd.getFunction().getReturnType(), oHelp, dictionary);
			return label;
		}
		
		public static string getReturnLabel(ReturnType returnType, OptionsHelper oHelp, Dictionary dictionary)
		{
			string label;
			// Simple types follow showTypes. Table results show " : <data set>" only with types
			// shown. Unknown types always give " : ??", even when types are hidden.
			if (returnType.isSimple())
			{
				label = getTypeSufix(returnType.asSimple(), oHelp, dictionary);
			}
			else if (returnType.isTable())
			{
				if (!oHelp.showTypes())
					return "";
				else
					label = " : " + dictionary.getDataSet().get();
			}
			else if (returnType.isUnknown())
			{
				label = " : ??";
			}
			else
			{
				// Any other kind of return type throws.
				throw Err.errM(returnType);
			} 
			return label;
		}
		
		private static string getTypeSufix(DataType type, OptionsHelper oHelp, Dictionary dictionary)
		{
			// Returns an empty string when types are hidden, otherwise " : " plus the localized
			// type name.
			string typeSufix = !oHelp.showTypes() ? "" : " : " + getTypeName(type, dictionary);
			return typeSufix;
		}
		
		private static string getReturnLabel(DataType type, OptionsHelper oHelp, Dictionary dictionary)
		{
			// This is the DataType overload; calls passing a ReturnType resolve to the public
			// overload above.
			string label = getTypeSufix(type, oHelp, dictionary);
			return label;
		}
		
		private static string getTypeName(DataType type, Dictionary dictionary)
		{
			string name;
			if (type.isInteger())
			{
				// Integer maps to the same decimal word as decimal types do.
				name = (string)dictionary.getDecimal().get();
			}
			else if (type.isBoolean())
			{
				name = (string)dictionary.getBoolean().get();
			}
			else if (type.isDecimal())
			{
				name = (string)dictionary.getDecimal().get();
			}
			else if (type.isString())
			{
				name = (string)dictionary.getString().get();
			}
			else if (type.isDatetime())
			{
				name = (string)dictionary.getDateTime().get();
			}
			else if (type.isError())
			{
				// Error types show "??", and any unlisted type throws.
				name = "??";
			}
			else
			{
				throw Err.errM(type);
			} 
			return name;
		}
		
		/// Vrátí label tak, aby se dal vypsat: e_atrib [KL : atm_char]. 
		public static string getLabel(UFTFieldNd fieldNd, OptionsHelper oHelp, Dictionary dictionary, bool editable)
		{
			string optionalIdent;
			// The "? " optional marker appears only when types are shown. An optional string field
			// "e_atrib" gives "? e_atrib : <string word>".
			if (fieldNd.getType().getOptional() && oHelp.showTypes())
				optionalIdent = "? ";
			else
				optionalIdent = "";
			string name = getLabel(fieldNd.getAttr().getKey(), fieldNd.tryGetUfnName(), fieldNd.getIsUFNOnly(), oHelp, dictionary, editable);
			string typeIdent;
			if (editable)
			{
				typeIdent = name;
			}
			else
			{
				typeIdent = optionalIdent + name + getTypeSufix(fieldNd.getType().getType(), oHelp, dictionary);
			}
			return typeIdent;
		}
		
		public static string getLabel(UFTLinkNd link, UFTEntityNd toEnt, OptionsHelper oHelp, Dictionary dict, bool editable)
		{
			string linkName = getLinkName(link, oHelp, editable);
			// The link name followed by a direction arrow, the target entity label and the
			// cardinality.
			string label = linkName + getLinkType(link.getForward(), link.getRel(), toEnt, oHelp, dict, editable);
			return label;
		}
		
		private static string getLinkType(bool fwd, Relationship rel, UFTEntityNd toEnt, OptionsHelper oHelp, Dictionary dict, bool editable)
		{
			string label;
			// No suffix is added in editable mode or with types hidden, so the getLabel call below
			// always runs non-editable.
			if (!oHelp.showTypes() || editable)
			{
				label = "";
			}
			else
			{
				// Quantities are ordered from the side the link is traversed. A from-one, to-many
				// relation read backward gives " <-- target (*:1)".
				RelQty sourceQty = (fwd) ? rel.getQtyFrom() : rel.getQtyTo();
				RelQty targetQty = (fwd) ? rel.getQtyTo() : rel.getQtyFrom();
				label = (fwd ? " --> " : " <-- ") + getLabel(toEnt, oHelp, dict, editable) + getQtyLabel(sourceQty, targetQty);
			} 
			return label;
		}
		
		private static string getLinkQtyLabel(bool fwd, Relationship rel, UFTEntityNd toEnt, bool editable)
		{
			string label;
			if (editable)
			{
				label = "";
			}
			else
			{
				RelQty sourceQty = (fwd) ? rel.getQtyFrom() : rel.getQtyTo();
				RelQty targetQty = (fwd) ? rel.getQtyTo() : rel.getQtyFrom();
				// Gives the same ordered cardinality as getLinkType, without the showTypes check
				// or the arrow.
				label = getQtyLabel(sourceQty, targetQty);
			} 
			return label;
		}
		
		private static string getQtyLabel(RelQty qty, RelQty qty2)
		{
			// For one and many the result is " (1:*)".
			string ret = " (" + getQtyLabel(qty) + ":" + getQtyLabel(qty2) + ")";
			return ret;
		}
		
		public static bool isRelOneToOne(UFTUserDefRel userDefRel)
		{
			Relationship rel = userDefRel.getRel().getRel().getRel();
			RelQty fromQty = rel.getQtyFrom();
			RelQty toQty = rel.getQtyTo();
			bool isOneToOne;
			// A relation is one-to-one only when neither side is many. isMany throws for a
			// quantity it doesn't recognize.
			if (isMany(fromQty) || isMany(toQty))
			{
				isOneToOne = false;
			}
			else
			{
				isOneToOne = true;
			} 
			return isOneToOne;
		}
		
		public static bool isRelOneToOne(UFTUserLinkNd userLink)
		{
			// Same test as above; the Relationship is reached through the user link's own accessor
			// chain.
			Relationship rel = userLink.getRel().getRel().getRel();
			RelQty fromQty = rel.getQtyFrom();
			RelQty toQty = rel.getQtyTo();
			bool isOneToOne;
			if (isMany(fromQty) || isMany(toQty))
			{
				isOneToOne = false;
			}
			else
			{
				isOneToOne = true;
			} 
			return isOneToOne;
		}
		
		
		public static bool isRelOneToOne(UFTLinkNd link)
		{
			// Here the Relationship comes directly from the link.
			Relationship rel = link.getRel();
			RelQty fromQty = rel.getQtyFrom();
			RelQty toQty = rel.getQtyTo();
			bool isOneToOne;
			if (isMany(fromQty) || isMany(toQty))
			{
				isOneToOne = false;
			}
			else
			{
				isOneToOne = true;
			} 
			return isOneToOne;
		}
		
		private static bool isMany(RelQty qty)
		{
			bool isMany;
			// Both one and one-or-none count as not many. A quantity that is none of the three
			// throws.
			if (qty.isOne() || qty.isOneOrNone())
			{
				isMany = false;
			}
			else if (qty.isMany())
			{
				isMany = true;
			}
			else
			{
				throw Err.errM(qty);
			} 
			return isMany;
		}
		
		private static string getQtyLabel(RelQty qty)
		{
			string ret;
			// The symbols are "*" for many, "1" for one and "1?" for one-or-none; anything else
			// throws.
			if (qty.isMany())
			{
				ret = "*";
			}
			else if (qty.isOne())
			{
				ret = "1";
			}
			else if (qty.isOneOrNone())
			{
				ret = "1?";
			}
			else
			{
				throw Err.err();
			} 
			return ret;
		}
		/// Vrátí ident pro entitu typu linkNd 
		private static string getLinkName(UFTLinkNd link, OptionsHelper oHelp, bool editable)
		{
			// The UFN name is looked up only when UFN names are shown or the label is editable.
			// Otherwise, or when it is null, the relation name is used.
			string ufnName = (!oHelp.showUFNames() && !editable) ? null : link.tryGetUfnName();
			string relLabel = ufnName;
			if (relLabel == null)
			{
				relLabel = link.getRelRef().getRelName();
			} 
			string label;
			if (editable)
				label = relLabel;
			else
				label = (!link.getIterate()) ? relLabel : relLabel + "*";
			return label;
		}
		
		public static string getUserLinkLabel(UFTUserLinkNd userLink, UFTEntityNd toEnt, OptionsHelper help, Dictionary dict, bool editable)
		{
			UFUserDefRel usrRel = userLink.getRel();
			// Backward traversal uses the relation's backward name, forward uses its normal name.
			string relLabel = (!userLink.getForward()) ? usrRel.getNameBkw() : usrRel.getName();
			string label;
			if (editable)
			{
				label = relLabel;
			}
			else
			{
				relLabel = (!userLink.getIterate()) ? relLabel : relLabel + "*";
				// The link-type suffix uses the inner Relationship of the user-defined relation.
				label = relLabel + getLinkType(userLink.getForward(), usrRel.getRel().getRel(), toEnt, help, dict, editable);
			} 
			return label;
		}
		
		public static string getLabel(UFTUserDefRel userDefRel, OptionsHelper oHelp, Dictionary dict, bool editable)
		{
			string userName = userDefRel.getRel().getName();
			// The description is appended in editable mode as well; editable only changes which
			// names the helpers pick.
			string label = userName + getUserDefRelDescription(userDefRel, oHelp, dict, editable);
			return label;
		}
		
		private static string getUserDefRelDescription(UFTUserDefRel userDefRel, OptionsHelper oHelp, Dictionary dict, bool editable)
		{
			UserDefRel userRel = userDefRel.getRel().getRel();
			Relationship rel = userRel.getRel();
			// The UFN-only flag is passed as false, so entity and column names never get the
			// not-found suffix.
			string leftEntLabel = getLabel(rel.getEntFrom().getEntityName(), userDefRel.tryGetEntFromUFName(), false, oHelp, dict, editable);
			string rightEntLabel = getLabel(rel.getEntTo().getEntityName(), userDefRel.tryGetEntToUFName(), false, oHelp, dict, editable);
			string eqConds = getEqCondLabel(userRel.getEqConds(), userDefRel.getEqCondsUFNames(), oHelp, dict, editable);
			// Produces " : left --- right (col1=col2, ...)".
			string label = " : " + leftEntLabel + " --- " + rightEntLabel + eqConds;
			return label;
		}
		
		private static string getEqCondLabel(EqConds eqConds, EqCondsUFNames eqCondsUFNames, OptionsHelper oHelp, Dictionary dict, bool editable)
		{
			// The index pairs each condition with its UFN names. The separator goes only between
			// items, and an empty condition list yields " ()".
			StringBuffer buf = new StringBuffer(" (");
			int i;
			int size;
			EqCond eqCond;
			EqCondsUFName eqCondUFNames; 
			for (i = 0 , size = eqConds.size();i < size;i++)
			{
				eqCond = eqConds.get(i);
				eqCondUFNames = getEqUFName(eqCondsUFNames, i);
				buf.append(getLabel(eqCond.getCol1(), eqCondUFNames.tryGetCol1UFName(), false, oHelp, dict, editable));
				buf.append('=');
				buf.append(getLabel(eqCond.getCol2(), eqCondUFNames.tryGetCol2UFName(), false, oHelp, dict, editable));
				if (i < (size - 1))
				{
					buf.append(", ");
				} 
			} 
			buf.append(")");
			string label = buf.ToString();
			return label;
		}
		
		private static EqCondsUFName getEqUFName(EqCondsUFNames eqCondsUFNames, int i)
		{
			EqCondsUFName eqCondUFNames;
			// When there are fewer UFN name entries than conditions, the missing ones become a
			// pair of nulls, so the raw column names are used.
			if (i < eqCondsUFNames.size())
			{
				eqCondUFNames = eqCondsUFNames.get(i);
			}
			else
			{
				eqCondUFNames = EqCondsUFName.create(null, null);
			} 
			return eqCondUFNames;
		}
		
		public static string getLabel(UFExprNd expr, OptionsHelper oHelp, Dictionary dictionary, bool editable)
		{
			// Uses the variant without the UFN-only suffix; the type comes from the expression
			// itself.
			string label = getLabel(expr.getAttr().getKey(), expr.tryGetUfnName(), oHelp, dictionary,  editable);
			string exprLabel;
			if (editable)
			{
				exprLabel = label;
			}
			else
			{
				exprLabel = label + getTypeSufix(expr.getExpr().getType(), oHelp, dictionary);
			}
			return exprLabel;
		}
		
		public static string getLabel(UFTValueParamNd param, OptionsHelper help,  Dictionary dictionary, bool editable)
		{
			string label;
			if (editable)
			{
				// The parameter name is never replaced by a UFN name. The type suffix comes from
				// the selected value's type.
				label = param.getName();
			}
			else
			{
				label = param.getName() + getTypeSufix(param.getSelValue().getType(), help, dictionary);
			} 
			return label;
		}
	}
}
