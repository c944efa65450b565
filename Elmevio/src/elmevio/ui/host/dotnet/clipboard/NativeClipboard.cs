/*
 * Reads and writes raw bytes on the Windows clipboard under a named, registered format, using
 * user32 and kernel32 calls. A format name is resolved to its number by enumerating the formats
 * currently on the clipboard and comparing names, and writing registers the name when it is not
 * found. Data is stored with a terminating zero byte and read back up to the first zero byte, so
 * the payload itself must not contain zeros. Each public method opens and closes the clipboard
 * around its work.
 */
using System;
using System.Runtime.InteropServices;
using ocean.common;

namespace elmevio.ui.host.dotnet.clipboard
{
    public class NativeClipboard
    {
        [DllImport("user32", CharSet = CharSet.Unicode)]
        private static extern int GetClipboardFormatName(uint wFormat, IntPtr caption, int nMaxCount);

        [DllImport("user32", ExactSpelling = true, CharSet = CharSet.Auto, EntryPoint = "GetClipboardFormatNameA")]
        private static extern int GetClipboardFormatNameA(uint wFormat, IntPtr caption, int nMaxCount);

        [DllImport("user32", CharSet = CharSet.Unicode)]
        private static extern uint RegisterClipboardFormat(string lpszFormat);

        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto, EntryPoint = "RegisterClipboardFormatA")]
        private static extern uint RegisterClipboardFormatA(string lpszFormat);

        [DllImport("user32.dll")]
        public static extern bool OpenClipboard(IntPtr hWndNewOwner);

        [DllImport("user32.dll")]
        public static extern bool EmptyClipboard();

        [DllImport("user32.dll")]
        public static extern bool CloseClipboard();

        [DllImport("user32.dll")]
        static extern IntPtr SetClipboardData(uint uFormat, IntPtr data);


        [DllImport("user32.dll")]
        static extern IntPtr GetClipboardData(uint uFormat);


        [DllImport("kernel32.dll")]
        static extern uint GetLastError();

        [DllImport("kernel32.dll")]
        static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("user32.dll")]
        private static extern int CountClipboardFormats();

        [DllImport("user32.dll")]
        private static extern uint EnumClipboardFormats(uint uFormat);



        /// <summary>
        /// Walks the formats now on the clipboard with EnumClipboardFormats, starting from 0, and
        /// returns the first one whose name equals strFormat exactly, or 0 if none matches. Only
        /// formats present on the clipboard at that moment are found, so a registered name with no
        /// data yields 0.
        /// </summary>
        private static uint getFormatNumber(string strFormat)
        {
            OpenClipboard(IntPtr.Zero);
            int count = CountClipboardFormats();
            uint format = 0;
            for (Int32 i = 0; i < count; i++)
            {
                format = EnumClipboardFormats(format);
                // The buffer holds strFormat.Length+2 wide characters. Longer names are cut short,
                // so they can't match.
                IntPtr tstptr = Marshal.AllocHGlobal((strFormat.Length + 2) * 2);
                int check = GetClipboardFormatName(format, tstptr, strFormat.Length + 2);

                char[] res;
                // If the wide-character call returns no name, the ANSI call is tried and each of
                // its bytes is widened to a char.
                if (check == 0)
                {
                    check = GetClipboardFormatNameA(format, tstptr, strFormat.Length + 2);
                    if (check != 0)
                    {
                        byte[] resORG = new byte[check];
                        Marshal.Copy(tstptr, resORG, 0, check);
                        res = new char[check];
                        for (int s = 0; s < check; s++)
                            res[s] = (char)resORG[s];
                    }
                    else
                        res = new char[0];
                }
                else
                {
                    // check is the number of characters copied, without the terminating zero.
                    res = new char[check];
                    Marshal.Copy(tstptr, res, 0, check);
                }
                // The buffer is freed before the comparison, so it is released on both the match
                // path and the no-match path.
                Marshal.FreeHGlobal(tstptr);
                if (strFormat.Equals(new string(res)))
                {
                    CloseClipboard();
                    return format;
                }
            }
            CloseClipboard();
            return 0;
        }


        /// <summary>
        /// Returns a copy one byte longer with a zero appended; for example, 3 bytes become 4, the
        /// last being 0.
        /// </summary>
        private static byte[] addZero(byte[] data)
        {
            byte[] ret = new byte[data.Length+1];
            for (int b = 0; b < data.Length; b++)
            {
                ret[b] = data[b];
            }
            ret[data.Length] = 0;
            return ret;
        }


        /// <summary>
        /// Copies the zero-terminated bytes into unmanaged memory from AllocHGlobal and hands the
        /// pointer to SetClipboardData under the given format number.
        /// </summary>
        private static void setClipboardData(uint format, byte[] oldData)
        {
            byte[] data = addZero(oldData);
            OpenClipboard(IntPtr.Zero);
            IntPtr ptr = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, ptr, data.Length);
            SetClipboardData(format, ptr);
            CloseClipboard();
        }

        /// <summary>
        /// Sets the data in the clipboard in the given format.
        /// If the format doesn't exist, it will be created.
        /// </summary>
        /// <param name="data">byte array that should be stored in the clipboard</param>
        /// <param name="strFormat">name of the format</param>
        public static void setClipboardData(string strFormat, byte[] data)
        {
            OpenClipboard(IntPtr.Zero);

            // A format number is reused when data of that name is already on the clipboard.
            // Otherwise the name is registered, first with the wide-character call and then with
            // the ANSI one.
            uint format = getFormatNumber(strFormat);
            if (format == 0)
            {
                format = RegisterClipboardFormat(strFormat);
            }
            if (format == 0)
            {
                format = RegisterClipboardFormatA(strFormat);
            }
            if (format == 0)
            {
                // If both registrations fail, only an info message with the last error code is
                // logged, and nothing is written.
                Err.info("Couldn't register clipboard format \"" + strFormat + "\"\nlastError: " + GetLastError());
            }
            else
            {
                setClipboardData(format, data);
            }

            CloseClipboard();
        }

        /// <summary>
        /// Retrieves the data in the clipboard in the given format.
        /// </summary>
        /// <param name="strFormat"> name of the format</param>
        /// <returns>byte array that should be stored in the clipboard</returns>
        public static byte[] getClipboardData(string strFormat)
        {
            // The name is looked up before the clipboard is opened here, and a name not currently
            // on the clipboard returns null at once.
            uint format = getFormatNumber(strFormat);
            if (format == 0)
                return null;

            OpenClipboard(IntPtr.Zero);
            IntPtr handle = GetClipboardData(format);
            // A missing handle and a failed lock both lead to null, after the clipboard has been
            // closed.
            IntPtr ptr = handle == IntPtr.Zero ? IntPtr.Zero : GlobalLock(handle);
            if (ptr == IntPtr.Zero)
            {
                CloseClipboard();
                return null;
            }
            // The length is counted up to the first zero byte, matching the zero appended on
            // writing; for example, the bytes 41 42 0 give a length of 2.
            int length = 0;
            while (Marshal.ReadByte(ptr, length) != 0) length++;

            byte[] data = new byte[length];
            Marshal.Copy(ptr, data, 0, length);
            // The memory is unlocked and the clipboard closed only after the bytes have been
            // copied into the managed array.
            GlobalUnlock(handle);
            CloseClipboard();
            return data;
        }


    }
}
