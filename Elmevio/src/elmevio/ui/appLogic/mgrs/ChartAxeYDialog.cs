/*
 * Shows a modal OK/Cancel dialog for editing a chart's Y axis line style and value range, and
 * turns the user's choices into a ChartStyleModify. The public static tryShow wraps the current
 * line and range in models, creates an owner instance, and has createMainPanel place a line-style
 * panel and a range panel inside the dialog content. After the dialog closes, the private tryShow
 * reads the same line and range models back. The child panels and the result therefore share state
 * only through those models.
 */
using elmevio.ui.lang;
using java.lang;
using ocean.common;
using ocean.models;
using static elmevio.logic.intf.appliers.ConfigCmd;
using elmevio.logic.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.elmevioCompLib.@base;

namespace elmevio.ui.appLogic.mgrs {

	public class ChartAxeYDialog {

		private ParentComp pc;
		private CompsFactory cFactory;
		private ElmevioCompsFactory gFactory;
		private Dictionary dictionary;
		private SimpleModel borderSM;
		/// <summary>
		/// The axis line exactly as passed in. getChartStyleModify compares the edited line against
		/// it, so it must stay the caller's original value.
		/// </summary>
		private RSBorderLine initLine;
		private Model userColorM;
		private MMIntf configMM;
		private ArgProc EMPTY_ARG_PROC;

		private ChartAxeYDialog(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, Dictionary dictionary, SimpleModel borderSM, RSBorderLine initLine, Model userColorM, MMIntf configMM) {
			this.EMPTY_ARG_PROC = new EmptyArgProc( this );
			this.pc = pc;
			this.cFactory = cFactory;
			this.gFactory = gFactory;
			this.dictionary = dictionary;
			this.borderSM = borderSM;
			this.initLine = initLine;
			this.userColorM = userColorM;
			this.configMM = configMM;
		}

		/// <summary>
		/// Builds the dialog body from two child panels: the line-style panel comes first, then the
		/// range panel, which sits in its own wrapper with a 15-unit inset. The caller's models go
		/// to the child panels and are read back later.
		/// </summary>
		private Panel createMainPanel(BdStyle selLine, SimpleModel lineSM, SimpleModel rangeSM, ErrorDialog errDialog, DialogContent content) {
			Panel p1 = FrameworkCreator.createPanel( new UniLayout(2, 1) );
			Panel linePanel = LineStyleDialog.createLineStylePanel( pc, cFactory, gFactory, errDialog, initLine, selLine, dictionary, lineSM, userColorM, configMM );
			Insets insets = Insets.create( 0, 0, 15, 0 );
			Panel panelR = FrameworkCreator.createPanelWithInsets( insets, new UniLayout(1, 1 ) );
			Panel rangePanel = ChartRangeDialog.createChartRangePanel( pc, cFactory, gFactory, dictionary, rangeSM, content );
			addToPanel( panelR, rangePanel.getHandle() );
			addToPanel( p1, linePanel.getHandle() );
			addToPanel( p1, panelR.getHandle() );
			Panel mainPanel = p1;
			return mainPanel;
		}

		private static void addToPanel(Panel panel, CompHandle handle) {
			ImmOption constraints = ImmOption.createNone();
			panel.add( handle, constraints );
		}

		/// <summary>
		/// Returns the requested change when the user presses OK and null when they cancel.
		/// </summary>
		public static ChartStyleModify tryShow(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, RSChartRange range, RSBorderLine line, ErrorDialog errDialog, Dictionary dictionary, Model titleM, Model userColorM, MMIntf configMM) {
			SimpleModel lineSM = new SimpleModel(line);
			LineStyle type = line.getLineStyle();
			Color color = line.getColor();
			// A None style is shown as a solid transparent line, so the editor starts with a
			// concrete style that still draws nothing. For example, None with thickness 1 becomes
			// solid, thickness 1, transparent.
			if (type.eq( LineStyle.createNone() )) {
				type = LineStyle.createSolid();
				color = Color.createTransparent();
			}
			BorderLine bLine = BorderLine.create( type, line.getThickness(), color );
			// The same BorderLine fills all seven slots, so the line-style panel starts from the
			// axis line whichever slot it reads.
			BdStyle initLine = BdStyle.create( bLine, bLine, bLine, bLine, bLine, bLine, bLine );
			SimpleModel initLineSM = new SimpleModel(initLine);
			// The owner gets the untouched line rather than the normalized one, so the later
			// comparison is made against the caller's input.
			ChartAxeYDialog owner = new ChartAxeYDialog(pc, cFactory, gFactory, dictionary, initLineSM, line, userColorM, configMM);
			InputChartRange initRange = ChartDialogHelper.createInput( range );
			SimpleModel initRangeSM = new SimpleModel(initRange);
			Panel mainPanel = FrameworkCreator.createPanel( new UniLayout( 1, 0 ) );
			DialogContent content = new DialogContent( dictionary.getChartAxeYSubject(), mainPanel.getHandle() );
			Panel tabP = owner.createMainPanel( initLine, lineSM, initRangeSM, errDialog, content );
			mainPanel.add( tabP.getHandle(), ImmOption.createNone() );
			ChartStyleModify res = owner.tryShow( pc, lineSM, initRangeSM, titleM, content );
			return res;
		}

		/// <summary>
		/// OK builds the result from the models, Cancel yields null, and any other dialog result
		/// throws through Err.errM.
		/// </summary>
		private ChartStyleModify tryShow(ParentComp pc, SimpleModel lineSM, SimpleModel rangeSM, Model titleM, DialogContent content) {
			DialogResult res = OkCancelDialog.show( pc, this.cFactory, titleM, content, this.dictionary );
			ChartStyleModify v;
			if (res.isOK()) {
				v = this.getChartStyleModify( lineSM, rangeSM );
			} else if (res.isCANCEL()) {
				v = null;
			} else {
				throw Err.errM( res );
			}
			return v;
		}

		private ChartStyleModify getChartStyleModify(SimpleModel lineSM, SimpleModel rangeSM) {
			RSBorderLine border = (RSBorderLine)lineSM.get();
			// The line entry comes from comparing the original line with the edited one, not from
			// the edited line alone.
			RSStyleBorderLine line = ChartDialogHelper.getStyleLineDifference( this.initLine, border );
			InputChartRange rangeInput = (InputChartRange)rangeSM.get();
			RSChartRange range = ChartDialogHelper.createRSRange( rangeInput );
			// Only the line and range slots are filled; the other seven arguments are null.
			ChartStyleModify style = ChartStyleModify.create( null, null, null, null, line, null, null, range, null );
			return style;
		}

		public class EmptyArgProc : ArgProc {

			private ChartAxeYDialog owner;

			public EmptyArgProc(ChartAxeYDialog owner) {
				this.owner = owner;
			}

			public virtual void run(object o) {
			}
		}
	}

}
