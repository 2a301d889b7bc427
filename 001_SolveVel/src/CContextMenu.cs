/*
 * Builds and shows a right-click menu for one surface object on the editor, and keeps that object
 * in a field so the menu item handlers act on it later. ShowProperty must run before any handler
 * fires, since each handler reads the stored object. It rebuilds the item list on every call: copy
 * and delete always, and a properties item only for six surface types checked by exact type.
 * Delete hands the object to its container, copy clones it with a binary serialize and deserialize
 * round trip and registers the clone, and properties opens an editor chosen by the object's exact
 * type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolveVel
{
    public class CContextMenu : ContextMenu
    {
        /// <summary>
        /// The object the menu was last shown for. ShowProperty sets it and every handler reads it,
        /// so it is null until the menu has been shown once.
        /// </summary>
        private CSurfaceObject cObject;
        private IContainer components;

        /// <summary>
        /// Disposes the container only on a Dispose call, not from a finalizer, and then lets the
        /// base menu release itself.
        /// </summary>
        protected override void  Dispose(bool disposing)
        {
 	        if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
        }
        
        public CContextMenu()
            : base()
        {
            this.InitializeComponent();
        }

        internal void ShowProperty(CSurfaceObject co, Point Location)
        {
            this.cObject = co;
            // The same menu instance is reused for each right-click, so clearing first keeps old
            // items from piling up.
            this.MenuItems.Clear();
            MenuItems.Add("Kopyala(ve Yapıştır)",new EventHandler(NesneyiKopyalaveYapistir));
            MenuItems.Add("&Sil", new EventHandler(NesneyiSil));

            Type lastContextSender = cObject.GetType();
            // This compares exact types, so a subclass of one of these types gets no properties
            // item.
            if (lastContextSender == typeof(CSurfaceImage) || lastContextSender == typeof(CSurfaceText) || lastContextSender == typeof(CSurfaceLine) ||
                lastContextSender == typeof(CSurfaceEllipse) || lastContextSender == typeof(CSurfaceBox) || lastContextSender == typeof(CSurfaceBarcode))
            {
                MenuItems.Add("-");
                MenuItems.Add("&Özellikler", new EventHandler(OzellikGoster));
            }
            // The location is taken in the editor control's coordinates.
            this.Show(co.Container.Editor, Location);
        }
        //menu itemlar
        #region kapsamadışı bugların tespit edileceği yer
        private void NesneyiSil(object sender, EventArgs e)
        {
            cObject.Container.DeleteSurfaceObject(cObject);
        }

        private void NesneyiKopyalaveYapistir(object sender, EventArgs e)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Serialize(ms,cObject);
            // Serialize leaves the stream position at the end of the written data, so it is
            // rewound before reading back.
            ms.Position = 0;
            bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            CSurfaceBox surfaceObject =(CSurfaceBox)bf.Deserialize(ms);
            // The clone gets the source's container set by hand, and its size is recomputed before
            // it is placed.
            surfaceObject.Container = cObject.Container;
            surfaceObject.onSizeChanged();
            // The copy sits 10 units right and 10 units down from the source, so it does not cover
            // it exactly.
            surfaceObject.Konum = PointF.Add(cObject.Konum, new Size(10,10));
            cObject.Container.KontrolListesi.Add(surfaceObject);//kayıt et
        }

        private void OzellikGoster(object sender, EventArgs e)
        {
            Type f = cObject.GetType();
            if (f == typeof(CSurfaceImage))
            {
                OpenFileDialog ofdFileDialog = new OpenFileDialog();
                ofdFileDialog.Filter = "Bitmap|*.bmp";
                ofdFileDialog.Title = "Resim seçin";
                if (ofdFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    // FromFile returns an Image, and the cast takes it as a Bitmap. The editor is
                    // then invalidated so the new picture gets painted.
                    Bitmap newBmp = (Bitmap)Bitmap.FromFile(ofdFileDialog.FileName);
                    ((CSurfaceImage)cObject).Image = newBmp;
                    cObject.Container.Editor.Invalidate();
                }
            }
            else if (f== typeof(CSurfaceText))
            {
                // Each property dialog is given the object itself, shown modally and disposed once
                // it closes.
                frmMetinOzellik fmo = new frmMetinOzellik();
                fmo.SurfaceText = (CSurfaceText)cObject;
                fmo.ShowDialog();
                fmo.Dispose();
            }
            else if (f == typeof(CSurfaceBarcode))
            {
                frmBarkodOzellik frmBarkod = new frmBarkodOzellik();
                frmBarkod.SurfaceBarcode = (CSurfaceBarcode)cObject;
                frmBarkod.ShowDialog();
                frmBarkod.Dispose();
            }
            else if (f == typeof(CSurfaceBox) || f == typeof(CSurfaceEllipse)||f==typeof(CSurfaceLine))
            {
                frmCizimOzellik frmCizimForm = new frmCizimOzellik();
                frmCizimForm.SurfaceBox = (CSurfaceBox)cObject;
                frmCizimForm.ShowDialog();
                frmCizimForm.Dispose();
            }
        }
        #endregion
    }
}
