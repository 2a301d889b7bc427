/*
 * Keeps one text font in either of two forms, chosen by pFontTipi: a GDI+ Font for the Windows
 * group, or a PplbFont holding a size step and x/y multipliers for the printer group. It also
 * stores a text direction. All four values are serialized by hand through ISerializable.
 * TrueTypeFontAl gives back the stored Font for the Windows group. For the printer group it builds
 * a "Lucida Console" font, stepping its point size until its pixel Height crosses a target set by
 * the size step. IsimAl builds a display label from whichever form is active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.Serialization;

namespace SolveVel
{
	/// <summary>
	/// Serilesebilir FONT 
	/// </summary>
	[Serializable]
	public class CFont : ISerializable
	{
		/// <summary>
		/// The default constructor delegates to the Font overload with Arial 20pt.
		/// </summary>
		public CFont()
			: this(new Font("Arial", 20))
		{

		}
		public CFont(Font DefFont)
		{
			pTrueTypeFont = DefFont;
			// New instances always start in the Windows group, and pMetinYon keeps its enum
			// default.
			pFontTipi = MetinFontGrubu.Windows;
		}
		/// <summary>
		/// Bilgisayar ekranı/yazıcı ekranı fontu olarak kullanılabilir 
		/// </summary>
		internal enum MetinFontGrubu { Yazici, Windows };
		MetinFontGrubu pFontTipi;
		Font pTrueTypeFont;
		MetinYonu pMetinYon;
		
		PplbFont pYaziciFont = new PplbFont();
		/// <summary>
		/// This is static, so one list is shared by every CFont instance. It is not written by
		/// GetObjectData, and assigning the property replaces it for all instances.
		/// </summary>
		private static List<String> fontnames = new List<string>();
		public static List<String> WindowsFontNameCache
		{
			get
			{
				return fontnames;
			}
			set
			{
				fontnames = value;
			}
		}
		/// <summary>
		/// Yazıcı size/x/y carpanını içerir
		/// </summary>
		[Serializable]
		internal class PplbFont
		{
			
			YAZICI_FONTBUYUKLUK pSize = YAZICI_FONTBUYUKLUK.Boy1;
			int pXFactor = 1;
			int pYFactor = 1;
			internal PplbFont()
			{ }
			internal PplbFont(YAZICI_FONTBUYUKLUK Size,int XFactor, int YFactor)
			{
				pSize = Size;
				pXFactor=XFactor;
				pYFactor=YFactor;
			}

			internal YAZICI_FONTBUYUKLUK Size
			{
				get { return pSize; }
				set { pSize = value; }
			}
			internal int XCarpani
			{
				get
				{
					return pXFactor;
				}
				set
				{
					pXFactor = value;
				}
			}
			internal int YCarpani
			{
				get
				{
					return pYFactor;
				}
				set
				{
					pYFactor = value;
				}
			}
		}


		#region ISerializable Members

		/// <summary>
		/// The keys must match those written in GetObjectData exactly. SerializationInfo.GetValue
		/// throws SerializationException when a key is missing, so renaming one breaks reading data
		/// that was already saved.
		/// </summary>
		public CFont(SerializationInfo si, StreamingContext cx)
		{
			pFontTipi = (MetinFontGrubu)si.GetValue("FontTipi", typeof(MetinFontGrubu));
			pYaziciFont = (PplbFont)si.GetValue("pYaziciFont", typeof(PplbFont));
			pTrueTypeFont = (Font)si.GetValue("pTrueTypeFont", typeof(Font));
			pMetinYon=(MetinYonu)si.GetValue("MetinYon", typeof(MetinYonu));

		}


		public void GetObjectData(SerializationInfo si, StreamingContext cx)
		{
			si.AddValue("FontTipi", pFontTipi, typeof(MetinFontGrubu));
			si.AddValue("pYaziciFont", pYaziciFont, typeof(PplbFont));
			si.AddValue("pTrueTypeFont", pTrueTypeFont, typeof(Font));
			si.AddValue("MetinYon", pMetinYon, typeof(MetinYonu));

		}

		#endregion

		internal MetinYonu MetinYon
		{
			get { return pMetinYon; }
			set { pMetinYon = value; }
		}

		internal Font TrueTypeFont
		{
			get
			{
				return pTrueTypeFont;
			}
			set
			{
				pTrueTypeFont = value;
			}
		}

		internal PplbFont Pfont
		{
			get
			{
				return pYaziciFont;
			}
			set
			{
				pYaziciFont = value;
			}
		}

		internal MetinFontGrubu FontTipi
		{
			get
			{
				return pFontTipi;
			}
			set
			{
				pFontTipi = value;
			}
		}

		/// <summary>
		/// Boy1 to Boy5 map to target heights of 12, 16, 20, 24 and 48 pixels, and any other value
		/// throws ArgumentException. Each call returns a newly created Font that nothing here
		/// keeps.
		/// </summary>
		internal static Font PPLBEsdegerFontAl(YAZICI_FONTBUYUKLUK PPLBSize)
		{
			Font f = new Font("Lucida Console", 6);

			switch (PPLBSize)
			{
				case YAZICI_FONTBUYUKLUK.Boy1:
					f = UygunFontuAl(f, 12);
					break;
				case YAZICI_FONTBUYUKLUK.Boy2:
					f = UygunFontuAl(f, 16);
					break;
				case YAZICI_FONTBUYUKLUK.Boy3:
					f = UygunFontuAl(f, 20);
					break;
				case YAZICI_FONTBUYUKLUK.Boy4:
					f = UygunFontuAl(f, 24);
					break;
				case YAZICI_FONTBUYUKLUK.Boy5:
					f = UygunFontuAl(f, 48);
					break;
				default:
					throw new ArgumentException("PPLB boyutu geçersiz.");		
			}
			return f;
		}

		/// <summary>
		/// The font passed in is always disposed, because either loop runs at least once, so never
		/// pass a font still in use. Growing stops at the first size whose Height is above the
		/// target. Shrinking stops at the first size at or below it. For example, with a target of
		/// 12, if 8pt gives Height 11 and 9pt gives 13, the loop returns the 9pt font.
		/// </summary>
		private static Font UygunFontuAl(Font f, int Height)
		{

			if (f.Height <= Height)
			{
				while (f.Height <= Height)
				{
					Font eski = f;
					f = new Font(eski.Name, eski.Size + 1, eski.Style);
					eski.Dispose();
				}
			}
			else
			{
				while (f.Height > Height)
				{
					Font eski = f;
					f = new Font(eski.Name, eski.Size - 1, eski.Style);
					eski.Dispose();
				}
			}
			return f;

		}

		/// <summary>
		/// Mevcut fontun TrueTypeFont halini alır
		/// </summary>
		public Font TrueTypeFontAl()
		{
			// The Windows branch hands out the stored instance, so the caller must not dispose it.
			// The printer branch returns a new font on each call.
			if (pFontTipi == MetinFontGrubu.Windows)
			{
				return pTrueTypeFont;				
			}
			else
			{
				return PPLBEsdegerFontAl(this.Pfont.Size);
			}
		}
		/// <summary>
		/// Fontu belirtmek amacıyla gösterim metni döndürür
		/// </summary>
		/// <returns>Gösterilecek string</returns>
		public string IsimAl()
		{
			if (pFontTipi == MetinFontGrubu.Windows)
				return pTrueTypeFont.FontFamily.Name + " {" + pTrueTypeFont.Size.ToString() + "}";
			else
				return "PPLB {" + this.pYaziciFont.Size + "}";
		}
		/// <summary>
		/// MetinYonu enumuna göre derece/aciklama dondurur
		/// </summary>
		/// <param name="my">MetinYonu Aciklamasi</param>
		/// <returns>Acıklama metni</returns>
		public static string MetinYonAciklamasi(MetinYonu my)
		{
			// The enum is matched by its member name as a string, and any other member falls
			// through to the final return.
			if (my.ToString() == "Normal") return "Normal";
            else if (my.ToString() == "Dik") return "90 (sağa)";
            else if (my.ToString() == "Ters") return "180";
            else if (my.ToString() == "DikTers") return "270";
			return "";
		}
	}	
}
