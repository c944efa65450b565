/*
 * Binds a data accessor, an expression environment and a show-formulas flag into an immutable
 * context that evaluates and formats report expressions and turns a chart definition into chart
 * data. Each constructor builds an ExprEvaluator from those values, and the Formatter wraps that
 * evaluator, so every evaluate, format and modifier call on one context sees the same data and
 * environment. Variants are never changed in place: setEnv and setGridIterIdent return new
 * contexts, and getArray yields a DataContextArray whose rows are again DataContexts. Chart
 * evaluation runs four steps in order: sizing, per-row series evaluation, truncation to the
 * shortest limited serie, and label evaluation.
 */
using java.lang;
namespace elmevio.sybelia.data
{
	using System;
	using elmevio.sybelia.chart.intf.types.desc;
	using elmevio.sybelia.common;
	using elmevio.sybelia.data.expr;
	using elmevio.sybelia.data.exprformatter;
	using elmevio.sybelia.data.formating;
	using elmevio.sybelia.data.types;
	using elmevio.sybelia.intf.types;
	using elmevio.reportschema;
	using elmevio.reportschema.document;
	using elmevio.reportschema.@base;
	using ocean.common;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	/// <summary>DataContext is provider for table of data rows, their values and environment. </summary>
	public partial class DataContext
	{
		/// <summary>
		/// Source of the row data; it is compared in eq, hashed in countHash and handed to the
		/// evaluator.
		/// </summary>
		private readonly DataAccessor dc;
		
		/// <summary>NOT NULL </summary>
		private readonly ExprEnv env;
		
		/// <summary>
		/// True when expressions are shown as formulas instead of evaluated values; it sets the
		/// evaluator and expression formatter mode and takes part in eq and the hash.
		/// </summary>
		private readonly bool showFormulas;
		/// <summary>
		/// The three helpers below are derived in the constructor from the other fields, so eq and
		/// getHash leave them out.
		/// </summary>
		private readonly ExprEvaluator evaluator;
		private readonly Formatter formatter;
		private readonly ExprFormatter exprFormatter;
		/// <summary>
		/// Null for a plain context, set for a context evaluated inside a grid iteration; the value
		/// is passed on to the evaluator.
		/// </summary>
		private readonly string gridIterIdentOrNull;
		/// <summary> Mutable information.
		/// First call to getHash() assigns this field to non-null value,
		/// that depends only of immutable fields.
		/// Mutability without obvious synchronization mainly creates performance.
		/// Only readOnly data are shared to gridCell threads.
		/// </summary>
		private java.lang.Integer hashOrNull;
		
		private const int NO_LIMIT = - 1;
		
		/// <summary>
		/// Value equality that matches countHash. Identical objects are equal. Otherwise the grid
		/// idents must both be null or be equal strings, and then the data accessor, the
		/// environment and the show-formulas flag must all match.
		/// </summary>
		public virtual bool eq(DataContext data)
		{
			bool willReturn;
			if (data == this)
			{
				willReturn = true;
			}
			// probably ok, both are GRID: (gridIterIdentOrNull != null), GRIDLINE: (gridIterIdentOrNull == null)
			else if (this.gridIterIdentOrNull == null ? data.gridIterIdentOrNull != null : !StringImpl.equals(this.gridIterIdentOrNull, data.gridIterIdentOrNull))
			{
				willReturn = false;
			}
			else
			{
				willReturn = (this.dc.eq(data.dc) && this.env.eq(data.env) && this.showFormulas == data.showFormulas?true:false);
			}
			return willReturn;
		}
		
		/// <summary>
		/// Returns the hash, computing and caching it on first use.
		/// </summary>
		public virtual int getHash()
		{
			// Two threads may both see null here and each run countHash; the field is then written
			// with values built from the same readonly fields.
			java.lang.Integer cachedHashOrNull = this.hashOrNull; // race condition
			if (cachedHashOrNull == null)
			{
				cachedHashOrNull = new java.lang.Integer(this.countHash());
				this.hashOrNull = cachedHashOrNull;
			}
			return cachedHashOrNull.intValue();
		}
		
