/*
 * Moves products, scales, labels, settings and alibi records between a database and in-memory data
 * objects through one shared DBDataSet and one typed table adapter per table. Reads fill a table
 * and turn each row into a new object through a FromRow helper. Writes copy an object's fields
 * into a row through a DataRowFrom helper and push the change with the adapter's Update. GetData
 * and Exists pick the table by the generic type argument T, while AddData, RemoveData and
 * UpdateData pick it by the runtime type of the object passed. Inserts read back the
 * database-generated ID on the same connection and store it on the object.
 */
using System;
using System.Collections.Generic;
using LorneLor.Data.DataObjects;
using System.Data;
using System.Data.OleDb;
using LorneLor.DBDataSetTableAdapters;

namespace LorneLor.Data.DataAccessLayer
{
    /// <summary>
    /// VERİTABANI KATMANI
    /// Tüm veri bağlantılarını gerçekleştirir.
    /// Veri elemanlarının database'e aktarımı ve alınmasını sağlar.
    /// </summary>
    class DBLayer
    {
        string connstr;
        /// <summary>
        /// One dataset is shared by every method, so each table holds whatever the last call that
        /// filled or changed it left there.
        /// </summary>
        DBDataSet dataset;

        //Adaptörler. Her tablo bir adaptöre karşılık geliyor.
        URUNLERTableAdapter UrunAdp;
        TERAZILERTableAdapter TeraziAdp;
        ETIKETLERTableAdapter EtiketAdp;
        AYARLARTableAdapter AyarAdp;
        ALIBITableAdapter AlibiAdp;

        internal DBLayer(string Connectionstring)
        {
            dataset = new DBDataSet();
            connstr = Connectionstring;

            UrunAdp = new URUNLERTableAdapter();
            TeraziAdp = new TERAZILERTableAdapter();
            EtiketAdp = new ETIKETLERTableAdapter();
            AyarAdp = new AYARLARTableAdapter();
            AlibiAdp = new ALIBITableAdapter();
        }

        /// <summary>
        /// The table is chosen by comparing T itself, so callers must name the concrete type, e.g.
        /// GetData&lt;ProductDataObject&gt;(); GetData&lt;object&gt;() matches no branch and
        /// reaches the throw at the end. The list is typed as List&lt;object&gt;, so callers cast
        /// each item back.
        /// </summary>
        internal List<object> GetData<T>()
        {
            //Konu ürün mü?
            if (typeof(T) == typeof(ProductDataObject))
            {
                // Fill reloads URUNLER from the database, and each row then becomes a fresh
                // ProductDataObject, so editing a returned object does not touch the row it came
                // from.
                UrunAdp.Fill(dataset.URUNLER);

                List<object> prodlist = new List<object>();
                foreach (DBDataSet.URUNLERRow row in dataset.URUNLER.Rows)
                    prodlist.Add(ProductDataObjectFromRow(row));

                return prodlist;
            }
            //Konu terazi mi?
            if (typeof(T) == typeof(ScaleDataObject))
            {
                TeraziAdp.Fill(dataset.TERAZILER);

                List<object> scalelist = new List<object>();
                foreach (DBDataSet.TERAZILERRow row in dataset.TERAZILER.Rows)
                    scalelist.Add(ScaleDataObjectFromRow(row));

                return scalelist;
            }
            //Konu etiket mi?
            if (typeof(T) == typeof(LabelDataObject))
            {
                EtiketAdp.Fill(dataset.ETIKETLER);

                List<object> labellist = new List<object>();
                foreach (DBDataSet.ETIKETLERRow row in dataset.ETIKETLER.Rows)
                    labellist.Add(LabelDataObjectFromRow(row));

                return labellist;
            }
            //Konu ayar mı?
            if (typeof(T) == typeof(SettingDataObject))
            {
                AyarAdp.Fill(dataset.AYARLAR);

                List<object> setlist = new List<object>();
                foreach (DBDataSet.AYARLARRow row in dataset.AYARLAR.Rows)
                    setlist.Add(SettingDataObjectFromRow(row));

                return setlist;
            }
            //Konu alibi mi?
            if (typeof(T) == typeof(AlibiDataObject))
            {
                // The alibi branch follows the same fill-then-convert pattern;
                // AlibiDataObjectFromRow converts the decimal columns to double.
                AlibiAdp.Fill(dataset.ALIBI);

                List<object> setlist = new List<object>();
                foreach (DBDataSet.ALIBIRow row in dataset.ALIBI.Rows)
                    setlist.Add(AlibiDataObjectFromRow(row));

                return setlist;
            }

            // Reached when T is none of the five handled data object types.
            throw new NotImplementedException("DBLayer.GetData() bu tip için tanımlanmadı.");
        }

