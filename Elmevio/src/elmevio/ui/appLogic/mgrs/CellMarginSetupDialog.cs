/*
 * Builds a four-field margin form over SimpleModels that hold the margins as millimetre text,
 * shows it in an OK/Cancel box, and turns the text back into lengths only after the box closes.
 * The static show builds the instance, and its constructor fills each field from the current
 * margins. The instance show lays out the form, reads the button, and calls tryGet on every field
 * against maxX or maxY. The first failing field, in the order left, right, top, bottom, decides
 * which message is shown.
 */
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.helpers.types;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// The cell margins dialog: left, right, top and bottom, in millimetres. OK with margins from
	/// zero up to the given maximum (horizontal for left and right, vertical for top and bottom)
	/// gives them; a margin out of range is named to the user, and that, like Cancel, gives the
	/// error result, which leaves the cells as they were.
	/// </summary>
	public class CellMarginSetupDialog
	{
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly char decimalPoint;
		private readonly SimpleModel leftSM;
		private readonly SimpleModel rightSM;
		private readonly SimpleModel topSM;
		private readonly SimpleModel bottomSM;

		private CellMarginSetupDialog(CompsFactory cFactory, RSMargin margins, Dictionary dictionary)
		{
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			// Only the first character of the dictionary's decimal-point string is kept, and print
			// and tryGet both use it, so a margin printed here parses back with the same
			// separator.
			this.decimalPoint = ((string) dictionary.getDecimalPoint().get())[0];
			// Each field starts as millimetre text with no unit, because addField shows the unit
			// in its own label beside the box.
			this.leftSM = new SimpleModel(print(margins.getLeft()));
			this.rightSM = new SimpleModel(print(margins.getRight()));
			this.topSM = new SimpleModel(print(margins.getTop()));
			this.bottomSM = new SimpleModel(print(margins.getBottom()));
		}

		/// <summary>
		/// Returns what the instance show returns; the margins passed in are the base that the new
		/// values are set on.
		/// </summary>
		public static RSMarginResult show(ParentComp pc, CompsFactory cFactory, RSMargin margins, Length maxX, Length maxY, Dictionary dictionary)
		{
			CellMarginSetupDialog dialog = new CellMarginSetupDialog(cFactory, margins, dictionary);
			RSMarginResult rval = dialog.show(pc, margins, maxX, maxY);
			return rval;
		}

		private string print(Length length)
		{
			return LengthInterpreter.printWithoutUnit(length, LengthUnit.createMilimeter(), decimalPoint);
		}

		private RSMarginResult show(ParentComp pc, RSMargin margins, Length maxX, Length maxY)
		{
			// addField adds three components for each margin (label, text box, unit label), and
			// there are four margins.
			Panel fields = FrameworkCreator.createPanel(new UniLayout(3, 0, 5, 5));
			addField(fields, dictionary.getLeft(), leftSM);
			addField(fields, dictionary.getRight(), rightSM);
			addField(fields, dictionary.getTop(), topSM);
			addField(fields, dictionary.getBottom(), bottomSM);
			Panel main = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 10));
			CompsHelper.addToPanel(main, cFactory.createTextLabel(dictionary.getCellMarginDialogMsg()));
			CompsHelper.addToPanel(main, fields.getHandle());

			MsgBoxResult r = CustomMsgBox.show(pc, cFactory, dictionary.getCellMarginDialogTitle(), main.getHandle(), ButtonsConsts.OK_CANCEL, dictionary);
			RSMarginResult rval;
			if (r.isOK())
			{
				// All four fields are parsed before any is checked, so tryGet runs for each field
				// even after an earlier one has failed; left and right are bounded by maxX, top
				// and bottom by maxY.
				Length left = tryGet(leftSM, maxX);
				Length right = tryGet(rightSM, maxX);
				Length top = tryGet(topSM, maxY);
				Length bottom = tryGet(bottomSM, maxY);
				// Only the first bad field is reported: with left valid and both right and bottom
				// out of range, the message names right alone.
				Model errorOrNull = left == null ? dictionary.getInvalidLeftMargin()
					: right == null ? dictionary.getInvalidRightMargin()
					: top == null ? dictionary.getInvalidTopMargin()
					: bottom == null ? dictionary.getInvalidBottomMargin() : null;
				if (errorOrNull == null)
				{
					rval = RSMarginResult.createResult(margins.setLeft(left).setRight(right).setTop(top).setBottom(bottom));
				}
				else
				{
					MsgBox.getInformMsgBox(cFactory, dictionary).showError(pc, dictionary.getCellMarginDialogTitle(), (string) errorOrNull.get());
					rval = RSMarginResult.createError();
				}
			}
			else if (r.isCANCEL() || r.isDialogCancel())
			{
				rval = RSMarginResult.createError();
			}
			else
			{
				// A result other than OK, Cancel or closing the box is unexpected and ends in a
				// throw.
				throw Err.errM(r);
			}
			return rval;
		}

		private void addField(Panel panel, Model labelM, SimpleModel sm)
		{
			// The margin boxes are always enabled.
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			CompsHelper.addToPanel(panel, cFactory.createTextLabel(labelM));
			CompsHelper.addToPanel(panel, cFactory.createTextBox(1, 8, sm.getModel(), sm.getSetter(), enabled));
			CompsHelper.addToPanel(panel, cFactory.createTextLabel(new ConstModel(LengthInterpreter.printUnit(LengthUnit.createMilimeter()))));
		}

		/// <summary>
		/// Returns null both when the text does not parse and when the value is out of range. The
		/// range check compares logical pixels from LengthHelper.calcLogPx, so 0 and a value equal
		/// to max are kept, and a negative value or one above max is refused.
		/// </summary>
		private Length tryGet(SimpleModel sm, Length max)
		{
			Length rval = LengthInterpreter.tryParse((string) sm.get(), LengthUnit.createMilimeter(), decimalPoint);
			if (rval != null && (LengthHelper.calcLogPx(rval) < 0 || LengthHelper.calcLogPx(rval) > LengthHelper.calcLogPx(max)))
			{
				rval = null;
			}
			return rval;
		}
	}
}
