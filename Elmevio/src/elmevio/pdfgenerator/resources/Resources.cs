/*
 * Loads a resource embedded in the assembly that holds Resources and returns a Java input stream
 * over an in-memory copy of its bytes. A missing resource gives null, and any other failure is
 * rethrown through Err.err with the file name.
 */
using System;

using System.IO;
using java.io;

namespace elmevio.pdfgenerator.resources
{
    public class Resources {
		
		/** 
		*Try to get input stream to fileName
		*/
		public static java.io.InputStream tryGetInputStream(string fileName) {
			System.Type type = java.lang.Class.ToType(java.lang.Class.FromType(typeof(Resources)));
            System.IO.Stream stream;
			try {
				// The name is resolved inside the namespace of Resources, so fileName is a bare
				// name such as "symbol.txt".
				stream = type.Assembly.GetManifestResourceStream(type, fileName);
				if (stream == null) {
					return null;
				}
				int length = (int)stream.Length;
				
				int rest = length;
				byte[] buf = new byte[rest];
                int offs = 0, delta;
				// Read may return fewer bytes than asked, so it repeats until the buffer is full;
				// a zero read ends early and leaves the unread tail as zeros.
				while (rest > 0) {
					delta = stream.Read(buf, offs, rest);
                    if (delta == 0)
                    {
                        // EOF
						break;
                    }
					
					offs += delta;
					rest -= delta;
				}
				
				stream.Close();
				
                // The Java byte array type is signed, so each byte is cast; for example, 200
                // becomes -56.
                sbyte[] res = new sbyte[length];
                for (int i = 0; i < length; i++)
                {
                    res[i] = (sbyte)buf[i];
                }

                return new java.io.ByteArrayInputStream(res); 
			}
			catch (System.Exception ex) {
				throw ocean.common.Err.err("Unable to get resource from file " + fileName, ex);
			}
		}
	}
}
