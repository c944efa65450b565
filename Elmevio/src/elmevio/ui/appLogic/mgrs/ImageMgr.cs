/*
 * Builds a menu action that opens an image size dialog and applies the chosen scale to the current
 * logic. The action is enabled only while the enabled-state model reports an image, through a
 * filter model. Running the action goes through a Proc wrapper that calls back into this manager.
 * The handler reads the current logic, works out the page area inside the margins in centimetres,
 * and shows the dialog until the user confirms or cancels.
 */
using ocean.common;
using ocean.models;

using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework.types;
using elmevio.ui.framework;
using elmevio.ui.lang;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.helpers;
using Dim = elmevio.ui.appLogic.mgrs.types.Dim;

namespace elmevio.ui.appLogic.mgrs
{
	public class ImageMgr {

		private readonly Model logicM;
		private readonly LogicCmd.MMIntf logicMM;
		private readonly CompsFactory cFactory;
		private readonly ParentComp parentComp;
		private readonly Dictionary dictionary;
		
		public readonly Action showImageSizeDialogAction;
		private readonly ImageFunc imageFunc;

		public ImageMgr(ParentComp pc, CompsFactory cFactory, Model logicM,
				LogicCmd.MMIntf logicMM, Model actionsEnabledM,
				ImageFunc imageFunc, Dictionary dictionary) {
			this.logicM = logicM;
			this.logicMM = logicMM;
			this.cFactory = cFactory;
			this.parentComp = pc;
			this.dictionary = dictionary;
			this.imageFunc = imageFunc;

			// Built after every field is assigned; the proc keeps this manager and reads those
			// fields only when the action runs.
			this.showImageSizeDialogAction = createImageSizeAction( 
					createShowImageSizeDialogProc(),
					dictionary.getImageScaleAppmenu(),
					isImageModel(actionsEnabledM)
				);
		}
		
		private Action createImageSizeAction(Proc proc, Model createTable,
				Model enabled) {
			
			Shortcut sc = Shortcut.createNone();
			Action a = new Action(proc, ImageOption.createNone(), sc, createTable,
					enabled, (Model) null);
			return a;
		}
		
		private static Model isImageModel(Model actionsEnabledM) {
			Filter filter = new IsImageFilter();
			Model model = new FilterModel(actionsEnabledM, filter);
			return model;
		}

		private Proc createShowImageSizeDialogProc() {
			Proc proc = new ShowImageSizeDialogProc(this);
			return proc;
		}
		
		private void doShowImageSizeDialogProc() {
			LogicOption lop = getLogicOption();
			// With no logic loaded nothing happens. An option that is neither none nor logic
			// throws.
			if (lop.isNone()) {
				return;
			}
			else if (lop.isLogic()) {
				Logic l = lop.asLogic();
				Dim availableSpace = getAvailableSpace(l.getRs());
				ImageSize imageSize = imageFunc.tryGetImageSize();
				Length def0 = LengthHelper.createCm(0.05);
				Length def1 = LengthHelper.createCm(0.05);
				
				// A null image size means no dialog is shown at all.
				if (imageSize != null) {
					bool retry = false;
					// OK and CANCEL set the flag to true to leave the loop, and only OK stores the
					// scale. ERROR leaves it false, so the dialog opens again. Any other result
					// throws.
					while(!retry) {
						// Both 0.05 cm lengths and the available page width and height are passed
						// to the dialog.
						ImageSizeResult res = ImageSizeDialog.show(parentComp,
								cFactory, imageSize, dictionary, def0, def1,
								availableSpace.getWidth(), availableSpace.getHeight()
							);
						
						if (res.isOK()) {
							var scale = res.asOK();
							logicMM.setImageScale(scale);
							retry = true;
						}
						else if (res.isCANCEL()) {
							retry = true;
						}
						else if (res.isERROR()) {
							retry = false;
						}
						else {
							throw Err.errM(res);
						}
					}
				}
			}
			else {
				throw Err.errM(lop);
			}
		}
		
		/// <summary>
		/// Example: a 21 cm wide page with 2 cm left and right margins gives a width of 17 cm. The
		/// result is not clamped, so margins wider than the page give a negative length.
		/// </summary>
		private Dim getAvailableSpace(ReportSchema rs) {
			
			PageDim pageDim = rs.getPageSize();
			RSMargin margin = rs.getMargin();
			
			double pageWidth = LengthHelper.calcCm(pageDim.getWidth());
			double left = LengthHelper.calcCm(margin.getLeft());
			double right = LengthHelper.calcCm(margin.getRight());
			
			double pageHeight = LengthHelper.calcCm(pageDim.getHeight());
			double top =  LengthHelper.calcCm(margin.getTop());
			double bottom = LengthHelper.calcCm(margin.getBottom());
		
			Length width = LengthHelper.createCm(pageWidth-(left+right));
			Length height = LengthHelper.createCm(pageHeight-(top+bottom));
			
			Dim length = Dim.create(width, height);
			return length;
		}
		
		private LogicOption getLogicOption() {
			// The cast throws InvalidCastException if the model holds anything other than an
			// ExtLogic.
			ExtLogic el = (ExtLogic) logicM.get();
			LogicOption res = el.getLogicOption();
			return res;
		}

		public class IsImageFilter : Filter {
			/// <summary>
			/// Turns the is-image option of the enabled actions into a boxed bool, which the filter
			/// model uses as the action's enabled value.
			/// </summary>
			public virtual object filter(object o) {
				Enabled enabled = (Enabled) o;
				var option = enabled.getActions().getIsImage();
				object res = BoolOptionHelper.asBoolean(option);
				return res;
			}
		}

		public class ShowImageSizeDialogProc : Proc {
			private readonly ImageMgr owner;

			public ShowImageSizeDialogProc(ImageMgr owner) {
				this.owner = owner;
			}

			/// <summary>
			/// Called each time the action fires.
			/// </summary>
			public virtual void run() {
				owner.doShowImageSizeDialogProc();
			}
		}
	}
}
