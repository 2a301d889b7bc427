/*
 * Holds a serializable, indexed record of a length, an alignment, a description and a use flag.
 * Its label is "V" plus the index, and that label stands in for a missing description.
 */
using System;
namespace SolveVel.Classes
{
    [Serializable]
    class CDegisken
    {
        int pUzunluk;
        MetinHizalama pHizalama;
        string pAciklama;
        bool pKullan;
        int pIndeks;
        internal CDegisken(int Indeks, int Uzunluk, MetinHizalama Hizalama, string Aciklama, bool Kullan)
        {
            pUzunluk = Uzunluk;
            pHizalama = Hizalama;
            pAciklama = Aciklama;
            pKullan = Kullan;
            pIndeks = Indeks;

            // pIndeks is assigned above, so an empty description becomes, for index 3, "V03".
            if (string.IsNullOrEmpty(pAciklama))
                pAciklama = ToString();

        }
        /// <summary>
        /// Copies all five fields, including the private index.
        /// </summary>
        internal CDegisken(CDegisken Degisken)
        {
            pUzunluk = Degisken.Uzunluk;
            pHizalama = Degisken.Hizalama;
            pAciklama = Degisken.Aciklama;
            pKullan = Degisken.Kullan;
            pIndeks = Degisken.pIndeks;
        }

        public override string ToString()
        {
            // The "00" format pads to two digits: 7 gives "V07", 123 gives "V123".
            return ("V" + pIndeks.ToString("00"));
        }
        internal int Uzunluk { get { return pUzunluk; } set { pUzunluk = value; } }
        internal MetinHizalama Hizalama { get { return pHizalama; } set { pHizalama = value; } }
        /// <summary>
        /// The description has no setter, so it is fixed once constructed.
        /// </summary>
        internal string Aciklama { get { return pAciklama; } }
        internal bool Kullan { get { return pKullan; } set { pKullan = value; } }

    }
}
