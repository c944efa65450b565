/*
 * Loads four cursors from the embedded resources Cursor0.cur to Cursor3.cur, which the
 * Cursor(Type, string) constructor finds through this type's namespace; array index i holds file
 * i.
 */
using java.lang;
namespace elmevio.ui.host.resources.cursors.dotnet
{
    using System;
    using System.Windows.Forms;

    public class Cursors
    {
        private const int CURSOR_COUNT = 4;
        private const System.String CURSOR_FILE_PREFIX = "Cursor";
        private const System.String CURSOR_FILE_SUFIX = ".cur";

        public static System.Windows.Forms.Cursor[] getCursors()
        {
            System.Windows.Forms.Cursor[] cursors = new System.Windows.Forms.Cursor[CURSOR_COUNT];
            for (int i = 0; i < CURSOR_COUNT; i++)
            {
                cursors[i] = new System.Windows.Forms.Cursor(typeof(elmevio.ui.host.resources.cursors.dotnet.Cursors), getFileName(i));
            }
            return cursors;
        }

        /// <summary>
        /// Builds the resource name from the index, so getFileName(2) gives Cursor2.cur.
        /// </summary>
        static System.String getFileName(int i)
        {
            return CURSOR_FILE_PREFIX + i + CURSOR_FILE_SUFIX;
        }
    }
}
