/*
 * Holds application-wide state in static members: the startup window, the database provider, and
 * the shared product and scale collections.
 */
namespace LorneLor
{
    using LorneLor.Classes.UI;
    using LorneLor.Classes.UI.UIObjects;
    using LorneLor.Data.DataProvider;
    using LorneLor.windows;

    internal static class Globals
    {
        internal static wndStartup startupWindow;

        internal static DBDataProvider DBDataprovider { get; set; }

        internal static ObservableCollectionEx<ProductUIObject> Products { get; set; }

        internal static ObservableCollectionEx<ScaleUIObject> Scales { get; set; }
    }
}
