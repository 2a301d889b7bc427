/*
 * Holds the settings of one counter: index, length, step, start value, alignment, description and
 * a use flag. The class uses default field serialization, so every private field here goes into
 * the stream. ToString gives C followed by the index. The main constructor uses that as the
 * description when none is given, and CSurfaceText puts it into the printer command.
 */
using System;


namespace SolveVel.Classes
{
    /// <summary>
    /// bu sınıf sayaçlar içindir.
    /// bunlar yazdırma işlemlerinde ekrandan alındıgından dolayı serialize ile kaydedilebilir
    /// </summary>
    [Serializable]
    class CSayac
    {
        private int pUzunluk;
        private int pAdim;
        private int pIndeks;
        private int pBaslangic;
        private MetinHizalama pHizalama;
        private String pAciklama;
        private bool pKullan;
        /// <summary>
        /// Example: index 3 with a null or empty description gets the description C3.
        /// </summary>
        internal CSayac(int Indeks, int Uzunluk, MetinHizalama Hizalama, String Aciklama, int Adim, int Baslangic, bool Kullan)
        {
            this.pUzunluk = Uzunluk;
            this.pHizalama = Hizalama;
            this.pAciklama = Aciklama;
            this.pKullan = Kullan;
            this.pIndeks = Indeks;
            this.pAdim = Adim;
            this.pBaslangic = Baslangic;
            if(String.IsNullOrEmpty(pAciklama))
                this.pAciklama = this.ToString();
        }
        /// <summary>
        /// Copies each field as it stands, including the description, without the fallback the
        /// other constructor applies.
        /// </summary>
        internal CSayac(CSayac Sayac)
        {
            this.pUzunluk = Sayac.Uzunluk;
            this.pHizalama = Sayac.Hizalama;
            this.pAciklama = Sayac.Aciklama;
            this.pKullan = Sayac.Kullan;
            this.pAdim = Sayac.pAdim;
            this.pIndeks = Sayac.pIndeks;
            this.pBaslangic = Sayac.Baslangic;
        }

        public override string ToString()
        {
            return "C" + pIndeks;
        }

        internal int Adim
        {
            get
            {
                return pAdim;
            }
            set
            {
                pAdim = value;
            }
        }

        /// <summary>
        /// CSurfaceText builds a placeholder this many characters long, so a negative value makes
        /// that String constructor throw.
        /// </summary>
        internal int Uzunluk
        {
            get
            {
                return pUzunluk;
            }
            set
            {
                pUzunluk = value;
            }
        }

        internal MetinHizalama Hizalama
        {
            get
            {
                return pHizalama;
            }
            set
            {
                pHizalama = value;    
            }
        }

        internal String Aciklama
        {
            get
            {
                return pAciklama;
            }
            set
            {
                pAciklama = value;
            }
        }

        internal bool Kullan
        {
            get
            {
                return pKullan;
            }
            set
            {
                pKullan = value;
            }
        }

        internal int Baslangic
        {
            get { return pBaslangic; }
            set { pBaslangic = value; }
        }
    }
}
