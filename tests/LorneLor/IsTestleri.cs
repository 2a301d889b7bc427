using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
using LorneLor.Classes.Thread;
using LorneLor.Classes.UI.UIObjects;
using LorneLor.Data;
using LorneLor.DBDataSetTableAdapters;
using LorneLor.Interfaces;
using Tests.SolveVel;
using Xunit;

namespace Tests.LorneLor
{
    /// <summary>ManageableThread and what runs without WPF and Jet.</summary>
    public class IsTestleri
    {
        private static ManageableThread Baslat(Action<ManageableThreadContext> is_, params object[] parametreler)
        {
            ManageableThread t = new ManageableThread(new ManageableThread.ThreadFunction(c => is_(c)), "Deneme", "");
            t.Start(parametreler);
            return t;
        }

        [Fact]
        public void Is_ParametrelerleCalisirBildirirBitinceListedenCikar()
        {
            ManualResetEvent devam = new ManualResetEvent(false);
            ManageableThread t = Baslat(c =>
            {
                c.FeedBack = "toplam " + ((int)c.Parameters[0] + (int)c.Parameters[1]);
                devam.WaitOne();
            }, 2, 3);
            Ekran.Bekle(() => t.FeedBack == "toplam 5");
            Assert.Contains(t, ManageableThread.RunningThreads);
            devam.Set();
            Ekran.Bekle(() => !ManageableThread.RunningThreads.Contains(t));
            Assert.False(t.Context.HasError);
        }

        [Fact]
        public void Is_HataVerenIsHataylaBiterIptalEdilenVeDurdurulanListedenCikar()
        {
            ManageableThread hatali = Baslat(c => { throw new InvalidOperationException("port yok"); });
            Ekran.Bekle(() => !ManageableThread.RunningThreads.Contains(hatali));
            Assert.True(hatali.Context.HasError);
            Assert.Equal("port yok", hatali.FeedBack);

            ManageableThread sonsuz = Baslat(c => { while (true) Thread.Sleep(10); });
            Ekran.Bekle(() => sonsuz.State == ThreadState.Background || sonsuz.State == ThreadState.WaitSleepJoin || (sonsuz.State & ThreadState.WaitSleepJoin) != 0);
            sonsuz.Abort();
            Assert.DoesNotContain(sonsuz, ManageableThread.RunningThreads);
            Ekran.Bekle(() => (sonsuz.State & (ThreadState.Stopped | ThreadState.Aborted)) != 0);

            int tur = 0;
            ManageableThread durdurulan = Baslat(c => { while (!c.Stop) { tur++; Thread.Sleep(10); } c.FeedBack = "durdu"; });
            Ekran.Bekle(() => tur > 0);
            durdurulan.TryStop(2000);
            Assert.Equal("durdu", durdurulan.FeedBack);
            Ekran.Bekle(() => !ManageableThread.RunningThreads.Contains(durdurulan));
        }

        private class KayitTutan : IDataProvider
        {
            internal readonly List<string> Islemler = new List<string>();
            public List<U> GetData<U, D>() where U : UIObject, new() { return new List<U>(); }
            public void AddData<T>(T Data) where T : UIObject { Islemler.Add("ekle " + ((ProductUIObject)(object)Data).Isim); }
            public void RemoveData<T>(T Data) where T : UIObject { Islemler.Add("sil " + ((ProductUIObject)(object)Data).Isim); }
            public void UIObject_ItemEndEdit(IEditableObject sender) { Islemler.Add("güncelle " + ((ProductUIObject)sender).Isim); }
        }

        [Fact]
        public void UrunListesi_EkleDuzenleSilVeriSaglayiciyaGider()
        {
            ObservableCollection<ProductUIObject> urunler = new ObservableCollection<ProductUIObject>();
            KayitTutan saglayici = new KayitTutan();
            new DataCollectionHelper<ProductUIObject>(urunler, saglayici);
            ProductUIObject urun = new ProductUIObject { Isim = "Peynir" };
            urunler.Add(urun);
            urun.Isim = "Kaşar";
            urun.EndEdit();
            urunler.Remove(urun);
            Assert.Equal(new[] { "ekle Peynir", "güncelle Kaşar", "sil Kaşar" }, saglayici.Islemler);
        }

        /// <summary>Mono has no OleDb, so the connection string is read as the adapters read it.</summary>
        [Fact]
        public void Adaptor_BaglantiAyarinXmlIcindekiCumleyiKullanir()
        {
            Assert.Equal("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\DB.mdb;Persist Security Info=True",
                TabloAdaptoru.BaglantiCumlesi(global::LorneLor.Program.MySettings.DBConnectionString));
        }
    }
}