        /// <summary>
        /// Dispatch uses Data.GetType(), the runtime type, so an object held in a base-typed
        /// variable still finds its branch; a null Data fails at the first GetType call. Each
        /// branch takes the same steps: new row, copy the fields, attach the row to the table,
        /// Update, then read the generated ID.
        /// </summary>
        internal void AddData<T>(T Data)
        {
            //This is ürün.
            if (Data.GetType() == typeof(ProductDataObject))
            {
                ProductDataObject prod = Data as ProductDataObject;

                // NewURUNLERRow builds a detached row with the table's schema. AddURUNLERRow then
                // attaches it in the Added state, and that state is what makes Update send an
                // INSERT for it.
                DBDataSet.URUNLERRow row = dataset.URUNLER.NewURUNLERRow();
                DataRowFromProductObject(row, prod);

                dataset.URUNLER.AddURUNLERRow(row);

                //Incremental ID için 2 tablo update yapıyoruz
                OleDbConnection con = UrunAdp.Connection;
                // The connection is opened by hand and left open so the identity query below runs
                // in the same session as the insert; it is closed once the ID is read.
                if (con.State == ConnectionState.Closed)
                    con.Open();

                // Update sends every pending change in URUNLER, so the newly added row goes out as
                // an INSERT here.
                UrunAdp.Update(dataset.URUNLER);

                // @@IDENTITY returns the last autonumber generated on this connection, which is
                // the ID of the row just inserted. The result is unboxed directly to int, so the
                // key must come back as a 32-bit integer or the cast throws.
                OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", con);
                int newID = (int)cmd.ExecuteScalar();
                con.Close();
                // The ID is written back to the caller's object, so later UpdateData or RemoveData
                // calls can find the row by it.
                prod.ID = newID;

            }
            //This is terazi. 
            else if (Data.GetType() == typeof(ScaleDataObject))
            {
                ScaleDataObject scale = Data as ScaleDataObject;

                DBDataSet.TERAZILERRow row = dataset.TERAZILER.NewTERAZILERRow();
                DataRowFromScaleObject(row, scale);

                dataset.TERAZILER.AddTERAZILERRow(row);

                //Incremental ID için 2 tablo update yapıyoruz
                OleDbConnection con = TeraziAdp.Connection;
                if (con.State == ConnectionState.Closed)
                    con.Open();

                TeraziAdp.Update(dataset.TERAZILER);

                OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", con);
                int newID = (int)cmd.ExecuteScalar();
                con.Close();
                scale.Id = newID;
            }
            //This is etiket.
            else if (Data.GetType() == typeof(LabelDataObject))
            {
                LabelDataObject label = Data as LabelDataObject;

                DBDataSet.ETIKETLERRow row = dataset.ETIKETLER.NewETIKETLERRow();
                DataRowFromLabelObject(row, label);

                dataset.ETIKETLER.AddETIKETLERRow(row);

                //Incremental ID için 2 tablo update yapıyoruz
                OleDbConnection con = EtiketAdp.Connection;
                if (con.State == ConnectionState.Closed)
                    con.Open();

                EtiketAdp.Update(dataset.ETIKETLER);

                OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", con);
                int newID = (int)cmd.ExecuteScalar();
                con.Close();
                label.Id = newID;
            }
            //This is Settings. 
            else if (Data.GetType() == typeof(SettingDataObject))
            {
                SettingDataObject set = Data as SettingDataObject;

                DBDataSet.AYARLARRow row = dataset.AYARLAR.NewAYARLARRow();
                DataRowFromSettingObject(row, set);

                dataset.AYARLAR.AddAYARLARRow(row);

                //Incremental ID için 2 tablo update yapıyoruz
                OleDbConnection con = AyarAdp.Connection;
                if (con.State == ConnectionState.Closed)
                    con.Open();

                AyarAdp.Update(dataset.AYARLAR);

                OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", con);
                int newID = (int)cmd.ExecuteScalar();
                con.Close();
                set.Id = newID;
            }
            //This is Alibis. 
            else if (Data.GetType() == typeof(AlibiDataObject))
            {
                AlibiDataObject alibi = Data as AlibiDataObject;

                DBDataSet.ALIBIRow row = dataset.ALIBI.NewALIBIRow();
                // DataRowFromAlibiObject narrows PluNo and TeraziNo to short; see that helper for
                // the range this allows.
                DataRowFromAlibiObject(row, alibi);

                dataset.ALIBI.AddALIBIRow(row);

                //Incremental ID için 2 tablo update yapıyoruz
                OleDbConnection con = AlibiAdp.Connection;
                if (con.State == ConnectionState.Closed)
                    con.Open();

                AlibiAdp.Update(dataset.ALIBI);

                OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", con);
                int newID = (int)cmd.ExecuteScalar();
                con.Close();
                alibi.Id = newID;
            }
            else
                throw new NotImplementedException("DBLayer.AddData bu tip için tanımlanmadı");
        }

