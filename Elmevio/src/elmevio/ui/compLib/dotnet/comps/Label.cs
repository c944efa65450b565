/*
 * Implements a text label whose preferred size follows its text. Both static create overloads go
 * through UIThread.postDlg to a private constructor. Each returns a CompHandle from
 * CompHelper.createHandleWithDisposer, which carries the preferred-size model. The base
 * constructor binds the text model and computes the size into prefSizeSM on every text change. The
 * styled constructor chains to it, then sets the font and binds the foreground and background
 * colour models. All listeners share one MultiDisposer passed to the handle. gotoClose sets
 * disposing so that updates still queued are ignored.
 */
using elmevio.ui.compLib.dotnet.helpers;
using ColorHelper = elmevio.ui.compLib.dotnet.helpers.ColorHelper;
using Dim = elmevio.ui.framework.types.Dim;
using UIThread = elmevio.ui.framework.UIThread;

/**
 * label
 */
namespace elmevio.ui.compLib.dotnet.comps{
   public class Label {

      // static /////////////////////////////////////////////////////////////////////////////////

      private delegate elmevio.ui.framework.CompHandle Create(ocean.models.Model text);

      public static elmevio.ui.framework.CompHandle create(ocean.models.Model text){
         return (elmevio.ui.framework.CompHandle) UIThread.postDlg(new Create(invokeCreate), text);
      }

      private delegate elmevio.ui.framework.CompHandle CreateWithColors(int fontSize,
         ocean.models.Model fgColor, ocean.models.Model bgColor, bool bold,
         ocean.models.Model text, int width, bool multi);

      public static elmevio.ui.framework.CompHandle create(
         int fontSize, ocean.models.Model fgColor, ocean.models.Model bgColor,
         bool bold, ocean.models.Model text, int width, bool multi
      ) {
         return (elmevio.ui.framework.CompHandle) UIThread.postDlg(new CreateWithColors(invokeCreateWithColors),
            fontSize, fgColor, bgColor, bold, text, width, multi);
      }

      private static elmevio.ui.framework.CompHandle invokeCreate(ocean.models.Model text){
         // Width -1 means no fixed width; multi is false, so height is never multiplied.
         return new Label(text, -1, false).getHandle();
      }

      private static elmevio.ui.framework.CompHandle invokeCreateWithColors(int fontSize, ocean.models.Model fgColor, ocean.models.Model bgColor,
         bool bold, ocean.models.Model text, int width, bool multi) {
         return new Label(fontSize, fgColor, bgColor , bold, text, width, multi).getHandle();
      }

      // fields /////////////////////////////////////////////////////////////////////////////////

      private readonly ocean.common.MultiDisposer disposer;
      private readonly ocean.models.Model text;
      private System.Windows.Forms.Label comp;
      /// <summary>
      /// Starts at 1x1 and is set only when a recomputed size differs.
      /// </summary>
      private readonly ocean.models.SimpleModel prefSizeSM;
      private readonly ocean.models.Model bgColorMOrNull;
      private readonly ocean.models.Model fgColorMOrNull;
      /// <summary>
      /// -1 means the label keeps its measured width; any other value fixes the width and may stack
      /// lines.
      /// </summary>
      private readonly int constWidth;
      private readonly bool multi;

