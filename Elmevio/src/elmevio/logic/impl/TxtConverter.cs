/*
 * Exposes plain-text-to-clipboard conversion as one static call, passing the text and new-element
 * style to TxtToRSClipboardConverter.
 */
using elmevio.manip.intf.types;
using elmevio.reportschema.clipboard;
using Object=System.Object;
namespace elmevio.logic.impl {
    
    
    public class TxtConverter {
        
        public static RSClipboard convertTxtToRSClipboard(string txt, NewElemStyle nes) {
            return TxtToRSClipboardConverter.convertTxtToRSClipboard(txt, nes);
        }
    }
}
