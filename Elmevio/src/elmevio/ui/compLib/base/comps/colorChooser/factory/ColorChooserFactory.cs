/*
 * Creates the color chooser component through ColorChooserImpl and assembles its initial state.
 * That state is first built with a zero window size and zero rows, then sized from the font
 * metrics. Only then is it used to produce the draw commands that are stored with it.
 */
using elmevio.ui.framework.types;
using elmevio.ui.framework;
using elmevio.logic.intf;
using elmevio.ui.compLib.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.@base.comps.colorChooser.intf;
using elmevio.ui.compLib.@base.comps.colorChooser.impl;

namespace elmevio.ui.compLib.@base.comps.colorChooser.factory {

public class ColorChooserFactory {

	public static ColorChooserIntf createColorChooserImpl(FontMS fontMS) {
		ColorChooserIntf ci = ColorChooserImpl.create(fontMS);	
		return ci;
	}

	public static ColorChooserInitialState createInitialState(ColorChooserContent content,
						int numColumns, RGBColors baseColors,
						RGBColorOption defaultColor,
						CCLabel defaultColorLabel, CCLabel moreColorsLabel,
						FontMS fontMS, RGBAColor selectionColor) {
						
		ColorChooserSybeliaHelper cch = new ColorChooserSybeliaHelper();
		// Temporary zero size. The real size depends on fontMS and is set by
		// updateColorChooserSize below.
		Size winsize = Size.create(0, 0);
		int numRows = 0; // will be updated by calling updateColorChooserSize
		ColorChooserState ccs = ColorChooserState.create(
				content,
				baseColors, 
				defaultColor,
        winsize,  // window size; will be updated by
                  // ColorChooserSybeliaHelper.updateColorChooserSize
		         numRows,
		         numColumns,
		         CCLabels.create(
            defaultColorLabel,
            moreColorsLabel),
		         CCSelection.createDefault(),
				 CCLookSettings.create(selectionColor));

		// Must run before getSSDrawCmd, because the draw commands are derived from the state
		// passed in and need its computed size and row count.
		ccs = ColorChooserSybeliaHelper.updateColorChooserSize(ccs, fontMS);
		SSDrawCmds ssd = cch.getSSDrawCmd(ccs, fontMS);	
		
		ColorChooserInitialState ics = ColorChooserInitialState.create(
												ccs, ssd);
		return ics;												
	}

}
}