		/// <summary>
		/// Context without a grid ident, so the evaluator receives null for it.
		/// </summary>
		private DataContext(DataAccessor dc, ExprEnv env, bool showFormulas)
		{
			this.gridIterIdentOrNull = null;
			this.showFormulas = showFormulas;
			this.env = env;
			this.dc = dc;
			this.evaluator = ExprEvaluator.create(dc, env, showFormulas, null);
			this.formatter = Formatter.create(this.evaluator);
			this.exprFormatter = ExprFormatter.create(showFormulas);
			this.hashOrNull = null; // mutable field after constructor
		}
		
		/// <summary>
		/// Same as the three-argument constructor, but the evaluator works inside the named grid
		/// iteration.
		/// </summary>
		private DataContext(DataAccessor dc, ExprEnv env, bool showFormulas, string gridIterIdent)
		{
			this.gridIterIdentOrNull = gridIterIdent;
			this.showFormulas = showFormulas;
			this.env = env;
			this.dc = dc;
			this.evaluator = ExprEvaluator.create(dc, env, showFormulas, gridIterIdent);
			this.formatter = Formatter.create(this.evaluator);
			this.exprFormatter = ExprFormatter.create(showFormulas);
			this.hashOrNull = null; // mutable field after constructor
		}
		
		/// <summary>
		/// XORs the hashes of the fields eq compares, with fixed constants where a field gives no
		/// hash. Example: no grid ident and showFormulas true gives 4096 ^ env.getHash() ^ 1024 ^
		/// dc.getHash(); with showFormulas false the middle constant becomes 2048, so the flag
		/// changes the hash.
		/// </summary>
		private int countHash()
		{
			int HASH_GID = 4096, HASH_FORMULAS = 2048, HASH_EE = 1024;
			return (this.gridIterIdentOrNull != null?StringImpl.hashCode(this.gridIterIdentOrNull):HASH_GID) ^ this.env.getHash() ^ (!this.showFormulas?HASH_FORMULAS:HASH_EE) ^ this.dc.getHash();
		}
		
		//==================================
		// Creation
		
		private static bool isShowFormulas(elmevio.sybelia.intf.types.DataMode dm)
		{
			// The data mode maps to false, show-formulas to true, and the error, more-data and
			// empty-data modes to false; any other mode throws.
			DataModeBody dmb = dm.getMode();
			if (dmb.isData()) 
			{
				return false;
			}
			if (dmb.isShowFormulas()) 
			{
				return true;
			}
			if (dmb.isErrorInData() || dmb.isMoreData() || dmb.isEmptyData()) 
			{
				return false;
			}
			throw Err.errM(dmb);
		}
		
		/// <summary>
		/// New context with an empty environment; the data accessor and the formula flag both come
		/// from the data mode.
		/// </summary>
		public static DataContext create(DataMode dm)
		{
			DataContext dc1 = new DataContext(elmevio.sybelia.data.expr.DataAccessor.create(dm), ExprEnv.createEmpty(), isShowFormulas(dm));
			return dc1;
		}
		
		public static DataContext create(DataMode dm, ExprEnv env)
		{
			DataContext ec = new DataContext(elmevio.sybelia.data.expr.DataAccessor.create(dm), env, isShowFormulas(dm));
			return ec;
		}
		
		/// <summary>
		/// DataContextArray uses this to build one context per row from an accessor row and a
		/// row-numbered environment.
		/// </summary>
		public static DataContext create(DataAccessor da, ExprEnv env, bool showFormulas)
		{
			DataContext dc1 = new DataContext(da, env, showFormulas);
			return dc1;
		}
		
		//==================================
		
		
		
		public virtual DataContextArray getArray(string baseRef)
		{
			// Row contexts in the array share this context's environment and formula flag; the
			// grid ident is not passed on.
			DataContextArray dc1 = new DataContextArray(this.dc.getArray(baseRef), this.env, this.showFormulas);
			return dc1;
		}
		