        /// <summary>
        /// Handles products, scales and labels, and any other runtime type throws
        /// NotImplementedException. Each branch reloads its table, finds the row by primary key,
        /// marks it deleted and pushes the DELETE.
        /// </summary>
        internal void RemoveData<T>(T Data)
        {
            //Ürün ise 
            if (Data.GetType() == typeof(ProductDataObject))
            {
                ProductDataObject prod = Data as ProductDataObject;

                // Refilling first makes FindByID search the rows currently in the database rather
                // than whatever earlier calls left in the shared table.
                UrunAdp.Fill(dataset.URUNLER);
                // FindByID looks up the table's primary key and yields null when no row has that
                // ID, for example for an object whose ID was never set by AddData.
                DBDataSet.URUNLERRow row = dataset.URUNLER.FindByID(prod.ID);

                if (row == null)
                    throw new Exception("Product ID bulunamadı");

                // Delete only marks the row as Deleted. The following Update issues the DELETE
                // statement to the database.
                row.Delete();
                UrunAdp.Update(dataset.URUNLER);
            }
            //Terazi ise 
            else if (Data.GetType() == typeof(ScaleDataObject))
            {
                ScaleDataObject scale = Data as ScaleDataObject;

                TeraziAdp.Fill(dataset.TERAZILER);
                DBDataSet.TERAZILERRow row = dataset.TERAZILER.FindByID(scale.Id);

                if (row == null)
                    throw new Exception("Scale ID bulunamadı");

                row.Delete();
                TeraziAdp.Update(dataset.TERAZILER);
            }
            //Etiket ise 
            else if (Data.GetType() == typeof(LabelDataObject))
            {
                LabelDataObject label = Data as LabelDataObject;

                EtiketAdp.Fill(dataset.ETIKETLER);
                DBDataSet.ETIKETLERRow row = dataset.ETIKETLER.FindByID(label.Id);

                if (row == null)
                    throw new Exception("Etiket ID bulunamadı");

                row.Delete();
                EtiketAdp.Update(dataset.ETIKETLER);
            }
            else
                throw new NotImplementedException("DBLayer.RemoveData bu tip için tanımlanmadı");


        }

