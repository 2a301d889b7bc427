/*
 * Holds one scale record; its constructor sets every int to -1 and every string to empty, so a new
 * record never returns null through ScaleUIObject's getters.
 */
namespace LorneLor.Data.DataObjects
{
    public class ScaleDataObject
    {
        public ScaleDataObject()
        {
            Id = -1;
            No = -1;
            PartiNo = "";
            Aciklama = "";
            Sayac = -1;
            Barkod1 = "";
            Barkod2 = "";
            Barkod3 = "";
            Barkod4 = "";
            Barkod5 = "";
        }

        /// <summary>
        /// Accessors are internal, so WPF bindings cannot read them directly and go through the
        /// public wrapper properties instead.
        /// </summary>
        internal int Id { get; set; }
        internal int No { get; set; }
        internal string Aciklama { get; set; }
        internal string PartiNo { get; set; }
        internal int Sayac { get; set; }
        internal string Barkod1 { get; set; }
        internal string Barkod2 { get; set; }
        internal string Barkod3 { get; set; }
        internal string Barkod4 { get; set; }
        internal string Barkod5 { get; set; }
    }
}
