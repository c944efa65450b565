/*
 * Builds a border editing panel and shows it in a message box with OK and Cancel, returning the
 * edited BorderModify or null. The constructor keeps the chosen line style and the pending
 * BorderModify in two SimpleModels and hands a MyBorderMM over them to a BorderMgr. The BorderMgr
 * supplies the color, thickness and line style controls and the side toggle actions. Toggle
 * actions rewrite both models. Line edits rewrite the style model and are forwarded to the
 * caller's BorderMM. The preview reads the modify model, so it follows every toggle.
 */
using ocean.common;
using ocean.models;
using static elmevio.logic.intf.appliers.ConfigCmd;
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.resources;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.lang;

namespace elmevio.ui.appLogic.mgrs{

public class BorderStyleDialog {
	
	private readonly Panel/*!*/ mainPanel;
	
	private readonly CompsFactory/*!*/ cFactory;
	
	/// <summary>
	/// Holds the current BdStyle, starting from selLine. Its model drives the BorderMgr controls,
	/// and toggles rebuild it from the pending BorderModify.
	/// </summary>
	private readonly SimpleModel/*!*/ borderSM;
	
	/// <summary>
	/// Holds the pending BorderModify, starting from the caller's value. It is read when OK is
	/// pressed and feeds the border preview.
	/// </summary>
	private readonly SimpleModel/*!*/ modifySM;
	
	private readonly Dictionary/*!*/ dictionary;
	
	/// <summary>
	/// Shared no-op callback, passed to the BorderMgr and to every toolbar button.
	/// </summary>
	private static readonly Proc/*!*/ EMPTY_PROC= new EmptyProc();
	
	public virtual Panel/*!*/ getPanel() {
		return mainPanel;
	}
	
	public  BorderStyleDialog(ParentComp/*!*/ pc, BorderModify/*!*/ mod, BdStyle/*!*/ selLine,
		BorderMM borderStyleMM, CompsFactory/*!*/ cFactory, ElmevioCompsFactory/*!*/  gFactory,
		ErrorDialog/*!*/ dialog, Dictionary/*!*/ dictionary, Model/*!*/ userColorM, MMIntf/*!*/ configMM) {
		
		this.cFactory= cFactory;
		this.dictionary= dictionary;
		
		// A constant TRUE model, so the value passed to BorderMgr as sensM never changes.
		Model/*!*/ sensM= new ConstModel(java.lang.Boolean.TRUE);
		
		borderSM= new SimpleModel(selLine);
		modifySM= new SimpleModel(mod);
		
		// Routes the manager's edits into this dialog's two models instead of applying them
		// directly. Line changes still reach borderStyleMM as well.
		BorderMM borderMM= new MyBorderMM(borderSM, modifySM, borderStyleMM);
		
		BorderMgr/*!*/ eMgr= new BorderMgr(pc, cFactory, gFactory, null, borderSM.getModel(), borderMM, sensM, EMPTY_PROC, dialog, dictionary, userColorM, configMM);
		
		Panel colorPanel= FrameworkCreator.createPanel(new UniLayout(1, 0, 10, 2));
		addToPanel(colorPanel, createTextLabel(cFactory, dictionary.getColorName()));
		addToPanel(colorPanel, eMgr.createColorControl(100));
		
		addToPanel(colorPanel, createTextLabel(cFactory, dictionary.getThickName()));
		addToPanel(colorPanel, eMgr.createThicknessControl());

		addToPanel(colorPanel, createTextLabel(cFactory, dictionary.getStyleName()));
		addToPanel(colorPanel, eMgr.createLineStyleListControl(true));
		
		// Etched frame drawn around the preview area.
		PanelBorder/*!*/ loweredEtched= PanelBorder.createValue(
			BorderValue.create(BorderType.createLoweredEtched(),
				Insets.create(5, 5, 9, 9), Insets.create(0, 0, 0, 0)));
			
		// Grid with the left/center/right toggles on top, the top/middle/bottom toggles on the
		// left, outer/inner on the bottom and the border view in the center.
		Panel/*!*/ lBorder= FrameworkCreator.createPanel(new GridLayout());
		
		Panel/*!*/ lButtons= FrameworkCreator.createPanel(new TableLayout(3));
		addToPanel(lButtons, createButton(cFactory, eMgr.leftDialogBorderAction));
		addToPanel(lButtons, createButton(cFactory, eMgr.vertDialogBorderAction));
		addToPanel(lButtons, createButton(cFactory, eMgr.rightDialogBorderAction));
		
		addPtoP(lButtons, GridLocation.createTop(), lBorder);
		
		Panel/*!*/ tButtons= FrameworkCreator.createPanel(new TableLayout(1));
		addToPanel(tButtons, createButton(cFactory, eMgr.topDialogBorderAction));
		addToPanel(tButtons, createButton(cFactory, eMgr.horizDialogBorderAction));
		addToPanel(tButtons, createButton(cFactory, eMgr.bottomDialogBorderAction));
		
		addPtoP(tButtons, GridLocation.createLeft(), lBorder);
		
		Panel/*!*/ rButtons= FrameworkCreator.createPanel(new TableLayout(2));
		addToPanel(rButtons, createButton(cFactory, eMgr.outerDialogBordersAction));
		addToPanel(rButtons, createButton(cFactory, eMgr.innerDialogBordersAction));
		
		addPtoP(rButtons, GridLocation.createBottom(), lBorder);
		
		// Bound to modifySM's model, so each toggle is reflected in the preview.
		CompHandle/*!*/ isLineView= gFactory.createBorderView(modifySM.getModel(), Config.BORDER_VIEW_SIZE);
		addToPanel(isLineView, GridLocation.createCenter(), lBorder);
		
		Panel/*!*/ lPanel= FrameworkCreator.createPanelWithBorder(loweredEtched, new GridLayout());
		
		CompHandle/*!*/ lPreview= createTextLabel(cFactory, dictionary.getPreviewLabel());
		addToPanel(lPreview, GridLocation.createTop(), lPanel);
		addPtoP(lBorder, GridLocation.createCenter(), lPanel);
		
		// Places the line controls and the framed preview side by side.
		mainPanel= FrameworkCreator.createPanel(new UniLayout(2, 0, 10, 5));
		
		addToPanel(mainPanel, colorPanel.getHandle());
		addToPanel(mainPanel, lPanel.getHandle());
	}
	
