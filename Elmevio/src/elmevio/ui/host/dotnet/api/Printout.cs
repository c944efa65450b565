/*
 * Holds a prepared print document so it can be passed between preparation, preview, printing and
 * PDF generation.
 */
using elmevio.renderschema;





namespace elmevio.ui.host.dotnet.api
{
    public class Printout
    {
        private readonly PrintDoc pdoc;
       

        public Printout(PrintDoc pdoc)
        {
            
            this.pdoc = pdoc;
        }

        public PrintDoc getPrintDoc()
        {
            return this.pdoc;
        }





    }
}
