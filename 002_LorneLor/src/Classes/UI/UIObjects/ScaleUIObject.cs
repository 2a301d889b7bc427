/*
 * Wraps a ScaleDataObject for UI binding, exposing its fields as public properties whose setters
 * write straight into the wrapped object and then call NotifyPropertyChanged with the property's
 * name. Edits therefore take effect as they are made: BeginEdit and CancelEdit do nothing, and
 * EndEdit only raises ItemEndEdit with this object as the argument so listeners can pick up the
 * finished item. The wrapped object can be replaced through DataObject.
 */
using LorneLor.Data.DataObjects;

namespace LorneLor.Classes.UI.UIObjects
{
    public class ScaleUIObject : UIObject
    {
        public ScaleUIObject()
        {
            data = new ScaleDataObject();
        }


        /// <summary>
        /// Backing delegate for ItemEndEdit; it stays null until a handler is added, which is why
        /// EndEdit checks it before calling.
        /// </summary>
        ItemEndEditEventHandler _endedit;
        public override event ItemEndEditEventHandler ItemEndEdit
        {
            add { _endedit += value; }
            remove { _endedit -= value; }
        }

        private ScaleDataObject data;
        public override object DataObject
        {
            get
            {
                return data;
            }
            set
            {
                // Anything other than a ScaleDataObject throws InvalidCastException, and replacing
                // the object here announces no property change.
                data = (ScaleDataObject)value;
            }
        }

        public override void BeginEdit()
        {
        }

        public override void CancelEdit()
        {
        }

        public override void EndEdit()
        {
            if (_endedit != null) _endedit(this);
        }

        /// <summary>
        /// Exposes the data object's Id under the upper-case name ID, which is the name bindings
        /// must use.
        /// </summary>
        public int ID
        {
            get { return data.Id; }
            set
            {
                data.Id = value;
                NotifyPropertyChanged("ID");
            }
        }

        public int No
        {
            get { return data.No; }
            set
            {
                data.No = value;
                NotifyPropertyChanged("No");
            }
        }

        public string Aciklama
        {
            get { return data.Aciklama; }
            set
            {
                data.Aciklama = value;
                NotifyPropertyChanged("Aciklama");
            }
        }

        public string PartiNo
        {
            get { return data.PartiNo; }
            set
            {
                data.PartiNo = value;
                NotifyPropertyChanged("PartiNo");
            }
        }

        /// <summary>
        /// Like ID and No, this starts at -1 on a new object.
        /// </summary>
        public int Sayac
        {
            get { return data.Sayac; }
            set
            {
                data.Sayac = value;
                NotifyPropertyChanged("Sayac");
            }
        }

        public string Barkod1
        {
            get { return data.Barkod1; }
            set
            {
                data.Barkod1 = value;
                NotifyPropertyChanged("Barkod1");
            }
        }

        public string Barkod2
        {
            get { return data.Barkod2; }
            set
            {
                data.Barkod2 = value;
                NotifyPropertyChanged("Barkod2");
            }
        }

        public string Barkod3
        {
            get { return data.Barkod3; }
            set
            {
                data.Barkod3 = value;
                NotifyPropertyChanged("Barkod3");
            }
        }

        public string Barkod4
        {
            get { return data.Barkod4; }
            set
            {
                data.Barkod4 = value;
                NotifyPropertyChanged("Barkod4");
            }
        }

        public string Barkod5
        {
            get { return data.Barkod5; }
            set
            {
                data.Barkod5 = value;
                NotifyPropertyChanged("Barkod5");
            }
        }
    }
}
