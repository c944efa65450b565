/*
 * Writes a PDF CalRGB colour space object with fixed parameters. addRGB must be called first to
 * take the object number from the shared RefNumberGenerator; otherwise the object is written as
 * number 0.
 */
namespace elmevio.pdfgenerator.elements
{
    public class CalRGB
    {
        
        private readonly ocean.common.Monitor @lock;
        
        private readonly elmevio.pdfgenerator.utils.RefNumberGenerator refNumGen;
        
        private int Number;
        
        public CalRGB(elmevio.pdfgenerator.utils.RefNumberGenerator refNumGen)
        {
            @lock = new ocean.common.Monitor();
            this.refNumGen = refNumGen;
        }
        
        public virtual void addRGB()
        {
            Number = refNumGen.getRefNumber();
        }
        
        public virtual elmevio.pdfgenerator.references.SimpleReference write(elmevio.pdfgenerator.utils.TextFileWriter write)
        {
            elmevio.pdfgenerator.utils.TextFileWriter writer = write;
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            // The WhitePoint, Gamma and Matrix values are all constants. No input changes the
            // written dictionary, only its object number.
            buffer.append(Number).append(" 0 obj\n").append("[/CalRGB\n").append("<<\n").append("/WhitePoint [0.9505 1 1.0891]\n").append("/Gamma [2.1992 2.1992 2.1992]\n").append("/Matrix\n").append("[0.5767 0.2973 0.027\n").append("0.1856 0.6274 0.0707\n").append("0.1882 0.0753 0.9913]\n").append(">> ]\n").append("endobj\n");
            // The returned reference pairs the object number with whatever writer.write returned
            // for this text.
            int offset = writer.write(buffer.ToString());
            elmevio.pdfgenerator.references.SimpleReference reference = new elmevio.pdfgenerator.references.SimpleReference(Number, offset);
            return reference;
        }
    }
}
