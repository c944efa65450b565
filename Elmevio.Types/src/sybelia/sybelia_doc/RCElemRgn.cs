/*
 * Represents one region of a laid-out element as a tagged union with six cases: paragraph, table,
 * grid, iteration, page break and chart. Each instance stores an int variant from 0 to 5 and an
 * untyped value. The create methods wrap an existing region object with its tag, while the mk
 * methods first build the region from raw fields through that type's create and then wrap it.
 * Callers test the case with an is method before calling the matching as method, which checks the
 * tag again and casts. Equality compares both tag and value, and the hash is worked out once and
 * then cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.err;
using ocean.common;





using schema.runtime.datatypes;
using elmevio.sybelia.chart.intf.types.doc;
namespace elmevio.sybelia.sybelia_doc
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RCElemRgn : ImmObject
	{
		/// <summary>
		/// Each case has a fixed variant number: 0 par, 1 table, 2 grid, 3 iter, 4 pageBr, 5 chart.
		/// The is and as methods, ToString and the hash seed all depend on these same numbers.
		/// </summary>
		public static RCElemRgn createPar(ParRgn value)
		{
			RCElemRgn result = new RCElemRgn(0, value);
			return result;
		}

		public static RCElemRgn createTable(TableRgn value)
		{
			RCElemRgn result = new RCElemRgn(1, value);
			return result;
		}

		public static RCElemRgn createGrid(GridRgn value)
		{
			RCElemRgn result = new RCElemRgn(2, value);
			return result;
		}

		public static RCElemRgn createIter(IterRgn value)
		{
			RCElemRgn result = new RCElemRgn(3, value);
			return result;
		}

		public static RCElemRgn createPageBr(PageBrRgn value)
		{
			RCElemRgn result = new RCElemRgn(4, value);
			return result;
		}

		public static RCElemRgn createChart(ChartRgn value)
		{
			RCElemRgn result = new RCElemRgn(5, value);
			return result;
		}

		/// <summary>
		/// The arguments pass in the same order to ParRgn.create, so any checks on them are the
		/// ones ParRgn makes.
		/// </summary>
		public static RCElemRgn mkPar(long x, long y, long w, long h, bool isTop, bool isBottom, int contentPos, TextLines lines, bool isHidden, bool addBorderThickness)
		{
			RCElemRgn result = RCElemRgn.createPar(ParRgn.create(x, y, w, h, isTop, isBottom, contentPos, lines, isHidden, addBorderThickness));
			return result;
		}

		public static RCElemRgn mkTable(long x, long y, long w, long h, int contentPos, TCellRgns cells, DelimitingSign beforeElemSignOrNull, DelimitingSign afterElemSignOrNull, bool isHidden, int rowFirst, int rowNum, int lastCol)
		{
			RCElemRgn result = RCElemRgn.createTable(TableRgn.create(x, y, w, h, contentPos, cells, beforeElemSignOrNull, afterElemSignOrNull, isHidden, rowFirst, rowNum, lastCol));
			return result;
		}

		public static RCElemRgn mkGrid(long x, long y, long w, long h, int contentPos, GCellRgns cells, DelimitingSign beforeElemSignOrNull, DelimitingSign afterElemSignOrNull, GridColSigns gridColSigns, bool isHidden, int rowFirst, int rowNum, int lastCol, bool isFirstBreaked, bool isLastBreaked)
		{
			RCElemRgn result = RCElemRgn.createGrid(GridRgn.create(x, y, w, h, contentPos, cells, beforeElemSignOrNull, afterElemSignOrNull, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked));
			return result;
		}

		public static RCElemRgn mkIter(long x, long y, long w, long h, int contentPos, IterElemRgns regions, DelimitingSign beforeElemSignOrNull, DelimitingSign afterElemSignOrNull, bool isHidden, int itemFirst, int itemNum)
		{
			RCElemRgn result = RCElemRgn.createIter(IterRgn.create(x, y, w, h, contentPos, regions, beforeElemSignOrNull, afterElemSignOrNull, isHidden, itemFirst, itemNum));
			return result;
		}

		public static RCElemRgn mkPageBr(long x, long y, long w, long h, int contentPos, DelimitingSign pageBrSign, DelimitingSign afterElemSignOrNull, bool isHidden)
		{
			RCElemRgn result = RCElemRgn.createPageBr(PageBrRgn.create(x, y, w, h, contentPos, pageBrSign, afterElemSignOrNull, isHidden));
			return result;
		}

		public static RCElemRgn mkChart(long x, long y, long w, long h, VChartRgn chart, int contentPos, TextLines lines, DelimitingSign beforeElemSign, DelimitingSign afterElemSign, bool isHidden)
		{
			RCElemRgn result = RCElemRgn.createChart(ChartRgn.create(x, y, w, h, chart, contentPos, lines, beforeElemSign, afterElemSign, isHidden));
			return result;
		}

		public virtual bool isPar()
		{
			bool result = ((((this.variant) == (0))) ? (true) : (false));
			return result;
		}

		/// <summary>
		/// Fails through SchemaException.ensure when the tag is not 0, so calling asPar on a table
		/// region raises an error rather than producing a wrong cast.
		/// </summary>
		public virtual ParRgn asPar()
		{
			SchemaException.ensure(this.isPar());
			ParRgn result = ((ParRgn)(this.value));
			return result;
		}

		public virtual bool isTable()
		{
			bool result = ((((this.variant) == (1))) ? (true) : (false));
			return result;
		}

		public virtual TableRgn asTable()
		{
			SchemaException.ensure(this.isTable());
			TableRgn result = ((TableRgn)(this.value));
			return result;
		}

		public virtual bool isGrid()
		{
			bool result = ((((this.variant) == (2))) ? (true) : (false));
			return result;
		}

		public virtual GridRgn asGrid()
		{
			SchemaException.ensure(this.isGrid());
			GridRgn result = ((GridRgn)(this.value));
			return result;
		}

		public virtual bool isIter()
		{
			bool result = ((((this.variant) == (3))) ? (true) : (false));
			return result;
		}

		public virtual IterRgn asIter()
		{
			SchemaException.ensure(this.isIter());
			IterRgn result = ((IterRgn)(this.value));
			return result;
		}

		public virtual bool isPageBr()
		{
			bool result = ((((this.variant) == (4))) ? (true) : (false));
			return result;
		}

		public virtual PageBrRgn asPageBr()
		{
			SchemaException.ensure(this.isPageBr());
			PageBrRgn result = ((PageBrRgn)(this.value));
			return result;
		}

		public virtual bool isChart()
		{
			bool result = ((((this.variant) == (5))) ? (true) : (false));
			return result;
		}

		public virtual ChartRgn asChart()
		{
			SchemaException.ensure(this.isChart());
			ChartRgn result = ((ChartRgn)(this.value));
			return result;
		}

		/// <summary>
		/// Only confirms that the tag is one of the six known cases. The branches are empty, and
		/// the final throw is reached only for a tag outside 0 to 5, which none of the factories
		/// here produce.
		/// </summary>
		public virtual void match()
		{
			if (this.isPar())
			{
				;
			}
			else
				if (this.isTable())
				{
					;
				}
				else
					if (this.isGrid())
					{
						;
					}
					else
						if (this.isIter())
						{
							;
						}
						else
							if (this.isPageBr())
							{
								;
							}
							else
								if (this.isChart())
								{
									;
								}
								else
									throw Err.errM(this);
		}

		/// <summary>
		/// Works like match, but each branch also calls the matching as method and drops its
		/// result, so that method's tag check runs as well.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isPar())
			{
				this.asPar();
			}
			else
				if (this.isTable())
				{
					this.asTable();
				}
				else
					if (this.isGrid())
					{
						this.asGrid();
					}
					else
						if (this.isIter())
						{
							this.asIter();
						}
						else
							if (this.isPageBr())
							{
								this.asPageBr();
							}
							else
								if (this.isChart())
								{
									this.asChart();
								}
								else
									throw Err.errM(this);
		}

		/// <summary>
		/// The text is the case name followed by the region in parentheses, for example table(...)
		/// for a TableRgn.
		/// </summary>
		public override String ToString()
		{
			String result;
			if (this.isPar())
			{
				result = new StringBuffer().append(new StringBuffer().append(("par(")).append(this.asPar()).ToString()).append((")")).ToString();
			}
			else
				if (this.isTable())
				{
					result = new StringBuffer().append(new StringBuffer().append(("table(")).append(this.asTable()).ToString()).append((")")).ToString();
				}
				else
					if (this.isGrid())
					{
						result = new StringBuffer().append(new StringBuffer().append(("grid(")).append(this.asGrid()).ToString()).append((")")).ToString();
					}
					else
						if (this.isIter())
						{
							result = new StringBuffer().append(new StringBuffer().append(("iter(")).append(this.asIter()).ToString()).append((")")).ToString();
						}
						else
							if (this.isPageBr())
							{
								result = new StringBuffer().append(new StringBuffer().append(("pageBr(")).append(this.asPageBr()).ToString()).append((")")).ToString();
							}
							else
								if (this.isChart())
								{
									result = new StringBuffer().append(new StringBuffer().append(("chart(")).append(this.asChart()).ToString()).append((")")).ToString();
								}
								else
									throw SchemaException.err();
			return result;
		}

		public virtual bool eq(RCElemRgn obj)
		{
			bool result;
			if ((!((obj == null))))
			{
				if ((!(System.Object.ReferenceEquals(this, obj))))
				{
					// The tags must be equal first, so regions of different cases are never equal.
					// After that the values must both be null or be equal by the value's own
					// Equals.
					result = ((((((this.variant) == (obj.variant)) ? (((((this.value == null)) ? (((obj.value == null)) ? true : (false)) : (((((obj.value == null)) ? (false) : ((this.value.Equals(obj.value) ? true : false)))))))) : (false)))) ? (true) : (false));
				}
				else
					result = true;
			}
			else
				result = false;
			return result;
		}

		public override bool Equals(Object obj)
		{
			bool result = ((obj is RCElemRgn) && this.eq(((RCElemRgn)(obj))));
			return result;
		}

		public override int GetHashCode()
		{
			// hash stays 0 until the first call, so it is computed lazily and then reused. Every
			// field it reads is readonly, so the cached value stays valid.
			if (this.hash == 0)
			{
				// The tag seeds the hash as variant*(variant-79)+1601. That gives 1601 for par,
				// 1*(-78)+1601 = 1523 for table, and 5*(-74)+1601 = 1231 for chart.
				int h = ((this.variant) * ((((this.variant) - (79))))) + (1601);
				if ((!((this.value == null))))
				{
					// A String value is hashed through StringImpl.hashCode and any other value
					// through its own GetHashCode. The result is then XORed into the seed.
					h = h ^ ((((!((this.value is String)))) ? (this.value.GetHashCode()) : (StringImpl.hashCode((String)this.value))));
				}
				else
					h = h ^ (TYPE_HASH);
				// A result of exactly 0 is replaced by TYPE_HASH, so that 0 can keep meaning not
				// yet computed.
				this.hash = ((((h) != (0))) ? (h) : (TYPE_HASH));
			}
			int result = this.hash;
			return result;
		}

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object result = (base.MemberwiseClone());
			return result;
		}

		private const int TYPE_HASH = -1376404647;
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		/// <summary>
		/// Every instance is built here, and the value must be non-null, so every case carries a
		/// region object.
		/// </summary>
		private RCElemRgn(int variant, System.Object value)
		{
			this.hash = 0;
			SchemaException.ensure(!((value == null)));
			this.variant = variant;
			this.value = value;
		}
	}
}
