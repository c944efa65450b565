/*
 * Connects a selection's border style to actions and controls. Each control reads the BdStyle from
 * borderM through a filter, writes through BorderMM, and then runs focusTransfer. The colour,
 * thickness and line-style setters each send a BorderLineModify holding only their own part, with
 * the other parts null. The dialog action reads the current border through StyleFunc, shows
 * BorderStyleDialog and applies what it returns through modifyBorder. Line styles and colours are
 * translated between the report schema's types and the component library's DashStyle, PenStyle and
 * colour.
 */
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.resources;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.framework;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;
using Color = elmevio.reportschema.@base.Color;
using LineStyle = elmevio.reportschema.@base.LineStyle;
using RGBColors = elmevio.ui.compLib.types.RGBColors;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Border editing: the border dialog of the Format menu, the side toggles shown as buttons
	/// (each toggles one side through the BorderMM and shows as selected while that side has a
	/// visible line) and the colour, thickness and line style controls of the current line. The
	/// border dialogs build their own BorderMgr over their local models.
	/// </summary>
	public class BorderMgr
	{
		/// <summary>
		/// Line thicknesses offered, in points.
		/// </summary>
		private static readonly double[] THICKNESSES_PT = new double[] { 0.5, 0.75, 1, 1.5, 2.25, 3, 4.5, 6 };

		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly ElmevioCompsFactory gFactory;
		/// <summary>
		/// When this is null, the border dialog cannot read a border, and its action reports a
		/// failed operation instead.
		/// </summary>
		private readonly StyleFunc styleFuncOrNull;
		/// <summary>
		/// Every filter below reads this model and treats a null value as "no border": not present,
		/// no thickness, no pen, default colour.
		/// </summary>
		private readonly Model borderM;
		private readonly BorderMM borderMM;
		private readonly Model sensM;
		private readonly Proc focusTransfer;
		private readonly ErrorDialog errorDialog;
		private readonly Dictionary dictionary;
		/// <summary>
		/// Holds the user's custom colours. ColorContentFilter falls back to the base colours while
		/// the value is null.
		/// </summary>
		private readonly Model userColorM;
		/// <summary>
		/// ColorSetter stores the user's colours through this. It is also handed to the border
		/// dialog.
		/// </summary>
		private readonly ConfigCmd.MMIntf configMM;

		public readonly Action showBorderDialogAction;
		public readonly Action leftDialogBorderAction;
		public readonly Action rightDialogBorderAction;
		public readonly Action topDialogBorderAction;
		public readonly Action bottomDialogBorderAction;
		public readonly Action vertDialogBorderAction;
		public readonly Action horizDialogBorderAction;
		public readonly Action outerDialogBordersAction;
		public readonly Action innerDialogBordersAction;

		/// <summary>
		/// borderM holds the BdStyle of the selection (null without a report); sensM the Boolean
		/// enabled state of every action and control; focusTransfer runs after each edit.
		/// </summary>
		public BorderMgr(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory,
				StyleFunc styleFuncOrNull, Model borderM, BorderMM borderMM, Model sensM, Proc focusTransfer,
				ErrorDialog errorDialog, Dictionary dictionary, Model userColorM, ConfigCmd.MMIntf configMM)
		{
			this.parentComp = pc;
			this.cFactory = cFactory;
			this.gFactory = gFactory;
			this.styleFuncOrNull = styleFuncOrNull;
			this.borderM = borderM;
			this.borderMM = borderMM;
			this.sensM = sensM;
			this.focusTransfer = focusTransfer;
			this.errorDialog = errorDialog;
			this.dictionary = dictionary;
			this.userColorM = userColorM;
			this.configMM = configMM;

			// Unlike the toggles, the dialog action passes null where the toggles pass their
			// selected-state model.
			showBorderDialogAction = new Action(new ShowBorderDialogProc(this), ImageHelper.getImage(Icons.BORDER_ALL),
				Shortcut.createNone(), dictionary.getBorderActionName(), sensM, null);

			// Each toggle is shown as selected through BorderPresentFilter with its own qualifier,
			// so the outer and inner toggles combine several sides.
			leftDialogBorderAction = createToggle(BorderQualifier.createLeft(), Icons.BORDER_LEFT, dictionary.getLeftBorderAction());
			rightDialogBorderAction = createToggle(BorderQualifier.createRight(), Icons.BORDER_RIGHT, dictionary.getRightBorderAction());
			topDialogBorderAction = createToggle(BorderQualifier.createTop(), Icons.BORDER_TOP, dictionary.getTopBorderAction());
			bottomDialogBorderAction = createToggle(BorderQualifier.createBottom(), Icons.BORDER_BOTTOM, dictionary.getBottomBorderAction());
			vertDialogBorderAction = createToggle(BorderQualifier.createVertInner(), Icons.BORDER_VERT_INNER, dictionary.getVertBorderAction());
			horizDialogBorderAction = createToggle(BorderQualifier.createHorizInner(), Icons.BORDER_HORIZ_INNER, dictionary.getHorizBorderAction());
			outerDialogBordersAction = createToggle(BorderQualifier.createOuter(), Icons.BORDER_OUTER, dictionary.getOuterBordersAction());
			innerDialogBordersAction = createToggle(BorderQualifier.createInner(), Icons.BORDER_INNER, dictionary.getInnerBordersAction());
		}

		/// <summary>
		/// The designer's border manager: the selection's border style, edited through the logic.
		/// </summary>
		public BorderMgr(AppComp app)
			: this(app.getParentComp(), app.getCFactory(), app.getGFactory(), app.getFunctions().getStyleFunc(),
				app.getBdStyleM(), app.getBorderMM(), app.getEnabledM(), new AppFocusProc(app), app.getErrorDialog(),
				app.getDictionary(), app.getUserColorM(), app.getConfigMM())
		{
		}

		/// <summary>
		/// Every toggle is enabled by the shared sensM. Its selected state is recomputed from
		/// borderM whenever the style changes.
		/// </summary>
		private Action createToggle(BorderQualifier qualifier, int image, Model labelM)
		{
			return new Action(new ToggleBorderProc(this, qualifier), ImageHelper.getImage(image), Shortcut.createNone(),
				labelM, sensM, new FilterModel(borderM, new BorderPresentFilter(qualifier)));
		}

		// ---- controls of the current line ----

		public virtual CompHandle createColorControl(int width)
		{
			// The chooser content combines the selection's line colour with the user colours, in
			// that array order, which ColorContentFilter relies on.
			Model selected = new MultiFilterModel(new Model[] { borderM, userColorM }, new ColorContentFilter());
			return cFactory.createColorSel(parentComp, selected, new ColorSetter(this), sensM,
				ColorHelper.DEFAULT_BORDER_COLOR_OPT, ColorHelper.getBaseRGBColors(), focusTransfer,
				dictionary.getDefaultColours(), dictionary, width);
		}

		public virtual CompHandle createThicknessControl()
		{
			// The values are built on each call. For example, 0.75 becomes
			// LengthHelper.createPt(0.75) at index 1, in the same order as THICKNESSES_PT.
			object[] values = new object[THICKNESSES_PT.Length];
			for (int i = 0; i < values.Length; i++)
			{
				values[i] = LengthHelper.createPt(THICKNESSES_PT[i]);
			}
			// The current item is the selection's thickness. LengthPrintFilter turns each Length
			// into its label.
			ListAction action = new ListAction(new ThicknessSetter(this), sensM,
				new FilterModel(borderM, new ThicknessFilter()), new ConstModel(values), new LengthPrintFilter());
			return cFactory.createComboBox(action, focusTransfer);
		}

		/// <summary>
		/// A list of the line styles when asList, else a combo box.
		/// </summary>
		public virtual CompHandle createLineStyleListControl(bool asList)
		{
			// Both forms show the selection's pen and send the chosen DashStyle to the same
			// setter.
			Model penM = new FilterModel(borderM, new PenStyleFilter());
			ArgProc setter = new LineStyleSetter(this);
			return asList ? cFactory.createListPenSel(penM, setter, sensM, focusTransfer)
				: cFactory.createComboPenSel(penM, setter, sensM, focusTransfer);
		}

		// ---- actions ----

		private void changeLine(BorderLineModify modify)
		{
			// A modify holding only one part changes only that part of the current line. The focus
			// then goes back to the report view.
			borderMM.changeBorderLine(modify);
			focusTransfer.run();
		}

		/// <summary>
		/// Shows the border dialog on the border of the selection and applies what it returns; a
		/// border that cannot be read is reported as a failed operation.
		/// </summary>
		private void doShowBorderDialog()
		{
			// The dialog needs both the selection's line and the border modify from the logic.
			// Either is missing without a report, without a StyleFunc, or when the logic has no
			// answer.
			BdStyle selLine = (BdStyle)borderM.get();
			BorderModify mod = styleFuncOrNull == null ? null : styleFuncOrNull.tryGetBorderStyle();
			if (selLine == null || mod == null)
			{
				errorDialog.showOperationFailed();
				return;
			}
			BorderModify res = BorderStyleDialog.tryShow(parentComp, cFactory, gFactory, errorDialog, mod, selLine,
				borderMM, dictionary, userColorM, configMM);
			// A null result leaves the border unchanged.
			if (res != null)
			{
				borderMM.modifyBorder(res);
			}
		}

		/// <summary>
		/// A line counts only when it exists and its style is not None. For example, a line set to
		/// None shows its toggle as not selected.
		/// </summary>
		private static bool visible(BorderLine lineOrNull)
		{
			return lineOrNull != null && !lineOrNull.getLineStyle().isNone();
		}

		/// <summary>
		/// Composite qualifiers are checked side by side. Outer needs all four sides visible, Inner
		/// needs both inner lines, All needs both of those, and None is never present. Any other
		/// qualifier throws.
		/// </summary>
		private static bool isPresent(BdStyle style, BorderQualifier q)
		{
			if (q.isLeft()) return visible(style.tryGetLeft());
			if (q.isRight()) return visible(style.tryGetRight());
			if (q.isTop()) return visible(style.tryGetTop());
			if (q.isBottom()) return visible(style.tryGetBottom());
			if (q.isVertInner()) return visible(style.tryGetVertInner());
			if (q.isHorizInner()) return visible(style.tryGetHorizInner());
			if (q.isOuter())
			{
				return visible(style.tryGetLeft()) && visible(style.tryGetRight())
					&& visible(style.tryGetTop()) && visible(style.tryGetBottom());
			}
			if (q.isInner()) return visible(style.tryGetVertInner()) && visible(style.tryGetHorizInner());
			if (q.isAll()) return isPresent(style, BorderQualifier.createOuter()) && isPresent(style, BorderQualifier.createInner());
			if (q.isNone()) return false;
			throw Err.errM(q);
		}

		/// <summary>
		/// toDash and toLineStyle map the same five styles in both directions, so a style survives
		/// the round trip through the pen selector. An unmapped style throws.
		/// </summary>
		private static DashStyle toDash(LineStyle ls)
		{
			if (ls.isSolid()) return DashStyle.createSolid();
			if (ls.isDotted()) return DashStyle.createDotted();
			if (ls.isDashed()) return DashStyle.createDashed();
			if (ls.isDotdash()) return DashStyle.createDotdash();
			if (ls.isNone()) return DashStyle.createNone();
			throw Err.errM(ls);
		}

		private static LineStyle toLineStyle(DashStyle ds)
		{
			if (ds.isSolid()) return LineStyle.createSolid();
			if (ds.isDotted()) return LineStyle.createDotted();
			if (ds.isDashed()) return LineStyle.createDashed();
			if (ds.isDotdash()) return LineStyle.createDotdash();
			if (ds.isNone()) return LineStyle.createNone();
			throw Err.errM(ds);
		}

		/// <summary>
		/// Anything that is not a concrete colour is drawn as transparent.
		/// </summary>
		private static elmevio.ui.compLib.types.Color toCompColor(Color c)
		{
			return c.isColor() ? ColorHelper.toColor(c.asColor()) : elmevio.ui.compLib.types.Color.createTransparent();
		}

		// ---- filters and procs ----

		public class BorderPresentFilter : Filter
		{
			private readonly BorderQualifier qualifier;

			public BorderPresentFilter(BorderQualifier qualifier)
			{
				this.qualifier = qualifier;
			}

			public virtual object filter(object o)
			{
				BdStyle style = (BdStyle)o;
				// With no style, every toggle shows as not selected.
				return BoolOptionHelper.getOption(style != null && isPresent(style, qualifier));
			}
		}

		public class ColorContentFilter : MultiFilter
		{
			public virtual object filter(object[] os)
			{
				BdStyle style = (BdStyle)os[0];
				elmevio.logic.intf.types.RGBColors userColors = (elmevio.logic.intf.types.RGBColors)os[1];
				// Without a selection, the chooser starts on its default colour rather than on a
				// line colour.
				ChoosedColor color = style == null ? ChoosedColor.createDefault()
					: ColorHelper.convertColorToChoosedColor(style.getBdLine().getColor());
				RGBColors profiles = userColors == null ? ColorHelper.getBaseRGBColors() : ColorHelper.convertUserColor(userColors);
				return ColorChooserContent.create(color, profiles);
			}
		}

		public class ThicknessFilter : Filter
		{
			public virtual object filter(object o)
			{
				BdStyle style = (BdStyle)o;
				return style == null ? null : style.getBdLine().getThickness();
			}
		}

		public class LengthPrintFilter : Filter
		{
			public virtual object filter(object o)
			{
				// Without a thickness the label is empty. Otherwise it is the point value computed
				// at LengthHelper.DPI, followed by " pt".
				return o == null ? "" : LengthHelper.calcPt((Length)o, LengthHelper.DPI) + " pt";
			}
		}

		public class PenStyleFilter : Filter
		{
			public virtual object filter(object o)
			{
				BdStyle style = (BdStyle)o;
				if (style == null)
				{
					return null;
				}
				BorderLine line = style.getBdLine();
				// The pen is at least one pixel wide, and the int cast truncates. If calcPt yields
				// 0.75, Max lifts it to 1; a value of 2.25 gives 2.
				int px = (int)System.Math.Max(1, LengthHelper.calcPt(line.getThickness()));
				return PenStyle.create(toDash(line.getLineStyle()), px, toCompColor(line.getColor()));
			}
		}

		public class ColorSetter : ArgProc
		{
			private readonly BorderMgr owner;

			public ColorSetter(BorderMgr owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// The user's custom colours are stored first; a content without a chosen colour
			/// changes nothing else.
			/// </summary>
			public virtual void run(object o)
			{
				ColorChooserContent content = (ColorChooserContent)o;
				// The custom colours are saved even when no colour was chosen.
				owner.configMM.setUserColors(ColorHelper.convertUserColor(content.getUserColors()));
				ChoosedColor chosen = content.tryGetColor();
				if (chosen == null)
				{
					return;
				}
				Color color = ColorHelper.toReportColor(chosen, ColorHelper.DEFAULT_BORDER_COLOR_OPT);
				// Only the colour part is set, so the line keeps its style and thickness.
				owner.changeLine(BorderLineModify.create(null, null, color));
			}
		}

		public class ThicknessSetter : ArgProc
		{
			private readonly BorderMgr owner;

			public ThicknessSetter(BorderMgr owner)
			{
				this.owner = owner;
			}

			public virtual void run(object o)
			{
				// An empty selection in the list is ignored.
				if (o != null)
				{
					owner.changeLine(BorderLineModify.create(null, (Length)o, null));
				}
			}
		}

		public class LineStyleSetter : ArgProc
		{
			private readonly BorderMgr owner;

			public LineStyleSetter(BorderMgr owner)
			{
				this.owner = owner;
			}

			public virtual void run(object o)
			{
				if (o != null)
				{
					// The DashStyle from the pen selector is turned back into a report LineStyle.
					// Only the style part is set.
					owner.changeLine(BorderLineModify.create(toLineStyle((DashStyle)o), null, null));
				}
			}
		}

		public class ToggleBorderProc : Proc
		{
			private readonly BorderMgr owner;
			private readonly BorderQualifier qualifier;

			public ToggleBorderProc(BorderMgr owner, BorderQualifier qualifier)
			{
				this.owner = owner;
				this.qualifier = qualifier;
			}

			public virtual void run()
			{
				// BorderMM decides how the toggle applies. The displayed state follows from
				// borderM afterwards.
				owner.borderMM.toggleBorder(qualifier);
				owner.focusTransfer.run();
			}
		}

		public class ShowBorderDialogProc : Proc
		{
			private readonly BorderMgr owner;

			public ShowBorderDialogProc(BorderMgr owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				owner.doShowBorderDialog();
			}
		}

		/// <summary>
		/// Hands the focus back to the report view; the view is built after the managers, so it
		/// is looked up when the proc runs.
		/// </summary>
		public class AppFocusProc : Proc
		{
			private readonly AppComp app;

			public AppFocusProc(AppComp app)
			{
				this.app = app;
			}

			public virtual void run()
			{
				// If the app has no focus proc yet, nothing runs.
				Proc p = app.getFocusTransfer();
				if (p != null)
				{
					p.run();
				}
			}
		}
	}
}