	private static CompHandle/*!*/ createButton(CompsFactory/*!*/ cFactory, Action/*!*/ action) {
		return cFactory.createToolbarButton(action, EMPTY_PROC);
	}
	
	private static CompHandle/*!*/ createTextLabel(CompsFactory/*!*/ cFactory, Model/*!*/ textM) {
		return cFactory.createTextLabel(textM);
	}
	
	/// <summary>
	/// Adds the whole source panel, through its handle, at a grid cell of destination.
	/// </summary>
	private static void addPtoP(Panel/*!*/ source, GridLocation/*!*/ loc, Panel/*!*/ destination) {
		destination.add(source.getHandle(), GridLayout.createLocation(loc));
	}
	
	private static void addToPanel(Panel/*!*/ panel, CompHandle/*!*/ handle) {
		panel.add(handle, ImmOption.createNone());
	}
	
	private static void addToPanel(CompHandle/*!*/ handle, GridLocation/*!*/ location, Panel/*!*/ panel) {
		panel.add(handle, GridLayout.createLocation(location));
	}
	
	/// <summary>
	/// Builds a new dialog on each call, so both models start from mod and selLine and nothing
	/// carries over between calls.
	/// </summary>
	public static BorderModify tryShow(ParentComp/*!*/ pc, CompsFactory/*!*/ cFactory, ElmevioCompsFactory/*!*/ gFactory,
			ErrorDialog/*!*/ errDialog, BorderModify mod, BdStyle/*!*/ selLine,
			BorderMM borderStyleMM, Dictionary/*!*/ dictionary, Model/*!*/ userColorM, MMIntf/*!*/ configMM) {
		
		BorderStyleDialog/*!*/ bdDialog= new BorderStyleDialog(pc, mod, selLine, borderStyleMM, cFactory, gFactory, errDialog, dictionary, userColorM, configMM);
		
		return bdDialog.tryShow(pc, mod);
		}
	
	/// <summary>
	/// The button set is built from an empty set, adding OK and then CANCEL. The result is then
	/// mapped against the starting value.
	/// </summary>
	private BorderModify tryShow(ParentComp/*!*/ pc, BorderModify/*!*/ init) {
		MsgBoxButtons buttonSet= MsgBoxButtons.EMPTY;
		buttonSet= buttonSet.add(MsgBoxButton.createOK());
		buttonSet= buttonSet.add(MsgBoxButton.createCANCEL());
		
		MsgBoxResult result= CustomMsgBox.show(pc, cFactory, dictionary.getBorderDialogName(), mainPanel.getHandle(), buttonSet, dictionary);
		
		return tryCheckResult(init, result, modifySM);
	}
	
	/// <summary>
	/// Lets a result obtained outside tryShow be mapped against this dialog's pending modification.
	/// </summary>
	public virtual BorderModify tryCheckResult(BorderModify/*!*/ init, MsgBoxResult/*!*/ result) {
		return tryCheckResult(init, result, modifySM);
	}
	
