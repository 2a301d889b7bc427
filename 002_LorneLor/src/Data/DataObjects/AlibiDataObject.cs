using System;

namespace LorneLor.Data.DataObjects
{
    /// <summary>
    /// Holds one alibi (weighing) record of a scale.
    /// </summary>
    class AlibiDataObject
    {
        internal int Id { get; set; }
        internal int TeraziNo { get; set; }
        internal byte CihazNo { get; set; }
        internal byte OperatorNo { get; set; }
        internal int FisNo { get; set; }
        internal long PluNo { get; set; }
        internal double Agirlik { get; set; }
        internal double Dara { get; set; }
        internal double BirimFiyat { get; set; }
        internal string PartiNo { get; set; }
        internal int Sayac { get; set; }
        internal bool Hatali { get; set; }
        internal DateTime Zaman { get; set; }

        /// <summary>
        /// Kaydın kısa özeti: terazi, fiş ve zaman.
        /// </summary>
        internal string Metadata
        {
            get { return string.Format("Terazi {0}, Fiş {1}, {2}", TeraziNo, FisNo, Zaman); }
        }
    }
}
