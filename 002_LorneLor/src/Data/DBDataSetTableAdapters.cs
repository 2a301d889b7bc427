/*
 * Gives each database table an adapter that reads its rows into a DataTable and writes changes
 * back over OleDb. A subclass only names its table. The base class builds the connection from the
 * DBConnectionString setting and a SELECT * adapter on first use, then keeps both for the
 * adapter's lifetime. Filtered reads build their own parameter query on the same connection.
 * Writes always go through the cached adapter, whose command builder derives the insert, update
 * and delete statements.
 */
using System.Data;
using System.Data.OleDb;
using System.Xml;

namespace LorneLor.DBDataSetTableAdapters
{
    /// <summary>
    /// One table's adapter over OleDb. Its connection string comes from the DBConnectionString
    /// setting, whose value wraps it in XML (SerializableConnectionString). Fill clears the
    /// table first; Update writes the table's added, changed and deleted rows.
    /// </summary>
    public abstract class TabloAdaptoru
    {
        private readonly string tablo;
        private OleDbConnection baglanti;
        private OleDbDataAdapter adaptor;

        protected TabloAdaptoru(string Tablo)
        {
            tablo = Tablo;
        }

        internal static string BaglantiCumlesi(string Ayar)
        {
            // A value that does not start with "<" (after leading whitespace) is used as it is.
            // Otherwise it is parsed as XML, whose root must hold a ConnectionString child; that
            // child's text is returned.
            if (!Ayar.TrimStart().StartsWith("<"))
                return Ayar;
            XmlDocument belge = new XmlDocument();
            belge.LoadXml(Ayar);
            return belge.DocumentElement["ConnectionString"].InnerText;
        }

        internal OleDbConnection Connection
        {
            get
            {
                // The setting is read only when the connection is first built, so a changed
                // DBConnectionString reaches an adapter only if its connection does not exist yet.
                if (baglanti == null)
                    baglanti = new OleDbConnection(BaglantiCumlesi(Program.MySettings.DBConnectionString));
                return baglanti;
            }
        }

        private OleDbDataAdapter Adaptor
        {
            get
            {
                if (adaptor == null)
                {
                    adaptor = new OleDbDataAdapter("SELECT * FROM [" + tablo + "]", Connection);
                    // When Update runs, the builder generates the insert, update and delete
                    // commands from this SELECT. That needs the table's primary key in the result.
                    // The brackets quote names holding spaces or reserved words.
                    OleDbCommandBuilder yapici = new OleDbCommandBuilder(adaptor);
                    yapici.QuotePrefix = "[";
                    yapici.QuoteSuffix = "]";
                }
                return adaptor;
            }
        }

        public int Fill(DataTable Tablo)
        {
            Tablo.Clear();
            return Adaptor.Fill(Tablo);
        }

        /// <summary>
        /// Only the rows whose columns equal the given values, as parameters.
        /// </summary>
        protected int FillBy(DataTable Tablo, string[] Sutunlar, params object[] Degerler)
        {
            // OleDb binds each ? by position, not by name, so Degerler must match Sutunlar in
            // count and order. For example, TERAZINO and ETIKETNO give WHERE [TERAZINO] = ? AND
            // [ETIKETNO] = ?.
            OleDbCommand komut = new OleDbCommand("SELECT * FROM [" + tablo + "] WHERE [" + string.Join("] = ? AND [", Sutunlar) + "] = ?", Connection);
            foreach (object deger in Degerler)
                komut.Parameters.AddWithValue("?", deger);
            Tablo.Clear();
            return new OleDbDataAdapter(komut).Fill(Tablo);
        }

        public int Update(DataTable Tablo)
        {
            return Adaptor.Update(Tablo);
        }

        public int Update(DataSet Veri)
        {
            return Adaptor.Update(Veri, tablo);
        }
    }

    public class URUNLERTableAdapter : TabloAdaptoru
    {
        public URUNLERTableAdapter() : base("URUNLER") { }
    }

    public class TERAZILERTableAdapter : TabloAdaptoru
    {
        public TERAZILERTableAdapter() : base("TERAZILER") { }
    }

    public class ETIKETLERTableAdapter : TabloAdaptoru
    {
        public ETIKETLERTableAdapter() : base("ETIKETLER") { }

        public int FillByNumber(DBDataSet.ETIKETLERDataTable Tablo, int TeraziNo, int EtiketNo)
        {
            return FillBy(Tablo, new[] { "TERAZINO", "ETIKETNO" }, TeraziNo, EtiketNo);
        }
    }

    public class AYARLARTableAdapter : TabloAdaptoru
    {
        public AYARLARTableAdapter() : base("AYARLAR") { }

        /// <summary>
        /// Despite its name, this filters on both TERAZINO and MENU.
        /// </summary>
        public int FillByTeraziNo(DBDataSet.AYARLARDataTable Tablo, int TeraziNo, string Menu)
        {
            return FillBy(Tablo, new[] { "TERAZINO", "MENU" }, TeraziNo, Menu);
        }
    }

    public class ALIBITableAdapter : TabloAdaptoru
    {
        public ALIBITableAdapter() : base("ALIBI") { }
    }
}
