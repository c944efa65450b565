/*
 * Compares and copies files through streams, using ScmUtils helpers for exact reads, copying and
 * closing.
 */
using java.io;

using zalvoza.ocean.common;

namespace zalvoza.ocean.util
{
    public  class FileUtils
    {
        // Assumes: arguments not null
        // returns true iff same amount of bytes and each and every byte in the
        // first has an equal byte in the second file
        public static bool equalContents(InputStream 
            in1 , InputStream in2 , int buf_size) 
           
        {
            sbyte[] thisBuf = new sbyte[buf_size];

            sbyte[] otherBuf = null;

            // Each pass demands from in2 exactly as many bytes as in1 just returned, so the two
            // streams need not deliver equal chunks; a short in2 raises EOFException and means
            // unequal.
            for(;;){
                int thisBytes = in1.read(thisBuf);
                if (thisBytes == -1) {
                    // in1 is exhausted, so the contents match only if in2 has nothing left either.
                    return in2.read() == -1;
                }
                try {
                    otherBuf = ScmUtils.readExactly(in2, thisBytes);
                } catch  (EOFException) {
                    return false;
                }
                
                for(int i = 0; i < thisBytes; i++) {
                   if (thisBuf[i] != otherBuf[i]) {
                       return false;
                   }
                }
            }
        }

        public static bool equalContents(File f1, File f2) 
           
        {
            // Differing lengths settle the answer without opening either file.
            if (f1.length() != f2.length()) {
                return false;
            }
            FileInputStream in1 = null;
            FileInputStream in2 = null;
            try {
                in1 = new FileInputStream(f1);
                in2 = new FileInputStream(f2);
                return equalContents(in1, in2, 65536);
            } finally {
                ScmUtils.closeStream(in1);
                ScmUtils.closeStream(in2);   
            }
        }

        public static void copyFile(File file, File dest) 
           
        {
            FileOutputStream outStream = null;
            FileInputStream inStream = null;
            try {
                inStream = new FileInputStream(file);
                outStream = new FileOutputStream(dest);
                // FileOutputStream truncates dest, so any existing file there is replaced by the
                // copy.
                ScmUtils.copy(inStream, outStream, 65536);
            } finally {
                ScmUtils.closeStream(inStream);
                ScmUtils.closeStream(outStream);
            }
        }
}

}
