/*
 * Wraps one ProductDataObject for a bound grid. Every property reads and writes the record held in
 * data, so the wrapper and the record cannot disagree. DataObject swaps the record behind the
 * wrapper, and EndEdit reports a finished row edit to whoever subscribed to ItemEndEdit.
 */
using LorneLor.Data.DataObjects;

namespace LorneLor.Classes.UI.UIObjects
{
    /// <summary>
    /// Bindable wrapper over one ProductDataObject, in the same way as ScaleUIObject: each setter
    /// writes through to the record and raises a change notice under the same name.
    /// </summary>
    public class ProductUIObject : UIObject
    {
        /// <summary>
        /// Starts with an empty record so the properties can be read before DataObject is set.
        /// </summary>
        public ProductUIObject()
        {
            data = new ProductDataObject();
        }

        /// <summary>
        /// The event's add and remove store handlers in this field, and EndEdit invokes them.
        /// </summary>
        ItemEndEditEventHandler _endedit;
        public override event ItemEndEditEventHandler ItemEndEdit
        {
            add { _endedit += value; }
            remove { _endedit -= value; }
        }

        private ProductDataObject data;
        public override object DataObject
        {
            get
            {
                return data;
            }
            // The cast throws InvalidCastException for any other record type. Null passes the
            // cast, and later property reads then fail.
            set
            {
                data = (ProductDataObject)value;
            }
        }

        /// <summary>
        /// Changes go straight to the record through the setters, so no copy is taken when an edit
        /// begins.
        /// </summary>
        public override void BeginEdit()
        {
        }

        /// <summary>
        /// Nothing is restored here; values already set stay in the record.
        /// </summary>
        public override void CancelEdit()
        {
        }

        public override void EndEdit()
        {
            // Subscribers receive this wrapper, and through its DataObject they reach the record.
            if (_endedit != null) _endedit(this);
        }

        /// <summary>
        /// ID is the database key. Protocol.Backup copies a stored product's ID onto a product read
        /// from the scale before it updates.
        /// </summary>
        public int ID
        {
            get { return data.ID; }
            set
            {
                data.ID = value;
                NotifyPropertyChanged("ID");
            }
        }

        /// <summary>
        /// Plu is the field Backup matches on, and it is the first field of the line that
        /// UrunSatiri sends.
        /// </summary>
        public int Plu
        {
            get { return data.Plu; }
            set
            {
                data.Plu = value;
                NotifyPropertyChanged("Plu");
            }
        }

        public string Isim
        {
            get { return data.Isim; }
            set
            {
                data.Isim = value;
                NotifyPropertyChanged("Isim");
            }
        }

        public string Kod
        {
            get { return data.Kod; }
            set
            {
                data.Kod = value;
                NotifyPropertyChanged("Kod");
            }
        }

        /// <summary>
        /// Fiyat and Dara travel as invariant-culture text, so the scale always sees a dot as the
        /// decimal separator.
        /// </summary>
        public double Fiyat
        {
            get { return data.Fiyat; }
            set
            {
                data.Fiyat = value;
                NotifyPropertyChanged("Fiyat");
            }
        }

        public double Dara
        {
            get { return data.Dara; }
            set
            {
                data.Dara = value;
                NotifyPropertyChanged("Dara");
            }
        }

        /// <summary>
        /// Etiket and Omur are whole numbers, written and read as invariant-culture integers.
        /// </summary>
        public int Etiket
        {
            get { return data.Etiket; }
            set
            {
                data.Etiket = value;
                NotifyPropertyChanged("Etiket");
            }
        }

        public int Omur
        {
            get { return data.Omur; }
            set
            {
                data.Omur = value;
                NotifyPropertyChanged("Omur");
            }
        }

        /// <summary>
        /// Barkod is a byte, parsed from the eighth field when a product is read.
        /// </summary>
        public byte Barkod
        {
            get { return data.Barkod; }
            set
            {
                data.Barkod = value;
                NotifyPropertyChanged("Barkod");
            }
        }

