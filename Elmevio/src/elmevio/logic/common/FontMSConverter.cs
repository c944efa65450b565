using System.Windows.Forms;
namespace elmevio.logic.common{
using FontMS=elmevio.logic.intf.FontMS;
using FontM=elmevio.logic.intf.FontMS.FontM;
using sybelia_FontMS=elmevio.sybelia.fontms.FontMS;
using sybelia_FontM=elmevio.sybelia.fontms.FontMS.FontM;
/// <summary>
/// Adapts the logic layer's font metrics to the interface the sybelia layer expects.
/// </summary>
public class FontMSConverter{
    ///////////////////////////////////////////////////////////////////////
    // Inner Classes
    ///////////////////////////////////////////////////////////////////////
    
    public class AnonymousSybeliaFontMS:sybelia_FontMS{
        public readonly FontMS fontms;
        public AnonymousSybeliaFontMS(FontMS param0):base(){
            fontms=param0;
        }

        /// <summary>
        /// A new wrapper is allocated on every lookup. No results are cached.
        /// </summary>
        public virtual sybelia_FontM getFontMetrics(string font,bool bold,bool italic){
            FontM fm=fontms.getFontMetrics(font,bold,italic);
            sybelia_FontM res=new FontMSConverter.AnonymousSybeliaFontMS.AnonymousSybeliaFontM(this,fm);
            return res;
        }
    
        /// <summary>
        /// Forwards every metric to the wrapped logic-layer object unchanged, so its scale and
        /// units pass straight through. The enclosing reference is stored but never read.
        /// </summary>
        public class AnonymousSybeliaFontM:sybelia_FontM{
            private FontMSConverter.AnonymousSybeliaFontMS _enclosing;
            public readonly FontM fm;
            public AnonymousSybeliaFontM(FontMSConverter.AnonymousSybeliaFontMS encl,FontM param1):base(){this._enclosing=encl;

                fm=param1;
            }

            public virtual int getScale(){
                int res=fm.getScale();
                return res;
            }
            public virtual int getAscent(){
                int res=fm.getAscent();
                return res;
            }
            public virtual int getDescent(){
                int res=fm.getDescent();
                return res;
            }
            public virtual int getWidth(char ch){
                int res=fm.getWidth(ch);
                return res;
            }
            public virtual string getFontName(){
                string res=fm.getFontName();
                return res;
            }
        }
    }
	public static sybelia_FontMS createSybeliaFontMS(FontMS fontms){
        sybelia_FontMS res=new FontMSConverter.AnonymousSybeliaFontMS(fontms);
        return res;
    }
}
}
