/*
 * Builds an in-memory copy of the five database tables in code. Each table class names its columns
 * once, in its constructor. The shared Tablo base adds the ID key and makes the DataTable create
 * rows of the matching typed class. Each row class exposes its columns as typed properties, with
 * an IsNull check for each. DBDataSet creates the tables and adds them to its Tables collection.
 */
using System;
using System.Data;
using System.Reflection;

namespace LorneLor
{
    /// <summary>
    /// Typed DataSet over the Access database (DB.mdb, schema in Data/Database/DB.sql): the five
    /// tables with the columns DBLayer reads and writes. Every table has an autonumber ID key.
    /// </summary>
    public class DBDataSet : DataSet
    {
        public DBDataSet()
        {
            DataSetName = "DBDataSet";
            // Each table is created and registered in Tables, and the properties keep a typed
            // handle to the same object.
            URUNLER = new URUNLERDataTable();
            Tables.Add(URUNLER);
            TERAZILER = new TERAZILERDataTable();
            Tables.Add(TERAZILER);
            ETIKETLER = new ETIKETLERDataTable();
            Tables.Add(ETIKETLER);
            AYARLAR = new AYARLARDataTable();
            Tables.Add(AYARLAR);
            ALIBI = new ALIBIDataTable();
            // The order in which tables are added sets their index in Tables: URUNLER is 0 and
            // ALIBI is 4.
            Tables.Add(ALIBI);
        }

        /// <summary>
        /// Set once in the constructor; the private setter keeps callers from replacing a table.
        /// </summary>
        public URUNLERDataTable URUNLER { get; private set; }
        public TERAZILERDataTable TERAZILER { get; private set; }
        public ETIKETLERDataTable ETIKETLER { get; private set; }
        public AYARLARDataTable AYARLAR { get; private set; }
        public ALIBIDataTable ALIBI { get; private set; }

        /// <summary>
        /// A table with the ID key and the given columns; its rows are of type TRow.
        /// </summary>
        public abstract class Tablo<TRow> : DataTable where TRow : DataRow
        {
            /// <summary>
            /// Sutunlar alternates names and types, so ("Plu", typeof(int), "Isim", typeof(string))
            /// adds two columns after ID. An odd count throws at the last name, because its type is
            /// read at i + 1.
            /// </summary>
            protected Tablo(string Ad, params object[] Sutunlar)
                : base(Ad)
            {
                // ID is always the first column and the only key.
                DataColumn id = Columns.Add("ID", typeof(int));
                // New rows get negative keys until the database gives the real one.
                id.AutoIncrement = true;
                // Seed -1 and step -1 number new rows -1, -2, -3, and so on. This keeps them
                // distinct from one another and from any positive key already loaded.
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                // The primary key lets Rows.Find look rows up by ID, and it rejects a second row
                // with the same ID.
                PrimaryKey = new DataColumn[] { id };
                for (int i = 0; i < Sutunlar.Length; i += 2)
                    Columns.Add((string)Sutunlar[i], (Type)Sutunlar[i + 1]);
            }

            /// <summary>
            /// DataTable asks for the row type when it builds rows; returning TRow makes every row
            /// of this table a typed row.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            /// <summary>
            /// The row classes have internal constructors, so Activator is given the NonPublic flag
            /// to reach the one that takes a DataRowBuilder. Without this override, NewRow would
            /// create plain DataRow objects, and the casts in NewURUNLERRow and the others would
            /// fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { builder }, null);
            }

            /// <summary>
            /// Find searches the key. When no row has that ID it returns null, and the cast passes
            /// the null on.
            /// </summary>
            public TRow FindByID(int ID)
            {
                return (TRow)Rows.Find(ID);
            }
        }

        /// <summary>
        /// The base of every typed row: it reads columns by name and carries the ID property.
        /// </summary>
        public abstract class Satir : DataRow
        {
            protected Satir(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// This is a plain cast. A null cell holds DBNull, so reading it throws
            /// InvalidCastException; call the matching IsXNull first.
            /// </summary>
            protected T Al<T>(string Sutun)
            {
                return (T)this[Sutun];
            }

            /// <summary>
            /// Setting ID writes the key column, so no two rows in one table can share a value.
            /// </summary>
            public int ID { get { return Al<int>("ID"); } set { this["ID"] = value; } }
        }

