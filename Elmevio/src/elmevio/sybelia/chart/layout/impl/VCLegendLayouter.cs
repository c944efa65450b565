/*
 * Builds a chart's legend as a stack of elements, each a colored picture followed by a label.
 * There is one element per x label for pie charts and one per series for bar, stacked bar and line
 * charts. The static entry point creates a layouter that holds the chart, its data, the available
 * size and the text metrics, then lays the elements out once. When the chart autoscales, it takes
 * the smallest label font size from that first pass and lays the elements out again with it, so
 * all labels match. The legend is sized to the tight box around the stacked elements, and null is
 * returned when there are no elements.
 */
using System;
using ocean.common;
using elmevio.reportschema.@base;
using elmevio.reportschema.document; // RSChart
using elmevio.sybelia.chart.types;
using elmevio.sybelia.chart.layout.impl.types; // Align
using elmevio.sybelia.chart.intf.types.desc; // ChartDataOpt, ChartWithData
using Math = java.lang.Math;


namespace elmevio.sybelia.chart.layout.impl {
    public class VCLegendLayouter 
    {

	private readonly RSChart rsChart;
	private readonly ChartDataOpt data;
	private readonly Dim dim;
	private readonly TextMetrics tm;

	private VCLegendLayouter(/*final*/ ChartWithData chart,
				 /*final*/ Dim dim,
				 /*final*/ TextMetrics tm) 
        {	
	    this.rsChart = chart.getChart();
	    this.data = chart.getData();
	    this.dim = dim;
	    this.tm = tm;
	}

	/// <summary>
	/// Returns null when the chart yields zero legend elements.
	/// </summary>
	public static VCLegendRgn tryLayout(/*final*/ ChartWithData chart,
					    /*final*/ Dim dim,
					    /*final*/ TextMetrics tm) 
        {	
	    VCLegendLayouter me = new VCLegendLayouter(chart, dim, tm);
	    return me.tryDoLayout();
	}

	private /*@Nullable*/ VCLegendRgn tryDoLayout() 
        {   /*final*/ RSChartType charttype = rsChart.getType();
            bool isPieChart;
            int elemCount;

	    // Pie legends list one entry per x label. A data error gives zero entries and so no
	    // legend.
	    if (charttype.isPie()) 
            {
		isPieChart = true;
		/*final*/ ChartDataOpt chartdata = this.data;
		if (chartdata.isData()) 
                {
		    elemCount = chartdata.asData().getXLabels().size();
		} 
                else if (chartdata.isError()) 
                {
		    elemCount = 0;
		} 
                else {	
		    throw Err.errM(chartdata);
		}
	    } 
            else if (charttype.isBar() || 
                     charttype.isStackedBar() || 
                     charttype.isLine()
                     ) 
            {	
		isPieChart = false;
		// Bar, stacked bar and line legends list one entry per series.
		elemCount = rsChart.getSeries().size();
	    } 
            else {
		// Any other chart type throws.
		throw Err.errM(charttype);
	    }

	    if (elemCount == 0) 
            {
		return null;
	    }

	    /*final*/ Dim dim_el = dim.setH(dim.getH()/elemCount); // get the table row height
            // Each row gets an equal share of the height, e.g. 300 high with 4 entries gives 75
            // per row.
            long side = Math.min(dim.getW(), dim.getH());
	    // The picture side is the configured default for the smaller canvas side, but at most half
	    // a row.
	    long picturesize = Math.min(VCLayouterConfig.getDefLegendPicSize(side), dim_el.getH()/2);

            /*final*/ Dim pictdim = Dim.create(picturesize, picturesize);

            // This first pass uses 0 as the font size, so each label keeps its own font; the
            // result is only measured for the smallest size.
            VCLegendElemRgns elems1 = this.layoutLegendElems(elemCount, pictdim, dim_el, isPieChart, 0);
            double unifiedfsz = this.getUnifiedFontSize(elems1);

	    /*final*/RSChartLegend/*@Nullable*/ rsLegend = rsChart.getLegend();

	    if (rsChart.getAutoscale()) 
            {
		// The second pass sets every label to that smallest size so the legend text is uniform.
		elems1 = layoutLegendElems(elemCount, pictdim, dim_el, isPieChart, unifiedfsz);
	    }

	    /*final*/ Dim elemsDim = getElemsDim(elems1);

	    /*final*/RSAreaFill areaStyle = rsLegend.getAreaStyle();
	    /*final*/RSBorderLine borderLine = areaStyle.getBorderLine();
	    /*final*/RSChartBackground background = areaStyle.getBackground();

	    // The region is sized to the stacked elements and placed at the origin.
	    VCLegendRgn mylegend = VCLegendRgn.
		create(0, 0, 
		       elemsDim.getW(), elemsDim.getH(), 
		       elems1, 
		       background, borderLine, null);
	    return mylegend;
	}

