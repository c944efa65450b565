/*
 * Models a closed set of 29 mouse context-menu actions as an immutable tagged value. An integer
 * variant from 0 to 28 selects the case, and only variant 12 (group-by) carries a payload. The
 * payload-free cases are shared singletons handed out by their create methods, so every call
 * returns the same instance, while createGroupBy wraps its argument in a new instance on each
 * call. The is methods test the variant, and asGroupBy unwraps the payload after checking the
 * case. match, matchUnpack and ToString walk the cases in the same order and throw on a variant
 * outside the known set, and equality and hashing combine the variant with the payload.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
	public class MouseContextActionType : ImmObject
	{
		
		/// <summary>
		/// Mixed into the hash of the payload-free cases. It is also the fallback whenever the
		/// computed hash comes out zero, because a zero in hash marks a hash that has not yet been
		/// computed.
		/// </summary>
		private const int TYPE_HASH = -1411291238;
		/// <summary>
		/// One shared instance per payload-free case, and the number passed is the variant that
		/// every is method and eq compare. Number 12 is absent from this list because group-by
		/// needs a payload and is built per call by createGroupBy.
		/// </summary>
		private static readonly MouseContextActionType CONST_SEPARATOR = new MouseContextActionType(0);
		private static readonly MouseContextActionType CONST_COPY = new MouseContextActionType(1);
		private static readonly MouseContextActionType CONST_PASTE = new MouseContextActionType(2);
		private static readonly MouseContextActionType CONST_CUT = new MouseContextActionType(3);
		private static readonly MouseContextActionType CONST_FONTSTYLE = new MouseContextActionType(4);
		private static readonly MouseContextActionType CONST_FILTER = new MouseContextActionType(5);
		private static readonly MouseContextActionType CONST_FILTERFOREXP = new MouseContextActionType(6);
		private static readonly MouseContextActionType CONST_SORTORDER = new MouseContextActionType(7);
		private static readonly MouseContextActionType CONST_FUNCTIONS = new MouseContextActionType(8);
		private static readonly MouseContextActionType CONST_FORMATEXPR = new MouseContextActionType(9);
		private static readonly MouseContextActionType CONST_CHANGEITER2GRID = new MouseContextActionType(10);
		private static readonly MouseContextActionType CONST_CHANGEGRID2ITER = new MouseContextActionType(11);
		private static readonly MouseContextActionType CONST_CHANGETABLEGRIDMARGIN = new MouseContextActionType(13);
		private static readonly MouseContextActionType CONST_EXPAND = new MouseContextActionType(14);
		private static readonly MouseContextActionType CONST_IMAGERESIZE = new MouseContextActionType(15);
		private static readonly MouseContextActionType CONST_EXPANDINNER = new MouseContextActionType(16);
		private static readonly MouseContextActionType CONST_INSERTROW = new MouseContextActionType(17);
		private static readonly MouseContextActionType CONST_INSERTCOL = new MouseContextActionType(18);
		private static readonly MouseContextActionType CONST_ADDUFNEXPR = new MouseContextActionType(19);
		private static readonly MouseContextActionType CONST_EDITCHARTTYPE = new MouseContextActionType(20);
		private static readonly MouseContextActionType CONST_EDITCHARTDATA = new MouseContextActionType(21);
		private static readonly MouseContextActionType CONST_EDITCHARTFORMATTING = new MouseContextActionType(22);
		private static readonly MouseContextActionType CONST_DELCHARTELEM = new MouseContextActionType(23);
		private static readonly MouseContextActionType CONST_CHARTSELECTION = new MouseContextActionType(24);
		private static readonly MouseContextActionType CONST_CHANGEGRIDINTOCHART = new MouseContextActionType(25);
		private static readonly MouseContextActionType CONST_CHANGECHARTINTOGRID = new MouseContextActionType(26);
		private static readonly MouseContextActionType CONST_CHANGEBORDERS = new MouseContextActionType(27);
		private static readonly MouseContextActionType CONST_EDITANCHOR = new MouseContextActionType(28);
		/// <summary>
		/// Lazily cached hash, written by the first GetHashCode call; zero means not yet computed.
		/// It is the only field that is not readonly.
		/// </summary>
		private int hash;
		private readonly int variant;
        /// <summary>
        /// Payload, set only by the two-argument constructor, which only createGroupBy calls, so it
        /// is non-null for variant 12 and null for all other cases.
        /// </summary>
        private readonly object value;
		
		/// <summary>
		/// Used for the payload-free constants; value stays null, which eq and GetHashCode rely on
		/// when they treat a null payload as the plain case.
		/// </summary>
		private MouseContextActionType(int variant)
		{
			this.variant = variant;
			this.value = null;
		}
		
		private MouseContextActionType(int variant, Object value)
		{
			// Rejects a null payload through SchemaException.ensure, so a group-by instance always
			// holds a value and asGroupBy never has to handle null.
			SchemaException.ensure(!(value == null));
			this.variant = variant;
			this.value = value;
		}
		
		public static MouseContextActionType createSeparator()
		{
			return CONST_SEPARATOR;
		}
		
		public static MouseContextActionType createCopy()
		{
			return CONST_COPY;
		}
		
		public static MouseContextActionType createPaste()
		{
			return CONST_PASTE;
		}
		
		public static MouseContextActionType createCut()
		{
			return CONST_CUT;
		}
		
		public static MouseContextActionType createFontStyle()
		{
			return CONST_FONTSTYLE;
		}
		
		public static MouseContextActionType createFilter()
		{
			return CONST_FILTER;
		}
		
		public static MouseContextActionType createFilterForExp()
		{
			return CONST_FILTERFOREXP;
		}
		
		public static MouseContextActionType createSortOrder()
		{
			return CONST_SORTORDER;
		}
		
		public static MouseContextActionType createFunctions()
		{
			return CONST_FUNCTIONS;
		}
		
		public static MouseContextActionType createFormatExpr()
		{
			return CONST_FORMATEXPR;
		}
		
		public static MouseContextActionType createChangeIter2Grid()
		{
			return CONST_CHANGEITER2GRID;
		}
		
		public static MouseContextActionType createChangeGrid2Iter()
		{
			return CONST_CHANGEGRID2ITER;
		}
		
		public static MouseContextActionType createGroupBy(GroupByContextAction value)
		{
			// Not cached: each call allocates a new instance, so two group-by actions must be
			// compared with Equals or eq rather than by reference.
			MouseContextActionType result__ = new MouseContextActionType(12, value);
			return result__;
		}
		
		public static MouseContextActionType createChangeTableGridMargin()
		{
			return CONST_CHANGETABLEGRIDMARGIN;
		}
		
		public static MouseContextActionType createExpand()
		{
			return CONST_EXPAND;
		}
		
		public static MouseContextActionType createImageResize()
		{
			return CONST_IMAGERESIZE;
		}
		
		public static MouseContextActionType createExpandInner()
		{
			return CONST_EXPANDINNER;
		}
		
		public static MouseContextActionType createInsertRow()
		{
			return CONST_INSERTROW;
		}
		
		public static MouseContextActionType createInsertCol()
		{
			return CONST_INSERTCOL;
		}
		
		public static MouseContextActionType createAddUFNExpr()
		{
			return CONST_ADDUFNEXPR;
		}
		
		public static MouseContextActionType createEditChartType()
		{
			return CONST_EDITCHARTTYPE;
		}
		
		public static MouseContextActionType createEditChartData()
		{
			return CONST_EDITCHARTDATA;
		}
		
		public static MouseContextActionType createEditChartFormatting()
		{
			return CONST_EDITCHARTFORMATTING;
		}
		
		public static MouseContextActionType createDelChartElem()
		{
			return CONST_DELCHARTELEM;
		}
		
		public static MouseContextActionType createChartSelection()
		{
			return CONST_CHARTSELECTION;
		}
		
		public static MouseContextActionType createChangeGridIntoChart()
		{
			return CONST_CHANGEGRIDINTOCHART;
		}
		
		public static MouseContextActionType createChangeChartIntoGrid()
		{
			return CONST_CHANGECHARTINTOGRID;
		}
		
		public static MouseContextActionType createChangeBorders()
		{
			return CONST_CHANGEBORDERS;
		}
		
		public static MouseContextActionType createEditAnchor()
		{
			return CONST_EDITANCHOR;
		}
		
		/// <summary>
		/// Each is method compares the variant with the number fixed in the matching constant or
		/// constructor call, so exactly one of them is true for any instance created here.
		/// </summary>
		public virtual bool isSeparator()
		{
			return variant == 0;
		}
		
		public virtual bool isCopy()
		{
			return variant == 1;
		}
		
		public virtual bool isPaste()
		{
			return variant == 2;
		}
		
		public virtual bool isCut()
		{
			return variant == 3;
		}
		
		public virtual bool isFontStyle()
		{
			return variant == 4;
		}
		
		public virtual bool isFilter()
		{
			return variant == 5;
		}
		
		public virtual bool isFilterForExp()
		{
			return variant == 6;
		}
		
		public virtual bool isSortOrder()
		{
			return variant == 7;
		}
		
		public virtual bool isFunctions()
		{
			return variant == 8;
		}
		
		public virtual bool isFormatExpr()
		{
			return variant == 9;
		}
		
		public virtual bool isChangeIter2Grid()
		{
			return variant == 10;
		}
		
		public virtual bool isChangeGrid2Iter()
		{
			return variant == 11;
		}
		
		public virtual bool isGroupBy()
		{
			return variant == 12;
		}
		
		public virtual GroupByContextAction asGroupBy()
		{
			// Throws through SchemaException.ensure on any other case, so callers should test
			// isGroupBy first; the cast then matches the type createGroupBy accepted.
			SchemaException.ensure(isGroupBy());
			return (GroupByContextAction) value;
		}
		
		public virtual bool isChangeTableGridMargin()
		{
			return variant == 13;
		}
		
		public virtual bool isExpand()
		{
			return variant == 14;
		}
		
		public virtual bool isImageResize()
		{
			return variant == 15;
		}
		
		public virtual bool isExpandInner()
		{
			return variant == 16;
		}
		
		public virtual bool isInsertRow()
		{
			return variant == 17;
		}
		
		public virtual bool isInsertCol()
		{
			return variant == 18;
		}
		
		public virtual bool isAddUFNExpr()
		{
			return variant == 19;
		}
		
		public virtual bool isEditChartType()
		{
			return variant == 20;
		}
		
		public virtual bool isEditChartData()
		{
			return variant == 21;
		}
		
		public virtual bool isEditChartFormatting()
		{
			return variant == 22;
		}
		
		public virtual bool isDelChartElem()
		{
			return variant == 23;
		}
		
		public virtual bool isChartSelection()
		{
			return variant == 24;
		}
		
		public virtual bool isChangeGridIntoChart()
		{
			return variant == 25;
		}
		
		public virtual bool isChangeChartIntoGrid()
		{
			return variant == 26;
		}
		
		public virtual bool isChangeBorders()
		{
			return variant == 27;
		}
		
		public virtual bool isEditAnchor()
		{
			return variant == 28;
		}
		
		/// <summary>
		/// Only confirms that the variant is a known case; every branch is empty, and only a
		/// variant outside 0 to 28 falls through to the throw from Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isSeparator())
				;
			else if (isCopy())
				;
			else if (isPaste())
				;
			else if (isCut())
				;
			else if (isFontStyle())
				;
			else if (isFilter())
				;
			else if (isFilterForExp())
				;
			else if (isSortOrder())
				;
			else if (isFunctions())
				;
			else if (isFormatExpr())
				;
			else if (isChangeIter2Grid())
				;
			else if (isChangeGrid2Iter())
				;
			else if (isGroupBy())
				;
			else if (isChangeTableGridMargin())
				;
			else if (isExpand())
				;
			else if (isImageResize())
				;
			else if (isExpandInner())
				;
			else if (isInsertRow())
				;
			else if (isInsertCol())
				;
			else if (isAddUFNExpr())
				;
			else if (isEditChartType())
				;
			else if (isEditChartData())
				;
			else if (isEditChartFormatting())
				;
			else if (isDelChartElem())
				;
			else if (isChartSelection())
				;
			else if (isChangeGridIntoChart())
				;
			else if (isChangeChartIntoGrid())
				;
			else if (isChangeBorders())
				;
			else if (isEditAnchor())
				;
			else
				throw Err.errM(this);
		}
		
		/// <summary>
		/// Same walk as match, except that the group-by branch also reads its payload through
		/// asGroupBy and discards the result.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isSeparator())
				;
			else if (isCopy())
				;
			else if (isPaste())
				;
			else if (isCut())
				;
			else if (isFontStyle())
				;
			else if (isFilter())
				;
			else if (isFilterForExp())
				;
			else if (isSortOrder())
				;
			else if (isFunctions())
				;
			else if (isFormatExpr())
				;
			else if (isChangeIter2Grid())
				;
			else if (isChangeGrid2Iter())
				;
			else if (isGroupBy())
			{
				GroupByContextAction ignored1_ = asGroupBy();
			}
			else if (isChangeTableGridMargin())
				;
			else if (isExpand())
				;
			else if (isImageResize())
				;
			else if (isExpandInner())
				;
			else if (isInsertRow())
				;
			else if (isInsertCol())
				;
			else if (isAddUFNExpr())
				;
			else if (isEditChartType())
				;
			else if (isEditChartData())
				;
			else if (isEditChartFormatting())
				;
			else if (isDelChartElem())
				;
			else if (isChartSelection())
				;
			else if (isChangeGridIntoChart())
				;
			else if (isChangeChartIntoGrid())
				;
			else if (isChangeBorders())
				;
			else if (isEditAnchor())
				;
			else
				throw Err.errM(this);
		}
		
		/// <summary>
		/// Returns a String that represents the value of this object.
		/// </summary>
		/// <returns>
		/// a string representation of the receiver
		/// </returns>
		public override System.String ToString()
		{
			// Every branch below either overwrites this or throws, so "?" is never returned.
			System.String result = "?";
			// Cases are tested in variant order. A group-by instance renders as "groupBy(" plus
			// Convert.ToString of its payload plus ")", and every other case renders as its fixed
			// lower-camel name.
			if (isSeparator())
				result = "separator";
			else if (isCopy())
				result = "copy";
			else if (isPaste())
				result = "paste";
			else if (isCut())
				result = "cut";
			else if (isFontStyle())
				result = "fontStyle";
			else if (isFilter())
				result = "filter";
			else if (isFilterForExp())
				result = "filterForExp";
			else if (isSortOrder())
				result = "sortOrder";
			else if (isFunctions())
				result = "functions";
			else if (isFormatExpr())
				result = "formatExpr";
			else if (isChangeIter2Grid())
				result = "changeIter2Grid";
			else if (isChangeGrid2Iter())
				result = "changeGrid2Iter";
			else if (isGroupBy())
				result = System.String.Concat("groupBy(", System.Convert.ToString(asGroupBy()), ")");
			else if (isChangeTableGridMargin())
				result = "changeTableGridMargin";
			else if (isExpand())
				result = "expand";
			else if (isImageResize())
				result = "imageResize";
			else if (isExpandInner())
				result = "expandInner";
			else if (isInsertRow())
				result = "insertRow";
			else if (isInsertCol())
				result = "insertCol";
			else if (isAddUFNExpr())
				result = "addUFNExpr";
			else if (isEditChartType())
				result = "editChartType";
			else if (isEditChartData())
				result = "editChartData";
			else if (isEditChartFormatting())
				result = "editChartFormatting";
			else if (isDelChartElem())
				result = "delChartElem";
			else if (isChartSelection())
				result = "chartSelection";
			else if (isChangeGridIntoChart())
				result = "changeGridIntoChart";
			else if (isChangeChartIntoGrid())
				result = "changeChartIntoGrid";
			else if (isChangeBorders())
				result = "changeBorders";
			else if (isEditAnchor())
				result = "editAnchor";
			else
				throw SchemaException.err();
			
			return result;
		}
		
		public virtual bool eq(MouseContextActionType obj)
		{
			if (obj == null)
				return false;
			
			// Reference shortcut, which always succeeds when a shared singleton is compared with
			// itself.
			if (this == obj)
				return true;
			
			// Otherwise the variants must match and the payloads must either both be null or be
			// equal by value.Equals. Two separately created group-by actions with equal payloads
			// therefore compare equal.
			if (variant == obj.variant && ((object) value == null?((object) obj.value == null):value.Equals(obj.value)))
				return true;
			
			return false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			// Anything that is not a MouseContextActionType, including null, is unequal; otherwise
			// the check is the same as eq.
			return obj is MouseContextActionType && eq((MouseContextActionType) obj);
		}
		
		public override int GetHashCode()
		{
			// For payload-free variant 1 the base is 1 * (1 - 79) + 1601 = 1523, XORed with
			// TYPE_HASH. For group-by (12) the base is 12 * (12 - 79) + 1601 = 797, XORed with the
			// payload's hash. The quadratic gives a distinct base for each variant from 0 to 28.
			if (hash == 0)
			{
				int result = variant * (variant - 79) + 1601;
				if ((Object) value != null)
					result ^= value.GetHashCode();
				else
					result ^= TYPE_HASH;
				
				// A zero result is replaced with TYPE_HASH, so the stored hash is never zero and
				// later calls return the cached value instead of recomputing.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		/// <summary>
		/// Calls ObjectImpl.clone on this instance and then returns the base shallow copy, which
		/// shares the payload reference and carries over any cached hash.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
