/*
 * Mirrors changes of an observable collection into a data provider. Each added item is stored and
 * has its end-edit event wired to the provider, each removed item is deleted, and a replace does
 * both. Errors are shown in a message box and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using LorneLor.Classes.UI.UIObjects;
using LorneLor.Interfaces;

namespace LorneLor.Data
{
    /// <summary>
    /// Keeps the data provider in step with an observable collection: Add and Remove are
    /// forwarded, and Replace as both; Move changes no row.
    /// </summary>
    class DataCollectionHelper<T> where T : UIObject
    {
        IDataProvider provider;
        ObservableCollection<T> collection;

        internal DataCollectionHelper(ObservableCollection<T> Collection, IDataProvider Provider)
        {
            provider = Provider;
            collection = Collection;

            // The collection's event holds this helper, so the helper keeps working while the
            // collection lives, even if the caller drops its reference.
            collection.CollectionChanged += new NotifyCollectionChangedEventHandler(collection_CollectionChanged);
        }

        void collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // Move and Reset reach neither branch, so they change no stored data.
                if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
                {
                    foreach (T item in e.NewItems)
                    {
                        provider.AddData<T>(item);
                        item.ItemEndEdit += new UIObject.ItemEndEditEventHandler(provider.UIObject_ItemEndEdit);
                    }
                }
                // Replace passes through both branches, so the new item is added before the old
                // one is removed.
                if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Replace)
                {
                    foreach (T item in e.OldItems)
                    {
                        provider.RemoveData<T>(item);                        
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining items of this change, while items already
                // forwarded stay applied.
                Genel.Messagebox.ShowErrorMessage(ex.Message, "Veri ekleme");
            }
        }
    }
}
