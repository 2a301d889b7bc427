/*
 * Shared static helpers: error and notice message boxes, event dispatch across threads, code-page
 * conversions, application registry values, resource lookup, a small file reader and writer, a
 * one-byte checksum, a CRC-16, and unit and text measurement. ExceptionHandler builds its title
 * from resource strings through Kaynaklar. It is also the error sink for the registry readers,
 * which report failures in a message box and return a fallback value instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SolveVel.Genel
{
	internal static class ZenreTec
	{
		/// <summary>
		/// The type checks are not exclusive: each matching test overwrites the title, so the last
		/// match wins. An empty title, including one left by a resource lookup that returns null,
		/// falls back to HATA. Only the first custom message is used, and when one is given the
		/// stack trace is left out.
		/// </summary>
		internal static void ExceptionHandler(Exception ex, params string[] OzelMesaj)
		{
			string baslik = string.Empty;
			if (ex is System.Security.SecurityException)
			{
				baslik = Kaynaklar.MetinAl("HATA_GUVELIKHATASI");
			}
			if (ex is FormatException)
			{
				baslik = Kaynaklar.MetinAl("HATA_BICIMHATASI");
			}
			if (ex is IOException)
			{
				baslik = Kaynaklar.MetinAl("HATA_GIRISCIKIS");
			}
			if (ex is ArgumentException)
			{
				baslik = Kaynaklar.MetinAl("HATA_ARGUMANHATASI");
			}
			if (ex is System.Runtime.Serialization.SerializationException)
			{
				baslik = Kaynaklar.MetinAl("HATA_AKISHATASI");
			}
			if (string.IsNullOrEmpty(baslik))
			{
				baslik = "HATA";
			}
			if (OzelMesaj.Length > 0)
			{
				ShowErrorMessage(OzelMesaj[0] + "\n [HATA] \n" + ex.Message, baslik);
				return;
			}
			ShowErrorMessage(baslik + "\r\n" + ex.StackTrace + "\r\n" + ex.Message, baslik);
		}

		internal static void ShowErrorMessage(string Message, string Title)
		{
			MessageBox.Show(Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		internal static void ShowErrorMessage(string Message, string Title, string Prosedur)
		{
			MessageBox.Show(Prosedur + "(): " + Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		internal static void ShowNotifyMessage(string Message, string Title)
		{
			MessageBox.Show(Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		internal static DialogResult ShowNotifyMessage(string Message, string Title, MessageBoxButtons Dugmeler)
		{
			DialogResult sonuc = MessageBox.Show(Message, Title, Dugmeler, MessageBoxIcon.Asterisk);
			return sonuc;
		}

		internal static DialogResult ShowQuestionMessage(string Message, string Title)
		{
			return MessageBox.Show(Message, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		// Olayı, gerekirse hedefin iş parçacığında çalıştırır
		internal static void OlayCalistir(object ev, object o, EventArgs e)
		{
			if (ev == null)
			{
				return;
			}
			// A non-delegate ev throws here, outside the per-handler try.
			Delegate olay = (Delegate)ev;
			ISynchronizeInvoke senkron;
			// Each handler whose target needs marshalling is invoked alone on that target's thread;
			// the others run here. Exceptions from handlers are swallowed.
			foreach (Delegate temsilci in olay.GetInvocationList())
			{
				senkron = temsilci.Target as ISynchronizeInvoke;
				try
				{
					if (senkron != null && senkron.InvokeRequired)
					{
						// Invoke blocks until the target's thread has run the handler.
						senkron.Invoke(temsilci, new object[] { o, e });
						continue;
					}
					temsilci.DynamicInvoke(new object[] { o, e });
				}
				catch
				{
				}
			}
		}

		internal static void Swap(ref int A, ref int B)
		{
			int gecici = A;
			A = B;
			B = gecici;
		}

		/// <summary>
		/// Code-page names passed to Encoding.GetEncoding; when converting text, characters a code
		/// page lacks are replaced by the default fallback.
		/// </summary>
		internal static class Encodings
		{
			internal static string windows1254 = "windows-1254";
			internal static string iso_8859_9 = "iso-8859-9";
			internal static string IBM857 = "IBM857";
			internal static string iso_8859_1 = "iso-8859-1";
			private static object lock_object = new object();

			public static byte[] IBM857Decode(string data)
			{
				try
				{
					// Any failure, such as an unknown code page, is rethrown as a plain Exception
					// carrying only the message.
					return Encoding.GetEncoding(IBM857).GetBytes(data);
				}
				catch (Exception ex)
				{
					throw new Exception("ISO8859Encode de hata: " + ex.Message);
				}
			}

			public static byte[] Iso8859_9Decode(string data)
			{
				try
				{
					return Encoding.GetEncoding(iso_8859_9).GetBytes(data);
				}
				catch (Exception ex)
				{
					throw new Exception("ISO8859Encode de hata: " + ex.Message);
				}
			}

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

		internal static class KayitDefteri
		{
			internal const int GECERSIZ_INT = -1;

			/// <summary>
			/// Must be set before the App methods are used. WriteAppKey throws to the caller when
			/// it is empty, while the readers report that and return their fallback.
			/// </summary>
			internal static string UYG_ANAHTAR = "";

			internal static void WriteAppKey(string ValueName, int Value)
			{
				if (UYG_ANAHTAR == string.Empty)
				{
					throw new ArgumentNullException(UYG_ANAHTAR, "Değişkene değer atamalısınız.");
				}
				// RegistryKey.ToString gives the root name, so the path is HKEY_CURRENT_USER
				// followed by the subkey. SetValue creates a missing key and stores the int as a
				// DWORD.
				string yol = Registry.CurrentUser.ToString() + "\\" + UYG_ANAHTAR;
				Registry.SetValue(yol, ValueName, Value);
			}

			internal static void WriteKey(string Yol, string DegerAdi, int Deger)
			{
				Registry.SetValue(Yol, DegerAdi, Deger);
			}

			internal static int ReadAppKey(string ValueName)
			{
				try
				{
					if (UYG_ANAHTAR == string.Empty)
					{
						throw new ArgumentNullException(UYG_ANAHTAR, "Değişkene değer atamalısınız.");
					}
					string yol = Registry.CurrentUser.ToString() + "\\" + UYG_ANAHTAR;
					// GetValue returns null when the key or the value is missing, which yields
					// GECERSIZ_INT. A non-int value makes the cast throw, which is reported and
					// yields GECERSIZ_INT.
					object deger = Registry.GetValue(yol, ValueName, null);
					if (deger == null)
					{
						return GECERSIZ_INT;
					}
					return (int)deger;
				}
				catch (Exception ex)
				{
					ZenreTec.ExceptionHandler(ex);
					return GECERSIZ_INT;
				}
			}

			internal static int ReadAppKey(string ValueName, int varsayilan)
			{
				try
				{
					if (UYG_ANAHTAR == string.Empty)
					{
						throw new ArgumentNullException(UYG_ANAHTAR, "Değişkene değer atamalısınız.");
					}
					string yol = Registry.CurrentUser.ToString() + "\\" + UYG_ANAHTAR;
					// As above, a missing key or value returns varsayilan.
					object deger = Registry.GetValue(yol, ValueName, null);
					if (deger == null)
					{
						return varsayilan;
					}
					return (int)deger;
				}
				catch (Exception ex)
				{
					ZenreTec.ExceptionHandler(ex);
					return varsayilan;
				}
			}

			internal static string ReadStrKey(string Yol, string DegerAdi)
			{
				try
				{
					// The empty-string default covers a missing value, and a missing key makes
					// GetValue return null, which is handled next. Non-string values come back
					// through ToString.
					object deger = Registry.GetValue(Yol, DegerAdi, "");
					if (deger == null)
					{
						return "";
					}
					return deger.ToString();
				}
				catch (Exception ex)
				{
					ZenreTec.ExceptionHandler(ex);
					return "";
				}
			}
		}

		internal static class Kaynaklar
		{
			internal static string AsemblyAdiAl()
			{
				return Assembly.GetExecutingAssembly().GetName().Name;
			}

			internal static Image ResimAl(string KaynakAdi)
			{
				Assembly asembly = Assembly.GetExecutingAssembly();
				// Resources are looked up under the assembly name plus .Properties.Resources, with
				// a new manager built on each call; a missing name yields null.
				ResourceManager kaynaklar = new ResourceManager(asembly.GetName().Name + ".Properties.Resources", asembly);
				Image resim = (Image)kaynaklar.GetObject(KaynakAdi);
				return resim;
			}

			internal static byte[] DosyaAl(string KaynakAdi)
			{
				Assembly asembly = Assembly.GetExecutingAssembly();
				ResourceManager kaynaklar = new ResourceManager(asembly.GetName().Name + ".Properties.Resources", asembly);
				return (byte[])kaynaklar.GetObject(KaynakAdi);
			}

			internal static string MetinAl(string KaynakAdi)
			{
				Assembly asembly = Assembly.GetExecutingAssembly();
				ResourceManager kaynaklar = new ResourceManager(asembly.GetName().Name + ".Properties.Resources", asembly);
				string metin = kaynaklar.GetString(KaynakAdi, Thread.CurrentThread.CurrentUICulture);
				return metin;
			}
		}

		/// <summary>
		/// Wraps one path: Yaz appends text, Yarat empties the file, and DosyaOku_Binary opens a
		/// reader that stays open until Dispose closes the stream and the reader.
		/// </summary>
		public class Dosya : IDisposable
		{
			private const int FILE_READ_BUFFER = 1024;
			private string _dosyayolu;
			private FileStream FS;
			private BinaryReader Br;
			private StreamWriter Sw;
			private bool disposed;
			private FileMode fm_yazma = FileMode.Append;
			private Encoding enc = Encoding.GetEncoding(ZenreTec.Encodings.iso_8859_9);

			internal Dosya(string dosyayolu)
			{
				_dosyayolu = dosyayolu;
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			private void Dispose(bool disposing)
			{
				if (!disposed)
				{
					if (disposing)
					{
						if (FS != null)
						{
							FS.Close();
						}
						if (Br != null)
						{
							Br.Close();
						}
					}
				}
				disposed = true;
			}

			internal void Yaz(string Data)
			{
				// Append mode creates a missing file and writes at its end; the flush runs before
				// the using block closes the stream, so the text reaches the file.
				using (FS = new FileStream(_dosyayolu, fm_yazma, FileAccess.Write, FileShare.Read))
				{
					Sw = new StreamWriter(FS, enc);
					Sw.Write(Data);
					Sw.Flush();
				}
			}

			/// <summary>
			/// Deleting and then creating leaves an empty file whether or not one existed.
			/// </summary>
			internal void Yarat()
			{
				FileInfo dosya = new FileInfo(_dosyayolu);
				if (dosya.Exists)
				{
					dosya.Delete();
				}
				FileStream akis = dosya.Create();
				akis.Close();
			}

			internal BinaryReader DosyaOku_Binary()
			{
				// OpenOrCreate makes an empty file when none exists; the reader is returned open,
				// and this object closes it on Dispose.
				FS = new FileStream(_dosyayolu, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
				Br = new BinaryReader(FS, Encoding.GetEncoding(ZenreTec.Encodings.iso_8859_9));
				return Br;
			}
		}

		internal static class CheckSum
		{
			public static byte[] GetDataWithCheckSum(byte[] veri)
			{
				byte[] sonuc = new byte[veri.Length + 1];
				int toplam = 0;
				foreach (byte b in veri)
				{
					toplam += b;
				}
				Array.Copy(veri, sonuc, veri.Length);
				// The added byte makes all the bytes sum to 0 mod 256. For {0x10, 0x20} the sum is
				// 48, so 208 is appended and 48+208=256. A sum already at 0 mod 256 gives 256,
				// which casts to 0.
				sonuc[veri.Length] = (byte)(256 - (byte)toplam);
				return sonuc;
			}
		}

		internal static class CRC
		{
			/// <summary>
			/// CRC-16 over the first count bytes of ptr, with polynomial 0x1021, start value 0,
			/// bits taken most significant first and no final XOR. Bits shifted past bit 15 never
			/// flow back into the low 16, so the final mask gives what a 16-bit register would.
			/// </summary>
			internal static int CRC16(byte[] ptr, int count)
			{
				int crc = 0;
				int indeks = 0;
				while (--count >= 0)
				{
					crc ^= ptr[indeks] << 8;
					indeks++;
					byte bit = 8;
					do
					{
						if ((crc & 0x8000) > 0)
						{
							crc = crc << 1 ^ 0x1021;
						}
						else
						{
							crc <<= 1;
						}
					} while (--bit > 0);
				}
				return crc & 0xFFFF;
			}
		}

		internal static class Olcum
		{
			internal static float InchToCm(float inch)
			{
				return inch * 2.54f;
			}

			internal static float CmToInch(float cm)
			{
				return cm / 2.54f;
			}

			/// <summary>
			/// Measures the whole string as one character range inside a very large layout
			/// rectangle, so ordinary text does not wrap. Returns its bounds relative to the
			/// origin, then disposes the format and the regions.
			/// </summary>
			internal static RectangleF KarakterleriOlc(string metin, Graphics onPaintGraphics, Font f)
			{
				CharacterRange[] araliklar = new CharacterRange[] { new CharacterRange(0, metin.Length) };
				RectangleF alan = new RectangleF(0f, 0f, 100000f, 100000f);
				StringFormat bicim = new StringFormat();
				bicim.SetMeasurableCharacterRanges(araliklar);
				Region[] bolgeler = onPaintGraphics.MeasureCharacterRanges(metin, f, alan, bicim);
				RectangleF sinirlar = bolgeler[0].GetBounds(onPaintGraphics);
				bicim.Dispose();
				foreach (Region bolge in bolgeler)
					bolge.Dispose();
				return sinirlar;
			}
		}
	}
}
