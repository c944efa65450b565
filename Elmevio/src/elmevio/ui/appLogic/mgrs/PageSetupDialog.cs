/*
 * Edits the open report's page size, orientation and margins. The current values are formatted as
 * millimetre text into SimpleModels, and the form is shown again until every field parses or the
 * user cancels. A valid result becomes a PageSetup that keeps the report's header and footer
 * spaces and whether its first and last special headers exist. That PageSetup is sent through
 * changePageSetup.
 */
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.ui.framework;
using elmevio.ui.lang;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// File › Page setup: the page size and orientation and the four page margins, in
	/// millimetres; a new orientation turns the page. The header and footer spaces and the special
	/// headers stay as they are.
	/// </summary>
	public class PageSetupDialog
	{
		public static void tryShowAndApply(AppComp app)
		{
			DocumentLogicState state = ((LogicDoc)app.getLogicDocM().get()).getDocumentLogicState();
			// Without a loaded report the dialog is not shown at all.
			if (!state.isLogic()) {
				return;
			}
			ReportSchema rs = state.asLogic().getState().getReport();
			Dictionary d = app.getDictionary();
			PageDim dim = rs.getPageSize();
			RSMargin m = rs.getMargin();
			// Each field model holds text made by printMm with the dictionary, so the user edits
			// strings that tryParseMm reads back.
			SimpleModel wSM = new SimpleModel(FormDialogHelper.printMm(dim.getWidth(), d));
			SimpleModel hSM = new SimpleModel(FormDialogHelper.printMm(dim.getHeight(), d));
			// The orientation model holds TRUE for portrait and FALSE for landscape, matching the
			// values of the two radio choices.
			SimpleModel portraitSM = new SimpleModel(dim.getOrient().isPortrait() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
			SimpleModel lSM = new SimpleModel(FormDialogHelper.printMm(m.getLeft(), d));
			SimpleModel rSM = new SimpleModel(FormDialogHelper.printMm(m.getRight(), d));
			SimpleModel tSM = new SimpleModel(FormDialogHelper.printMm(m.getTop(), d));
			SimpleModel bSM = new SimpleModel(FormDialogHelper.printMm(m.getBottom(), d));
			Panel form = FormDialogHelper.createForm();
			FormDialogHelper.addText(form, app.getCFactory(), d.getPageWidth(), wSM);
			FormDialogHelper.addText(form, app.getCFactory(), d.getPageHeight(), hSM);
			FormDialogHelper.addChoice(form, app.getCFactory(), d.getPagePortraitOrient(), portraitSM, java.lang.Boolean.TRUE);
			FormDialogHelper.addChoice(form, app.getCFactory(), d.getPageLandscapeOrient(), portraitSM, java.lang.Boolean.FALSE);
			FormDialogHelper.addText(form, app.getCFactory(), d.getLeft(), lSM);
			FormDialogHelper.addText(form, app.getCFactory(), d.getRight(), rSM);
			FormDialogHelper.addText(form, app.getCFactory(), d.getTop(), tSM);
			FormDialogHelper.addText(form, app.getCFactory(), d.getBottom(), bSM);
			// Each OK parses all six fields. If any field fails, the error is shown and the form
			// opens again with the user's text still in the models. Cancel ends the loop with no
			// change.
			while (FormDialogHelper.show(app.getParentComp(), app.getCFactory(), d.getPageSetupDialogName(), form, d)) {
				Length w = FormDialogHelper.tryParseMm(wSM, d);
				Length h = FormDialogHelper.tryParseMm(hSM, d);
				Length l = FormDialogHelper.tryParseMm(lSM, d);
				Length r = FormDialogHelper.tryParseMm(rSM, d);
				Length t = FormDialogHelper.tryParseMm(tSM, d);
				Length b = FormDialogHelper.tryParseMm(bSM, d);
				// tryParseMm gives null for text it cannot parse, and one bad field rejects the
				// whole form.
				if (w == null || h == null || l == null || r == null || t == null || b == null) {
					FormDialogHelper.showError(app.getParentComp(), app.getCFactory(), d.getPageSetupDialogName(), d.getPageSetupHeader(), d);
					continue;
				}
				RSPageOrient orient = ((java.lang.Boolean)portraitSM.get()).booleanValue() ? RSPageOrient.createPortrait() : RSPageOrient.createLandscape();
				// A change of orientation turns the page: its sides swap unless they were typed
				// turned already. Layout, PDF and print take the width and height as they stand.
				if (!orient.eq(dim.getOrient()) && orient.isLandscape() == LengthHelper.calcLogPx(w) < LengthHelper.calcLogPx(h)) {
					// Example: a 210 × 297 portrait page switched to landscape has width below
					// height, so the sides swap to 297 × 210. If 297 × 210 had already been typed,
					// the condition is false and the sizes stay.
					Length turned = w;
					w = h;
					h = turned;
				}
				// The headers come from the report as it was before the dialog. Their top and
				// bottom spaces and the presence of the first and last special headers pass into
				// the new setup unchanged.
				RSReportHeaders headers = rs.getHeaders();
				PageSetup setup = PageSetup.create(PageDim.create(w, h, orient), RSMargin.create(l, r, t, b),
					HeaderFooterStyle.create(headers.getTopSpace(), headers.getBottomSpace()),
					SpecialHeadersPresence.create(headers.tryGetFirst() != null, headers.tryGetLast() != null));
				app.getLogicMM().changePageSetup(setup);
				return;
			}
		}
	}
}
