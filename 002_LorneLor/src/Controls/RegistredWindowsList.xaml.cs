/*
 * Code-behind for a list of ChildWindow items that lets a parent react when an entry is chosen or
 * its close image is clicked. A selection change raises ShowIt with the newly selected window as
 * sender. A mouse-up on an Image inside a row raises CloseIt with that row's ListViewItem. If a
 * handler then sets Close, the last remaining item is selected, which in turn raises ShowIt.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LorneLor.Controls
{
    public partial class RegistredWindowsList : UserControl
    {
        public class CloseEventArgs : EventArgs
        {
            internal bool Close{get;set;}
        }
        
        /// <summary>
        /// The accessors store handlers in the public _closeIt and _showIt fields, so callers can
        /// also assign those fields directly.
        /// </summary>
        public event EventHandler<CloseEventArgs> CloseIt
        {
            add { _closeIt += value; }
            remove { _closeIt -= value; }
        }

        public event EventHandler ShowIt
        {
            add { _showIt += value; }
            remove { _showIt -= value; }
        }

        public EventHandler<CloseEventArgs> _closeIt;
        public EventHandler _showIt;


        public RegistredWindowsList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter casts ItemsSource, so it throws InvalidCastException if a source other than
        /// an IEnumerable&lt;ChildWindow&gt; was bound.
        /// </summary>
        public IEnumerable<ChildWindow> Source
        {
            get
            {
                return (IEnumerable<ChildWindow>)lstContainer.ItemsSource;
            }
            set
            {
                lstContainer.ItemsSource = value;
            }
        }

        /// <summary>
        /// Compares by reference; a window not in the list leaves the selection unchanged.
        /// </summary>
        internal void SelectItem(ChildWindow child)
        {
            foreach (ChildWindow item in lstContainer.Items)
            {
                if (item == child)
                    lstContainer.SelectedItem = item;
            }
        }

        private void Control_MouseUp(object sender, MouseButtonEventArgs e)
        {
            var sendersData = UIHelper.TryFindParent<ListViewItem>((DependencyObject)e.OriginalSource) ;

            if (_closeIt != null && e.OriginalSource is System.Windows.Controls.Image)
            {
                CloseEventArgs args = new CloseEventArgs();
                // Handlers receive the ListViewItem around the clicked image as sender, not the
                // ChildWindow itself.
                _closeIt(sendersData, args);
                if (args.Close )
                {
                    // The guard avoids indexing an empty list after the last window has been
                    // closed.
                    if (lstContainer.Items.Count > 0)
                        lstContainer.SelectedItem = lstContainer.Items[lstContainer.Items.Count - 1];
                }
            }

        }

        private void lstContainer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_showIt != null && e.AddedItems.Count > 0)
            {
                _showIt(e.AddedItems[0], new EventArgs());
            }
        }


     
    }
}
