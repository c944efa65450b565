using elmevio.reportschema.document;

namespace elmevio.logic.appliers.helpers
{
    
    
    /// <summary>
    /// Fixed layout and history limits; lengths are in centimetres where the names say so.
    /// </summary>
    public class Config
    {
        
        public static readonly long SCROLL_HORIZONTAL_SPACE = 0L; // not stated: the caret may come to the view's edge
        
        public static readonly long SCROLL_VERTICAL_SPACE = 0L; // not stated: the caret may come to the view's edge
        
        public static readonly long MIN_VIEWPORT_MARGIN_X = 40L; // as ui/appLogic/helpers/MarginHelper
        
        public static readonly long MIN_VIEWPORT_MARGIN_Y = 20L; // as ui/appLogic/helpers/MarginHelper
        
        public const double PAGE_CM_WIDTH = 21.0;
        
        public const double PAGE_CM_HEIGHT = 29.7;
        
        public const double PAGE_CM_MARGIN = 1.0;
        
        public const double HTAB_SIZE_CM = 1.25;
        
        public const double HEADER_SPACE_CM = 1.5;
        
        public const double FOOTER_SPACE_CM = 1.5;
        
        public static readonly RSPageOrient PAGE_ORIENT = RSPageOrient.createPortrait();
        
        public const int MAX_HISTORY_SIZE = 10;
        
        public const int MAX_SERV_HISTORY_SIZE = 100;
        
        public Config()
        {
        }
    }
}
