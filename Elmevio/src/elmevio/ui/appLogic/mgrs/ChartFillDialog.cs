/*
 * Builds the chart background panel from two parts: a line-style panel from LineStyleDialog for
 * the border, and a radio group for the fill kind. Every fill control reads and writes the single
 * InputChartBackground held in chartSM. Small Filter classes pull one part out of it, and ArgProc
 * setters store a changed copy back with chartSM.set, so the panel keeps no values of its own.
 * Each colour selector combines the chart input with userColorM into chooser content, and every
 * choice also saves the user's colour profiles through configMM.
 */
using ocean.common;
using ocean.models;
using static elmevio.logic.intf.appliers.ConfigCmd;
using elmevio.logic.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.ui.appLogic.comps;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using Color = elmevio.reportschema.@base.Color;
using ImageFactory = elmevio.ui.elmevioCompLib.@base.ImageFactory;
using Align = elmevio.ui.appLogic.comps.types.Align;
using FontMS = elmevio.logic.intf.FontMS;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// The background tab of a chart element: its border line (written to lineSM as an
	/// RSBorderLine) and its fill (written to chartSM as an InputChartBackground), a colour, a
	/// gradient of two colours or an image file. Each kind's controls are enabled only while that
	/// kind is chosen; ChartDialogHelper.tryGetChartBackground turns the input into the background.
	/// </summary>
	public class ChartFillDialog
	{
		/// <summary>
		/// Width of each colour selector, passed as the last argument of cFactory.createColorSel.
		/// </summary>
		private const int COLOR_COMBO_WIDTH = 100;
		/// <summary>
		/// Column count of the image path text box.
		/// </summary>
		private const int IMAGE_PATH_COLUMNS = 30;

		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly SimpleModel chartSM;
		private readonly Model userColorM;
		private readonly MMIntf configMM;

		private ChartFillDialog(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, SimpleModel chartSM, Model userColorM, MMIntf configMM)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.chartSM = chartSM;
			this.userColorM = userColorM;
			this.configMM = configMM;
		}

		/// <summary>
		/// The instance is needed only by createKindGroup and the nested filters and setters. The
		/// border part is built from areaFill's border line and writes to lineSM, not to chartSM.
		/// </summary>
		public static Panel createChartFillPanel(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, ImageFactory iFactory, FontMS fms, RSAreaFill areaFill, Model borderM, BdStyle selLine, Dictionary dictionary, ErrorDialog errDialog, SimpleModel chartSM, SimpleModel lineSM, Model userColorM, MMIntf configMM)
		{
			ChartFillDialog d = new ChartFillDialog(pc, cFactory, dictionary, chartSM, userColorM, configMM);
			Panel mainPanel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 5));

			Panel borderPanel = FrameworkCreator.createPanelWithBorder(createEtchedBorder(), new UniLayout(1, 2));
			CompsHelper.addToPanel(borderPanel, cFactory.createTextLabel(dictionary.getChartFillDialogLineStyle()));
			CompsHelper.addToPanel(borderPanel, LineStyleDialog.createLineStylePanel(pc, cFactory, gFactory, errDialog, areaFill.getBorderLine(), selLine, dictionary, lineSM, userColorM, configMM).getHandle());
			CompsHelper.addToPanel(mainPanel, borderPanel.getHandle());

			Panel fillPanel = FrameworkCreator.createPanelWithBorder(createEtchedBorder(), new UniLayout(1, 0));
			CompsHelper.addToPanel(fillPanel, d.createKindGroup());
			CompsHelper.addToPanel(mainPanel, fillPanel.getHandle());
			return mainPanel;
		}

		/// <summary>
		/// The frame around both the line group and the fill group: lowered etched, with 5 on every
		/// side in the first Insets and 0 in the second.
		/// </summary>
		private static PanelBorder createEtchedBorder()
		{
			return PanelBorder.createValue(BorderValue.create(BorderType.createLoweredEtched(), Insets.create(5, 5, 5, 5), Insets.create(0, 0, 0, 0)));
		}

		/// <summary>
		/// The three kinds as radio buttons, each with its controls beside it.
		/// </summary>
		private CompHandle createKindGroup()
		{
			// Each kind has its own enabled flag, starting true. The radio group receives each
			// flag's setter through SubComponent, and the controls of that kind read its model.
			SimpleModel colorEnabledSM = new SimpleModel(java.lang.Boolean.TRUE);
			SimpleModel gradientEnabledSM = new SimpleModel(java.lang.Boolean.TRUE);
			SimpleModel imageEnabledSM = new SimpleModel(java.lang.Boolean.TRUE);

			// The same part number goes to both the filter and the setter, so this selector reads
			// and writes the plain colour only.
			CompHandle colorSel = createColorSel(new ColorPartFilter(0), new ColorPartSetter(this, 0), colorEnabledSM.getModel(), dictionary.getTransparent());

			Panel gradientPanel = FrameworkCreator.createPanel(new UniLayout(2, 2, 5, 5));
			CompsHelper.addToPanel(gradientPanel, cFactory.createTextLabel(dictionary.getChartGradientColor1()));
			// Both gradient selectors share gradientEnabledSM, so they are enabled and disabled
			// together.
			CompsHelper.addToPanel(gradientPanel, createColorSel(new ColorPartFilter(1), new ColorPartSetter(this, 1), gradientEnabledSM.getModel(), dictionary.getTransparent()));
			CompsHelper.addToPanel(gradientPanel, cFactory.createTextLabel(dictionary.getChartGradientColor2()));
			CompsHelper.addToPanel(gradientPanel, createColorSel(new ColorPartFilter(2), new ColorPartSetter(this, 2), gradientEnabledSM.getModel(), dictionary.getTransparent()));

			// The image box reads the path from the input and writes it back through
			// ImagePathSetter.
			Model imageM = new FilterModel(chartSM.getModel(), new ImagePathFilter());
			CompHandle imagePath = cFactory.createTextBox(1, IMAGE_PATH_COLUMNS, imageM, new ImagePathSetter(this), imageEnabledSM.getModel());

			NewRadioButtonGroup.RadioButton[] buttons = new NewRadioButtonGroup.RadioButton[3];
			Model trueM = new ConstModel(java.lang.Boolean.TRUE);
			buttons[0] = new NewRadioButtonGroup.RadioButton(InputChartBackgroundKind.createColor(), dictionary.getChartBackgroundColor(), trueM, new SubComponent(colorSel, colorEnabledSM.getSetter(), Align.createLEFT()));
			buttons[1] = new NewRadioButtonGroup.RadioButton(InputChartBackgroundKind.createGradient(), dictionary.getChartGradient(), trueM, new SubComponent(gradientPanel.getHandle(), gradientEnabledSM.getSetter(), Align.createLEFT()));
			buttons[2] = new NewRadioButtonGroup.RadioButton(InputChartBackgroundKind.createImage(), dictionary.getChartImage(), trueM, new SubComponent(imagePath, imageEnabledSM.getSetter(), Align.createLEFT()));

			// The group reads the current kind from the input. It writes a chosen kind through
			// KindSetter, which also sets the fill kind.
			Model kindM = new FilterModel(chartSM.getModel(), new KindFilter());
			return NewRadioButtonGroup.create(cFactory, dictionary.getChartBackgroundDivider(), kindM, new KindSetter(this), buttons);
		}

		/// <summary>
		/// A colour selector over one colour of the input; its empty entry stands for transparent.
		/// </summary>
		private CompHandle createColorSel(Filter colorFilter, ArgProc setter, Model enabled, Model noColorLabel)
		{
			// The order matters: ColorContentFilter receives the colour string chosen by
			// colorFilter as o[0] and the user's colours as o[1].
			Model[] ms = new Model[] { new FilterModel(chartSM.getModel(), colorFilter), userColorM };
			Model content = new MultiFilterModel(ms, new ColorContentFilter());
			// A choice passes through ColorChosenProc before it reaches setter, which then writes
			// one part of the input.
			return cFactory.createColorSel(pc, content, new ColorChosenProc(this, setter), enabled, RGBColorOption.createNone(), ColorHelper.getBaseRGBColors(), CompsHelper.EMPTY_PROC, noColorLabel, dictionary, COLOR_COMBO_WIDTH);
		}

		/// <summary>
		/// Every setter starts from this current value, so changing one part keeps all the others.
		/// </summary>
		private InputChartBackground getInput()
		{
			return (InputChartBackground) chartSM.get();
		}

		private class KindFilter : Filter
		{
			public virtual object filter(object o)
			{
				return ((InputChartBackground) o).getKind();
			}
		}

		/// <summary>
		/// A colour keeps the plain fill kind, a gradient or an image the richer one, as
		/// ChartDialogHelper.getBackgroundInput sets them.
		/// </summary>
		private class KindSetter : ArgProc
		{
			private readonly ChartFillDialog dialog;

			public KindSetter(ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run(object o)
			{
				InputChartBackgroundKind kind = (InputChartBackgroundKind) o;
				// For example, choosing the gradient stores the gradient kind with the "more" fill
				// kind, while choosing the colour stores the colour fill kind.
				InputChartFillKind fillKind = kind.isColor() ? InputChartFillKind.createColor() : InputChartFillKind.createMore();
				dialog.chartSM.set(dialog.getInput().setKind(kind).setKindFill(fillKind));
			}
		}

		/// <summary>
		/// Part 0 is the plain colour, parts 1 and 2 the gradient's two stops.
		/// </summary>
		private class ColorPartFilter : Filter
		{
			private readonly int part;

			public ColorPartFilter(int part)
			{
				this.part = part;
			}

			public virtual object filter(object o)
			{
				InputChartBackground input = (InputChartBackground) o;
				string result;
				// Any part other than 0 or 1 reads the second gradient colour.
				if (part == 0)
				{
					result = input.getColor();
				}
				else if (part == 1)
				{
					result = input.getGradient().getColor1();
				}
				else
				{
					result = input.getGradient().getColor2();
				}
				return result;
			}
		}

		private class ColorPartSetter : ArgProc
		{
			private readonly ChartFillDialog dialog;
			private readonly int part;

			public ColorPartSetter(ChartFillDialog dialog, int part)
			{
				this.dialog = dialog;
				this.part = part;
			}

			public virtual void run(object o)
			{
				string color = (string) o;
				InputChartBackground input = dialog.getInput();
				if (part == 0)
				{
					input = input.setColor(color);
				}
				else if (part == 1)
				{
					// The gradient stops go through ChartDialogHelper.convertColorToGradient
					// before they are stored; the plain colour is stored as given.
					input = input.setGradient(input.getGradient().setColor1(ChartDialogHelper.convertColorToGradient(color)));
				}
				else
				{
					input = input.setGradient(input.getGradient().setColor2(ChartDialogHelper.convertColorToGradient(color)));
				}
				// The whole input is replaced, so the kind, the image and the other colours stay
				// as getInput returned them.
				dialog.chartSM.set(input);
			}
		}

		/// <summary>
		/// The chooser content: the colour (an empty one shows as the default entry) with the
		/// user's colour profiles.
		/// </summary>
		private class ColorContentFilter : MultiFilter
		{
			public virtual object filter(object[] o)
			{
				string color = (string) o[0];
				elmevio.logic.intf.types.RGBColors userColors = (elmevio.logic.intf.types.RGBColors) o[1];
				Err.errN(color, userColors);
				ChoosedColor chosen;
				// An empty colour string becomes the chooser's default entry, which createColorSel
				// labels with noColorLabel; any other string is parsed by ColorHelper.toColor.
				if (color.Length == 0)
				{
					chosen = ChoosedColor.createDefault();
				}
				else
				{
					chosen = ColorHelper.convertColorToChoosedColor(ColorHelper.toColor(color));
				}
				return ColorChooserContent.create(chosen, ColorHelper.convertUserColor(userColors));
			}
		}

		/// <summary>
		/// Saves the user's colour profiles, then hands the chosen colour on as "#rrggbb", or as
		/// the empty string for the default (transparent) entry; a result with no colour changes
		/// nothing.
		/// </summary>
		private class ColorChosenProc : ArgProc
		{
			private readonly ChartFillDialog dialog;
			private readonly ArgProc setter;

			public ColorChosenProc(ChartFillDialog dialog, ArgProc setter)
			{
				this.dialog = dialog;
				this.setter = setter;
			}

			public virtual void run(object o)
			{
				ColorChooserContent content = (ColorChooserContent) o;
				ChoosedColor chosen = content.tryGetColor();
				if (chosen == null)
				{
					return;
				}
				// The profiles are saved before the colour is handed on, including when the
				// default entry is chosen.
				dialog.configMM.setUserColors(ColorHelper.convertUserColor(content.getUserColors()));
				if (chosen.isRgb())
				{
					setter.run(ColorHelper.toString(chosen.asRgb()));
				}
				else if (chosen.isDefault())
				{
					setter.run("");
				}
				else
				{
					// A chosen colour that is neither RGB nor the default entry is unexpected and
					// throws.
					throw Err.errM(chosen);
				}
			}
		}

		private class ImagePathFilter : Filter
		{
			public virtual object filter(object o)
			{
				return ((InputChartBackground) o).getImage();
			}
		}

		private class ImagePathSetter : ArgProc
		{
			private readonly ChartFillDialog dialog;

			public ImagePathSetter(ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run(object o)
			{
				// The typed path is stored exactly as entered.
				dialog.chartSM.set(dialog.getInput().setImage((string) o));
			}
		}
	}
}
