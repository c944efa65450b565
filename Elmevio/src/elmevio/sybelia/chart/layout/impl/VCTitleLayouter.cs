/*
 * Lays out a chart title as a region holding one label centered within the given size. The static
 * entry point builds a layouter from the title, size, text metrics and autoscale flag and runs it
 * once, and an invisible title yields null.
 */
using System;
using elmevio.reportschema.@base; // RSBorderLine
using elmevio.reportschema.document; // RSChartTitle
using elmevio.sybelia.chart.types; // Dim
using elmevio.sybelia.chart.layout.impl.types; // Align
using Math = java.lang.Math;


namespace elmevio.sybelia.chart.layout.impl {

    public class VCTitleLayouter 
    {

	private RSChartTitle title;
	private TextMetrics tm;
	private Dim dim;
        private bool autoScale;

	private VCTitleLayouter(/*final*/ RSChartTitle title,
				/*final*/ Dim dim,
				/*final*/ TextMetrics tm,
				/*final*/ bool autoScale) 
        {	
	    this.title = title;
	    this.dim = dim;
	    this.tm = tm;
	    this.autoScale = autoScale;
	}

	public static VCTitleRgn tryLayout(/*final*/ RSChartTitle title,
					   /*final*/ Dim dim, 
					   /*final*/ TextMetrics tm,
					   /*final*/ bool autoScale) 
        {	
	    VCTitleLayouter layouter = new VCTitleLayouter(title, dim, tm, autoScale);
	    return layouter.tryDoTitleLayout();
	}

	private VCTitleRgn/*@Nullable*/ tryDoTitleLayout() 
        {	
	    if (!title.getVisible()) 
            {
		
		return null;
	    }

            // The label goes through the shared label layout with centered alignment and the
            // autoscale flag.
            RSChartLabel label = title.getTitle();

	    /*final*/ VCLabel vclabel = VCLayoutHelper.
		layoutLabel(dim, tm, label, Align.createCenter(),autoScale); 
            
	    // The title is never taller than the canvas, even when the label reports more.
	    long titleh = Math.min(dim.getH(), vclabel.getH());

	    /*final*/ RSAreaFill areaStyle = title.getAreaStyle();
	    /*final*/ RSBorderLine borderLine = areaStyle.getBorderLine();
	    /*final*/ RSChartBackground background = areaStyle.getBackground();
	  
	    /*final*/ VCTitleRgn vctitle;
	    // Width follows the label and height is the capped value. Background and border come from
	    // the title's area style, and the region sits at the origin.
	    vctitle = VCTitleRgn.create(0, 0, vclabel.getW(), titleh, background, borderLine, vclabel); // width of title = bitmapwidth = vclabelwidth, height of title

	    return vctitle;
	}

    }
}
