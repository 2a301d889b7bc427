using System;
using System.Runtime.InteropServices;
using System.IO;
namespace SolveVel
{
    /// <summary>
    /// Writes bytes to a Windows printer through the spooler with the RAW data type, so the printer
    /// receives them unchanged, without driver rendering.
    /// </summary>
    internal class RawPrinterHelper
    {
        /// <summary>
        /// Returns 0 on success, otherwise the last Win32 error. Only a successful WritePrinter
        /// counts as success, so a failed open, document start or page start also ends with an
        /// error code.
        /// </summary>
        private static int SendBytesToPrinter(string szPrinterName, IntPtr pBytes, Int32 dwCount)
        {
            Int32 dwError = 0, dwWritten = 0;
            IntPtr hPrinter = new IntPtr(0);
            NativeStructs.DOCINFOA di = new NativeStructs.DOCINFOA();
            bool bSuccess = false; // Assume failure unless you specifically succeed.
            di.pDocName = "BRAROTIA RAW Document";
            di.pDataType = "RAW";

            // Open the printer.
            if (SafeNativeMethods.OpenPrinter(szPrinterName.Normalize(), out hPrinter, IntPtr.Zero))
            {
                // Start a document.
                if (SafeNativeMethods.StartDocPrinter(hPrinter, 1, di))
                {
                    // Start a page.
                    if (SafeNativeMethods.StartPagePrinter(hPrinter))
                    {
                        // Write your bytes.
                        bSuccess = SafeNativeMethods.WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
                        // Each End or Close call runs only when its matching Start or Open
                        // succeeded, so no handle is closed twice.
                        SafeNativeMethods.EndPagePrinter(hPrinter);
                    }
                    SafeNativeMethods.EndDocPrinter(hPrinter);
                }
                SafeNativeMethods.ClosePrinter(hPrinter);
            }
            // If you did not succeed, GetLastError may give more information
            // about why not.
            if (bSuccess == false)
            {
                dwError = Marshal.GetLastWin32Error();
            }
            return dwError;
        }

        [Obsolete]
        public static Int32 SendFileToPrinter(string szPrinterName, string szFileName)
        {
            // Open the file.
            FileStream fs = new FileStream(szFileName, System.IO.FileMode.Open);

            // Create a BinaryReader on the file.
            BinaryReader br = new BinaryReader(fs);

            Byte[] bytes = new Byte[fs.Length];
            Int32 dwError = 0, dwCount = 0;
            IntPtr pUnmanagedBytes = new IntPtr(0);
            int nLength = Convert.ToInt32(fs.Length);

            // Read the contents of the file into the array.
            bytes = br.ReadBytes(nLength);
            br.Close();
            // Allocate some unmanaged memory for those bytes.
            pUnmanagedBytes = Marshal.AllocCoTaskMem(nLength);
            // Copy the managed byte array into the unmanaged array.
            Marshal.Copy(bytes, 0, pUnmanagedBytes, nLength);
            // Send the unmanaged bytes to the printer.
            dwError = RawPrinterHelper.SendBytesToPrinter(szPrinterName, pUnmanagedBytes, nLength);
            // Free the unmanaged memory that you allocated earlier.
            Marshal.FreeCoTaskMem(pUnmanagedBytes);
            return dwError;
        }
        // When the function is given a string, it will convert it to an 
        // array of bytes and send them to the printer.
        public static Int32 SendStringToPrinter(string szPrinterName, string szString)
        {
            IntPtr pBytes;
            // This is a character count. It matches the bytes made by StringToCoTaskMemAnsi only
            // when the ANSI code page uses one byte per character.
            Int32 dwCount = szString.Length;
            // How many characters are in the string?
            // Assume that the printer is expecting ANSI text, and then convert
            // the string to ANSI text.

            pBytes = Marshal.StringToCoTaskMemAnsi(szString);
            Int32 dwError = 0;
            // Send the converted ANSI string to the printer.
            dwError = SendBytesToPrinter(szPrinterName, pBytes, dwCount);
            // Freed after the send, whatever the result.
            Marshal.FreeCoTaskMem(pBytes);
            return dwError;
        }

        /// <summary>
        /// bdata must not be null. The bytes are copied to unmanaged memory because
        /// SendBytesToPrinter takes a pointer.
        /// </summary>
        public static Int32 SendByteArrayToPrinter(string szPrinterName, byte[] bdata)
        {
            Int32 dwError = 0;

            IntPtr pUnmanagedBytes = new IntPtr(0);

            pUnmanagedBytes = Marshal.AllocCoTaskMem(bdata.Length);
            Marshal.Copy(bdata, 0, pUnmanagedBytes, bdata.Length);
            Int32 dwWritten = 0;
            // The value returned is an error code, not a byte count. Any nonzero result makes this
            // method return the thread's last Win32 error instead.
            dwWritten = SendBytesToPrinter(szPrinterName, pUnmanagedBytes, bdata.Length);
            Marshal.FreeCoTaskMem(pUnmanagedBytes);

            if (dwWritten != 0)
            {
                dwError = Marshal.GetLastWin32Error();
            }
            return dwError;
        }

    }

}