		/// <summary>
		/// Returns a copy that differs only in its environment and keeps the grid ident if there is
		/// one. The copy builds a new evaluator and starts with no cached hash.
		/// </summary>
		public virtual DataContext setEnv(ExprEnv env)
		{
			DataContext c1;
			string gridIterIdent = this.gridIterIdentOrNull;
			if (gridIterIdent == null) 
			{
				c1 = new DataContext(this.dc, env, this.showFormulas);
			}
			else 
			{
				c1 = new DataContext(this.dc, env, this.showFormulas, gridIterIdent);
			}
			return c1;
		}
		
		public virtual string getValue(FormatExpr expr)
		{
			// Evaluates the expression, then renders the resulting string with the expression's
			// own format, following the show-formulas mode of exprFormatter.
			DataString ds = this.evaluator.getString(expr.getExpr());
			return this.exprFormatter.format(ds, expr.getFormatting().getFormat());
		}
		
		public virtual FormattedParElem format(TextMetrics tm, RSParElem elem, RSContentModifierArray sel, ExprValues selValues)
		{
			return this.formatter.format(tm, elem, sel, selValues);
		}
		
		public virtual bool haveHiddenEfect(RSContentModifierArray modifiers, ExprValues selValues)
		{
			return ModifiersHelper.haveHiddenEfect(modifiers, this.evaluator, selValues);
		}
		
		public virtual ExprEnv getEnv()
		{
			return this.env;
		}
		
		public virtual bool isShowFormulasMode()
		{
			return this.showFormulas;
		}
		
		/// <param name="charPos">absolutni pozice do stranky </param>
		public virtual FormattedParElems formatText(TextMetrics tm, string text, RSFont font, ParSelAccessor sel, int charPos)
		{
			return this.formatter.formatText(tm, text, font, sel, charPos);
		}
		//==================================
		// For grid
		
		public virtual DataContext setGridIterIdent(string ident)
		{
			// Copy of this context that evaluates within the named grid iteration, with the same
			// data and environment.
			return new DataContext(this.dc, this.env, this.showFormulas, ident);
		}
		
		private DataString evaluateExpr(ExprWithId expr)
		{
			return this.evaluator.getString(expr);
		}
		
		public virtual ExprValues getExprValues(RSContentModifierArray modifiers)
		{
			// Builds an id-to-value map starting from empty. Modifiers for selected grid cells are
			// skipped. Expressions with an id are evaluated now and stored under that id. Global,
			// local or error expressions add nothing, and any other expression kind throws.
			ExprValues v = ExprValues.EMPTY;
			for (int i = 0; i < modifiers.size(); i++)
			{
				Expr expr = modifiers.get(i).getExpr();
				if (this.isGridCells(modifiers.get(i).getSelection())) 
				{
					continue; // modifier for selected cells -> ignore 
				}
				
				// Modifier v selectedStyles NEmuze mit jiny nez lokalni odkazy a chybu. 
				// Je mozna zmena kvuli pruhlednosti. 
				if (expr.isExprWithId()) 
				{
					string id = expr.asExprWithId().getId();
					v = v.put(id, this.evaluateExpr(expr.asExprWithId()));
				}
				else if (expr.isGlobal() || expr.isLocal() || expr.isError()) 
				{
					// ReportRenderer.getModifiers() aupravuje modifiers pro selected styles.
					;
				}
				else 
				{
					throw SybeliaErr.err();
				}
			}
			return v;
		}
		
		private bool isGridCells(RSCondSel sel)
		{
			// True only for grid-cells selections; grid, iter, normal and table selections give
			// false, and any other kind throws.
			if (sel.isGridCells()) 
			{
				return true;
			}
			if (sel.isGrid() || sel.isIter() || sel.isNormal() || sel.isTable()) 
			{
				return false;
			}
			throw SybeliaErr.err();
		}
		
