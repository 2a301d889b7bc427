/*
 * Plain holder for one setting row: an Id, a TeraziNo, a Menu and its Deger value, all internal.
 */
using LorneLor.Classes.UI.UIObjects;

namespace LorneLor.Data.DataObjects
{
    class SettingDataObject
    {
        internal int Id { get; set; }
        internal int TeraziNo { get; set; }
        internal string Menu{ get; set; }
        internal string Deger { get; set; }

    }
}