        /// <summary>
        /// Uses the same lookup as RemoveData, then overwrites every mapped column of the found row
        /// with the object's values. The ID column is not written, so the row keeps its key.
        /// Settings are handled here, though RemoveData does not handle them.
        /// </summary>
        internal void UpdateData<T>(T Data)
        {
            //Ürün ise 
            if (Data.GetType() == typeof(ProductDataObject))
            {
                //Doldur
                ProductDataObject prod = Data as ProductDataObject;

                //Hata check
                if (prod == null)
                    throw new ArgumentNullException("product null olamaz");

                UrunAdp.Fill(dataset.URUNLER);
                DBDataSet.URUNLERRow row = dataset.URUNLER.FindByID(prod.ID);

                if (row == null)
                    throw new Exception("Product ID bulunamadı");

                DataRowFromProductObject(row, prod);
                // The adapter writes back the changed rows of its own table within the dataset,
                // which here is the row just modified.
                UrunAdp.Update(dataset);
            }
            //Terazi ise 
            else if (Data.GetType() == typeof(ScaleDataObject))
            {
                //Doldur
                ScaleDataObject scale = Data as ScaleDataObject;

                //Hata check
                if (scale == null)
                    throw new ArgumentNullException("terazi null olamaz");

                TeraziAdp.Fill(dataset.TERAZILER);
                DBDataSet.TERAZILERRow row = dataset.TERAZILER.FindByID(scale.Id);

                if (row == null)
                    throw new Exception("Terazi ID bulunamadı");

                DataRowFromScaleObject(row, scale);
                TeraziAdp.Update(dataset);
            }
            //Etiket ise 
            else if (Data.GetType() == typeof(LabelDataObject))
            {
                //Doldur
                LabelDataObject label = Data as LabelDataObject;

                //Hata check
                if (label == null)
                    throw new ArgumentNullException("Etiket null olamaz");

                EtiketAdp.Fill(dataset.ETIKETLER);
                DBDataSet.ETIKETLERRow row = dataset.ETIKETLER.FindByID(label.Id);

                if (row == null)
                    throw new Exception("Etiket ID bulunamadı");

                DataRowFromLabelObject(row, label);
                EtiketAdp.Update(dataset);
            }

            //Ayarlar ise 
            else if (Data.GetType() == typeof(SettingDataObject))
            {
                //Doldur
                SettingDataObject set = Data as SettingDataObject;

                //Hata check
                if (set == null)
                    throw new ArgumentNullException("Ayar null olamaz");

                AyarAdp.Fill(dataset.AYARLAR);
                DBDataSet.AYARLARRow row = dataset.AYARLAR.FindByID(set.Id);

                if (row == null)
                    throw new Exception("Ayar ID bulunamadı");

                DataRowFromSettingObject(row, set);
                AyarAdp.Update(dataset);
            }
            else
                throw new NotImplementedException("DBLayer.UpdateData bu tip için tanımlanmadı");
        }

        /// <summary>
        /// Accepts only the exact name "ALIBI", so any other name, including the same name in
        /// different letter case, throws. Criteria is SQL condition text placed after WHERE, and a
        /// null value is treated the same as an empty one.
        /// </summary>
        internal void DeleteTable(string TableName, string Criteria)
        {
            //Kriter boş ise tüm kayıtları sil.
            //Kriter boş değilse, kritere uyan kayıtları sil.
            if (TableName == "ALIBI")
            {
                // The command runs outside the adapter's Update, so the connection is opened by
                // hand here. After the command runs, it is disposed and the connection is closed.
                if (AlibiAdp.Connection.State != ConnectionState.Open)
                    AlibiAdp.Connection.Open();

                OleDbCommand cmd;
                if (string.IsNullOrEmpty(Criteria))
                {
                    cmd = new OleDbCommand("DELETE FROM ALIBI");
                }
                else
                {
                    cmd = new OleDbCommand("DELETE FROM ALIBI" + " WHERE " + Criteria);
                }
                cmd.CommandType = CommandType.Text;
                cmd.Connection = AlibiAdp.Connection;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                AlibiAdp.Connection.Close();
            }
            else
                throw new NotImplementedException("DBLayer.DeleteTable() bu tabloyu silemez.");
        }