		public virtual elmevio.sybelia.chart.intf.types.desc.ChartDataOpt evaluateChart(RSChart chart, ChartDataSizeLimit limit)
		{
			// Example: 50 rows with a limit of 20 outside printing give size 20 marked as limited.
			// If a serie meets a more-data row at index 12, all series are cut to 12 and labels
			// are evaluated for 12 rows. Because 20 > 12, the result stays marked as limited.
			DataContextArray dcArr = this.getArray(chart.getBaseRef().getIdent());
			elmevio.sybelia.chart.intf.types.desc.ChartDataSize size = this.getDataSize(limit, dcArr.size());
			// Null here means the chart has no series at all, and the whole chart becomes an
			// error.
			elmevio.sybelia.chart.intf.types.desc.ChartDataLimitSerieArray limitSeries = tryEvaluateChartSeries(chart.getSeries(), dcArr, this.dc.getSdd(), size.getSize());
			if (limitSeries == null) 
			{
				return ChartDataOpt.createError(this.dc.getSdd().getError());
			}
			// Starts from the sized row count and shrinks it to the series limit so that the
			// labels match the cut series.
			int resultSize = size.getSize();
			elmevio.sybelia.chart.intf.types.desc.Limit serieLimit = limitSeries.getLimit();
			if (serieLimit.isNoLimit()) 
			{
			}
			else if (serieLimit.isLimit()) 
			{
				resultSize = java.lang.Math.min(resultSize, serieLimit.asLimit());
			}
			else 
			{
				throw Err.errM(serieLimit);
			}
			elmevio.sybelia.chart.intf.types.desc.ChartDataLabels labels = evaluateChartLabels(chart.getXLabels(), dcArr, resultSize);
			// The limited flag is set when the series limit cut below the sized row count, even if
			// sizing itself did not apply a limit.
			if (size.getSize() > resultSize) 
			{
				size = size.setIsLimit(true);
			}
			return ChartDataOpt.mkData(labels, limitSeries.getData(), size.getIsLimit(), false);
		}
		
		private elmevio.sybelia.chart.intf.types.desc.ChartDataSize getDataSize(ChartDataSizeLimit limit, int size)
		{
			// A limit applies only outside printing and only when the rows exceed it. Example: 50
			// rows with a limit of 20, not printing, give size 20 marked as limited; printing or
			// no limit gives 50 unmarked.
			if (limit.isNolimit()) 
			{
			}
			else if (limit.isLimit()) 
			{
				bool isPrinting = this.dc.isForPrinting();
				if (!isPrinting) 
				{
					if (size > limit.asLimit()) 
					{
						return elmevio.sybelia.chart.intf.types.desc.ChartDataSize.create(limit.asLimit(), true);
					}
				}
			}
			else 
			{
				throw Err.errM(limit);
			}
			return elmevio.sybelia.chart.intf.types.desc.ChartDataSize.create(size, false);
		}
		
		/// <returns>null if error </returns>
		private static elmevio.sybelia.chart.intf.types.desc.ChartDataLimitSerieArray tryEvaluateChartSeries(RSChartSerieArray rsSeries, DataContextArray dataArr, SimpleDataDict sdd, int dataSize)
		{
			// Each chart serie adds one entry, numeric or error, so the array keeps the chart's
			// serie order.
			bool anyLimited = false;
			// -1 means no limit has been seen yet; after that the variable tracks the smallest
			// limit among the limited series.
			int limitMin = - 1;
			elmevio.sybelia.chart.intf.types.desc.ChartDataSerieArray series = elmevio.sybelia.chart.intf.types.desc.ChartDataSerieArray.EMPTY;
			for (int i = 0; i < rsSeries.size(); i++)
			{
				elmevio.sybelia.chart.intf.types.desc.ChartDataLimitedSerie limited = evaluateChartSerie(rsSeries.get(i), dataArr, sdd, dataSize);
				series = series.add(limited.getSerie());
				elmevio.sybelia.chart.intf.types.desc.Limit limit = limited.getLimit();
				if (limit.isNoLimit()) 
				{
					continue ;
				}
				if (limit.isLimit()) 
				{
					anyLimited = true;
					if (limitMin == - 1) 
					{
						limitMin = limit.asLimit();
					}
					else 
					{
						limitMin = java.lang.Math.min(limitMin, limit.asLimit());
					}
				}
				else 
				{
					throw Err.errM(limit);
				}
			}
			// Only an empty serie list yields null; a list made entirely of error series still
			// returns an array.
			if (series.size() == 0) 
			{
				return null;
			}
			// When any serie hit a limit, every numeric serie is cut to the smallest limit so that
			// all series have the same length.
			if (anyLimited) 
			{
				series = cutSeries(series, limitMin);
				return elmevio.sybelia.chart.intf.types.desc.ChartDataLimitSerieArray.create(series, elmevio.sybelia.chart.intf.types.desc.Limit.createLimit(limitMin));
			}
			return elmevio.sybelia.chart.intf.types.desc.ChartDataLimitSerieArray.create(series, elmevio.sybelia.chart.intf.types.desc.Limit.createNoLimit());
		}
		
