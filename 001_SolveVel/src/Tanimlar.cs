using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SolveVel
{
    /// <summary>
    /// Tasarım yüzeyi: etiket, editör durumu, büyütme oranı ve üzerindeki nesneler.
    /// </summary>
    public interface ITasarimDuzenleyici
    {
        Etiket Etiket { get; set; }
        EDITOR_EKLEMEDURUMU EditorStatus { get; set; }
        float BuyutmeOrani { get; set; }
        CContextMenu ControlContextMenu { get; }
        PictureBox Editor { get; }
        void DeleteSurfaceObject(params CSurfaceObject[] Objects);
        void Yukle(Stream s);
        void Kaydet(Stream s);
        List<CSurfaceObject> KontrolListesi { get; }
    }

    /// <summary>
    /// Yazıcıya gerçek (büyütülmemiş) konumu ve boyutu ile gönderilen nesne
    /// </summary>
    internal interface IYazicili
    {
        Point YaziciKonum { get; }
        Size YaziciBoyut { get; }
    }

    /// <summary>
    /// Değeri değişken, sayaç, tarih ya da saatten gelebilen nesne
    /// </summary>
    internal interface IDegiskenDegerliKontrol
    {
    }

    public enum MetinHizalama { N, R, L, C }

    /// <summary>
    /// Değerler yazıcının döndürme kodudur (0-3).
    /// </summary>
    public enum MetinYonu { Normal = 0, Dik = 1, Ters = 2, DikTers = 3 }

    public enum YAZICI_FONTBUYUKLUK { Boy1 = 1, Boy2 = 2, Boy3 = 3, Boy4 = 4, Boy5 = 5 }

    public enum KontrolVeriTipi { Sabit, Degisken, Sayac, Tarih, Saat }

    /// <summary>
    /// CommandObject: yazıcı komut satırı; GraphicsObject: PCX resmine çizilir.
    /// </summary>
    internal enum ObjectPrintType { CommandObject, GraphicsObject }

    public enum EDITOR_EKLEMEDURUMU { AddNone, AddText, AddBarCode, AddLine, AddFrame, AddEllipse, AddPicture, Adding }

    public enum HitPoint { Dis, Ic, UstSolTutacak, UstOrtaTutacak, UstSagTutacak, SagOrtaTutacak, SagAltTutacak, AltOrtaTutacak, AltSolTutacak, SolOrtaTutacak }

    /// <summary>
    /// Editing: nesne henüz tamamlanmadı (çizgi sağ tık ya da Escape bekliyor, kutu sürüklenmedi).
    /// </summary>
    internal enum CONTROL_EDITMODE { Editing, EditComplete }

    /// <summary>
    /// Yazıcının TD komutundaki tarih parçaları: gün, ay, ay adı, iki ve dört haneli yıl.
    /// </summary>
    internal enum TarihBicimleri { dd, mn, me, y2, y4 }

    internal static class Tarih
    {
        /// <summary>
        /// "dd-mn-y4" gibi bir biçimi bugünün tarihiyle doldurur.
        /// </summary>
        internal static string BicimliTarihAl(string Bicim)
        {
            System.DateTime t = System.DateTime.Now;
            return Bicim.Replace(TarihBicimleri.dd.ToString(), t.ToString("dd"))
                .Replace(TarihBicimleri.mn.ToString(), t.ToString("MM"))
                .Replace(TarihBicimleri.y2.ToString(), t.ToString("yy"))
                .Replace(TarihBicimleri.y4.ToString(), t.ToString("yyyy"))
                .Replace(TarihBicimleri.me.ToString(), t.ToString("MMM"));
        }
    }

    internal static class ProgramWindows
    {
        internal static frmEditor Feditor;
        internal static FrmSplash Fsplash;
        internal static FrmToolBox Ftool;
        internal static frmContainer FAktifDizayn;
    }
}