        public class URUNLERDataTable : Tablo<URUNLERRow>
        {
            /// <summary>
            /// The columns of URUNLER follow the order UrunSatiri sends them: Plu, Isim, Kod,
            /// Fiyat, Dara, Etiket, Omur, Barkod, then the twenty texts.
            /// </summary>
            internal URUNLERDataTable()
                : base("URUNLER", "Plu", typeof(int), "Isim", typeof(string), "Kod", typeof(string), "Fiyat", typeof(double), "Dara", typeof(double), "Etiket", typeof(int), "Omur", typeof(int), "Barkod", typeof(byte), "Metin1", typeof(string), "Metin2", typeof(string), "Metin3", typeof(string), "Metin4", typeof(string), "Metin5", typeof(string), "Metin6", typeof(string), "Metin7", typeof(string), "Metin8", typeof(string), "Metin9", typeof(string), "Metin10", typeof(string), "Metin11", typeof(string), "Metin12", typeof(string), "Metin13", typeof(string), "Metin14", typeof(string), "Metin15", typeof(string), "Metin16", typeof(string), "Metin17", typeof(string), "Metin18", typeof(string), "Metin19", typeof(string), "Metin20", typeof(string))
            {
            }

            /// <summary>
            /// NewRow runs NewRowFromBuilder, so the cast to URUNLERRow holds. The row stays
            /// detached until AddURUNLERRow is called.
            /// </summary>
            public URUNLERRow NewURUNLERRow() { return (URUNLERRow)NewRow(); }

            /// <summary>
            /// Adding a row whose ID is already in the table throws a ConstraintException from the
            /// key.
            /// </summary>
            public void AddURUNLERRow(URUNLERRow row) { Rows.Add(row); }
        }