        /// <summary>
        /// Metin1 to Metin20 fill fields 9 to 28 of the product line. If a line read from the scale
        /// has fewer text fields, the remaining ones are left empty.
        /// </summary>
        public string Metin1
        {
            get { return data.Metin1; }
            set
            {
                data.Metin1 = value;
                NotifyPropertyChanged("Metin1");
            }
        }

        public string Metin2
        {
            get { return data.Metin2; }
            set
            {
                data.Metin2 = value;
                NotifyPropertyChanged("Metin2");
            }
        }

        public string Metin3
        {
            get { return data.Metin3; }
            set
            {
                data.Metin3 = value;
                NotifyPropertyChanged("Metin3");
            }
        }

        public string Metin4
        {
            get { return data.Metin4; }
            set
            {
                data.Metin4 = value;
                NotifyPropertyChanged("Metin4");
            }
        }

        public string Metin5
        {
            get { return data.Metin5; }
            set
            {
                data.Metin5 = value;
                NotifyPropertyChanged("Metin5");
            }
        }

        public string Metin6
        {
            get { return data.Metin6; }
            set
            {
                data.Metin6 = value;
                NotifyPropertyChanged("Metin6");
            }
        }

        public string Metin7
        {
            get { return data.Metin7; }
            set
            {
                data.Metin7 = value;
                NotifyPropertyChanged("Metin7");
            }
        }

        public string Metin8
        {
            get { return data.Metin8; }
            set
            {
                data.Metin8 = value;
                NotifyPropertyChanged("Metin8");
            }
        }

        public string Metin9
        {
            get { return data.Metin9; }
            set
            {
                data.Metin9 = value;
                NotifyPropertyChanged("Metin9");
            }
        }

        /// <summary>
        /// Each of these setters notifies only under its own name; nothing links one text field to
        /// another.
        /// </summary>
        public string Metin10
        {
            get { return data.Metin10; }
            set
            {
                data.Metin10 = value;
                NotifyPropertyChanged("Metin10");
            }
        }

        public string Metin11
        {
            get { return data.Metin11; }
            set
            {
                data.Metin11 = value;
                NotifyPropertyChanged("Metin11");
            }
        }

        public string Metin12
        {
            get { return data.Metin12; }
            set
            {
                data.Metin12 = value;
                NotifyPropertyChanged("Metin12");
            }
        }

        public string Metin13
        {
            get { return data.Metin13; }
            set
            {
                data.Metin13 = value;
                NotifyPropertyChanged("Metin13");
            }
        }

        public string Metin14
        {
            get { return data.Metin14; }
            set
            {
                data.Metin14 = value;
                NotifyPropertyChanged("Metin14");
            }
        }

        public string Metin15
        {
            get { return data.Metin15; }
            set
            {
                data.Metin15 = value;
                NotifyPropertyChanged("Metin15");
            }
        }

        public string Metin16
        {
            get { return data.Metin16; }
            set
            {
                data.Metin16 = value;
                NotifyPropertyChanged("Metin16");
            }
        }

        public string Metin17
        {
            get { return data.Metin17; }
            set
            {
                data.Metin17 = value;
                NotifyPropertyChanged("Metin17");
            }
        }

        public string Metin18
        {
            get { return data.Metin18; }
            set
            {
                data.Metin18 = value;
                NotifyPropertyChanged("Metin18");
            }
        }

        public string Metin19
        {
            get { return data.Metin19; }
            set
            {
                data.Metin19 = value;
                NotifyPropertyChanged("Metin19");
            }
        }

        /// <summary>
        /// Metin20 is the last field of the product line; any extra fields read from the scale are
        /// dropped.
        /// </summary>
        public string Metin20
        {
            get { return data.Metin20; }
            set
            {
                data.Metin20 = value;
                NotifyPropertyChanged("Metin20");
            }
        }
    }
}
