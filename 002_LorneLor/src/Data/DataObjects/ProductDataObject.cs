/*
 * Plain holder for one product record, passed to the data layer's UpdateData by DBDataProvider
 * when a ProductUIObject finishes editing. The constructor gives every property a starting value,
 * so no string property is null on a fresh instance until a caller assigns null. Instances carry
 * Plu, Isim, Kod, Fiyat, Dara, Etiket, Omur, Barkod and twenty text fields, Metin1 to Metin20. The
 * class is public but every member is internal, so only this assembly can read or set them.
 */
namespace LorneLor.Data.DataObjects
{
    public class ProductDataObject
    {
        public ProductDataObject()
        {
            // ID and Plu start at -1 instead of the int default of 0, so a fresh instance is
            // distinguishable from one whose ID or Plu was set to 0.
            ID = -1;
            Plu = -1;
            Isim = "";
            Kod = "";
            Fiyat = 0;
            Dara = 0;
            Etiket = 0;
            Omur = 0;
            Barkod = 0;

            // All twenty text fields start as empty strings, so code concatenating or measuring
            // them on a new object does not meet null.
            Metin1 = "";
            Metin2 = "";
            Metin3 = "";
            Metin4 = "";
            Metin5 = "";
            Metin6 = "";
            Metin7 = "";
            Metin8 = "";
            Metin9 = "";
            Metin10 = "";
            Metin11 = "";
            Metin12 = "";
            Metin13 = "";
            Metin14 = "";
            Metin15 = "";
            Metin16 = "";
            Metin17 = "";
            Metin18 = "";
            Metin19 = "";
            Metin20 = "";
        }

          internal int ID
        {
            get;
            set;
        }
          internal int Plu
        {
            get;
            set;
        }
          internal string Isim
        {
            get;
            set;
        }
          internal string Kod
        {
            get;
            set;
        }
          /// <summary>
          /// Fiyat and Dara are doubles, so values such as 0.1 are stored in binary floating point
          /// and may not round-trip exactly.
          /// </summary>
          internal double Fiyat
        {
            get;
            set;
        }
          internal double Dara
        {
            get;
            set;
        }
          internal int Etiket
        {
            get;
            set;
        }
          internal int Omur
        {
            get;
            set;
        }
          /// <summary>
          /// Barkod is a byte, so it only holds values 0 to 255.
          /// </summary>
          internal byte Barkod
        {
            get;
            set;
        }
          internal string Metin1
        {
            get;
            set;
        }
          internal string Metin2
        {
            get;
            set;
        }
          internal string Metin3
        {
            get;
            set;
        }
          internal string Metin4
        {
            get;
            set;
        }
          internal string Metin5
        {
            get;
            set;
        }
          internal string Metin6
        {
            get;
            set;
        }
          internal string Metin7
        {
            get;
            set;
        }
          internal string Metin8
        {
            get;
            set;
        }
          internal string Metin9
        {
            get;
            set;
        }
          internal string Metin10
        {
            get;
            set;
        }
          internal string Metin11
        {
            get;
            set;
        }
          internal string Metin12
        {
            get;
            set;
        }
          internal string Metin13
        {
            get;
            set;
        }
          internal string Metin14
        {
            get;
            set;
        }
          internal string Metin15
        {
            get;
            set;
        }
          internal string Metin16
        {
            get;
            set;
        }
          internal string Metin17
        {
            get;
            set;
        }
          internal string Metin18
        {
            get;
            set;
        }
          internal string Metin19
        {
            get;
            set;
        }
          internal string Metin20
        {
            get;
            set;
        }
    }
}
