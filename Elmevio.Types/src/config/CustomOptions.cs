/*
 * Holds thirteen settings, nine flags and four object-typed values, as an immutable value object.
 * Instances are built only through the static create method, which checks the four object values
 * for null. Each set method returns a fresh copy with one field replaced, so an existing instance
 * never changes. Equality compares all thirteen fields in declaration order and ToString prints
 * them as a brace-enclosed list. GetHashCode folds the fields into one number and caches it in the
 * only mutable field.
 */
namespace elmevio.config
{
	public class CustomOptions : schema.runtime.datatypes.ImmObject
	{

		/// <summary>
		/// Seed for GetHashCode, and also the value stored when the folded result comes out as
		/// exactly zero.
		/// </summary>
		private const int TYPE_HASH = 566899149;

		/// <summary>
		/// Cache for GetHashCode, where zero means not yet computed. It is the only field written
		/// after construction, and a copy made by a set method starts again at zero because it is a
		/// new instance.
		/// </summary>
		private int hash = 0;

		private readonly bool differentIconsForUFNames;

		/// <summary>
		/// Getters are virtual and return the readonly field directly. eq and ToString read values
		/// through these getters, so an override changes what those two report, while GetHashCode
		/// reads the fields themselves.
		/// </summary>
		public virtual bool getDifferentIconsForUFNames()
		{
			bool result = differentIconsForUFNames;
			return result;
		}

		/// <summary>
		/// Object-typed settings such as this one are non-null in every instance built through
		/// create or a set method, since both check the value with ensure; GetHashCode depends on
		/// that.
		/// </summary>
		private readonly AddUFNames addUFNames;

		public virtual AddUFNames getAddUFNames()
		{
			AddUFNames result = addUFNames;
			return result;
		}

		private readonly bool isTreeEditable;

		public virtual bool getIsTreeEditable()
		{
			bool result = isTreeEditable;
			return result;
		}

		private readonly bool canEditUFNames;

		public virtual bool getCanEditUFNames()
		{
			bool result = canEditUFNames;
			return result;
		}

		private readonly bool useDefaultExprFormat;

		public virtual bool getUseDefaultExprFormat()
		{
			bool result = useDefaultExprFormat;
			return result;
		}

		private readonly ShowUFNames showUFNames;

		public virtual ShowUFNames getShowUFNames()
		{
			ShowUFNames result = showUFNames;
			return result;
		}

		private readonly bool showFun;

		public virtual bool getShowFun()
		{
			bool result = showFun;
			return result;
		}

		private readonly bool showStack;

		public virtual bool getShowStack()
		{
			bool result = showStack;
			return result;
		}

		private readonly ShowParams showParams;

		public virtual ShowParams getShowParams()
		{
			ShowParams result = showParams;
			return result;
		}

		private readonly ShowUserDefRel showUserDefRel;

		public virtual ShowUserDefRel getShowUserDefRel()
		{
			ShowUserDefRel result = showUserDefRel;
			return result;
		}

		private readonly bool showUFExpr;

		public virtual bool getShowUFExpr()
		{
			bool result = showUFExpr;
			return result;
		}

		private readonly bool showTypes;

		public virtual bool getShowTypes()
		{
			bool result = showTypes;
			return result;
		}

		private readonly bool confirmRemove;

		public virtual bool getConfirmRemove()
		{
			bool result = confirmRemove;
			return result;
		}

		/// <summary>
		/// Private, so instances come only from create or the set methods; it stores the arguments
		/// as given and checks nothing itself.
		/// </summary>
		private CustomOptions(bool differentIconsForUFNames, AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, ShowUFNames showUFNames, bool showFun, bool showStack, ShowParams showParams, ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove)
		{
			this.differentIconsForUFNames = differentIconsForUFNames;
			this.addUFNames = addUFNames;
			this.isTreeEditable = isTreeEditable;
			this.canEditUFNames = canEditUFNames;
			this.useDefaultExprFormat = useDefaultExprFormat;
			this.showUFNames = showUFNames;
			this.showFun = showFun;
			this.showStack = showStack;
			this.showParams = showParams;
			this.showUserDefRel = showUserDefRel;
			this.showUFExpr = showUFExpr;
			this.showTypes = showTypes;
			this.confirmRemove = confirmRemove;
		}

