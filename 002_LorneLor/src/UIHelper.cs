/*
 * Walks up the WPF element tree to find the nearest ancestor of a given type, preferring logical
 * parents and falling back to visual ones.
 */
namespace LorneLor
{
    using System.Windows;
    using System.Windows.Media;

    public static class UIHelper
    {
        /// <summary>
        /// A ContentElement is not a Visual, so for one the method tries its content parent and
        /// then its logical Parent, and never asks the visual tree.
        /// </summary>
        public static DependencyObject GetParentObject(this DependencyObject child)
        {
            if (child == null)
            {
                return null;
            }
            ContentElement element = child as ContentElement;
            if (element != null)
            {
                DependencyObject parent = ContentOperations.GetParent(element);
                if (parent != null)
                {
                    return parent;
                }
                FrameworkContentElement element2 = element as FrameworkContentElement;
                if (element2 == null)
                {
                    return null;
                }
                return element2.Parent;
            }
            FrameworkElement element3 = child as FrameworkElement;
            if (element3 != null)
            {
                DependencyObject obj4 = element3.Parent;
                if (obj4 != null)
                {
                    return obj4;
                }
            }
            // Reached by a FrameworkElement without a logical parent, or by any other object.
            return VisualTreeHelper.GetParent(child);
        }

        /// <summary>
        /// Skips the child itself and climbs one level per recursive call; returns null at the
        /// root, or for a null child, when no ancestor matches.
        /// </summary>
        public static T TryFindParent<T>(this DependencyObject child) where T: DependencyObject
        {
            DependencyObject parentObject = child.GetParentObject();
            if (parentObject == null)
            {
                return null;
            }
            T local = parentObject as T;
            if (local != null)
            {
                return local;
            }
            return parentObject.TryFindParent<T>();
        }
    }
}
