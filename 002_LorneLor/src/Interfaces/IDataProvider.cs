using System.Collections.Generic;
using System.ComponentModel;
using LorneLor.Classes.UI.UIObjects;

namespace LorneLor.Interfaces
{
    /// <summary>
    /// Arayüz nesnelerini bir veri kaynağından alır ve değişikliklerini ona yazar.
    /// </summary>
    public interface IDataProvider
    {
        List<U> GetData<U, D>() where U : UIObject, new();
        void AddData<T>(T Data) where T : UIObject;
        void RemoveData<T>(T Data) where T : UIObject;
        void UIObject_ItemEndEdit(IEditableObject sender);
    }
}
