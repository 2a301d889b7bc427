/*
 * Exposes one AlibiDataObject record to data-bound UI as change-notifying properties. Each setter
 * writes straight into the wrapped record and then raises NotifyPropertyChanged with the
 * property's own name, so edits take effect at once with no staged copy. EndEdit only passes the
 * finished item to whoever subscribed to ItemEndEdit, and DataObject swaps the whole backing
 * record.
 */
namespace LorneLor.Classes.UI.UIObjects
{
    using System;
    using LorneLor.Data.DataObjects;

    public class AlibiUIObject : UIObject
    {
        /// <summary>
        /// Multicast list of ItemEndEdit subscribers; it stays null until the first handler is
        /// added.
        /// </summary>
        private UIObject.ItemEndEditEventHandler _endedit;
        /// <summary>
        /// Backing record that every property reads from and writes to; the constructor gives each
        /// instance a fresh one.
        /// </summary>
        private AlibiDataObject data;

        public AlibiUIObject()
        {
            this.data = new AlibiDataObject();
        }

        public override void BeginEdit()
        {
        }

        /// <summary>
        /// Setters have already written into the record, so there is no earlier state here to
        /// restore.
        /// </summary>
        public override void CancelEdit()
        {
        }

        public override void EndEdit()
        {
            // With no subscribers the call does nothing rather than throwing.
            if (this._endedit != null)
            {
                this._endedit(this);
            }
        }

        public double Agirlik
        {
            get
            {
                return this.data.Agirlik;
            }
            set
            {
                this.data.Agirlik = value;
                base.NotifyPropertyChanged("Agirlik");
            }
        }

        /// <summary>
        /// Stored in the record's Id member, but the change notification uses the name "ID" that
        /// bindings see.
        /// </summary>
        public int ID
        {
            get
            {
                return this.data.Id;
            }
            set
            {
                this.data.Id = value;
                base.NotifyPropertyChanged("ID");
            }
        }

        public byte CihazNo
        {
            get
            {
                return this.data.CihazNo;
            }
            set
            {
                this.data.CihazNo = value;
                base.NotifyPropertyChanged("CihazNo");
            }
        }

        /// <summary>
        /// Setting this raises no change notification for any property, so bound views keep their
        /// old values until they read again.
        /// </summary>
        public override object DataObject
        {
            get
            {
                return this.data;
            }
            set
            {
                // A value that is not an AlibiDataObject throws InvalidCastException; null is
                // accepted, after which every property getter throws NullReferenceException.
                this.data = (AlibiDataObject) value;
            }
        }

        public double Dara
        {
            get
            {
                return this.data.Dara;
            }
            set
            {
                this.data.Dara = value;
                base.NotifyPropertyChanged("Dara");
            }
        }

        public int FisNo
        {
            get
            {
                return this.data.FisNo;
            }
            set
            {
                this.data.FisNo = value;
                base.NotifyPropertyChanged("FisNo");
            }
        }

        public bool Hatali
        {
            get
            {
                return this.data.Hatali;
            }
            set
            {
                this.data.Hatali = value;
                base.NotifyPropertyChanged("Hatali");
            }
        }

        public double BirimFiyat
        {
            get
            {
                return this.data.BirimFiyat;
            }
            set
            {
                this.data.BirimFiyat = value;
                base.NotifyPropertyChanged("BirimFiyat");
            }
        }

        /// <summary>
        /// Read-only, with no setter and no notification.
        /// </summary>
        public string Metadata
        {
            get
            {
                return this.data.Metadata;
            }
        }

        public byte OperatorNo
        {
            get
            {
                return this.data.OperatorNo;
            }
            set
            {
                this.data.OperatorNo = value;
                base.NotifyPropertyChanged("OperatorNo");
            }
        }

        public string PartiNo
        {
            get
            {
                return this.data.PartiNo;
            }
            set
            {
                this.data.PartiNo = value;
                base.NotifyPropertyChanged("PartiNo");
            }
        }

        public long PluNo
        {
            get
            {
                return this.data.PluNo;
            }
            set
            {
                this.data.PluNo = value;
                base.NotifyPropertyChanged("PluNo");
            }
        }

        public int Sayac
        {
            get
            {
                return this.data.Sayac;
            }
            set
            {
                this.data.Sayac = value;
                base.NotifyPropertyChanged("Sayac");
            }
        }

        public int TeraziNo
        {
            get
            {
                return this.data.TeraziNo;
            }
            set
            {
                this.data.TeraziNo = value;
                base.NotifyPropertyChanged("TeraziNo");
            }
        }

        public DateTime Zaman
        {
            get
            {
                return this.data.Zaman;
            }
            set
            {
                this.data.Zaman = value;
                base.NotifyPropertyChanged("Zaman");
            }
        }

        public override event UIObject.ItemEndEditEventHandler ItemEndEdit
        {
            add
            {
                // Delegate.Combine with a null list returns the new handler itself, so the first
                // subscription needs no special case.
                this._endedit = (UIObject.ItemEndEditEventHandler) Delegate.Combine(this._endedit, value);
            }
            remove
            {
                // Removing a handler that was never added leaves the list unchanged.
                this._endedit = (UIObject.ItemEndEditEventHandler) Delegate.Remove(this._endedit, value);
            }
        }
    }
}