		private static elmevio.sybelia.chart.intf.types.desc.ChartDataSerieArray cutSeries(elmevio.sybelia.chart.intf.types.desc.ChartDataSerieArray series, int min)
		{
			// Replaces each numeric serie longer than min with its first min values; error series
			// and shorter series stay as they are.
			for (int i = 0; i < series.size(); i++)
			{
				elmevio.sybelia.chart.intf.types.desc.ChartDataSerie serieOrError = series.get(i);
				if (serieOrError.isSerie()) 
				{
					if (serieOrError.asSerie().size() > min) 
					{
						elmevio.sybelia.chart.intf.types.desc.NumberArray numbers = cutSerie(serieOrError.asSerie(), min);
						series = series.put(i, elmevio.sybelia.chart.intf.types.desc.ChartDataSerie.createSerie(numbers));
					}
				}
				else if (serieOrError.isError()) 
				{
				}
				else 
				{
					throw Err.errM(serieOrError);
				}
			}
			return series;
		}
		
		private static elmevio.sybelia.chart.intf.types.desc.NumberArray cutSerie(elmevio.sybelia.chart.intf.types.desc.NumberArray serie, int min)
		{
			// Removes from the end down to index min, so the remaining indices never shift.
			// Example: size 5 and min 3 remove indices 4 and 3, leaving 3 values.
			for (int i = serie.size() - 1; i >= min; i--)
			{
				serie = serie.remove(i);
			}
			return serie;
		}
		
