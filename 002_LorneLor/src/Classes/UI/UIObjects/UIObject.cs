/*
 * Abstract base for editable UI rows: subclasses supply the wrapped data object, the edit methods
 * and an ItemEndEdit event that passes the edited item as sender.
 */
using System.ComponentModel;

namespace LorneLor.Classes.UI.UIObjects
{
    public abstract class UIObject : ObservableObject, IEditableObject
    {
        public abstract object DataObject { get; set; }

        public abstract void BeginEdit();
        public abstract void CancelEdit();
        public abstract void EndEdit();

        public delegate void ItemEndEditEventHandler(IEditableObject sender);        
        public abstract event ItemEndEditEventHandler ItemEndEdit;        
    }
}