        /// <summary>
        /// Returns the ID of the single row that matches the object's key fields, or -1 when no row
        /// matches, and throws when more than one matches. Like GetData, it switches on T, so it
        /// must be called with the concrete type.
        /// </summary>
        internal int Exists<T>(T Data)
        {
            //Konu etiket mi?
            if (typeof(T) == typeof(LabelDataObject))
            {
                LabelDataObject label = Data as LabelDataObject;
                // FillByNumber loads into ETIKETLER the rows for this TeraziNo and EtiketNo pair,
                // which the next check requires to be unique.
                EtiketAdp.FillByNumber(dataset.ETIKETLER, label.TeraziNo, label.EtiketNo);
                if (dataset.ETIKETLER.Rows.Count > 1)
                    throw new Exception("Etiket ve terazi numarası birleşimi tekil olmalıydı.");
                if (dataset.ETIKETLER.Rows.Count == 0)
                    return -1;
                else
                    return int.Parse(dataset.ETIKETLER.Rows[0]["ID"].ToString());
            }
            //Konu ayar mı?
            if (typeof(T) == typeof(SettingDataObject))
            {
                SettingDataObject set = Data as SettingDataObject;
                // Looks up settings by TeraziNo and Menu. Exactly one row is expected for each
                // pair; more than one throws below.
                AyarAdp.FillByTeraziNo(dataset.AYARLAR, set.TeraziNo, set.Menu);
                if (dataset.AYARLAR.Rows.Count > 1)
                    throw new Exception("Ayar ve terazi numarası birleşimi tekil olmalıydı.");
                if (dataset.AYARLAR.Rows.Count == 0)
                    return -1;
                else
                    return int.Parse(dataset.AYARLAR.Rows[0]["ID"].ToString());
            }
            throw new NotImplementedException("DBLayer.InDatabase bu tip için tanımlanmadı");
        }

        //Read row helper
        private ProductDataObject ProductDataObjectFromRow(DBDataSet.URUNLERRow row)
        {
            ProductDataObject product = new ProductDataObject();


            product.ID = row.ID;
            if (!row.IsPluNull())
                product.Plu = row.Plu;
            if (!row.IsBarkodNull())
                product.Barkod = row.Barkod;
            if (!row.IsDaraNull())
                product.Dara = row.Dara;
            if (!row.IsEtiketNull())
                product.Etiket = row.Etiket;
            if (!row.IsOmurNull())
                product.Omur = row.Omur;
            if (!row.IsFiyatNull())
                product.Fiyat = row.Fiyat;
            if (!row.IsIsimNull())
                product.Isim = row.Isim;
            if (!row.IsKodNull())
                product.Kod = row.Kod;
            if (!row.IsMetin1Null())
                product.Metin1 = row.Metin1;
            if (!row.IsMetin2Null())
                product.Metin2 = row.Metin2;
            if (!row.IsMetin3Null())
                product.Metin3 = row.Metin3;
            if (!row.IsMetin4Null())
                product.Metin4 = row.Metin4;
            if (!row.IsMetin5Null())
                product.Metin5 = row.Metin5;
            if (!row.IsMetin6Null())
                product.Metin6 = row.Metin6;
            if (!row.IsMetin7Null())
                product.Metin7 = row.Metin7;
            if (!row.IsMetin8Null())
                product.Metin8 = row.Metin8;
            if (!row.IsMetin9Null())
                product.Metin9 = row.Metin9;
            if (!row.IsMetin10Null())
                product.Metin10 = row.Metin10;
            if (!row.IsMetin11Null())
                product.Metin11 = row.Metin11;
            if (!row.IsMetin12Null())
                product.Metin12 = row.Metin12;
            if (!row.IsMetin13Null())
                product.Metin13 = row.Metin13;
            if (!row.IsMetin14Null())
                product.Metin14 = row.Metin14;
            if (!row.IsMetin15Null())
                product.Metin15 = row.Metin15;
            if (!row.IsMetin16Null())
                product.Metin16 = row.Metin16;
            if (!row.IsMetin17Null())
                product.Metin17 = row.Metin17;
            if (!row.IsMetin18Null())
                product.Metin18 = row.Metin18;
            if (!row.IsMetin19Null())
                product.Metin19 = row.Metin19;
            if (!row.IsMetin20Null())
                product.Metin20 = row.Metin20;


            return product;
        }

