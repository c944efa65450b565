/*
 * Pairs an already opened output stream with the file it writes. release closes the stream and
 * then deletes the file. The constructor only stores the two references and does no file work
 * itself.
 */
using ocean.common;

namespace zalvoza.ocean.common {
        public class ScmFileLock {
                /// <summary>
                /// Both fields are set once in the constructor, so release always acts on the file
                /// and stream first given.
                /// </summary>
                private readonly java.io.File file;
                private readonly java.io.FileOutputStream f;
                public ScmFileLock(java.io.File file, java.io.FileOutputStream f) {
                        this.file = file;
                        this.f = f;
                }
                /// <summary>
                /// Closes the stream before deleting, because an open file may not be deletable; a
                /// failed delete is not reported.
                /// </summary>
                public virtual void release() {
                        try {
                                this.f.close();
                                this.file.delete();
                        } catch(java.io.IOException iOException) {
                                // IOException is turned into the unchecked error type.
                                throw zalvoza.ocean.common.Err.err(((java.lang.Throwable)(iOException)));
                        }
                }
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227076)]
                public virtual object MemberwiseClone() {
                        com.ms.vjsharp.lang.ObjectImpl.clone(this);
                        object clone = base.MemberwiseClone();
                        return clone;
                }
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
        }
}
