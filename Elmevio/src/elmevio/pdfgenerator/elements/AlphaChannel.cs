/*
 * Holds one transparency setting and writes it as a PDF ExtGState object whose /ca entry is the
 * alpha divided by 255. addAlpha must run before write, because it takes the object number from
 * the shared RefNumberGenerator. Without it, Number stays 0.
 */
namespace elmevio.pdfgenerator.elements
{
    using System;
    
    
    public class AlphaChannel
    {
        
        private readonly ocean.common.Monitor @lock;
        
        private readonly elmevio.pdfgenerator.utils.RefNumberGenerator refNumGen;
        
        private int Number;
        
        private int alpha;
        
        public AlphaChannel(elmevio.pdfgenerator.utils.RefNumberGenerator refNumGen)
        {
            @lock = new ocean.common.Monitor();
            this.refNumGen = refNumGen;
        }
        
        public virtual void addAlpha(int alpha)
        {
            // Each call draws a fresh number and replaces both the earlier number and the earlier
            // alpha.
            Number = refNumGen.getRefNumber();
            this.alpha = alpha;
        }
        
        public virtual void addAlpha()
        {
            Number = refNumGen.getRefNumber();
            this.alpha = 1;
        }
        
        public virtual elmevio.pdfgenerator.references.SimpleReference write(elmevio.pdfgenerator.utils.TextFileWriter write)
        {
            elmevio.pdfgenerator.utils.TextFileWriter writer = write;
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            // Alpha 255 gives a /ca of 1, and 51 gives 0.2 before TextUtils.roundNumber is
            // applied.
            buffer.append(Number).append(" 0 obj\n").append("<</Type /ExtGState\n").append("/ca ").append(elmevio.pdfgenerator.utils.TextUtils.roundNumber(alpha / 255.0)).append(" \n").append(">>\n").append("endobj\n");
            // The value writer.write returns is paired with the object number in the returned
            // reference.
            int offset = writer.write(buffer.ToString());
            elmevio.pdfgenerator.references.SimpleReference reference = new elmevio.pdfgenerator.references.SimpleReference(Number, offset);
            return reference;
        }
    }
}
