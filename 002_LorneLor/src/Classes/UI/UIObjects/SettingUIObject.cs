/*
 * Wraps a SettingDataObject for UI binding the same way as ScaleUIObject: each setter writes into
 * the wrapped object and calls NotifyPropertyChanged with its name, BeginEdit and CancelEdit are
 * empty, and EndEdit raises ItemEndEdit with this object.
 */
using LorneLor.Data.DataObjects;

namespace LorneLor.Classes.UI.UIObjects
{
    public class SettingUIObject : UIObject
    {
        public SettingUIObject()
        {
            data = new SettingDataObject();
        }


        /// <summary>
        /// Null until a handler subscribes, so EndEdit skips the call in that case.
        /// </summary>
        ItemEndEditEventHandler _endedit;
        public override event ItemEndEditEventHandler ItemEndEdit
        {
            add { _endedit += value; }
            remove { _endedit -= value; }
        }

        private SettingDataObject data;
        public override object DataObject
        {
            get
            {
                return data;
            }
            set
            {
                // Anything other than a SettingDataObject throws InvalidCastException, and no
                // notification is raised for the swap.
                data = (SettingDataObject)value;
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
        /// Exposes Id under the name ID for bindings.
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

        public string Deger
        {
            get { return data.Deger; }
            set
            {
                data.Deger = value;
                NotifyPropertyChanged("Deger");
            }
        }

        public string Menu
        {
            get { return data.Menu; }
            set
            {
                data.Menu = value;
                NotifyPropertyChanged("Menu");
            }
        }

        public int TeraziNo
        {
            get { return data.TeraziNo; }
            set
            {
                data.TeraziNo = value;
                NotifyPropertyChanged("TeraziNo");
            }
        }
    }
}