	/// <summary>
	/// OK returns the edited BorderModify, or null when it equals init, so callers apply nothing
	/// for an unchanged border. The other recognised results all give null. Any other result goes
	/// to Err.errM and is thrown.
	/// </summary>
	private static BorderModify tryCheckResult(BorderModify/*!*/ init, MsgBoxResult result,
			SimpleModel/*!*/ modifySM) {
		if (result.isOK()) {
			BorderModify/*!*/ res= (BorderModify)modifySM.get();
			return res.Equals(init) ? (BorderModify)null : res;
			}
		else if (result.isCANCEL() || result.isNO() ||
				result.isYES() || result.isAPPLY() || result.isDialogCancel()) {
			return (BorderModify)null;
			}
		else {
			throw Err.errM(result);
			}
		}
	
	/// <summary>
	/// Equal when both are the same reference, including both null. Unequal when exactly one is
	/// null. Otherwise Equals decides.
	/// </summary>
	private static bool isEquals(RSBorderLine/*!*/ line1, RSBorderLine/*!*/ line2) {
		return (object)line1 == (object)line2 ? true : (object)line1 == null || (object)line2 == null ?
			false : line1.Equals(line2);
		}
	
	/// <summary>
	/// BorderMM that keeps edits inside the dialog. It updates the style and modify models under
	/// one monitor, so each read, change and write of them happens as a unit.
	/// </summary>
	private class MyBorderMM : BorderMM {
		//--------------
		//-----fields---
		//--------------
		private readonly Monitor @lock;
		
		private readonly SimpleModel/*!*/ borderSM;
		
		private readonly SimpleModel/*!*/ modifySM;
		
		/// <summary>
		/// The value written to switch a side off: a None line style of zero length.
		/// </summary>
		private static readonly RSBorderLine/*!*/ noneBorder= RSBorderLine.create(LineStyle.createNone(), Length.createMM(0), elmevio.reportschema.@base.Color.createColor("#000000"));
		
		private readonly BorderMM/*!*/ borderStyleMM;
		
		//-------------------
		//-----constructors---
		//-------------------
		public MyBorderMM(SimpleModel/*!*/ borderSM, SimpleModel/*!*/ modifySM,
				BorderMM/*!*/ borderStyleMM) {
			//--
			this.@lock= new Monitor();
			this.borderSM= borderSM;
			this.modifySM= modifySM;
			this.borderStyleMM= borderStyleMM;
			}
		//---------------------------
		//-----method implementation--
		//---------------------------
		public virtual void modifyBorder(BorderModify mod) {
			lock (@lock) {
				Err.err("Recursive invoke, this dialog make modification on border");
				}
			}
		
		/// <summary>
		/// Copies only the parts the modification carries onto the current line. For example, a
		/// modify with only a color keeps the thickness and style and changes the color.
		/// </summary>
		public virtual void changeBorderLine(BorderLineModify modify) {
			lock (@lock) {
				BdStyle/*!*/ style= (BdStyle)borderSM.get();
				BorderLine/*!*/ bdLine= style.getBdLine();
				
				if (modify.tryGetColor() != null) {
					bdLine= bdLine.setColor(modify.tryGetColor());
				}
				if (modify.tryGetThickness() != null) {
					bdLine= bdLine.setThickness(modify.tryGetThickness());
				}
				if (modify.tryGetLineStyle() != null) {
					bdLine= bdLine.setLineStyle(modify.tryGetLineStyle());
				}

				style= style.setBdLine(bdLine);
				borderSM.set(style);
			}
			// Forwarded after the lock is released, so the outer BorderMM is not called while the
			// monitor is held.
			borderStyleMM.changeBorderLine(modify);
			}
		
		/// <summary>
		/// A side counts as absent when it is null or has the None style. Dashed, dot-dash, dotted
		/// and solid count as present. Any other style raises Err.err.
		/// </summary>
		private bool none(RSBorderLine bdOrNull/*?*/) {
			if (bdOrNull == null) {
				return true;
				}
			
			LineStyle/*!*/ style= bdOrNull.getLineStyle();
			if (style.isDashed() || style.isDotdash() || style.isDotted() || style.isSolid()) {
				return false;
				}
			else if (style.isNone()) {
				return true;
				}
			else {
				throw Err.err();
				}
			}
		
