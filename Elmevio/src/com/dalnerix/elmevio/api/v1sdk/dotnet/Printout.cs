using System.Windows.Forms;
using ocean.common;

namespace com.dalnerix.elmevio.api.v1sdk.dotnet
{
    using elmevio = global::elmevio;

    //WRAPPER print out object or set of object - here set of document pages
    public class Printout
    {
        private readonly elmevio.renderschema.PrintDoc pdoc;

        //WRAPPER wraps document pages
        public Printout(elmevio.renderschema.PrintDoc pdoc)
        {
            this.pdoc = pdoc;
        }

        //WRAPPER returns document pages
        public elmevio.renderschema.PrintDoc getPrintDoc() 
        {
            return this.pdoc;
        }
    }
}
