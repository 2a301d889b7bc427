/*
 * Gathers static helpers used across the program: calling an event's handlers one by one with
 * cross-thread marshalling, finding an assembly's folder, reading images, bytes and strings from
 * Properties.Resources, converting between text and bytes in Turkish code pages, computing and
 * checking additive checksums, swapping decimal separators and showing WPF message boxes. Apart
 * from the lock shared by the two encoding calls, the helpers keep no state.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Drawing;
using System.Windows;
using CultureInfo = System.Globalization.CultureInfo;

namespace LorneLor
{
    internal static class Genel
    {
        /// <summary>
        /// Calls each handler in the event's invocation list in turn; when its target is an
        /// ISynchronizeInvoke that needs marshalling, the call runs through Invoke on that target's
        /// thread and waits, otherwise DynamicInvoke runs it on the caller's thread.
        /// </summary>
        internal static void OlayCalistir(object ev, object o, EventArgs e)
        {
            Delegate olay = (Delegate)ev;

            foreach (Delegate temsilci in olay.GetInvocationList())
            {
                ISynchronizeInvoke senkron = temsilci.Target as ISynchronizeInvoke;
                try
                {
                    // The marshalled call sends just this entry, and the loop goes on to the
                    // later handlers.
                    if ((senkron != null) && (senkron.InvokeRequired))
                    {
                        if (temsilci.Target != null)
                        {
                            senkron.Invoke(temsilci, new object[] { o, e });
                        }
                        continue;
                    }
                    temsilci.DynamicInvoke(new object[] { o, e });
                }
                catch (Exception ex)
                {
                    // A throwing handler ends the loop, so later handlers are not called; the
                    // caught exception, often a TargetInvocationException from DynamicInvoke, is
                    // kept as the inner exception.
                    throw new Exception(ex.Message, ex);
                }
            }
        }

        internal static class Environment
        {
            /// <summary>
            /// Returns the folder of the file named by the assembly's Location.
            /// </summary>
            internal static string GetAssemblyDirectory(Assembly Ass)
            {
                FileInfo info = new FileInfo(Ass.Location);
                return info.Directory.ToString();
            }
        }
        internal enum SeriHiz
        {
            S9600, S19200, S38400, S57600, S115200
        }

        internal static class Constants
        {
            internal static class Ascii
            {
                /// <summary>
                /// Standard ASCII start-of-text and end-of-text control codes.
                /// </summary>
                internal static readonly byte STX = 2;
                internal static readonly byte ETX = 3;
            }
        }

        internal static class Kaynaklar
        {
            /// <summary>
            /// Each call builds a new ResourceManager over the assembly's Properties.Resources
            /// table; a missing name gives null, while an entry of another type throws
            /// InvalidCastException.
            /// </summary>
            internal static Image ResimAl(string KaynakAdi)
            {
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                ResourceManager rm = new System.Resources.ResourceManager(myAssembly.GetName().Name + ".Properties.Resources", myAssembly);

                Image GelenResim = (Image)rm.GetObject(KaynakAdi);
                return GelenResim;
            }

            internal static byte[] DosyaAl(string KaynakAdi)
            {
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                ResourceManager rm = new System.Resources.ResourceManager(myAssembly.GetName().Name + ".Properties.Resources", myAssembly);

                byte[] gelen = (byte[])rm.GetObject(KaynakAdi);
                return gelen;
            }

            internal static string MetinAl(string KaynakAdi)
            {
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                ResourceManager rm = new System.Resources.ResourceManager(myAssembly.GetName().Name + ".Properties.Resources", myAssembly);

                // Looks the string up for the thread's current UI culture, so the text follows the
                // interface language.
                string gelen = rm.GetString(KaynakAdi, Thread.CurrentThread.CurrentUICulture);
                return gelen;
            }
        }

        internal static class Encodings
        {
            internal static string iso_8859_9 = "iso-8859-9";
            internal static string IBM857 = "IBM857";

            internal static string iso_8859_1 = "iso-8859-1";
            internal static string windows1254 = "windows-1254";

            private static object lock_object = new object();
            /// <summary>
            /// Turns the string into bytes with the IBM857 code page, under a lock shared with the
            /// reverse call; any failure is rethrown with only its message kept.
            /// </summary>
            public static byte[] IBM857Decode(string data)
            {
                lock (lock_object)
                {
                    try
                    {
                        return Encoding.GetEncoding(IBM857).GetBytes(data);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("ISO8859Encode de hata: " + ex.Message);
                    }
                }
            }
            /// <summary>
            /// Turns bytes into a string with the iso-8859-9 code page, under the same lock.
            /// </summary>
            public static string ISO8859Encode(byte[] data)
            {
                lock (lock_object)
                {
                    try
                    {
                        return Encoding.GetEncoding(iso_8859_9).GetString(data);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("ISO8859Encode de hata: " + ex.Message);
                    }
                }
            }


        }

        internal static class CheckSum
        {
            /// <summary>
            /// Adds all bytes, keeps the low byte of the sum and subtracts it from 256, so data
            /// plus checksum sums to zero modulo 256; e.g. {1, 2} sums to 3 and gives 253, while a
            /// low byte of 0 gives 256, which the cast turns back into 0.
            /// </summary>
            public static byte GetCheckSumOne(byte[] veri)
            {
                int top = 0;

                foreach (var v in veri)
                {
                    top += v;
                }

                return (byte)(256 - (byte)top);
            }

            /// <summary>
            /// Same scheme on 16 bits: a sum of 3 gives 65533, and a sum whose low 16 bits are zero
            /// gives 0.
            /// </summary>
            public static ushort GetCheckSumTwo(byte[] veri)
            {
                int top = 0;

                foreach (var v in veri)
                {
                    top += v;
                }
                return (ushort)(65536 - (ushort)top);
            }

            /// <summary>
            /// Returns a copy one byte longer with the one-byte checksum at the end; e.g. {1, 2}
            /// becomes {1, 2, 253}.
            /// </summary>
            public static byte[] GetDataWithCheckSum(byte[] veri)
            {
                byte[] sonuc = new byte[veri.Length + 1];
                Array.Copy(veri, sonuc, veri.Length);

                sonuc[veri.Length] = GetCheckSumOne(veri);
                return sonuc;
            }

            /// <summary>
            /// Recomputes the checksum over the bytes before checksumPosition and compares it with
            /// the byte there; {1, 2, 253} with position 2 passes, while a position past the
            /// array's end throws.
            /// </summary>
            public static bool CheckOne(byte[] Veri, int checksumPosition)
            {
                byte[] oncesi = new byte[checksumPosition];
                Array.Copy(Veri, oncesi, checksumPosition);

                if (Veri[checksumPosition] != GetCheckSumOne(oncesi))
                    return false;
                return true;
            }

            public static bool CheckTwo(byte[] Veri, int checksumPosition)
            {
                // The two checksum bytes are read low byte first: 65533 is expected as 253 at
                // checksumPosition and 255 right after it.
                int ck = (Veri[checksumPosition + 1] << 8) + Veri[checksumPosition];
                byte[] oncesi = new byte[checksumPosition];
                Array.Copy(Veri, oncesi, checksumPosition);

                if (ck != GetCheckSumTwo(oncesi))
                    return false;
                return true;
            }
        }

        internal static class Localization
        {
            /// <summary>
            /// Replaces every occurrence of the given character with the first character of the
            /// current culture's decimal separator; e.g. "3.5" with '.' under a Turkish culture
            /// becomes "3,5".
            /// </summary>
            internal static string ValidateDecimalCharacter(string OldString, char DecimalCharacter)
            {
                CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
                char validDecimalSeparator = currentCulture.NumberFormat.NumberDecimalSeparator[0];
                return OldString.Replace(DecimalCharacter, validDecimalSeparator);
            }

            internal static string ValidateDecimalCharacter(string OldString, char DecimalCharacter, CultureInfo cultureInfo)
            {
                char validDecimalSeparator = cultureInfo.NumberFormat.NumberDecimalSeparator[0];
                return OldString.Replace(DecimalCharacter, validDecimalSeparator);
            }
        }

        internal static class Messagebox
        {
            internal static void ShowErrorMessage(string Message, string Title)
            {
                MessageBox.Show(Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            /// <summary>
            /// Puts the procedure name and "(): " before the message, e.g. "Load(): message".
            /// </summary>
            internal static void ShowErrorMessage(string Message, string Title, string Prosedur)
            {
                MessageBox.Show(Prosedur + "(): " + Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            internal static void ShowNotifyMessage(string Message, string Title)
            {
                MessageBox.Show(Message, Title, MessageBoxButton.OK, MessageBoxImage.Information);
            }

            internal static MessageBoxResult ShowQuestionMessage(string Message, string Title)
            {
                return MessageBox.Show(Message, Title, MessageBoxButton.YesNo, MessageBoxImage.Question);
            }
        }
    }
}
