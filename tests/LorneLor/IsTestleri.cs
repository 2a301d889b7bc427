/*
 * Exercises ManageableThread, the link DataCollectionHelper makes from a collection to its data
 * provider, and the application's startup page resource. The thread tests start work through
 * Baslat. They then pass conditions on shared static state (RunningThreads, each thread's FeedBack
 * and Context, and the Konsol lines) to Ekran.Bekle, because the work runs on another thread. The
 * list test records every provider call in order.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Linq;
using LorneLor.Classes.Thread;
using LorneLor.Classes.UI.UIObjects;
using LorneLor.Data;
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
            // The lambda adapts the Action to ManageableThread.ThreadFunction. The tests expect
            // the values given to Start to arrive in the context's Parameters.
            ManageableThread t = new ManageableThread(new ManageableThread.ThreadFunction(c => is_(c)), "Deneme", "");
            t.Start(parametreler);
            return t;
        }

        private static bool KonsoldaVar(string satir)
        {
            // Konsol is read under a lock on itself, because the tests' worker threads are still
            // running while it is checked.
            lock (ManageableThread.Konsol)
                return ManageableThread.Konsol.Contains(satir);
        }

        [Fact]
        public void Is_ParametrelerleCalisirBildirirBitinceListedenCikar()
        {
            ManualResetEvent devam = new ManualResetEvent(false);
            ManageableThread t = Baslat(c =>
            {
                c.FeedBack = "toplam " + ((int)c.Parameters[0] + (int)c.Parameters[1]);
                // The work blocks here so the test can see the thread still listed after its
                // feedback is set: 2 + 3 gives "toplam 5".
                devam.WaitOne();
            }, 2, 3);
            Ekran.Bekle(() => t.FeedBack == "toplam 5");
            Assert.Contains(t, ManageableThread.RunningThreads);
            devam.Set();
            Ekran.Bekle(() => !ManageableThread.RunningThreads.Contains(t));
            Assert.False(t.Context.HasError);
            Ekran.Bekle(() => KonsoldaVar("Deneme: toplam 5"));
        }

        [Fact]
        public void Is_HataVerenIsHataylaBiterIptalEdilenVeDurdurulanListedenCikar()
        {
            // A thrown exception is expected to end the thread with HasError set and the message
            // as FeedBack, logged as the thread name followed by "Hata:".
            ManageableThread hatali = Baslat(c => { throw new InvalidOperationException("port yok"); });
            Ekran.Bekle(() => !ManageableThread.RunningThreads.Contains(hatali));
            Assert.True(hatali.Context.HasError);
            Assert.Equal("port yok", hatali.FeedBack);
            Ekran.Bekle(() => KonsoldaVar("Deneme: Hata: port yok"));

            ManageableThread sonsuz = Baslat(c => { while (true) Thread.Sleep(10); });
            // Waits until the endless loop is under way before aborting it. RunningThreads must
            // drop it at once, but the Stopped or Aborted state may come later.
            Ekran.Bekle(() => sonsuz.State == ThreadState.Background || sonsuz.State == ThreadState.WaitSleepJoin || (sonsuz.State & ThreadState.WaitSleepJoin) != 0);
            sonsuz.Abort();
            Assert.DoesNotContain(sonsuz, ManageableThread.RunningThreads);
            Ekran.Bekle(() => (sonsuz.State & (ThreadState.Stopped | ThreadState.Aborted)) != 0);

            int tur = 0;
            // This work polls c.Stop, so TryStop can end it cooperatively. tur > 0 shows the loop
            // started before the stop request, and FeedBack must already be set when TryStop
            // returns.
            ManageableThread durdurulan = Baslat(c => { while (!c.Stop) { tur++; Thread.Sleep(10); } c.FeedBack = "durdu"; });
            Ekran.Bekle(() => tur > 0);
            durdurulan.TryStop(2000);
            Assert.Equal("durdu", durdurulan.FeedBack);
            Ekran.Bekle(() => !ManageableThread.RunningThreads.Contains(durdurulan));
        }

        /// <summary>
        /// Logs each provider call as a verb plus the product name, so the exact sequence can be
        /// compared. Every item is cast to ProductUIObject, and GetData always returns an empty
        /// list.
        /// </summary>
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
            ObservableCollection<ProductUIObject> urunler = new global::LorneLor.Classes.UI.ObservableCollectionEx<ProductUIObject>();
            KayitTutan saglayici = new KayitTutan();
            new DataCollectionHelper<ProductUIObject>(urunler, saglayici);
            ProductUIObject urun = new ProductUIObject { Isim = "Peynir" };
            urunler.Add(urun);
            // Changing Isim alone must report nothing; only EndEdit sends the update, carrying the
            // new name.
            urun.Isim = "Kaşar";
            urun.EndEdit();
            urunler.Remove(urun);
            Assert.Equal(new[] { "ekle Peynir", "güncelle Kaşar", "sil Kaşar" }, saglayici.Islemler);

            // A row put in another's place, and a cleared list, reach the provider too.
            saglayici.Islemler.Clear();
            urunler.Add(new ProductUIObject { Isim = "Lor" });
            // Replacing an index is expected as an add of the new item followed by a remove of the
            // old one.
            urunler[0] = new ProductUIObject { Isim = "Tulum" };
            urunler.Add(new ProductUIObject { Isim = "Çökelek" });
            // Clear is expected to remove every remaining item from the last back to the first.
            urunler.Clear();
            Assert.Equal(new[] { "ekle Lor", "ekle Tulum", "sil Lor", "ekle Çökelek", "sil Çökelek", "sil Tulum" }, saglayici.Islemler);
            Assert.Empty(urunler);
        }

        /// <summary>App.xaml is not loaded from markup, so StartupUri is resolved from the root.</summary>
        [Fact]
        public void Baslangic_StartupUriSayfasiProgramKaynaklarindadir()
        {
            // KaynakDosyasi gives this file's compile-time path. Two folders up from it is the
            // repository root, so the test reads the App.xaml in the source tree.
            string app = Path.Combine(Path.GetDirectoryName(KaynakDosyasi()), "..", "..", "002_LorneLor", "src", "App.xaml");
            string sayfa = XDocument.Load(app).Root.Attribute("StartupUri").Value;
            // WPF stores compiled pages in LorneLor.g.resources under lower-case keys ending in
            // .baml, so the StartupUri is compared after the same change.
            using (ResourceReader r = new ResourceReader(typeof(global::LorneLor.Program).Assembly.GetManifestResourceStream("LorneLor.g.resources")))
                Assert.Contains(Path.ChangeExtension(sayfa, ".baml").ToLowerInvariant(), r.Cast<DictionaryEntry>().Select(e => (string)e.Key));
        }

        private static string KaynakDosyasi([CallerFilePath] string yol = "")
        {
            return yol;
        }
    }
}
