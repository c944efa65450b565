/*
 * Converts values between the configuration layer and the logic layer: zoom settings go from
 * configuration types to logic types, and colour lists go from logic types to configuration types.
 * Zoom conversion picks the variant and rebuilds it with the matching factory, while colour
 * conversion walks the list and builds each entry through the single-colour overload.
 */
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;

namespace elmevio.logic.appliers.helpers
{
    
    
    public class ConfigHelper
    {
        
        /// <summary>
        /// Converts a configuration zoom into the logic-layer zoom, keeping the factor only for the
        /// normal mode.
        /// </summary>
        public static Zoom convertToLogApp(elmevio.config.Zoom z)
        {
            Zoom result;
            if (z.isNormal())
            {
                result = Zoom.createNormal(z.asNormal());
            }
            else if (z.isPageWidth())
            {
                result = Zoom.createPageWidth();
            }
            else if (z.isAllPage())
            {
                result = Zoom.createAllPage();
            }
            else
            {
                // Any zoom variant other than normal, page width or whole page is raised as an
                // error carrying the value.
                throw ocean.common.Err.errM(z);
            }
            return result;
        }
        
        /// <summary>
        /// Copies the red, green and blue parts one to one; the list conversion below calls this
        /// for each element.
        /// </summary>
        private static elmevio.config.RGBColor convert(elmevio.logic.intf.types.RGBColor c)
        {
            elmevio.config.RGBColor result = elmevio.config.RGBColor.create(c.getR(), c.getG(), c.getB());
            return result;
        }
        
        /// <summary>
        /// Appends colours in order; an empty input gives RGBColors.EMPTY.
        /// </summary>
        public static elmevio.config.RGBColors convert(elmevio.logic.intf.types.RGBColors c)
        {
            elmevio.config.RGBColors result = elmevio.config.RGBColors.EMPTY;
            int i;
            // Walks the list by index, so the output keeps the input order.
            for (i = 0; i < c.size(); i++)
            {
                result = result.add(ConfigHelper.convert(c.get(i)));
            }
            return result;
        }
        
        public ConfigHelper()
        {
        }
    }
}