      // constructors /////////////////////////////////////////////////////////////////////////////
      private Label(int fontSize, ocean.models.Model fgColor, ocean.models.Model bgColor,
         bool bold, ocean.models.Model text, int width, bool multi):this(text, width, multi) {

         this.bgColorMOrNull = bgColor;
         this.fgColorMOrNull = fgColor;
         System.Drawing.Font baseFont = comp.Font;
         // A fontSize of -1 keeps the default font's size and unit; any other value is a size in
         // pixels. For example, 14 gives a 14-pixel font.
         float size = fontSize == -1 ? baseFont.Size : fontSize;
         System.Drawing.GraphicsUnit unit = fontSize == -1 ? baseFont.Unit : System.Drawing.GraphicsUnit.Pixel;
         baseFont = FontFactory.createFont(baseFont.Name, size, bold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular, unit);
         comp.Font = baseFont;
         // Measured again because the base constructor measured with the default font.
         doTextChanged();

         ocean.common.ProcDispatcher queue = new ocean.common.WinFormsQueue(comp);
         ocean.common.Proc procBg = new ocean.delegates.ProcDelegate(new ocean.delegates.ProcHandler(doBgColorChanged));
         procBg.run();
         // Listeners are added to both colour models, so this overload needs both to be non-null.
         this.disposer.add(bgColor.addListener(queue, procBg));
         ocean.common.Proc procFg = new ocean.delegates.ProcDelegate(new ocean.delegates.ProcHandler(doFgColorChanged));
         procFg.run();
         this.disposer.add(fgColor.addListener(queue, procFg));
      }

      private bool disposing = false;
      private Label(ocean.models.Model text, int width, bool multi){
         // The text model is passed to Err.errN before any use.
         ocean.common.Err.errN(text);
         this.text = text;
         this.multi = multi;
         this.constWidth = width;
         this.comp = new System.Windows.Forms.Label();
         comp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.prefSizeSM = new ocean.models.SimpleModel(Dim.create(1,1));
         this.disposer = new ocean.common.MultiDisposer();

         ocean.common.Proc procD = new ocean.delegates.ProcDelegate(new ocean.delegates.ProcHandler(doTextChanged));
         // Sets the first text and size before the listener is added.
         procD.run();
         ocean.common.ProcDispatcher queue = new ocean.common.WinFormsQueue(comp);
         this.disposer.add(text.addListener(queue, procD));
         CompHelper.initControl(comp);
      }

      private elmevio.ui.framework.CompHandle getHandle(){
         ocean.models.Model mod = prefSizeSM.getModel();

         // gotoClose is passed as the handle's close callback, together with the disposer that
         // holds every listener.
         return CompHelper.createHandleWithDisposer(comp, mod, disposer,
                                                    new CompHelper.GotoClose(this.gotoClose));
      }

      private void gotoClose(){
         disposing = true;
      }

      private void doTextChanged(){
         if (disposing){ return; }
         comp.Text = (string) text.get();
         int width = comp.PreferredWidth;
         int height = comp.PreferredHeight;
         // With a fixed width, n is the estimated line count. For example, a measured width of 250
         // with constWidth 100 gives n = 250/100 + 1 = 3, width 100, and height times 3 if multi.
         // An exact 200 also gives 3.
         if (constWidth != -1) {
            int n = checked(width / constWidth + 1);
            width = constWidth;
            if (multi){
               height = checked(height * n);
            }                
         } else if (width == 0 || height == 0) {
            width = width == 0 ? 1 : width;
            height = height == 0 ? 1 : height;
         }
         Dim prefSize = Dim.create(width, height);
         Dim oldPrefSize = (Dim) this.prefSizeSM.get();
         // An unchanged size leads to no set on the model.
         if (!prefSize.eq(oldPrefSize)) {
            this.prefSizeSM.set(prefSize);
         }
      }

      private void doBgColorChanged(){
         if (disposing){ return; }
         // Null on the text-only path, where the colour fields are never assigned.
         if (bgColorMOrNull != null){
            elmevio.ui.compLib.types.Color color = (elmevio.ui.compLib.types.Color)bgColorMOrNull.get();
            comp.BackColor = ColorHelper.toColor(color);
         }
      }

      private void doFgColorChanged(){
         if (disposing){ return; }
         if (fgColorMOrNull != null){
            elmevio.ui.compLib.types.Color color = (elmevio.ui.compLib.types.Color) fgColorMOrNull.get();
            comp.ForeColor = ColorHelper.toColor(color);
         }
      }
   }
}