        /// <summary>
        /// Uses the same null-skipping pattern for scale rows: Id is copied unconditionally, while
        /// No, Aciklama, PartiNo, Sayac and Barkod1 to Barkod5 are copied only when present.
        /// </summary>
        private ScaleDataObject ScaleDataObjectFromRow(DBDataSet.TERAZILERRow row)
        {
            ScaleDataObject scale = new ScaleDataObject();

            scale.Id = row.ID;
            if (!row.IsNoNull())
                scale.No = row.No;
            if (!row.IsAciklamaNull())
                scale.Aciklama = row.Aciklama;
            if (!row.IsPartiNoNull())
                scale.PartiNo = row.PartiNo;
            if (!row.IsSayacNull())
                scale.Sayac = row.Sayac;
            if (!row.IsBarkod1Null())
                scale.Barkod1 = row.Barkod1;
            if (!row.IsBarkod2Null())
                scale.Barkod2 = row.Barkod2;
            if (!row.IsBarkod3Null())
                scale.Barkod3 = row.Barkod3;
            if (!row.IsBarkod4Null())
                scale.Barkod4 = row.Barkod4;
            if (!row.IsBarkod5Null())
                scale.Barkod5 = row.Barkod5;
            
            return scale;
        }

        /// <summary>
        /// The setting's Id is always copied, while DEGER, MENU and TERAZINO are copied only when
        /// not null. Menu and TeraziNo are the pair that Exists searches by.
        /// </summary>
        private SettingDataObject SettingDataObjectFromRow(DBDataSet.AYARLARRow row)
        {
            SettingDataObject set = new SettingDataObject();
            
            set.Id = row.ID;
            if (!row.IsDEGERNull())
                set.Deger = row.DEGER;
            if (!row.IsMENUNull())
                set.Menu = row.MENU;
            if (!row.IsTERAZINONull())
                set.TeraziNo = row.TERAZINO;

            return set;
        }

        /// <summary>
        /// AGIRLIK, BIRIMFIYAT and DARA are decimal columns converted to double here.
        /// DataRowFromAlibiObject converts them back to decimal.
        /// </summary>
        private AlibiDataObject AlibiDataObjectFromRow(DBDataSet.ALIBIRow row)
        {
            AlibiDataObject alibi = new AlibiDataObject();

            alibi.Id = row.ID;
            if (!row.IsAGIRLIKNull())
                alibi.Agirlik = (double)row.AGIRLIK;
            if (!row.IsFISNONull())
                alibi.FisNo = row.FISNO;
            if (!row.IsHATALINull())
                alibi.Hatali = row.HATALI;
            if (!row.IsPLUNONull())
                alibi.PluNo = row.PLUNO;
            if (!row.IsTARIHNull())
                alibi.Zaman = row.TARIH;
            if (!row.IsTERAZINONull())
                alibi.TeraziNo = row.TERAZINO;
            if (!row.IsBIRIMFIYATNull())
                alibi.BirimFiyat = (double)row.BIRIMFIYAT;
            if (!row.IsCIHAZNONull())
                alibi.CihazNo = row.CIHAZNO;
            if (!row.IsDARANull())
                alibi.Dara = (double)row.DARA;
            if (!row.IsOPERATORNull())
                alibi.OperatorNo = row.OPERATOR;
            if (!row.IsPARTINONull())
                alibi.PartiNo = row.PARTINO;
            if (!row.IsSAYACNull())
                alibi.Sayac = row.SAYAC;

            return alibi;
        }

        /// <summary>
        /// Label rows map ID, ETIKETNO, TERAZINO and VERI. ETIKETNO and TERAZINO together form the
        /// pair that Exists treats as unique.
        /// </summary>
        private LabelDataObject LabelDataObjectFromRow(DBDataSet.ETIKETLERRow row)
        {
            LabelDataObject label = new LabelDataObject();

            label.Id = row.ID;
            if (!row.IsETIKETNONull())
                label.EtiketNo = row.ETIKETNO;
            if (!row.IsTERAZINONull())
                label.TeraziNo = row.TERAZINO;
            if (!row.IsVERINull())
                label.Veri = row.VERI;
            
            return label;
        }


