/*
 * Shows width and height boxes prefilled from the image's current scale in centimetres, one
 * OK/Cancel box per call. On OK both texts are parsed and checked against their bounds. The width
 * is checked first, so when both are wrong only the width error is shown. Any failure returns
 * ERROR after the error message; valid sizes return OK with a new ImageScale. Cancel or closing
 * returns CANCEL, and any other button throws.
 */
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.helpers.types;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Asks for the width and height of an image, in centimetres. OK with sizes between the minimum
	/// and the room the page leaves gives the new scale; OK with any other text shows why and gives
	/// ERROR, so the caller opens the dialog again.
	/// </summary>
	public class ImageSizeDialog
	{
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly SimpleModel widthSM;
		private readonly SimpleModel heightSM;
		/// <summary>
		/// Taken from the dictionary and used for both printing and parsing, so the prefilled text
		/// parses back to the same length.
		/// </summary>
		private readonly char decimalPoint;

		private ImageSizeDialog(CompsFactory cFactory, ImageSize imageSize, Dictionary dictionary)
		{
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			// Only the first character of the dictionary text is used as the separator.
			this.decimalPoint = ((string) dictionary.getDecimalPoint().get())[0];
			ImageScale scale = imageSize.getScale();
			this.widthSM = new SimpleModel(print(scale.getHorizontalSize()));
			this.heightSM = new SimpleModel(print(scale.getVerticalSize()));
		}

		public static ImageSizeResult show(ParentComp pc, CompsFactory cFactory, ImageSize imageSize, Dictionary dictionary, Length minWidth, Length minHeight, Length maxWidth, Length maxHeight)
		{
			ImageSizeDialog dialog = new ImageSizeDialog(cFactory, imageSize, dictionary);
			ImageSizeResult rval = dialog.show(pc, minWidth, minHeight, maxWidth, maxHeight);
			return rval;
		}

		private string print(Length length)
		{
			string rval = LengthInterpreter.printWithoutUnit(length, LengthUnit.createCentimiter(), decimalPoint);
			return rval;
		}

		private ImageSizeResult show(ParentComp pc, Length minWidth, Length minHeight, Length maxWidth, Length maxHeight)
		{
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			Panel fields = FrameworkCreator.createPanel(new UniLayout(3, 0, 5, 5));
			string unit = LengthInterpreter.printUnit(LengthUnit.createCentimiter());
			CompsHelper.addToPanel(fields, cFactory.createTextLabel(dictionary.getImageSizeWidth()));
			// Each box writes straight into its model, which is read only after the box closes.
			CompsHelper.addToPanel(fields, cFactory.createTextBox(1, 10, widthSM.getModel(), widthSM.getSetter(), enabled));
			CompsHelper.addToPanel(fields, cFactory.createTextLabel(new ConstModel(unit)));
			CompsHelper.addToPanel(fields, cFactory.createTextLabel(dictionary.getImageSizeHeight()));
			CompsHelper.addToPanel(fields, cFactory.createTextBox(1, 10, heightSM.getModel(), heightSM.getSetter(), enabled));
			CompsHelper.addToPanel(fields, cFactory.createTextLabel(new ConstModel(unit)));
			Panel main = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 10));
			CompsHelper.addToPanel(main, cFactory.createTextLabel(dictionary.getImageSizeHeader()));
			CompsHelper.addToPanel(main, fields.getHandle());

			MsgBoxResult r = CustomMsgBox.show(pc, cFactory, dictionary.getImageSizeDialogTitle(), main.getHandle(), ButtonsConsts.OK_CANCEL, dictionary);
			ImageSizeResult rval;
			if (r.isOK())
			{
				// Both lengths are parsed before either is checked. A null result means unparsable
				// text or a value outside the bounds.
				Length width = tryGetLength((string) widthSM.get(), minWidth, maxWidth);
				Length height = tryGetLength((string) heightSM.get(), minHeight, maxHeight);
				// Width is checked first, so only one error message is shown even when both fields
				// are wrong.
				if (width == null)
				{
					showError(pc, dictionary.getImageSizeWrongWidth(getBounds(minWidth, maxWidth)));
					rval = ImageSizeResult.createERROR();
				}
				else if (height == null)
				{
					showError(pc, dictionary.getImageSizeWrongHeight(getBounds(minHeight, maxHeight)));
					rval = ImageSizeResult.createERROR();
				}
				else
				{
					rval = ImageSizeResult.createOK(ImageScale.create(width, height));
				}
			}
			else if (r.isCANCEL() || r.isDialogCancel())
			{
				rval = ImageSizeResult.createCANCEL();
			}
			else
			{
				throw Err.errM(r);
			}
			return rval;
		}

		private Model[] getBounds(Length min, Length max)
		{
			string unit = " " + LengthInterpreter.printUnit(LengthUnit.createCentimiter());
			// The minimum and maximum in centimetres, each followed by a space and the unit, fill
			// the error message.
			Model[] rval = new Model[] { new ConstModel(print(min) + unit), new ConstModel(print(max) + unit) };
			return rval;
		}

		private Length tryGetLength(string text, Length min, Length max)
		{
			Length rval = LengthInterpreter.tryParse(text, LengthUnit.createCentimiter(), decimalPoint);
			// Bounds are inclusive and compared in logical pixels. A width exactly equal to
			// maxWidth is accepted, and unparsable text stays null.
			if (rval != null && (LengthHelper.calcLogPx(rval) < LengthHelper.calcLogPx(min) || LengthHelper.calcLogPx(rval) > LengthHelper.calcLogPx(max)))
			{
				rval = null;
			}
			return rval;
		}

		private void showError(ParentComp pc, Model textM)
		{
			MsgBox.getInformMsgBox(cFactory, dictionary).showError(pc, dictionary.getImageSizeDialogTitle(), (string) textM.get());
		}
	}
}