	/// the legend elem tables should be as compact as possible
	private Dim getElemsDim(/*final*/ VCLegendElemRgns elems) 
        {	
	    // Width is that of the widest element and height is the sum of all heights, e.g. elements
	    // 80x20 and 120x25 give 120x45.
	    long y = 0;
	    long maxW = 0;
	    /*for*/ int i=0, n=elems.size();
            while(i<n)
            /*forbody*/{
		/*final*/ VCLegendElemRgn elem = elems.get(i);
		maxW = Math.max(maxW, elem.getW());
	      /*continue_*/ y += elem.getH();
            /*forupdate*/i++;}

	    return Dim.create(maxW, y);
	}

	private VCLegendElemRgns layoutLegendElems(/*final*/ int elemCount,
						  /*final*/ Dim pictDim, 
						  /*final*/ Dim elemdim,
						  /*final*/ bool isPieChart,
						  /*final*/ double fontSizeOpt) // unified font size
        {	/// loop: doLegendElemLayout
	    VCLegendElemRgns elems = VCLegendElemRgns.EMPTY;
	    long y = 0;
	    /*for*/ int i=0;
	    while(i<elemCount) /*forbody*/
            {	
		RSChartSerie rsSerie; // local decl
                String color;

		RSChartLabel rsLabel; // local decl

		if (isPieChart) 
                {
		    // Pie slices all share series 0's line style, and their colors are picked by index.
		    rsSerie = rsChart.getSeries().get(0);
		    color = VCLayoutHelper.getDefaultColor(i);
		    rsLabel = this.getXAxisValuesLabel(i);
		} 
                else  
                {
		    rsSerie = rsChart.getSeries().get(i);
		    // Each series uses its own fill color, converted together with its index.
		    color = VCLayoutHelper.convertSerieColor(rsSerie.getFillColor().getColor(), i);
		    rsLabel = this.getSerieLabel(i);
		}

		// A size of 0 means the label keeps the font it already has.
		if (fontSizeOpt != 0) 
                {/// unified autoscale
		    /*final*/ RSFont f = TextMetrics.changeFontSize(rsLabel.getFont(), fontSizeOpt);
		    rsLabel = rsLabel.setFont(f);
		}

		RSBorderLine lineStyle = rsSerie.getLineStyle();
		// The series line thickness is replaced by the configured legend thickness.
		lineStyle = lineStyle.setThickness(VCLayouterConfig.
						   getDefaultLegendPosLineThickness());

		/*final*/ VCLegendElemRgn legendelem = this.
		    doLegendElemLayout(elemdim, pictDim, rsLabel, lineStyle, color); 
	        // Elements stack downward, each starting where the previous one ends.
	        legendelem = legendelem.setY(y);
		y += legendelem.getH();
		elems = elems.add(legendelem);
	  /*forupdate*/ i++;}

	    /*final*/ VCLegendElemRgns legendelems = elems;
	    return legendelems;
	}