		/// <summary>
		/// Flips one side, or a group of sides, between the current line and noneBorder. It then
		/// rebuilds the style model from the result.
		/// </summary>
		public virtual void toggleBorder(BorderQualifier qualifier) {
			lock (@lock) {
				BorderModify/*!*/ mod= (BorderModify)modifySM.get();
				BdStyle/*!*/ style= (BdStyle)borderSM.get();
				// Toggling a side on uses the color, thickness and style currently selected in the
				// controls.
				RSBorderLine/*!*/ currLine= convert(style.getBdLine());
				if (qualifier.isOuter()) {
					// If any one of the four sides is absent, all four get the current line. Only
					// when all four are present are they all cleared. For example, left and top
					// present with right null makes anyBorderAbsent true, and all four sides are
					// set.
					bool anyBorderAbsent= none(mod.tryGetLeft()) || none(mod.tryGetRight()) || none(mod.tryGetTop()) || none(mod.tryGetBottom());
					
					mod= mod.setLeft(anyBorderAbsent ? currLine : noneBorder);
					mod= mod.setRight(anyBorderAbsent ? currLine : noneBorder);
					mod= mod.setTop(anyBorderAbsent ? currLine : noneBorder);
					mod= mod.setBottom(anyBorderAbsent ? currLine : noneBorder);
					}
				else if (qualifier.isLeft()) {
					bool absent= none(mod.tryGetLeft());
					mod= mod.setLeft(absent ? currLine : noneBorder);
					}
				else if (qualifier.isRight()) {
					bool absent= none(mod.tryGetRight());
					mod= mod.setRight(absent ? currLine : noneBorder);
					}
				else if (qualifier.isTop()) {
					bool absent= none(mod.tryGetTop());
					mod= mod.setTop(absent ? currLine : noneBorder);
					}
				else if (qualifier.isBottom()) {
					bool absent= none(mod.tryGetBottom());
					mod= mod.setBottom(absent ? currLine : noneBorder);
					}
				else if (qualifier.isInner()) {
					// The same all-or-nothing rule as for the outer sides, applied to the two
					// inner lines.
					bool anyBorderAbsent= none(mod.tryGetMiddle()) || none(mod.tryGetCenter());
					
					mod= mod.setCenter(anyBorderAbsent ? currLine : noneBorder);
					mod= mod.setMiddle(anyBorderAbsent ? currLine : noneBorder);
					}
				else if (qualifier.isVertInner()) {
					bool absent= none(mod.tryGetCenter());
					mod= mod.setCenter(absent ? currLine : noneBorder);
					}
				else if (qualifier.isHorizInner()) {
					bool absent= none(mod.tryGetMiddle());
					mod= mod.setMiddle(absent ? currLine : noneBorder);
					}
				else {
					// For an unknown qualifier, mod stays unchanged and is still stored below.
					Err.err("Can't recognize qualifier = " + qualifier);
					}
				
				// The style is rebuilt from the sides while the selected line is kept, so the
				// controls keep showing it. Both models are set inside the lock.
				borderSM.set(calcBdStyle(mod, style.getBdLine()));
				modifySM.set(mod);
			}
			}
		
		/// <summary>
		/// Starts from a style with all six sides null and the given line. It then sets each side
		/// the modification defines. Middle maps to the horizontal inner line and center to the
		/// vertical inner line.
		/// </summary>
		private BdStyle/*!*/ calcBdStyle(BorderModify/*!*/ mod, BorderLine line) {
			BdStyle/*!*/ result= BdStyle.create((BorderLine)null, (BorderLine)null, (BorderLine)null, (BorderLine)null, (BorderLine)null, (BorderLine)null, line);
			
			RSBorderLine/*?*/ topLine= mod.tryGetTop();
			if (topLine != null) {
				result= result.setTop(reconvert(topLine));
				}
			
			RSBorderLine/*?*/ bottLine= mod.tryGetBottom();
			if (bottLine != null) {
				result= result.setBottom(reconvert(bottLine));
				}
			
			RSBorderLine/*?*/ leftLine= mod.tryGetLeft();
			if (leftLine != null) {
				result= result.setLeft(reconvert(leftLine));
				}
			
			RSBorderLine/*?*/ rightLine= mod.tryGetRight();
			if (rightLine != null) {
				result= result.setRight(reconvert(rightLine));
				}
			
			RSBorderLine/*?*/ horizLine= mod.tryGetMiddle();
			if (horizLine != null) {
				result= result.setHorizInner(reconvert(horizLine));
				}
			
			RSBorderLine/*?*/ vertLine= mod.tryGetCenter();
			if (vertLine != null) {
				result= result.setVertInner(reconvert(vertLine));
				}
			
			return result;
			}

		/// <summary>
		/// Copies style, thickness and color field by field into the schema line type.
		/// </summary>
		private static RSBorderLine/*!*/ convert(BorderLine/*!*/ bline) {
			return RSBorderLine.create(bline.getLineStyle(), bline.getThickness(), bline.getColor());
			}

		/// <summary>
		/// The inverse of convert, copying the same three fields back.
		/// </summary>
		private static BorderLine/*!*/ reconvert(RSBorderLine/*!*/ rsline) {
			return BorderLine.create(rsline.getLineStyle(), rsline.getThickness(), rsline.getColor());
			}
		}
	
	/// <summary>
	/// Proc whose run does nothing.
	/// </summary>
	public class EmptyProc:Proc {
		public virtual void run() {}
		
		public EmptyProc() {}
		}

}
}