        //Write new row helper
        private DBDataSet.URUNLERRow DataRowFromProductObject(DBDataSet.URUNLERRow row, ProductDataObject product)
        {
            row.Plu = product.Plu;
            row.Barkod = product.Barkod;
            row.Dara = product.Dara;
            row.Fiyat = product.Fiyat;
            row.Etiket = product.Etiket;
            row.Isim = product.Isim;
            row.Kod = product.Kod;
            row.Omur = product.Omur;
            row.Metin1 = product.Metin1;
            row.Metin2 = product.Metin2;
            row.Metin3 = product.Metin3;
            row.Metin4 = product.Metin4;
            row.Metin5 = product.Metin5;
            row.Metin6 = product.Metin6;
            row.Metin7 = product.Metin7;
            row.Metin8 = product.Metin8;
            row.Metin9 = product.Metin9;
            row.Metin10 = product.Metin10;
            row.Metin11 = product.Metin11;
            row.Metin12 = product.Metin12;
            row.Metin13 = product.Metin13;
            row.Metin14 = product.Metin14;
            row.Metin15 = product.Metin15;
            row.Metin16 = product.Metin16;
            row.Metin17 = product.Metin17;
            row.Metin18 = product.Metin18;
            row.Metin19 = product.Metin19;
            row.Metin20 = product.Metin20;
            return row;
        }
        /// <summary>
        /// Copies the scale fields into the row unconditionally, so whatever values the object
        /// holds replace the stored ones.
        /// </summary>
        private DBDataSet.TERAZILERRow DataRowFromScaleObject(DBDataSet.TERAZILERRow row, ScaleDataObject scale)
        {
            row.No = scale.No;
            row.Aciklama = scale.Aciklama;
            row.PartiNo = scale.PartiNo;
            row.Sayac = scale.Sayac;
            row.Barkod1 = scale.Barkod1;
            row.Barkod2 = scale.Barkod2;
            row.Barkod3 = scale.Barkod3;
            row.Barkod4 = scale.Barkod4;
            row.Barkod5 = scale.Barkod5;
            return row;
        }
        /// <summary>
        /// Converting each double to decimal throws OverflowException for NaN, for infinities or
        /// for values outside the decimal range. Values within range are rounded to decimal
        /// precision.
        /// </summary>
        private DBDataSet.ALIBIRow DataRowFromAlibiObject(DBDataSet.ALIBIRow row, AlibiDataObject alibi)
        {
            row.AGIRLIK = (decimal)alibi.Agirlik;
            row.BIRIMFIYAT = (decimal)alibi.BirimFiyat;
            row.CIHAZNO = alibi.CihazNo;
            row.DARA = (decimal)alibi.Dara;
            row.OPERATOR = alibi.OperatorNo;
            row.PARTINO = alibi.PartiNo;
            row.SAYAC = alibi.Sayac;
            row.FISNO = alibi.FisNo;
            row.HATALI = alibi.Hatali;
            // If PluNo and TeraziNo hold ints, the casts to short wrap values outside
            // -32768..32767 in the default unchecked context. For example, a PluNo of 40000 is
            // stored as -25536.
            row.PLUNO = (short)alibi.PluNo;
            row.TARIH = alibi.Zaman;
            row.TERAZINO = (short)alibi.TeraziNo;
            return row;
        }
        /// <summary>
        /// The label write helper copies all three non-key label fields, so an update replaces VERI
        /// as well as the number pair.
        /// </summary>
        private DBDataSet.ETIKETLERRow DataRowFromLabelObject(DBDataSet.ETIKETLERRow row, LabelDataObject label)
        {
            row.TERAZINO = label.TeraziNo;
            row.VERI = label.Veri;
            row.ETIKETNO = label.EtiketNo;
            return row;
        }
        /// <summary>
        /// The setting write helper copies DEGER together with the MENU and TERAZINO lookup pair.
        /// Changing Menu or TeraziNo in an update moves the setting to a different pair for later
        /// Exists calls.
        /// </summary>
        private DBDataSet.AYARLARRow DataRowFromSettingObject(DBDataSet.AYARLARRow row, SettingDataObject set)
        {
            row.DEGER = set.Deger;
            row.MENU = set.Menu;
            row.TERAZINO = set.TeraziNo;
            return row;
        }

    }
}
