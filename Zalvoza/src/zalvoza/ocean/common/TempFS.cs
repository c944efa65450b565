/*
 * Provides fresh temporary file paths under a fixed directory inside java.io.tmpdir. The static
 * constructor first computes TEMP_ROOT and then builds the single instance, whose constructor
 * needs TEMP_ROOT, so that order matters. Construction runs startup, which deletes plain files
 * directly in the root and passes subdirectories to cleanDir, then creates a new per-instance
 * directory named from ScmUtils.getCurrentDateDebug(). gen hands out numbered paths inside that
 * directory from a counter guarded by a lock.
 */
using com.ms.vjsharp.lang;
using java.io;
using java.lang;

namespace zalvoza.ocean.common {
        public class TempFS {
                /// <summary>
                /// A fixed directory name placed under the system temporary directory.
                /// </summary>
                private const string TEMP_ROOT_NAME = "scm_ce80wf8ygzg4x0zuwv7q.tmp";
                private static readonly string TEMP_ROOT;
                private static readonly zalvoza.ocean.common.TempFS tempFS;
                private readonly zalvoza.ocean.common.ScmFileLock myLock;
                private readonly File myRoot;
                private readonly Monitor lastFileLock;
                /// <summary>
                /// Starts at 0 and is incremented before use, so the first generated name is "1".
                /// </summary>
                private long lastFile;
                /// <summary>
                /// For a tmpdir of /tmp, this yields the absolute path /tmp followed by the
                /// separator and tmpRootName.
                /// </summary>
                private static string getTempRoot(string tmpRootName) {
                        string tmpDir = java.lang.System.getProperty("java.io.tmpdir");
                        File root = new java.io.File(new java.lang.StringBuffer().append(new java.lang.StringBuffer().append(tmpDir).append(java.io.File.separator).ToString()).append(tmpRootName).ToString());
                        return root.getAbsolutePath();
                }
                private TempFS() {
                        this.lastFileLock = new Monitor();
                        startup();
                        string baseName = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append(TEMP_ROOT).append(java.io.File.separator).ToString()).append(zalvoza.ocean.common.ScmUtils.getCurrentDateDebug()).ToString();
                        File file;
                        // Tries baseName, then baseName_1, baseName_2 and so on, and keeps the
                        // first name that does not exist yet.
                        for(int i = 0; ; i++) {
                                file = new java.io.File(new java.lang.StringBuffer().append(baseName).append(i != 0 ? new java.lang.StringBuffer().append("_").append(i)
                                                                .ToString() : "").ToString());
                                if(!file.exists()) {
                                        break;
                                }
                        }
                        file.mkdirs();
                        this.myRoot = file;
                        this.myLock = null;
                        this.myRoot.mkdirs();
                }
                /// <summary>
                /// Deletes depth-first so that a directory's contents are gone before the directory
                /// itself. Before each deletion, Err.ensure checks that the absolute path starts
                /// with TEMP_ROOT, and each removal is reported on standard error.
                /// </summary>
                private static void rmDir(File f) {
                        if(f.isDirectory()) {
                                foreach(string name in f.list()) {
                                        rmDir(new java.io.File(f, name));
                                }
                        }
                        zalvoza.ocean.common.Err.ensure(StringImpl.startsWith(f.getAbsolutePath(), TEMP_ROOT));
                        java.lang.System.err.println(new java.lang.StringBuffer().append("Removing file: ").append(((object)(f))).ToString());
                        f.delete();
                }
                private static void cleanDir(File f) {
                }
                /// <summary>
                /// Creates the root if needed and requires it to be a directory. Plain files in it
                /// are deleted with rmDir, and each directory entry is passed to cleanDir instead.
                /// </summary>
                private static void startup() {
                        File root = new java.io.File(TEMP_ROOT);
                        root.mkdirs();
                        zalvoza.ocean.common.Err.ensure(root.isDirectory());
                        foreach(string name in root.list()) {
                                File entry = new java.io.File(root, name);
                                if(entry.isDirectory()) {
                                        cleanDir(entry);
                                } else {
                                        rmDir(entry);
                                }
                        }
                }
                /// <summary>
                /// Locked so that concurrent callers never receive the same number.
                /// </summary>
                private long genNext() {
                        object sync = lastFileLock;
                        System.Threading.Monitor.Enter(sync);
                        try {
                                this.lastFile++;
                                return this.lastFile;
                        } finally {
                                System.Threading.Monitor.Exit(sync);
                        }
                }
                /// <summary>
                /// Only builds the path without creating anything on disk; for example, the third
                /// call returns myRoot/3.
                /// </summary>
                public virtual File gen() {
                        return new java.io.File(this.myRoot, new java.lang.StringBuffer().append("").append(this.genNext()).ToString());
                }
                public static File generateTempFile() {
                        return tempFS.gen();
                }
                /// <summary>
                /// Creates a fresh numbered directory on each call and returns fileName inside it
                /// without creating the file, so repeated calls with the same name never collide.
                /// </summary>
                public static File generateTempFile(string fileName) {
                        File dir = tempFS.gen();
                        dir.mkdir();
                        return new java.io.File(dir, fileName);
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
                static TempFS() {
                        // Must run before the instance is built, because the constructor and
                        // startup read TEMP_ROOT.
                        TEMP_ROOT = getTempRoot(TEMP_ROOT_NAME);
                        tempFS = new zalvoza.ocean.common.TempFS();
                }
        }
}
