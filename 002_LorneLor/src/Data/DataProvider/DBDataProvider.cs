/*
 * Connects UI wrapper objects to the DBLayer data access layer. GetData loads records of type D,
 * wraps each in a new UIObject subclass U and subscribes it to ItemEndEdit. When such an item
 * finishes editing, UIObject_ItemEndEdit writes its data object back through UpdateData. AddData
 * and RemoveData forward a wrapper's data object to the layer.
 */
using System;
using System.Collections.Generic;
using LorneLor.Interfaces;
using LorneLor.Data.DataAccessLayer;
using LorneLor.Classes.UI.UIObjects;
using LorneLor.Data.DataObjects;
using System.ComponentModel;

namespace LorneLor.Data.DataProvider
{
    public class DBDataProvider:IDataProvider
    {
        /// <summary>
        /// Private, so every instance must be built with a connection string and always has a
        /// DBLayer.
        /// </summary>
        private DBDataProvider() { }

        internal DBDataProvider(string ConnectionString)
        {
            DataAccessLayer = new DBLayer(ConnectionString);
        }

        public List<U> GetData<U, D>() where U : UIObject, new()
        {
            List<object> datalist = DataAccessLayer.GetData<D>();
            List<U> returnList = new List<U>();

            foreach (object data in datalist)
            {
                U tmp = new U();
                // Throws InvalidCastException if the layer returns an element that is not a D.
                tmp.DataObject = (D)data;
               
                // Each wrapper is subscribed here, so edits on returned items are saved without
                // the caller wiring anything.
                tmp.ItemEndEdit += new UIObject.ItemEndEditEventHandler(UIObject_ItemEndEdit);
                returnList.Add(tmp);
            }

            return returnList;
        }

        public void AddData<T>(T Data) where T:UIObject
        {
            // A wrapper with no data object is skipped silently rather than reported.
            if (Data.DataObject == null)
            {
                return;
            }

            DataAccessLayer.AddData<Object>(Data.DataObject);
        }

        public void RemoveData<T>(T Data) where T : UIObject
        {
            if (Data.DataObject == null)
            {
                return;
            }

            DataAccessLayer.RemoveData<Object>(Data.DataObject);
        }

        internal DBLayer DataAccessLayer { get; private set; }   

        /// <summary>
        /// Only ProductUIObject and ScaleUIObject senders are saved; any other sender is ignored.
        /// Failures are shown in an error box and not rethrown, so the edit in the UI stands even
        /// if the update failed.
        /// </summary>
        public void UIObject_ItemEndEdit(IEditableObject sender)
        {
            try
            {
                 if (sender is ProductUIObject)
                {
                    ProductDataObject objectData = (sender as ProductUIObject).DataObject as ProductDataObject;
                    DataAccessLayer.UpdateData<ProductDataObject>(objectData);
                }
                else if (sender is ScaleUIObject)
                {
                    ScaleDataObject objectData = (sender as ScaleUIObject).DataObject as ScaleDataObject;
                    DataAccessLayer.UpdateData<ScaleDataObject>(objectData);
                }
            }
            catch (Exception ex)
            {
                Genel.Messagebox.ShowErrorMessage(ex.Message, "UIObject_ItemEndEdit");
            }
        }
    }
}
