/*
 * Holds one label design: its name, its pixel size, the gap between labels, the printer, and slot
 * lists for variables and counters. The constructor creates one variable per printer slot (indices
 * from 0) and seven counters (numbered 1 to 7). The Yazici setter grows or trims the variable list
 * to the new printer's MaksDegiskenSayi, so changing printers keeps the list in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Linq;
using SolveVel.Classes;


namespace SolveVel
{
	/// <summary>
	/// Yazıcıya gönderilen tasarım bilgilerini içerir
	/// </summary>
	[Serializable]
	public class Etiket
	{
		#region @[private]=============================================
        [NonSerialized]
        private const int MAX_SAYAC = 7;
		private string pIsim;
		internal List<Classes.CDegisken> Degiskenler;
		internal List<Classes.CSayac> Sayaclar;
		private Size pEtiketBoyutu = Size.Empty;
		private CYazici pYazici = new LP50();
		private int pBosluk;
		#endregion
		#region @[public methods]======================================
		public Etiket()
		{
			pIsim = "GARMEREX";

			// The size starts from the last size saved in the settings.
			pEtiketBoyutu = Program.MySettings.SonEtiketBoyutu;

			Degiskenler = new List<Classes.CDegisken>();
			Sayaclar = new List<Classes.CSayac>();

			// The field initializer has already set pYazici to an LP50 before this body runs.
			if (Yazici != null)
			{
				for (int i = 0; i < Yazici.MaksDegiskenSayi; i++)
				{
					Degiskenler.Add(new Classes.CDegisken(i, 10, MetinHizalama.N, "", false));
				}
			}
			for (int i = 1; i <= MAX_SAYAC; i++)
			{
                Sayaclar.Add(new SolveVel.Classes.CSayac(i, 10, MetinHizalama.N, "", 1, 0, false));
			}
			
		}
		/// <summary>
		/// Belirtilen yazıcı ile etiket nesnesi oluşturur
		/// </summary>
		/// <param name="YaziciAdi">Yazıcı isim</param>
		public Etiket(string YaziciAdi)
			: this()
		{
			// The assignment goes through the Yazici setter, which reconciles Degiskenler with the
			// printer's limit.
			if (YaziciAdi == typeof(LP50).ToString())
			{
                Yazici = new LP50();
			}
			else
			{
                Yazici = new LP50();
			}
        }
		#endregion
		#region @[public properties]===================================
		/// <summary>
		/// Etikentn ismi
		/// </summary>
		public string Isim
		{
			get
			{
			
			    return this.pIsim; 
			}
			set 
			{ 
				this.pIsim = value; 
			}
		}
		#endregion
        #region @[internal/private properties]=========================
		/// <summary>
		/// Etiketin m m cinsinden boyutu
		/// </summary>
		internal SizeF EtiketBoyutMM
		{
			get
			{
                // Pixels are divided by the active design's printer DPI, not this instance's, then
                // converted to centimetres and multiplied by 10 for millimetres, then truncated.
                // For example, 800 px at 200 dpi gives 4 inches, 10.16 cm, and 101 mm.
                return new Size( (int)(Genel.ZenreTec.Olcum.InchToCm(pEtiketBoyutu.Width / ((ITasarimDuzenleyici)ProgramWindows.FAktifDizayn.TasarimDuzenleyici).Etiket.Yazici.YaziciDpi) * 10 ), (int) (Genel.ZenreTec.Olcum.InchToCm(pEtiketBoyutu.Height / ((ITasarimDuzenleyici)ProgramWindows.FAktifDizayn.TasarimDuzenleyici).Etiket.Yazici.YaziciDpi) * 10) );
			}
        }

		/// <summary>
		/// Etiketin pixel cinsinden boyutu
		/// </summary>
		internal Size EtiketBoyut
		{
			get { return pEtiketBoyutu; }
			set { pEtiketBoyutu = value; }
		}

		internal CYazici Yazici
		{
			get
			{
				return pYazici;
			}
			set
			{
				if (pYazici != null)
				{
					// New slots continue the index from Count, so a Count of 8 with a new limit of
					// 10 adds indices 8 and 9.
					if (value.MaksDegiskenSayi > Degiskenler.Count)
					{
						for (int i = Degiskenler.Count; i < value.MaksDegiskenSayi; i++)
						{
							Degiskenler.Add(new Classes.CDegisken(i, 10, MetinHizalama.N, "", false));
						}
					}
					// The user is notified, then the tail is cut, so a Count of 8 with a limit of
					// 6 removes indices 6 and 7.
					if (value.MaksDegiskenSayi < Degiskenler.Count)
					{
						Genel.ZenreTec.ShowNotifyMessage("Yeni yazıcı değişken sayısı eskisinden az. Fazlalıklar silinecek.", "Bilgi");
						Degiskenler.RemoveRange(value.MaksDegiskenSayi, Degiskenler.Count - value.MaksDegiskenSayi);
					}
				}
				pYazici = value;
			}
		}
	    internal int EtiketArasiBosluk
		{
			get
			{
                return pBosluk;
			}
			set
			{
				pBosluk = value;
			}
		}
		#endregion
	}
}