        public class URUNLERRow : Satir
        {
            internal URUNLERRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Each property reads or writes the column of the same name, and the matching
            /// Is...Null method reports DBNull.
            /// </summary>
            public int Plu { get { return Al<int>("Plu"); } set { this["Plu"] = value; } }
            public bool IsPluNull() { return IsNull("Plu"); }
            public string Isim { get { return Al<string>("Isim"); } set { this["Isim"] = value; } }
            public bool IsIsimNull() { return IsNull("Isim"); }
            public string Kod { get { return Al<string>("Kod"); } set { this["Kod"] = value; } }
            public bool IsKodNull() { return IsNull("Kod"); }
            public double Fiyat { get { return Al<double>("Fiyat"); } set { this["Fiyat"] = value; } }
            public bool IsFiyatNull() { return IsNull("Fiyat"); }
            public double Dara { get { return Al<double>("Dara"); } set { this["Dara"] = value; } }
            public bool IsDaraNull() { return IsNull("Dara"); }
            public int Etiket { get { return Al<int>("Etiket"); } set { this["Etiket"] = value; } }
            public bool IsEtiketNull() { return IsNull("Etiket"); }
            public int Omur { get { return Al<int>("Omur"); } set { this["Omur"] = value; } }
            public bool IsOmurNull() { return IsNull("Omur"); }
            /// <summary>
            /// Barkod is a byte column, the same type ProductDataObject uses.
            /// </summary>
            public byte Barkod { get { return Al<byte>("Barkod"); } set { this["Barkod"] = value; } }
            public bool IsBarkodNull() { return IsNull("Barkod"); }
            public string Metin1 { get { return Al<string>("Metin1"); } set { this["Metin1"] = value; } }
            public bool IsMetin1Null() { return IsNull("Metin1"); }
            public string Metin2 { get { return Al<string>("Metin2"); } set { this["Metin2"] = value; } }
            public bool IsMetin2Null() { return IsNull("Metin2"); }
            public string Metin3 { get { return Al<string>("Metin3"); } set { this["Metin3"] = value; } }
            public bool IsMetin3Null() { return IsNull("Metin3"); }
            public string Metin4 { get { return Al<string>("Metin4"); } set { this["Metin4"] = value; } }
            public bool IsMetin4Null() { return IsNull("Metin4"); }
            public string Metin5 { get { return Al<string>("Metin5"); } set { this["Metin5"] = value; } }
            public bool IsMetin5Null() { return IsNull("Metin5"); }
            public string Metin6 { get { return Al<string>("Metin6"); } set { this["Metin6"] = value; } }
            public bool IsMetin6Null() { return IsNull("Metin6"); }
            public string Metin7 { get { return Al<string>("Metin7"); } set { this["Metin7"] = value; } }
            public bool IsMetin7Null() { return IsNull("Metin7"); }
            public string Metin8 { get { return Al<string>("Metin8"); } set { this["Metin8"] = value; } }
            public bool IsMetin8Null() { return IsNull("Metin8"); }
            public string Metin9 { get { return Al<string>("Metin9"); } set { this["Metin9"] = value; } }
            public bool IsMetin9Null() { return IsNull("Metin9"); }
            /// <summary>
            /// Metin1 to Metin20 match the text fields of the product line one to one.
            /// </summary>
            public string Metin10 { get { return Al<string>("Metin10"); } set { this["Metin10"] = value; } }
            public bool IsMetin10Null() { return IsNull("Metin10"); }
            public string Metin11 { get { return Al<string>("Metin11"); } set { this["Metin11"] = value; } }
            public bool IsMetin11Null() { return IsNull("Metin11"); }
            public string Metin12 { get { return Al<string>("Metin12"); } set { this["Metin12"] = value; } }
            public bool IsMetin12Null() { return IsNull("Metin12"); }
            public string Metin13 { get { return Al<string>("Metin13"); } set { this["Metin13"] = value; } }
            public bool IsMetin13Null() { return IsNull("Metin13"); }
            public string Metin14 { get { return Al<string>("Metin14"); } set { this["Metin14"] = value; } }
            public bool IsMetin14Null() { return IsNull("Metin14"); }
            public string Metin15 { get { return Al<string>("Metin15"); } set { this["Metin15"] = value; } }
            public bool IsMetin15Null() { return IsNull("Metin15"); }
            public string Metin16 { get { return Al<string>("Metin16"); } set { this["Metin16"] = value; } }
            public bool IsMetin16Null() { return IsNull("Metin16"); }
            public string Metin17 { get { return Al<string>("Metin17"); } set { this["Metin17"] = value; } }
            public bool IsMetin17Null() { return IsNull("Metin17"); }
            public string Metin18 { get { return Al<string>("Metin18"); } set { this["Metin18"] = value; } }
            public bool IsMetin18Null() { return IsNull("Metin18"); }
            public string Metin19 { get { return Al<string>("Metin19"); } set { this["Metin19"] = value; } }
            public bool IsMetin19Null() { return IsNull("Metin19"); }
            public string Metin20 { get { return Al<string>("Metin20"); } set { this["Metin20"] = value; } }
            public bool IsMetin20Null() { return IsNull("Metin20"); }
        }

        public class TERAZILERDataTable : Tablo<TERAZILERRow>
        {
            /// <summary>
            /// The TERAZILER columns follow the order TeraziOku reads them: No, Aciklama, PartiNo,
            /// Sayac, then Barkod1 to Barkod5.
            /// </summary>
            internal TERAZILERDataTable()
                : base("TERAZILER", "No", typeof(int), "Aciklama", typeof(string), "PartiNo", typeof(string), "Sayac", typeof(int), "Barkod1", typeof(string), "Barkod2", typeof(string), "Barkod3", typeof(string), "Barkod4", typeof(string), "Barkod5", typeof(string))
            {
            }

            public TERAZILERRow NewTERAZILERRow() { return (TERAZILERRow)NewRow(); }

            public void AddTERAZILERRow(TERAZILERRow row) { Rows.Add(row); }
        }