		/// <summary>
		/// Only the four object-typed arguments are checked for null; the ensure(true) calls for
		/// the flags impose no condition. Every check runs before the constructor, so a null object
		/// argument is caught before any instance exists.
		/// </summary>
		public static elmevio.config.CustomOptions create(bool differentIconsForUFNames, AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, ShowUFNames showUFNames, bool showFun, bool showStack, ShowParams showParams, ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(addUFNames != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(showUFNames != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(showParams != null);
			schema.runtime.err.SchemaException.ensure(showUserDefRel != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		/// <summary>
		/// Each set method copies the twelve other fields from this instance into a new one and
		/// leaves this instance unchanged. For example, setShowFun(true) on an instance whose
		/// showFun is false yields a second instance that differs only in that flag, with its own
		/// hash cache at zero.
		/// </summary>
		public virtual elmevio.config.CustomOptions setDifferentIconsForUFNames(bool differentIconsForUFNames)
		{
			schema.runtime.err.SchemaException.ensure(true);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		/// <summary>
		/// Like create, the setters for object-typed values check the new value for null, so the
		/// non-null rule carries over to every copy.
		/// </summary>
		public virtual elmevio.config.CustomOptions setAddUFNames(AddUFNames addUFNames)
		{
			schema.runtime.err.SchemaException.ensure(addUFNames != null);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		public virtual elmevio.config.CustomOptions setIsTreeEditable(bool isTreeEditable)
		{
			schema.runtime.err.SchemaException.ensure(true);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		public virtual elmevio.config.CustomOptions setCanEditUFNames(bool canEditUFNames)
		{
			schema.runtime.err.SchemaException.ensure(true);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		public virtual elmevio.config.CustomOptions setUseDefaultExprFormat(bool useDefaultExprFormat)
		{
			schema.runtime.err.SchemaException.ensure(true);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		public virtual elmevio.config.CustomOptions setShowUFNames(ShowUFNames showUFNames)
		{
			schema.runtime.err.SchemaException.ensure(showUFNames != null);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		public virtual elmevio.config.CustomOptions setShowFun(bool showFun)
		{
			schema.runtime.err.SchemaException.ensure(true);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		public virtual elmevio.config.CustomOptions setShowStack(bool showStack)
		{
			schema.runtime.err.SchemaException.ensure(true);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		public virtual elmevio.config.CustomOptions setShowParams(ShowParams showParams)
		{
			schema.runtime.err.SchemaException.ensure(showParams != null);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		public virtual elmevio.config.CustomOptions setShowUserDefRel(ShowUserDefRel showUserDefRel)
		{
			schema.runtime.err.SchemaException.ensure(showUserDefRel != null);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		public virtual elmevio.config.CustomOptions setShowUFExpr(bool showUFExpr)
		{
			schema.runtime.err.SchemaException.ensure(true);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		public virtual elmevio.config.CustomOptions setShowTypes(bool showTypes)
		{
			schema.runtime.err.SchemaException.ensure(true);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		public virtual elmevio.config.CustomOptions setConfirmRemove(bool confirmRemove)
		{
			schema.runtime.err.SchemaException.ensure(true);
			elmevio.config.CustomOptions result = new elmevio.config.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
			return result;
		}

		/// <summary>
		/// Accepts any CustomOptions, including an instance of a subclass, and defers to eq; null
		/// or another type fails the is test and gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool result = obj is elmevio.config.CustomOptions && eq((elmevio.config.CustomOptions) obj);
			return result;
		}

		/// <summary>
		/// Returns false for null and true at once for the same reference. Otherwise it compares
		/// field by field in declaration order, and &amp;&amp; stops at the first mismatch, so
		/// later comparisons are skipped.
		/// </summary>
		public virtual bool eq(elmevio.config.CustomOptions obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else
			{
				// Two instances built by create from the same arguments are distinct references
				// but still compare equal here.
				result = eqDifferentIconsForUFNames(this, obj) && eqAddUFNames(this, obj) && eqIsTreeEditable(this, obj) && eqCanEditUFNames(this, obj) && eqUseDefaultExprFormat(this, obj) && eqShowUFNames(this, obj) && eqShowFun(this, obj) && eqShowStack(this, obj) && eqShowParams(this, obj) && eqShowUserDefRel(this, obj) && eqShowUFExpr(this, obj) && eqShowTypes(this, obj) && eqConfirmRemove(this, obj);
			}
			return result;
		}

		private static bool eqDifferentIconsForUFNames(elmevio.config.CustomOptions o1, elmevio.config.CustomOptions o2)
		{
			bool o1DifferentIconsForUFNames = o1.getDifferentIconsForUFNames();
			bool o2DifferentIconsForUFNames = o2.getDifferentIconsForUFNames();
			bool result = (o1DifferentIconsForUFNames == o2DifferentIconsForUFNames);
			return result;
		}

		/// <summary>
		/// Object-typed fields compare through their own eq method. Two nulls count as equal and
		/// one null as unequal, and eq is called only when both values are non-null.
		/// </summary>
		private static bool eqAddUFNames(elmevio.config.CustomOptions o1, elmevio.config.CustomOptions o2)
		{
			AddUFNames o1AddUFNames = o1.getAddUFNames();
			AddUFNames o2AddUFNames = o2.getAddUFNames();
			bool result = (o1AddUFNames == null) ? (o2AddUFNames == null) : (o2AddUFNames != null && o1AddUFNames.eq(o2AddUFNames));
			return result;
		}

		private static bool eqIsTreeEditable(elmevio.config.CustomOptions o1, elmevio.config.CustomOptions o2)
		{
			bool o1IsTreeEditable = o1.getIsTreeEditable();
			bool o2IsTreeEditable = o2.getIsTreeEditable();
			bool result = (o1IsTreeEditable == o2IsTreeEditable);
			return result;
		}

		private static bool eqCanEditUFNames(elmevio.config.CustomOptions o1, elmevio.config.CustomOptions o2)
		{
			bool o1CanEditUFNames = o1.getCanEditUFNames();
			bool o2CanEditUFNames = o2.getCanEditUFNames();
			bool result = (o1CanEditUFNames == o2CanEditUFNames);
			return result;
		}

		private static bool eqUseDefaultExprFormat(elmevio.config.CustomOptions o1, elmevio.config.CustomOptions o2)
		{
			bool o1UseDefaultExprFormat = o1.getUseDefaultExprFormat();
			bool o2UseDefaultExprFormat = o2.getUseDefaultExprFormat();
			bool result = (o1UseDefaultExprFormat == o2UseDefaultExprFormat);
			return result;
		}

		private static bool eqShowUFNames(elmevio.config.CustomOptions o1, elmevio.config.CustomOptions o2)
		{
			ShowUFNames o1ShowUFNames = o1.getShowUFNames();
			ShowUFNames o2ShowUFNames = o2.getShowUFNames();
			bool result = (o1ShowUFNames == null) ? (o2ShowUFNames == null) : (o2ShowUFNames != null && o1ShowUFNames.eq(o2ShowUFNames));
			return result;
		}

		private static bool eqShowFun(elmevio.config.CustomOptions o1, elmevio.config.CustomOptions o2)
		{
			bool o1ShowFun = o1.getShowFun();
			bool o2ShowFun = o2.getShowFun();
			bool result = (o1ShowFun == o2ShowFun);
			return result;
		}

		private static bool eqShowStack(elmevio.config.CustomOptions o1, elmevio.config.CustomOptions o2)
		{
			bool o1ShowStack = o1.getShowStack();
			bool o2ShowStack = o2.getShowStack();
			bool result = (o1ShowStack == o2ShowStack);
			return result;
		}

		private static bool eqShowParams(elmevio.config.CustomOptions o1, elmevio.config.CustomOptions o2)
		{
			ShowParams o1ShowParams = o1.getShowParams();
			ShowParams o2ShowParams = o2.getShowParams();
			bool result = (o1ShowParams == null) ? (o2ShowParams == null) : (o2ShowParams != null && o1ShowParams.eq(o2ShowParams));
			return result;
		}

		private static bool eqShowUserDefRel(elmevio.config.CustomOptions o1, elmevio.config.CustomOptions o2)
		{
			ShowUserDefRel o1ShowUserDefRel = o1.getShowUserDefRel();
			ShowUserDefRel o2ShowUserDefRel = o2.getShowUserDefRel();
			bool result = (o1ShowUserDefRel == null) ? (o2ShowUserDefRel == null) : (o2ShowUserDefRel != null && o1ShowUserDefRel.eq(o2ShowUserDefRel));
			return result;
		}

		private static bool eqShowUFExpr(elmevio.config.CustomOptions o1, elmevio.config.CustomOptions o2)
		{
			bool o1ShowUFExpr = o1.getShowUFExpr();
			bool o2ShowUFExpr = o2.getShowUFExpr();
			bool result = (o1ShowUFExpr == o2ShowUFExpr);
			return result;
		}

		private static bool eqShowTypes(elmevio.config.CustomOptions o1, elmevio.config.CustomOptions o2)
		{
			bool o1ShowTypes = o1.getShowTypes();
			bool o2ShowTypes = o2.getShowTypes();
			bool result = (o1ShowTypes == o2ShowTypes);
			return result;
		}

		private static bool eqConfirmRemove(elmevio.config.CustomOptions o1, elmevio.config.CustomOptions o2)
		{
			bool o1ConfirmRemove = o1.getConfirmRemove();
			bool o2ConfirmRemove = o2.getConfirmRemove();
			bool result = (o1ConfirmRemove == o2ConfirmRemove);
			return result;
		}

		/// <summary>
		/// Produces text of the form {differentIconsForUFNames=..., addUFNames=..., ...} with every
		/// field in declaration order, separated by a comma and a space.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("differentIconsForUFNames=");
			result.append(getDifferentIconsForUFNames());
			result.append(", ");
			result.append("addUFNames=");
			// The cast to System.Object selects the object overload of append for the object-typed
			// settings.
			result.append((System.Object) getAddUFNames());
			result.append(", ");
			result.append("isTreeEditable=");
			result.append(getIsTreeEditable());
			result.append(", ");
			result.append("canEditUFNames=");
			result.append(getCanEditUFNames());
			result.append(", ");
			result.append("useDefaultExprFormat=");
			result.append(getUseDefaultExprFormat());
			result.append(", ");
			result.append("showUFNames=");
			result.append((System.Object) getShowUFNames());
			result.append(", ");
			result.append("showFun=");
			result.append(getShowFun());
			result.append(", ");
			result.append("showStack=");
			result.append(getShowStack());
			result.append(", ");
			result.append("showParams=");
			result.append((System.Object) getShowParams());
			result.append(", ");
			result.append("showUserDefRel=");
			result.append((System.Object) getShowUserDefRel());
			result.append(", ");
			result.append("showUFExpr=");
			result.append(getShowUFExpr());
			result.append(", ");
			result.append("showTypes=");
			result.append(getShowTypes());
			result.append(", ");
			result.append("confirmRemove=");
			result.append(getConfirmRemove());
			result.append("}");
			System.String str = result.ToString();
			return str;
		}

		/// <summary>
		/// Computes the value once and then returns the cache. It starts from TYPE_HASH and XORs in
		/// one term per field: each flag adds one of two constants, and each object field adds its
		/// own hash plus a fixed constant.
		/// </summary>
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				result = TYPE_HASH;
				// For example, true XORs in 2144598239 and false XORs in -2144598240. Each flag's
				// pair of constants are bitwise complements, so flipping a single flag flips every
				// bit of the result.
				result ^= differentIconsForUFNames ? 2144598239 : - 2144598240;
				// The object fields are used without a null check, relying on create and the
				// setters having kept null out.
				result ^= addUFNames.GetHashCode() + - 1643401018;
				result ^= isTreeEditable ? 2086941628 : - 2086941629;
				result ^= canEditUFNames ? 530809165 : - 530809166;
				result ^= useDefaultExprFormat ? - 1849737738 : 1849737737;
				result ^= showUFNames.GetHashCode() + - 1572661686;
				result ^= showFun ? - 336405006 : 336405005;
				result ^= showStack ? - 1150696901 : 1150696900;
				result ^= showParams.GetHashCode() + - 1414795213;
				result ^= showUserDefRel.GetHashCode() + 1066397228;
				result ^= showUFExpr ? - 1297902925 : 1297902924;
				result ^= showTypes ? - 1149609940 : 1149609939;
				result ^= confirmRemove ? 1537497108 : - 1537497109;
				// A result of exactly zero is replaced by TYPE_HASH, because a stored zero reads
				// as not computed and would force recomputation on every call.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Calls ObjectImpl.clone on this and then returns base.MemberwiseClone, a shallow copy
		/// that holds the same four object references and carries over the cached hash.
		/// </summary>
		virtual public System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
