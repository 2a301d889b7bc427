/*
 * Plain holder for one label record: Id, TeraziNo, EtiketNo and its raw bytes in Veri.
 */
namespace LorneLor.Data.DataObjects
{
    class LabelDataObject
    {
        internal int Id
        {
            get;
            set;
        }
        internal int TeraziNo
        {
            get;
            set;
        }
        internal int EtiketNo
        {
            get;
            set;
        }

        internal byte[]  Veri
        {
            get;
            set;
        }
    }

}
