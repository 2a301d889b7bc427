using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Threading;
using System.Collections.Generic;


namespace LorneLor.Classes.UI
{
    // An ObservableCollection extension that raises CollectionChanged on each subscriber's own dispatcher thread.
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {

        // Subscribers are kept here so they can be invoked one by one.
        public override event NotifyCollectionChangedEventHandler CollectionChanged;


        public ObservableCollectionEx() : base() { }
        public ObservableCollectionEx(IEnumerable<T> collection) : base(collection) { }

        // Clear raises Reset, which names no item; the items leave one by one so each
        // subscriber is told which ones left.
        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveAt(Count - 1);
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // BlockReentrancy makes the collection throw if a handler tries to change it while
            // notifications are still being sent.
            using (BlockReentrancy())
            {
                // The handler is copied to a local first, so a subscriber that detaches during
                // this call does not cause a null reference.
                NotifyCollectionChangedEventHandler eventHandler = CollectionChanged;
                if (eventHandler == null) return;

                Delegate[] delegates = eventHandler.GetInvocationList();
                // Walk thru invocation list.                
                foreach (NotifyCollectionChangedEventHandler handler in delegates)
                {
                    // Only handlers whose target is a DispatcherObject are marshalled. Any other
                    // handler runs on the thread that changed the collection.
                    DispatcherObject dispatcherObject = handler.Target as DispatcherObject;
                    // If the subscriber is a DispatcherObject and different thread.
                    if (dispatcherObject != null && !dispatcherObject.CheckAccess())
                    {
                        // Invoke handler in the target dispatcher's thread.
                        dispatcherObject.Dispatcher.Invoke(DispatcherPriority.DataBind, handler, this, e);
                    }
                    else // Execute handler as is.
                        handler(this, e);
                }
            }
        }
    }
}