        public class TERAZILERRow : Satir
        {
            internal TERAZILERRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// No is the scale number that Backup matches on. It is not the key, so the table
            /// itself allows repeated values.
            /// </summary>
            public int No { get { return Al<int>("No"); } set { this["No"] = value; } }
            public bool IsNoNull() { return IsNull("No"); }
            public string Aciklama { get { return Al<string>("Aciklama"); } set { this["Aciklama"] = value; } }
            public bool IsAciklamaNull() { return IsNull("Aciklama"); }
            public string PartiNo { get { return Al<string>("PartiNo"); } set { this["PartiNo"] = value; } }
            public bool IsPartiNoNull() { return IsNull("PartiNo"); }
            public int Sayac { get { return Al<int>("Sayac"); } set { this["Sayac"] = value; } }
            public bool IsSayacNull() { return IsNull("Sayac"); }
            /// <summary>
            /// Barkod1 to Barkod5 are text columns here, unlike the byte Barkod in URUNLER.
            /// </summary>
            public string Barkod1 { get { return Al<string>("Barkod1"); } set { this["Barkod1"] = value; } }
            public bool IsBarkod1Null() { return IsNull("Barkod1"); }
            public string Barkod2 { get { return Al<string>("Barkod2"); } set { this["Barkod2"] = value; } }
            public bool IsBarkod2Null() { return IsNull("Barkod2"); }
            public string Barkod3 { get { return Al<string>("Barkod3"); } set { this["Barkod3"] = value; } }
            public bool IsBarkod3Null() { return IsNull("Barkod3"); }
            public string Barkod4 { get { return Al<string>("Barkod4"); } set { this["Barkod4"] = value; } }
            public bool IsBarkod4Null() { return IsNull("Barkod4"); }
            public string Barkod5 { get { return Al<string>("Barkod5"); } set { this["Barkod5"] = value; } }
            public bool IsBarkod5Null() { return IsNull("Barkod5"); }
        }

        public class ETIKETLERDataTable : Tablo<ETIKETLERRow>
        {
            /// <summary>
            /// ETIKETLER rows carry TERAZINO, ETIKETNO and the label's raw bytes in VERI, as
            /// EtiketOku builds them from hex.
            /// </summary>
            internal ETIKETLERDataTable()
                : base("ETIKETLER", "TERAZINO", typeof(int), "ETIKETNO", typeof(int), "VERI", typeof(byte[]))
            {
            }

            /// <summary>
            /// The row gets its next negative ID when NewRow creates it, before any column is set.
            /// </summary>
            public ETIKETLERRow NewETIKETLERRow() { return (ETIKETLERRow)NewRow(); }

            public void AddETIKETLERRow(ETIKETLERRow row) { Rows.Add(row); }
        }

        public class ETIKETLERRow : Satir
        {
            internal ETIKETLERRow(DataRowBuilder builder) : base(builder) { }
            public int TERAZINO { get { return Al<int>("TERAZINO"); } set { this["TERAZINO"] = value; } }
            /// <summary>
            /// TERAZINO here is an int, while the one in ALIBI is a short.
            /// </summary>
            public bool IsTERAZINONull() { return IsNull("TERAZINO"); }
            public int ETIKETNO { get { return Al<int>("ETIKETNO"); } set { this["ETIKETNO"] = value; } }
            public bool IsETIKETNONull() { return IsNull("ETIKETNO"); }
            public byte[] VERI { get { return Al<byte[]>("VERI"); } set { this["VERI"] = value; } }
            public bool IsVERINull() { return IsNull("VERI"); }
        }

        public class AYARLARDataTable : Tablo<AYARLARRow>
        {
            /// <summary>
            /// AYARLAR holds menu and value text for each scale number, and both are read as
            /// strings.
            /// </summary>
            internal AYARLARDataTable()
                : base("AYARLAR", "TERAZINO", typeof(int), "MENU", typeof(string), "DEGER", typeof(string))
            {
            }

            public AYARLARRow NewAYARLARRow() { return (AYARLARRow)NewRow(); }

            public void AddAYARLARRow(AYARLARRow row) { Rows.Add(row); }
        }

        public class AYARLARRow : Satir
        {
            internal AYARLARRow(DataRowBuilder builder) : base(builder) { }
            public int TERAZINO { get { return Al<int>("TERAZINO"); } set { this["TERAZINO"] = value; } }
            public bool IsTERAZINONull() { return IsNull("TERAZINO"); }
            /// <summary>
            /// MENU and DEGER stay strings; nothing here parses a setting's value.
            /// </summary>
            public string MENU { get { return Al<string>("MENU"); } set { this["MENU"] = value; } }
            public bool IsMENUNull() { return IsNull("MENU"); }
            public string DEGER { get { return Al<string>("DEGER"); } set { this["DEGER"] = value; } }
            public bool IsDEGERNull() { return IsNull("DEGER"); }
        }

