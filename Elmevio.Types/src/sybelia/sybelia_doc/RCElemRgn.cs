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
	/// <summary>
	/// Tagged union of the six region kinds. variant holds the tag and value holds the region,
	/// which the constructor requires to be non-null.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RCElemRgn : ImmObject
	{
		/// <summary>
		/// Tag numbers 0 to 5 are set in these create methods and tested in the matching is
		/// methods. Changing one without the other breaks every is and as check.
		/// </summary>
		public static RCElemRgn createPar(ParRgn value)
		{
			RCElemRgn OceanTmpVar__61 = new RCElemRgn(0, value);
			return OceanTmpVar__61;
		}

		public static RCElemRgn createTable(TableRgn value)
		{
			RCElemRgn OceanTmpVar__62 = new RCElemRgn(1, value);
			return OceanTmpVar__62;
		}

		public static RCElemRgn createGrid(GridRgn value)
		{
			RCElemRgn OceanTmpVar__63 = new RCElemRgn(2, value);
			return OceanTmpVar__63;
		}

		public static RCElemRgn createIter(IterRgn value)
		{
			RCElemRgn OceanTmpVar__64 = new RCElemRgn(3, value);
			return OceanTmpVar__64;
		}

		public static RCElemRgn createPageBr(PageBrRgn value)
		{
			RCElemRgn OceanTmpVar__65 = new RCElemRgn(4, value);
			return OceanTmpVar__65;
		}

		public static RCElemRgn createChart(ChartRgn value)
		{
			RCElemRgn OceanTmpVar__66 = new RCElemRgn(5, value);
			return OceanTmpVar__66;
		}

		/// <summary>
		/// The mk methods build the region and wrap it in one step. The arguments pass straight to
		/// the region's create.
		/// </summary>
		public static RCElemRgn mkPar(long x, long y, long w, long h, bool isTop, bool isBottom, int contentPos, TextLines lines, bool isHidden, bool addBorderThickness)
		{
			RCElemRgn OceanTmpVar__67 = RCElemRgn.createPar(ParRgn.create(x, y, w, h, isTop, isBottom, contentPos, lines, isHidden, addBorderThickness));
			return OceanTmpVar__67;
		}

		/// <summary>
		/// The before and after signs are passed through as given, including null.
		/// </summary>
		public static RCElemRgn mkTable(long x, long y, long w, long h, int contentPos, TCellRgns cells, DelimitingSign beforeElemSignOrNull, DelimitingSign afterElemSignOrNull, bool isHidden, int rowFirst, int rowNum, int lastCol)
		{
			RCElemRgn OceanTmpVar__68 = RCElemRgn.createTable(TableRgn.create(x, y, w, h, contentPos, cells, beforeElemSignOrNull, afterElemSignOrNull, isHidden, rowFirst, rowNum, lastCol));
			return OceanTmpVar__68;
		}

		public static RCElemRgn mkGrid(long x, long y, long w, long h, int contentPos, GCellRgns cells, DelimitingSign beforeElemSignOrNull, DelimitingSign afterElemSignOrNull, GridColSigns gridColSigns, bool isHidden, int rowFirst, int rowNum, int lastCol, bool isFirstBreaked, bool isLastBreaked)
		{
			RCElemRgn OceanTmpVar__69 = RCElemRgn.createGrid(GridRgn.create(x, y, w, h, contentPos, cells, beforeElemSignOrNull, afterElemSignOrNull, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked));
			return OceanTmpVar__69;
		}

		public static RCElemRgn mkIter(long x, long y, long w, long h, int contentPos, IterElemRgns regions, DelimitingSign beforeElemSignOrNull, DelimitingSign afterElemSignOrNull, bool isHidden, int itemFirst, int itemNum)
		{
			RCElemRgn OceanTmpVar__70 = RCElemRgn.createIter(IterRgn.create(x, y, w, h, contentPos, regions, beforeElemSignOrNull, afterElemSignOrNull, isHidden, itemFirst, itemNum));
			return OceanTmpVar__70;
		}

		public static RCElemRgn mkPageBr(long x, long y, long w, long h, int contentPos, DelimitingSign pageBrSign, DelimitingSign afterElemSignOrNull, bool isHidden)
		{
			RCElemRgn OceanTmpVar__71 = RCElemRgn.createPageBr(PageBrRgn.create(x, y, w, h, contentPos, pageBrSign, afterElemSignOrNull, isHidden));
			return OceanTmpVar__71;
		}

		public static RCElemRgn mkChart(long x, long y, long w, long h, VChartRgn chart, int contentPos, TextLines lines, DelimitingSign beforeElemSign, DelimitingSign afterElemSign, bool isHidden)
		{
			RCElemRgn OceanTmpVar__72 = RCElemRgn.createChart(ChartRgn.create(x, y, w, h, chart, contentPos, lines, beforeElemSign, afterElemSign, isHidden));
			return OceanTmpVar__72;
		}

		public virtual bool isPar()
		{
			bool OceanTmpVar__73 = ((((this.variant) == (0))) ? (true) : (false));
			return OceanTmpVar__73;
		}

		/// <summary>
		/// Asking for the wrong kind fails this ensure before any cast is attempted.
		/// </summary>
		public virtual ParRgn asPar()
		{
			SchemaException.ensure(this.isPar());
			ParRgn OceanTmpVar__76 = ((ParRgn)(this.value));
			return OceanTmpVar__76;
		}

		public virtual bool isTable()
		{
			bool OceanTmpVar__77 = ((((this.variant) == (1))) ? (true) : (false));
			return OceanTmpVar__77;
		}

		public virtual TableRgn asTable()
		{
			SchemaException.ensure(this.isTable());
			TableRgn OceanTmpVar__80 = ((TableRgn)(this.value));
			return OceanTmpVar__80;
		}

		public virtual bool isGrid()
		{
			bool OceanTmpVar__81 = ((((this.variant) == (2))) ? (true) : (false));
			return OceanTmpVar__81;
		}

		public virtual GridRgn asGrid()
		{
			SchemaException.ensure(this.isGrid());
			GridRgn OceanTmpVar__84 = ((GridRgn)(this.value));
			return OceanTmpVar__84;
		}

		public virtual bool isIter()
		{
			bool OceanTmpVar__85 = ((((this.variant) == (3))) ? (true) : (false));
			return OceanTmpVar__85;
		}

		public virtual IterRgn asIter()
		{
			SchemaException.ensure(this.isIter());
			IterRgn OceanTmpVar__88 = ((IterRgn)(this.value));
			return OceanTmpVar__88;
		}

		public virtual bool isPageBr()
		{
			bool OceanTmpVar__89 = ((((this.variant) == (4))) ? (true) : (false));
			return OceanTmpVar__89;
		}

		public virtual PageBrRgn asPageBr()
		{
			SchemaException.ensure(this.isPageBr());
			PageBrRgn OceanTmpVar__92 = ((PageBrRgn)(this.value));
			return OceanTmpVar__92;
		}

		public virtual bool isChart()
		{
			bool OceanTmpVar__93 = ((((this.variant) == (5))) ? (true) : (false));
			return OceanTmpVar__93;
		}

		public virtual ChartRgn asChart()
		{
			SchemaException.ensure(this.isChart());
			ChartRgn OceanTmpVar__96 = ((ChartRgn)(this.value));
			return OceanTmpVar__96;
		}

		/// <summary>
		/// Checks that the tag is one of the six known variants and throws Err.errM otherwise.
		/// Nothing is unpacked.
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
		/// Same walk as match, but each branch also runs its as method. A value whose type does not
		/// fit its tag fails the cast.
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
		/// Wraps the region's own text in the kind name, for example par({...}) or chart({...}). An
		/// unknown tag throws SchemaException.err.
		/// </summary>
		public override String ToString()
		{
			String OceanTmpVar__99;
			if (this.isPar())
			{
				OceanTmpVar__99 = new StringBuffer().append(new StringBuffer().append(("par(")).append(this.asPar()).ToString()).append((")")).ToString();
			}
			else
				if (this.isTable())
				{
					OceanTmpVar__99 = new StringBuffer().append(new StringBuffer().append(("table(")).append(this.asTable()).ToString()).append((")")).ToString();
				}
				else
					if (this.isGrid())
					{
						OceanTmpVar__99 = new StringBuffer().append(new StringBuffer().append(("grid(")).append(this.asGrid()).ToString()).append((")")).ToString();
					}
					else
						if (this.isIter())
						{
							OceanTmpVar__99 = new StringBuffer().append(new StringBuffer().append(("iter(")).append(this.asIter()).ToString()).append((")")).ToString();
						}
						else
							if (this.isPageBr())
							{
								OceanTmpVar__99 = new StringBuffer().append(new StringBuffer().append(("pageBr(")).append(this.asPageBr()).ToString()).append((")")).ToString();
							}
							else
								if (this.isChart())
								{
									OceanTmpVar__99 = new StringBuffer().append(new StringBuffer().append(("chart(")).append(this.asChart()).ToString()).append((")")).ToString();
								}
								else
									throw SchemaException.err();
			return OceanTmpVar__99;
		}

		public virtual bool eq(RCElemRgn obj)
		{
			bool OceanTmpVar__100;
			if ((!((obj == null))))
			{
				if ((!(System.Object.ReferenceEquals(this, obj))))
				{
					// Tags must match before the values are compared with Equals. Equal regions
					// wrapped under different tags are unequal.
					OceanTmpVar__100 = ((((((this.variant) == (obj.variant)) ? (((((this.value == null)) ? (((obj.value == null)) ? true : (false)) : (((((obj.value == null)) ? (false) : ((this.value.Equals(obj.value) ? true : false)))))))) : (false)))) ? (true) : (false));
				}
				else
					OceanTmpVar__100 = true;
			}
			else
				OceanTmpVar__100 = false;
			return OceanTmpVar__100;
		}

		public override bool Equals(Object obj)
		{
			bool OceanTmpVar__103 = ((obj is RCElemRgn) && this.eq(((RCElemRgn)(obj))));
			return OceanTmpVar__103;
		}

		public override int GetHashCode()
		{
			// Zero marks the hash as not yet computed. Computing it again gives the same value.
			if (this.hash == 0)
			{
				// The tag seed is variant * (variant - 79) + 1601. That gives 1601 for par, 1523
				// for table, 1447 for grid, 1373 for iter, 1301 for pageBr and 1231 for chart.
				int h = ((this.variant) * ((((this.variant) - (79))))) + (1601);
				if ((!((this.value == null))))
				{
					// Strings are hashed through StringImpl.hashCode. Any other value uses its own
					// GetHashCode.
					h = h ^ ((((!((this.value is String)))) ? (this.value.GetHashCode()) : (StringImpl.hashCode((String)this.value))));
				}
				else
					h = h ^ (TYPE_HASH);
				// A zero result would look like "not computed", so TYPE_HASH is stored in its
				// place.
				this.hash = ((((h) != (0))) ? (h) : (TYPE_HASH));
			}
			int OceanTmpVar__104 = this.hash;
			return OceanTmpVar__104;
		}

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object OceanTmpVar__106 = (base.MemberwiseClone());
			return OceanTmpVar__106;
		}

		private const int TYPE_HASH = -1376404647;
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		private RCElemRgn(int variant, System.Object value)
		{
			this.hash = 0;
			SchemaException.ensure(!((value == null)));
			this.variant = variant;
			this.value = value;
		}
	}
}
