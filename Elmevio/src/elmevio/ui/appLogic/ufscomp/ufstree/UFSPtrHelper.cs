/*
 * Builds the string ids that name nodes of the selection tree, by joining a fixed prefix for each
 * node kind with the node's name, key or position, and records expanded paths through that tree.
 * Root nodes use a bare constant; child ids append a name or key to a prefix, and context ids also
 * embed a position and a colon. expand takes a TreeNodePtr, a sequence of such ids from the root
 * down, and nests ExpandedNodes one level per id, keeping whatever is already stored under each
 * id. The class holds only constants.
 */
using java.lang;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.ufscomp.types;
using elmevio.ui.compLib.types;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.ui.appLogic.ufscomp.ufstree
{
	public class UFSPtrHelper
		
	{
		
		
		/// <summary>
		/// Prefixes ending in a colon are followed by an appended name or key; the root ids are
		/// used bare. Two nodes of one kind with the same appended text get the same id.
		/// </summary>
		private const string FUNCTIONS_ROOT_ID = "functions";
		private const string ENTITIES_ROOT_ID = "entities";
		private const string PARAM_ROOT_ID = "param";
		private const string FIELD_NODE_ID = "fld";
		private const string REL_FWD_ID = "rf:";
		private const string REL_BKW_ID = "rb:";
		private const string REL_UD = "relud:";
		private const string ENTITY_NODE_ID = "ent:";
		private const string VALUE_NODE_ID = "val:";
		private const string FUNCTION_NODE_ID = "fn:";
		private const string FUNCTION_PARAM_NODE_ID = "fnp:";
		private const string PARAM_NODE_ID = "par:";
		private const string CONTEXT_ENT_ID = "ctxent:";
		private const string CONTEXT_FUN_ID = "ctxfun:";
		private const string CONTEXT_PARAM_ID = "ctxparam:";
		private const string UFS_ROOT_ID = "ufs:";
		private const string OTHER_NODE_ID = "other";
		private const string REL_USERDEF_BKW_ID = "udb:";
		private const string REL_USERDEF_FWD_ID = "udf:";
		private const string UFS_EXPR_ID = "uex:";
		private const string USER_DEF_RELS_ROOT_ID = "userdefrels";
		private const string VALUE_PARAM_ID = "valPar:";
		private const string GROUPING_ENTITY_ID = "grouping:";
		
		
		/// <summary>
		/// An identifier in the unknown state is rendered as the fixed text #UNKNOWN#; any other
		/// state raises the error.
		/// </summary>
		private static string getString(EnvIdent ident)
		{
			string result;
			
			if (ident.isIdent())
			{
				result = ident.asIdent();
			}
			else if (ident.isUnknown())
			{
				result = "#UNKNOWN#";
			}
			else
			{
				throw ocean.common.Err.errM(ident);
			}
			return result;
		}
		
		
		
		public static string getGroupingEntityRootPtr()
		{
			string result = UFSPtrHelper.GROUPING_ENTITY_ID;
			return result;
		}
		
		/// <summary>
		/// No separator is put between ident and name: ident "s" with entity "Order" gives
		/// "grouping:sOrder".
		/// </summary>
		public static string getGroupingEntityPtr(string entityName, string ident)
		{
			string result = UFSPtrHelper.GROUPING_ENTITY_ID + ident + entityName;
			return result;
		}
		
		public static string getGroupingEntityPtr(string entityName, SelEntityStackKind ident)
		{
			// Joins ident, item index and name with no separator: ident "s", index 2 and "Order"
			// give "grouping:s2Order".
			string result = UFSPtrHelper.GROUPING_ENTITY_ID + ident.getIdent() + ident.getItemIx() + entityName;
			return result;
		}
		
		public static string getGroupingPtr(SelEntityStackKind kind)
		{
			string result = UFSPtrHelper.GROUPING_ENTITY_ID + kind.getIdent() + kind.getItemIx();
			return result;
		}
		
		/// <summary>
		/// Same shape as the SelEntityStackKind overload, so both give the same id for a matching
		/// ident and index.
		/// </summary>
		public static string getGroupingPtr(string ident, int i)
		{
			string result = UFSPtrHelper.GROUPING_ENTITY_ID + ident + i;
			return result;
		}
		
		public static string getFunPtr(UFTFunNd fun)
		{
			string result = UFSPtrHelper.FUNCTION_NODE_ID + fun.getName().getFn();
			return result;
		}
		
		public static string getUserDefRelsRootPtr()
		{
			string result = UFSPtrHelper.USER_DEF_RELS_ROOT_ID;
			return result;
		}

		
		public static string getContextParamRoot()
		{
			string result = UFSPtrHelper.CONTEXT_PARAM_ID;
			return result;
		}
		
		public static string getUserDefRelPtr(UFUserDefRel userDefRel)
		{
			string result = UFSPtrHelper.REL_UD + userDefRel.getIdent();
			return result;
		}
		
		public static string getFuncParamPtr(FunctionParam param)
		{
			string result = UFSPtrHelper.FUNCTION_PARAM_NODE_ID + param.getName();
			return result;
		}
		
		public static string getOtherPtr()
		{
			string result = UFSPtrHelper.OTHER_NODE_ID;
			return result;
		}
		
		public static string getContextValuePtr(int i, UFTValueNd value)
		{
			// Value nodes are told apart by position and by the type of the selected value, e.g. i
			// = 0 gives "val:0:" followed by that type.
			string result = UFSPtrHelper.VALUE_NODE_ID + i + ":" + value.getSelValue().getType();
			return result;
		}
		
		/// <summary>
		/// Position and name are joined by a colon: i = 1 and "Customer" give "ctxent:1:Customer".
		/// </summary>
		public static string getContextEnityPtr(int i, string name)
		{
			string result = UFSPtrHelper.CONTEXT_ENT_ID + i + ":" + name;
			return result;
		}
		
		public static string getContextParamPtr(int i, string name)
		{
			string result = UFSPtrHelper.CONTEXT_PARAM_ID + i + ":" + name;
			return result;
		}
		
		public static string getContextFunPtr(int i, UFTFunNd fun)
		{
			string result = UFSPtrHelper.CONTEXT_FUN_ID + i + ":" + fun.getName().getFn();
			return result;
		}
		
		public static string getParamEtnityPtr(UFTParamNd paramNd)
		{
			string result = UFSPtrHelper.PARAM_NODE_ID + paramNd.getId();
			return result;
		}
		
		public static string getValueParamPtr(UFTValueParamNd param)
		{
			string result = UFSPtrHelper.VALUE_PARAM_ID + param.getName();
			return result;
		}
		
		public static string getEntityPtr(UFTEntityNd entity)
		{
			string result = UFSPtrHelper.ENTITY_NODE_ID + entity.getEntity().getEntityName();
			return result;
		}
		
		/// <summary>
		/// Direction picks the rf: or rb: prefix and iteration appends "*": an iterating forward
		/// relation "owns" gives "rf:owns*".
		/// </summary>
		public static string getLinkPtr(UFTLinkNd link)
		{
			string result;
			string lnk = link.getForward()?UFSPtrHelper.REL_FWD_ID:UFSPtrHelper.REL_BKW_ID;
			string ptr = lnk + link.getRelRef().getRelName();
			if (link.getIterate())
			{
				ptr = ptr + "*";
			}
			result = ptr;
			return result;
		}
		
		
		/// <summary>
		/// Same scheme as getLinkPtr, with udf: or udb: and the user-defined relation's ident.
		/// </summary>
		public static string getUserLinkPtr(UFTUserLinkNd userLink)
		{
			string result;
			string lnk = userLink.getForward()?UFSPtrHelper.REL_USERDEF_FWD_ID:UFSPtrHelper.REL_USERDEF_BKW_ID;
			string ptr = lnk + userLink.getRel().getIdent();
			if (userLink.getIterate())
			{
				ptr = ptr + "*";
			}
			result = ptr;
			return result;
		}
		
		public static string getUFExprPtr(UFExprNd expr)
		{
			string result = UFSPtrHelper.UFS_EXPR_ID + expr.getExpr().getAttr().getKey();
			return result;
		}
		
		public static string getUFSRootPtr()
		{
			string result = UFSPtrHelper.UFS_ROOT_ID;
			return result;
		}
		
		public static string getParamRootPtr()
		{
			string result = UFSPtrHelper.PARAM_ROOT_ID;
			return result;
		}
		
		public static string getEntitiesRootPtr()
		{
			string result = ENTITIES_ROOT_ID;
			return result;
		}
		
		public static string getFunctionRootPtr()
		{
			string result = FUNCTIONS_ROOT_ID;
			return result;
		}
		
		public static string getFieldPtr(UFTFieldNd fieldNd)
		{
			string result = UFSPtrHelper.FIELD_NODE_ID + fieldNd.getAttr().getKey();
			return result;
		}
		
		/// <summary>
		/// An empty pointer leaves the expanded set as it was.
		/// </summary>
		public static ExpandedNodes expand(ExpandedNodes ex, TreeNodePtr ptr)
		{
			ExpandedNodes result;
			if (ptr.size() == 0)
				result = ex;
			else
				result = addPath(ex, ptr, 0);
			return result;
		}
		
		/// <summary>
		/// Fetches the subtree already stored under the id at ptrIx (or EMPTY), recursively adds
		/// the rest of the path into it, then puts it back under the id, so sibling entries are
		/// kept. For example ["entities", "ent:A"] on EMPTY gives entities → {ent:A → EMPTY}.
		/// </summary>
		private static ExpandedNodes addPath(ExpandedNodes ex, TreeNodePtr ptr, int ptrIx)
		{
			string id = ptr.@get(ptrIx);
			ExpandedNodes newEx = getExpandedNodexForId(ex, id);
			if (ptr.size() > ptrIx + 1)
			{
				newEx = addPath(newEx, ptr, ptrIx + 1);
			}
			ExpandedNodes result = ex.put(id, newEx);
			return result;
		}
		
		/// <summary>
		/// An id with no stored entry yields ExpandedNodes.EMPTY, so addPath always has a subtree
		/// to extend.
		/// </summary>
		private static ExpandedNodes getExpandedNodexForId(ExpandedNodes ex, string id)
		{
			ExpandedNodes tmp = ex.tryGet(id);
			if (tmp == null)
				tmp = ExpandedNodes.EMPTY;
			ExpandedNodes result = tmp;
			return result;
		}
	}
}