		/// <summary>
		/// The number a chart value stands for; null when the text is no number.
		/// </summary>
		private static Float tryGetValue(string val)
		{
			double d;
			// Parsing uses the invariant culture after trimming, so only '.' counts as a decimal
			// separator and a value such as '1,5' counts as no number.
			if (val == null || !double.TryParse(val.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
			{
				return null;
			}
			// new Float(d) narrows the double to single precision, so the later doubleValue()
			// returns the narrowed value.
			return new Float(d);
		}
		
		private static elmevio.sybelia.chart.intf.types.desc.ChartDataLimitedSerie evaluateChartSerie(RSChartSerie serie, DataContextArray dataArr, SimpleDataDict sdd, int dataSize)
		{
			elmevio.sybelia.chart.intf.types.desc.NumberArray nums = elmevio.sybelia.chart.intf.types.desc.NumberArray.EMPTY;
			elmevio.sybelia.chart.intf.types.desc.Limit limit = elmevio.sybelia.chart.intf.types.desc.Limit.createNoLimit();
			// Walks the first dataSize rows and evaluates each row in that row's own context. A
			// normal value must parse as a number, a more-data info marks where the data stops,
			// and any other info or error kind turns the whole serie into an error.
			for (int i = 0; i < dataSize; i++)
			{
				DataString ds = dataArr.get(i).getChartValue(serie.getExpr());
				DataStringKind kind = ds.getKind();
				if (kind.isNormal()) 
				{
					Float numF = tryGetValue(ds.getVal());
					if (numF == null) 
					{
						// error in row => whole serie
						return elmevio.sybelia.chart.intf.types.desc.ChartDataLimitedSerie.create(elmevio.sybelia.chart.intf.types.desc.ChartDataSerie.createError(sdd.getError()), elmevio.sybelia.chart.intf.types.desc.Limit.createNoLimit());
					}
					nums = nums.add(numF.doubleValue());
				}
				else if (kind.isInfo()) 
				{
					Info info = kind.asInfo();
					if (info.isMoredata()) 
					{
						// The row gives no number, and its index becomes the limit; a later
						// more-data row overwrites it. Example: the values 5, 7, more-data give
						// the numbers [5, 7] and limit 2.
						limit = elmevio.sybelia.chart.intf.types.desc.Limit.createLimit(i);
					}
					else if (info.isOther()) 
					{
						return createError(sdd);
					}
					else 
					{
						throw Err.errM(info);
					}
				}
				else if (kind.isErr()) 
				{
					return createError(sdd);
				}
				else 
				{
					throw Err.errM(kind);
				}
			}
			if (nums.size() == 0) 
			{
				// => serie is empty => error
				return elmevio.sybelia.chart.intf.types.desc.ChartDataLimitedSerie.create(elmevio.sybelia.chart.intf.types.desc.ChartDataSerie.createError(sdd.getError()), elmevio.sybelia.chart.intf.types.desc.Limit.createNoLimit());
			}
			return elmevio.sybelia.chart.intf.types.desc.ChartDataLimitedSerie.create(elmevio.sybelia.chart.intf.types.desc.ChartDataSerie.createSerie(nums), limit);
		}
		
		/// <summary>
		/// Error serie carrying the data dictionary's error and no limit, shared by the info branch
		/// and the error branch.
		/// </summary>
		private static elmevio.sybelia.chart.intf.types.desc.ChartDataLimitedSerie createError(SimpleDataDict sdd)
		{
			return elmevio.sybelia.chart.intf.types.desc.ChartDataLimitedSerie.create(elmevio.sybelia.chart.intf.types.desc.ChartDataSerie.createError(sdd.getError()), elmevio.sybelia.chart.intf.types.desc.Limit.createNoLimit());
		}
		
		/// <summary>
		/// Chart values use the evaluator's chart-specific string, while labels go through
		/// getString and formatting.
		/// </summary>
		private DataString getChartValue(Expr expr)
		{
			return this.evaluator.getChartValueString(expr);
		}
		
		private string getChartLabelValue(FormatExpr expr)
		{
			DataString ds = this.evaluator.getString(expr.getExpr());
			return this.exprFormatter.format(ds, expr.getFormatting().getFormat());
		}
		
		/// <summary>
		/// Replaces only the first comma with a point. Example: '1,5' becomes '1.5', but '1,000,5'
		/// becomes '1.000,5'.
		/// </summary>
		private static string changeCommaIntoPoint(string value)
		{
			int colonPos = StringImpl.indexOf(value, ",");
			string result;
			if (colonPos != - 1) 
			{
				result = StringImpl.substring(value, 0, colonPos) + "." + StringImpl.substring(value, colonPos + 1);
			}
			else 
			{
				result = value;
			}
			return result;
		}
		
		private static elmevio.sybelia.chart.intf.types.desc.ChartDataLabels evaluateChartLabels(RSChartLabels labels, DataContextArray dataArr, int dataSize)
		{
			elmevio.sybelia.chart.intf.types.desc.ChartDataLabels result = elmevio.sybelia.chart.intf.types.desc.ChartDataLabels.EMPTY;
			// One label per row for the first dataSize rows, which is the already cut size, so the
			// labels line up with the series.
			for (int i = 0; i < dataSize; i++)
			{
				// Rebuilds a FormatExpr from the labels' expression and formatting and formats it
				// in each row's context.
				string label = dataArr.get(i).getChartLabelValue(FormatExpr.create(labels.getExpr().getExpr(), labels.getExpr().getFormatting()));
				result = result.add(label);
			}
			return result;
		}
		
		public virtual Color tryFormatBgColor(RSContentModifierArray modifiers, ExprValues selValues)
		{
			return this.formatter.tryFormatBgColor(modifiers, selValues);
		}
		
		public virtual RSFont modifyFont(TextMetrics tm, RSFont @base, RSContentModifierArray modifiers, ExprValues selValues)
		{
			return this.formatter.modifyFont(tm, @base, modifiers, selValues);
		}
		[JavaFlags(0x408004)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object tempObject;
			tempObject = base.MemberwiseClone();
			return tempObject;
		}
		[JavaFlags(0x408001)]
		public override System.String ToString()
		{
			System.String tempObject;
			tempObject = ObjectImpl.jloToString(this);
			return tempObject;
		}
	}
}
