/*
 * Builds a line-style editor with an optional color row plus thickness and style rows, either
 * shown as a modal OK/Cancel dialog or returned as a panel for embedding. Two SimpleModels are
 * shared: borderSM holds the BdStyle that the BorderMgr controls display and edit, and modifySM
 * holds the resulting RSBorderLine. Control edits reach MyBorderMM, which rewrites borderSM and
 * then mirrors the converted line into modifySM. The dialog path reads modifySM after OK and
 * returns it only when it differs from the starting line.
 */
using System;
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{

	/// <summary>
	/// Holds the factories, dictionary and the two shared models that createMainPanel hands to a
	/// BorderMgr; instances are only built through the static entry points below.
	/// </summary>
	public class LineStyleDialog
	{
		private readonly CompsFactory cFactory; 
		private readonly ElmevioCompsFactory gFactory;
		private readonly SimpleModel borderSM;
		private readonly SimpleModel modifySM;
		private readonly Dictionary dictionary;
		private readonly ParentComp parentComp;
		private Model userColorM;
		private elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM;

		public LineStyleDialog(ParentComp pc, RSBorderLine mod, CompsFactory cFactory, ElmevioCompsFactory gFactory, ErrorDialog dialog, Dictionary dictionary, SimpleModel lineSM, SimpleModel borderSM, Model userColorM, elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM)
		{
			this.cFactory = cFactory;
			this.gFactory = gFactory;
			this.dictionary = dictionary;
			parentComp = pc;
			this.borderSM = borderSM;
			modifySM = lineSM;
			this.userColorM = userColorM;
			this.configMM = configMM;
		}

		/// <summary>
		/// Stacks label/control pairs in an inner panel, then wraps that panel in an outer one. All
		/// controls come from one BorderMgr, so they read and write the same borderSM through
		/// mgrMM.
		/// </summary>
		private Panel createMainPanel(ErrorDialog dialog, bool isColor)
		{
			Panel ret = FrameworkCreator.createPanel(new UniLayout(2, 0, 10, 5));
			Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0, 10, 2));
			ConstModel alwaysTrueM = new ConstModel(java.lang.Boolean.TRUE); 
			// Every control edit goes through this object, which keeps borderSM and modifySM in
			// step.
			BorderMM mgrMM = new MyBorderMM(borderSM, modifySM);
			BorderMgr mgr = new BorderMgr(parentComp, cFactory, gFactory, null, borderSM.getModel(), mgrMM, alwaysTrueM, EMPTY_PROC, dialog, dictionary, userColorM, configMM);
			// Color is optional; the thickness and style rows are always added.
			if(isColor)
			{
				addToPanel(panel, createTextLabel(cFactory, dictionary.getColorName()));
				addToPanel(panel, mgr.createColorControl(100));
			}

			addToPanel(panel, createTextLabel(cFactory, dictionary.getThickName()));
			addToPanel(panel, mgr.createThicknessControl());

			addToPanel(panel, createTextLabel(cFactory, dictionary.getStyleName()));
			addToPanel(panel, mgr.createLineStyleListControl(false));

			addToPanel(ret, panel.getHandle());

			return ret;
		}
		/// <summary>
		/// Bridges BorderMgr callbacks to the dialog's models; each public callback runs under the
		/// same Monitor, so callbacks on one instance never interleave.
		/// </summary>
		private sealed class MyBorderMM : BorderMM
		{
			private readonly Monitor @lock;
			private readonly SimpleModel borderSM;
			private readonly SimpleModel modifySM;
			private static readonly RSBorderLine noneBorder = RSBorderLine.createDefault();
			public MyBorderMM(SimpleModel borderSM, SimpleModel modifySM)
			{
				@lock = new Monitor();
				this.borderSM = borderSM;
				this.modifySM = modifySM;
			}

			public void modifyBorder(BorderModify mod)
			{
				lock(@lock)
				{
					// Whole-border modifications are not applied here; this path only reports
					// through Err.err.
					Err.err("Recursive invoke, this dialog make modification on border");
				}
			}

			/// <summary>
			/// Applies only the parts the modify carries. For example, a modify with just a
			/// thickness keeps the current color and style and replaces only the thickness.
			/// </summary>
			public void changeBorderLine(BorderLineModify modify)
			{
				lock(@lock)
				{
					elmevio.logic.intf.types.BdStyle curBorderLine = (elmevio.logic.intf.types.BdStyle) borderSM.get();
					elmevio.logic.intf.types.BorderLine line = curBorderLine.getBdLine();

					Color c = modify.tryGetColor();
					if(c != null)line = line.setColor(c);

					Length l = modify.tryGetThickness();
					if(l != null)line = line.setThickness(l);

					LineStyle style = modify.tryGetLineStyle();
					if(style != null)line = line.setLineStyle(style);

					curBorderLine = curBorderLine.setBdLine(line);

					// borderSM is written before modifySM, so modifySM is always derived from the
					// line just stored.
					borderSM.set(curBorderLine);

					RSBorderLine r = convert(curBorderLine.getBdLine());

					modifySM.set(r);
				}
			}
			
			private bool none(RSBorderLine bdOrNull)
			{
				if(bdOrNull == null)
				{
					return true;
				}
				LineStyle st = bdOrNull.getLineStyle();
				if(st.isDashed() || st.isDotdash() || st.isDotted() || st.isSolid())return false;
				if(st.isNone())return true;
				throw Err.err();
			}
			/// <summary>
			/// The qualifier is not used. The method only re-syncs modifySM from the line currently
			/// held in borderSM.
			/// </summary>
			public void toggleBorder(BorderQualifier qualifier)
			{
				lock(@lock)
				{
					elmevio.logic.intf.types.BdStyle curBorder = (elmevio.logic.intf.types.BdStyle)borderSM.get();
					
					RSBorderLine prev = convert(curBorder.getBdLine());
					modifySM.set(prev);
				}
			}
			
			/// <summary>
			/// Copies style, thickness and color one to one into the report-schema type.
			/// </summary>
			private static RSBorderLine convert(elmevio.logic.intf.types.BorderLine bline)
			{
				return RSBorderLine.create(bline.getLineStyle(), bline.getThickness(), bline.getColor());
			}

			private static elmevio.logic.intf.types.BorderLine reconvert(RSBorderLine rsline)
			{
				return elmevio.logic.intf.types.BorderLine.create(rsline.getLineStyle(), rsline.getThickness(), rsline.getColor());
			}

		}

		/// <summary>
		/// Seeds lineSM with mod and borderSM with the BdStyle built from mod, and always shows the
		/// color row. The return value is null when the user cancels or leaves the line unchanged.
		/// </summary>
		public static elmevio.reportschema.@base.RSBorderLine tryShow(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, ErrorDialog errDialog, RSBorderLine mod, Dictionary dictionary, Model titleM, Model userColorM, elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM)
		{
			SimpleModel lineSM = new SimpleModel(mod);
			elmevio.logic.intf.types.BdStyle border = ChartDialogHelper.createLineDesc(mod);
			SimpleModel borderSM = new SimpleModel(border);
			LineStyleDialog ld = new LineStyleDialog(pc, mod, cFactory, gFactory, errDialog, dictionary, lineSM, borderSM, userColorM, configMM);
			Panel mainPanel = ld.createMainPanel(errDialog, true);
			return ld.tryShow(pc, mod, mainPanel, titleM);
		}

		/// <summary>
		/// Offers OK and Cancel, then turns the returned MsgBoxResult into the edited line or null
		/// through tryCheckResult.
		/// </summary>
		private RSBorderLine tryShow(ParentComp pc, RSBorderLine init, Panel mainPanel, Model titleM)
		{
			MsgBoxButtons btns = MsgBoxButtons.EMPTY;
			btns = btns.add(MsgBoxButton.createOK());
			btns = btns.add(MsgBoxButton.createCANCEL());

			MsgBoxResult m = CustomMsgBox.show(pc, cFactory, titleM, mainPanel.getHandle(), btns, dictionary);
			return tryCheckResult(init, m, modifySM);
		}
		
		/// <summary>
		/// Embeddable variant with no dialog: the caller keeps lineSM and reads edits from it,
		/// while borderSM is created locally from mod.
		/// </summary>
		public static Panel createLineStylePanel(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, ErrorDialog errDialog, RSBorderLine mod, elmevio.logic.intf.types.BdStyle selLine, Dictionary dictionary, SimpleModel lineSM, Model userColorM, elmevio.logic.intf.appliers.ConfigCmd.MMIntf userColorMM)
		{
			elmevio.logic.intf.types.BdStyle border = ChartDialogHelper.createLineDesc(mod);
			SimpleModel borderSM = new SimpleModel(border);
			LineStyleDialog ld = new LineStyleDialog(pc, mod, cFactory, gFactory, errDialog, dictionary, lineSM, borderSM, userColorM, userColorMM);
			Panel mainPanel = ld.createMainPanel(errDialog, true);
			return mainPanel;
		}

		/// <summary>
		/// The caller supplies both models. The color row is hidden when isLineChart is true.
		/// </summary>
		public static Panel createSerieLineStylePanel(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, ErrorDialog errDialog, RSBorderLine mod, elmevio.logic.intf.types.BdStyle selLine, Dictionary dictionary, SimpleModel lineSM, SimpleModel borderSM, bool isLineChart, Model userColorM, elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM)
		{
			LineStyleDialog ld = new LineStyleDialog(pc, mod, cFactory, gFactory, errDialog, dictionary, lineSM, borderSM, userColorM, configMM);
			Panel mainPanel = ld.createMainPanel(errDialog, isLineChart == false);
			return mainPanel;
		}


		/// <summary>
		/// On OK, returns the edited line only if eq reports it differs from init; an unchanged
		/// line gives null. Cancel, No, Yes, Apply and closing the dialog all give null, and any
		/// other result is raised through Err.errM.
		/// </summary>
		private static RSBorderLine tryCheckResult(RSBorderLine init, MsgBoxResult result, SimpleModel modifySM)
		{
			if(result.isOK())
			{
				RSBorderLine ch = (RSBorderLine) modifySM.get();
				if(!ch.eq(init))
				{
					return ch;
				}
				return null;
			}
			if (result.isCANCEL() || result.isNO() || result.isYES() || result.isAPPLY() || result.isDialogCancel())
			{
				return null;
			}
			throw Err.errM(result);
		}

		private static CompHandle createTextLabel(CompsFactory cFactory, Model textM)
		{
			CompHandle tLabel = cFactory.createTextLabel(textM);
			return tLabel;
		}

		private static void addToPanel(Panel panel, CompHandle handle)
		{
			ImmOption imm = ImmOption.createNone();
			panel.add(handle, imm);
		}
		
		/// <summary>
		/// A shared no-op Proc passed to every BorderMgr this class creates.
		/// </summary>
		private static readonly Proc EMPTY_PROC = new EmptyProc();

		public class EmptyProc : Proc
		{
			public virtual void run()
			{
			}
		}
	}
}