	private RSChartLabel getSerieLabel(/*final*/ int i) 
        {	
	    // When that series' data failed, the error text is appended after a space. Unknown data
	    // states throw.
	    RSChartLabel rsLabel = rsChart.getSeries().get(i).getLabel();
	    /*final*/ ChartDataOpt choice = this.data;
            ChartDataSerie chartData;
	    if (choice.isData()) 
            {
		chartData = choice.asData().getData().get(i);

	      /*if*/ if (chartData.isError())
                /*then*/ {
		    rsLabel = rsLabel.setText(rsLabel.getText() + " "
					      + chartData.asError());
		} 
                else if (chartData.isSerie()) 
                {
		    // keep rsLabel
		} 
                else {
		    throw Err.errM(chartData);
		}
	    } 
            else if (choice.isError()) 
            {
		// keep rsLabel
	    }
            else {
		throw Err.errM(choice);
	    }
	    return rsLabel;
	}

	private VCLegendElemRgn doLegendElemLayout(/*final*/ Dim eldim,
						   /*final*/ Dim pictDim, 
						   /*final*/ RSChartLabel rsLabel, 
						   /*final*/ RSBorderLine lineStyle,
						   /*final*/ String color)
        {
            bool isAutoscale = rsChart.getAutoscale();
            // The margin is derived from the picture width. The picture starts one margin from the
            // element's left and top edges.
            long pictmargin = VCLayouterConfig.getDefLegendPicMargin(pictDim.getW()); // margin between the the colored picture
                                                                                      // and the border of the legend elem (=eldim)

	    Rect pictRect = Rect.create(pictmargin, 
					pictmargin, 
					pictDim.getW(),
					pictDim.getH());

            // modify elemdim in place!
	    long lablesep = pictRect.getX() + pictRect.getW() + pictmargin; // distance between color pict and label 
            // The label may use only the width left after the picture and two margins.
            eldim = eldim.setW(eldim.getW() - lablesep); 

	    /*final*/ VCLabel vclabel = VCLayoutHelper.
		layoutLabel(eldim, tm, rsLabel, Align.createLeft(), isAutoscale); 
	    
	    // The width covers the picture, one margin before it, two margins around the label start
	    // and two after the text.
	    long elemw = (pictRect.getW() + 4 * pictmargin + vclabel.getTextrect().getW());  
	    long h = Math.max(vclabel.getH(), pictRect.getH()); 
            // Height is the taller of the label and the picture plus a margin above and below,
            // capped at the row height.
            h = Math.min(eldim.getH(), h + 2 * pictmargin); // legend elem should have additional border margin pictmargin in height

            // Both parts are centered vertically, e.g. h=18, picture 10 and label 14 put the
            // picture at y=4 and the label at y=2.
            pictRect = pictRect.setY((h - pictRect.getH())/2);
	    vclabel = vclabel.setX(lablesep).setY((h - vclabel.getH())/2);

	    /*final*/ VCLegendPict pict = VCLegendPict.create(pictRect, color, lineStyle);
	    
	    /*final*/ VCLegendElemRgn vclegend = VCLegendElemRgn.create(0, 0, elemw, h, 
								 pict, vclabel);
	    return vclegend;
	}

	private double getUnifiedFontSize(/*final*/ VCLegendElemRgns elems) 
        {	
	    // Holds the smallest point size. It stays 0 for an empty list, which the layout pass reads
	    // as no change.
	    double fsize =0;
	    /*for*/int i=0, n=elems.size();
            while(i<n) /*forbody*/
            {	
                /*final*/ RSFont font = elems.get(i).getLabel().getFont();
	      /*continue_*/ /*final*/ double ptsize = TextMetrics.getPtFontSize(font);
	    
		if (i == 0) {
		    fsize = ptsize;
		} else {
		    fsize = Math.min(fsize, ptsize);
		}
	      /*forupdate*/i++;}
	    
	    return fsize;
	}

	private RSChartLabel getXAxisValuesLabel(int ix) // o index
        {	
	    string val;
            /*final*/ ChartDataOpt choice = this.data;
	    if (choice.isError()) 
            {
		val = choice.asError();
	    } 
            else if (choice.isData()) 
            {
		// The label text is the x label at this index, or the data error text. Its font comes from
		// series 0's label.
		val = choice.asData().getXLabels().get(ix);
	    } 
            else 
            {
		throw Err.errM(choice);
	    }
	    RSFont font = rsChart.getSeries().get(0).getLabel().getFont();
	    RSChartLabel label = RSChartLabel.create(val, font);

	    return label;
	}

    }
}