        public class ALIBIDataTable : Tablo<ALIBIRow>
        {
            /// <summary>
            /// ALIBI uses short for TERAZINO and PLUNO and decimal for weight, tare and unit price,
            /// unlike the int and double columns elsewhere. TARIH holds the record time.
            /// </summary>
            internal ALIBIDataTable()
                : base("ALIBI", "TERAZINO", typeof(short), "CIHAZNO", typeof(byte), "OPERATOR", typeof(byte), "FISNO", typeof(int), "PLUNO", typeof(short), "AGIRLIK", typeof(decimal), "DARA", typeof(decimal), "BIRIMFIYAT", typeof(decimal), "PARTINO", typeof(string), "SAYAC", typeof(int), "HATALI", typeof(bool), "TARIH", typeof(System.DateTime))
            {
            }

            public ALIBIRow NewALIBIRow() { return (ALIBIRow)NewRow(); }

            public void AddALIBIRow(ALIBIRow row) { Rows.Add(row); }
        }

        public class ALIBIRow : Satir
        {
            internal ALIBIRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Al&lt;short&gt; unboxes the stored short, so the column type fixes what the getter
            /// can read.
            /// </summary>
            public short TERAZINO { get { return Al<short>("TERAZINO"); } set { this["TERAZINO"] = value; } }
            public bool IsTERAZINONull() { return IsNull("TERAZINO"); }
            /// <summary>
            /// CIHAZNO and OPERATOR are byte columns and hold values from 0 to 255.
            /// </summary>
            public byte CIHAZNO { get { return Al<byte>("CIHAZNO"); } set { this["CIHAZNO"] = value; } }
            public bool IsCIHAZNONull() { return IsNull("CIHAZNO"); }
            public byte OPERATOR { get { return Al<byte>("OPERATOR"); } set { this["OPERATOR"] = value; } }
            public bool IsOPERATORNull() { return IsNull("OPERATOR"); }
            /// <summary>
            /// FISNO and SAYAC are ints. PLUNO is a short, so a PLU above 32767 does not fit that
            /// column.
            /// </summary>
            public int FISNO { get { return Al<int>("FISNO"); } set { this["FISNO"] = value; } }
            public bool IsFISNONull() { return IsNull("FISNO"); }
            public short PLUNO { get { return Al<short>("PLUNO"); } set { this["PLUNO"] = value; } }
            public bool IsPLUNONull() { return IsNull("PLUNO"); }
            /// <summary>
            /// Decimal columns keep the value exactly as stored, without binary rounding.
            /// </summary>
            public decimal AGIRLIK { get { return Al<decimal>("AGIRLIK"); } set { this["AGIRLIK"] = value; } }
            public bool IsAGIRLIKNull() { return IsNull("AGIRLIK"); }
            public decimal DARA { get { return Al<decimal>("DARA"); } set { this["DARA"] = value; } }
            public bool IsDARANull() { return IsNull("DARA"); }
            public decimal BIRIMFIYAT { get { return Al<decimal>("BIRIMFIYAT"); } set { this["BIRIMFIYAT"] = value; } }
            public bool IsBIRIMFIYATNull() { return IsNull("BIRIMFIYAT"); }
            public string PARTINO { get { return Al<string>("PARTINO"); } set { this["PARTINO"] = value; } }
            public bool IsPARTINONull() { return IsNull("PARTINO"); }
            public int SAYAC { get { return Al<int>("SAYAC"); } set { this["SAYAC"] = value; } }
            public bool IsSAYACNull() { return IsNull("SAYAC"); }
            /// <summary>
            /// HATALI holds the bool that AlibiOku sets to true only for the text "1".
            /// </summary>
            public bool HATALI { get { return Al<bool>("HATALI"); } set { this["HATALI"] = value; } }
            public bool IsHATALINull() { return IsNull("HATALI"); }
            /// <summary>
            /// TARIH is the record's time, to the second, as parsed by AlibiOku.
            /// </summary>
            public System.DateTime TARIH { get { return Al<System.DateTime>("TARIH"); } set { this["TARIH"] = value; } }
            public bool IsTARIHNull() { return IsNull("TARIH"); }
        }
    }
}
