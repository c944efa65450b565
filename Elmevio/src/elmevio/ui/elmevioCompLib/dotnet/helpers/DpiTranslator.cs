namespace elmevio.ui.elmevioCompLib.dotnet.helpers
{
   ///<summary>
   /// DPI Translator for computer/printer.
   ///</summary>
   public class DpiTranslator
   {
      /// <summary>
      /// dpi is in logical units per inch; resolution is in device pixels per inch.
      /// </summary>
      private readonly float dpi;
      private readonly float resolution;

      ///<summary>
      /// Make translator with resolution = 96.
      ///</summary>
      public DpiTranslator(float dpi)
      {
         this.dpi = dpi;
         this.resolution = 96;
      }

      ///<summary>
      /// Make translator with given resolution.
      ///</summary>
      public DpiTranslator(float dpi, float resolution)
      {
         this.dpi = dpi;
         this.resolution = resolution;
      }

      ///<summary>
      /// Computes Px from Cm.
      ///</summary>
      public float GetPxFromCm(float cm)
      {
         // Uses 2.54 cm per inch; at resolution 96, 1 cm is about 37.8 px.
         return (cm * resolution) / 2.54f;
      }

      ///<summary>
      /// Computes Px from logical Px.
      ///</summary>
      public float GetPx(float logPx)
      {
         // For example, dpi 96 and resolution 600 turn 96 logical px into 600 px. GetLogPx is the
         // inverse. A dpi of 0 gives Infinity or NaN rather than an exception.
         return (logPx * resolution) / dpi;
      }

      ///<summary>
      /// Computes logical Px from Px.
      ///</summary>
      public float GetLogPx(float px)
      {
         return (px * dpi) / resolution;
      }

      ///<summary>
      /// Computes Px from Font Pt.
      ///</summary>
      public float GetFontPx(float fontPt)
      {
         // Uses 72 points per inch; at resolution 96, a 12 pt font is 16 px.
         return ((fontPt * resolution) / 72);
      }

      ///<summary>
      /// Get Dots-Per-Inch.
      ///</summary>
      public float GetDPI()
      {
         return dpi;
      }

      ///<summary>
      /// Get resolution.
      ///</summary>
      public float GetResolution()
      {
         return resolution;
      }
   }

}
