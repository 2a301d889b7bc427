/*
 * Abstract base for shapes placed on a design editor. It subscribes to the container's editor
 * mouse and resize events and to the workspace's parent key event, then re-raises them through
 * protected events that derived classes hook. It also keeps the zoom ratio fBuyutmeOrani in step
 * with the container, and the nested CSurfacePoint values store their coordinates unscaled and
 * apply the current ratio on every read and write, so a resize that refreshes the ratio rescales
 * them. Derived classes supply geometry, hit testing and printing through the abstract members,
 * while the base serializes size, location and the flip flag. A non-null container must be
 * assigned before any events flow (the main constructor does this), and Dispose detaches from it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace SolveVel
{
    public abstract class CSurfaceObject : IDisposable, ISerializable
    {
        #region Alt Sınıflar
        #region CSurfacePoint
        /// <summary>
        /// Point held in unzoomed coordinates: the constructor and setters divide by the owner's
        /// ratio, and the getters multiply by it. With a ratio of 2, setting X to 10 stores 5;
        /// after the ratio becomes 3, X reads back 15.
        /// </summary>
        [Serializable]
        internal class CSurfacePoint
        {
            /// <summary>
            /// The ratio is read from this owner on every access, so later ratio changes show up
            /// without touching the point.
            /// </summary>
            private CSurfaceObject csOwner;

            private PointF pntOriginal;

            internal CSurfacePoint(CSurfaceBox owner, float X, float Y)
            {
                pntOriginal.X = X / owner.fBuyutmeOrani;
                pntOriginal.Y = Y / owner.fBuyutmeOrani;
                csOwner = owner;
            }

            internal float X
            {
                get
                {
                    return pntOriginal.X * csOwner.fBuyutmeOrani;
                }
                set
                {
                    pntOriginal.X = value / csOwner.fBuyutmeOrani;
                }
            }

            internal float Y
            {
                get
                {
                    return pntOriginal.Y * csOwner.fBuyutmeOrani;
                }
                set
                {
                    pntOriginal.Y = value / csOwner.fBuyutmeOrani;
                }
            }

            internal Point Location
            {
                get
                {
                    // Rounds each coordinate up, e.g. (7.2, 3.0) becomes (8, 3).
                    return Point.Ceiling(new PointF(X, Y));
                }
            }

            /// <summary>
            /// Returns the stored unzoomed values, whatever the current ratio is.
            /// </summary>
            internal PointF GetOriginalPoint()
            {
                return (pntOriginal);
            }
        }
        #endregion
        #endregion
        #region Üyeler
        #region Olaylar (Events)

        #region MouseDown
        protected delegate void MouseDown(object sender, MouseEventArgs e);

        private MouseDown mouseDownHandler;

        /// <summary>
        /// Add and remove update the handler field without a lock. They read the current delegate,
        /// build a new combined or reduced one (delegates are immutable), and store it only if the
        /// field still holds what was read. If another thread changed the field in between, the
        /// loop retries. The four events below use the same pattern.
        /// </summary>
        protected event MouseDown onMouseDown
        {
            add
            {
                MouseDown Handler;

                do {
                    Handler = mouseDownHandler;
                    MouseDown NewMethod = (MouseDown)Delegate.Combine(Handler, value);
                    if (System.Threading.Interlocked.CompareExchange( ref mouseDownHandler, NewMethod, Handler) == Handler) {
						break;
					}
                }
                while (true);
            }
            remove
            {
                MouseDown Handler;

                do {
                    Handler = mouseDownHandler;
                    MouseDown NewMethod = (MouseDown)Delegate.Remove(Handler, value);
                    if (System.Threading.Interlocked.CompareExchange( ref mouseDownHandler, NewMethod, Handler) == Handler) {
						break;
					}
                }
                while (true);
            }
        }
        #endregion
        #region MouseUp
        protected delegate void MouseUp(object sender, MouseEventArgs e);

        private MouseUp mouseUpHandler;

        protected event MouseUp onMouseUp
        {
            add
            {
                MouseUp Handler;

                do {
                    Handler = mouseUpHandler;
                    MouseUp NewMethod = (MouseUp)Delegate.Combine(Handler, value);
                    if (System.Threading.Interlocked.CompareExchange( ref mouseUpHandler, NewMethod, Handler) == Handler) {
						break;
					}
                }
                while (true);
            }
            remove
            {
                MouseUp Handler;

                do {
                    Handler = mouseUpHandler;
                    MouseUp NewMethod = (MouseUp)Delegate.Remove(Handler, value);
                    if (System.Threading.Interlocked.CompareExchange( ref mouseUpHandler, NewMethod, Handler) == Handler) {
						break;
					}
                } while (true);
            }
        }
        #endregion
        #region MouseMove
        protected delegate void MouseMove(object sender, MouseEventArgs e);

        private MouseMove mouseMoveHandler;

        protected event MouseMove onMouseMove
        {
            add
            {
                MouseMove Handler;

                do {
                    Handler = mouseMoveHandler;
                    MouseMove NewMethod = (MouseMove)Delegate.Combine(Handler, value);
                    if (System.Threading.Interlocked.CompareExchange( ref mouseMoveHandler, NewMethod, Handler) == Handler) {
						break;
					}
                }
                while (true);
            }
            remove
            {
                MouseMove Handler;

                do {
                    Handler = mouseMoveHandler;
                    MouseMove NewMethod = (MouseMove)Delegate.Remove(Handler, value);
                    if (System.Threading.Interlocked.CompareExchange( ref mouseMoveHandler, NewMethod, Handler) == Handler) {
						break;
					}
                }
                while (true);
            }
        }
        #endregion
        #region KeyDown
        protected delegate void KeyDown(object sender, KeyEventArgs e);

        private KeyDown keyDownHandler;

        protected event KeyDown onKeyDown
        {
            add
            {
                KeyDown Handler;

                do {
                    Handler = keyDownHandler;
                    KeyDown NewMethod = (KeyDown)Delegate.Combine(Handler, value);
                    if (System.Threading.Interlocked.CompareExchange( ref keyDownHandler, NewMethod, Handler) == Handler) {
						break;
					}
                }
                while (true);
            }
            remove
            {
                KeyDown Handler;

                do {
                    Handler = keyDownHandler;
                    KeyDown NewMethod = (KeyDown)Delegate.Remove(Handler, value);
                    if (System.Threading.Interlocked.CompareExchange( ref keyDownHandler, NewMethod, Handler) == Handler) {
						break;
					}
                }
                while (true);
            }
        }
        #endregion
        #region ShowContextMenu
        protected delegate void ShowContextMenu(object sender, MouseEventArgs e);

        private ShowContextMenu showContextMenuHandler;

        protected event ShowContextMenu onShowContextMenu
        {
            add
            {
                ShowContextMenu Handler;

                do {
                    Handler = showContextMenuHandler;
                    ShowContextMenu NewMethod = (ShowContextMenu)Delegate.Combine(Handler, value);
                    if (System.Threading.Interlocked.CompareExchange( ref showContextMenuHandler, NewMethod, Handler) == Handler) {
						break;
					}
                }
                while (true);
            }
            remove
            {
                ShowContextMenu Handler;

                do {
                    Handler = showContextMenuHandler;
                    ShowContextMenu NewMethod = (ShowContextMenu)Delegate.Remove(Handler, value);
                    if (System.Threading.Interlocked.CompareExchange( ref showContextMenuHandler, NewMethod, Handler) == Handler) {
						break;
					}
                }
                while (true);
            }
        }

        #endregion
        #endregion
        #region Serializable Olmayan Üyeler
        /// <summary>
        /// A protected field rather than an event, so derived code can assign or combine it
        /// directly; onSizeChanged raises it after the ratio is refreshed.
        /// </summary>
        protected EventHandler onResize;

        protected EventHandler onContainerChanged;

        /// <summary>
        /// Set from the PTR value when read from a stream, and replaced by a new GUID string on
        /// each GetObjectData.
        /// </summary>
        protected string sSerializationID;

		/// <summary>
		/// The editor workspace; set through Container, which moves the event subscriptions when it
		/// changes.
		/// </summary>
		protected ITasarimDuzenleyici cContainer;
        #endregion
        #region Serializable Üyeler

        protected bool bTers = false; // Y-ekseninde 180 derece çevir

        /// <summary>
        /// Zoom ratio copied from the container at construction and on each editor resize;
        /// CSurfacePoint scales by it.
        /// </summary>
        protected float fBuyutmeOrani = 1f;

        /// <summary>
        /// Current bounds; GetObjectData writes their Size and Location under Boyut and Konum.
        /// </summary>
        [NonSerialized]
        protected RectangleF rctGercekDortgen = new RectangleF(0, 0, 10, 10);

        protected Point pOncekiFareKonumu; // Nesne öncülüğü için

        protected HitPoint hpntResizeMode = HitPoint.Dis; // Hangi kutucuğu çekiyoruz?

        #endregion
        #region Olmayan Özellikler
        #region Genel Amaçlı

        /// <summary>
        /// Drag and resize flags; both are cleared on every mouse-up from the editor.
        /// </summary>
        protected bool bCanMove;

		protected bool bCanBeResized;
        
        protected bool bCerceve = true;

        /// <summary>
        /// Selection state; a right-click opens the context menu only while this is true.
        /// </summary>
        protected bool bSecili;	
        #endregion
        #region Biçimlendirme
        protected abstract float Width
        {
            get;
            set;
        }

        protected abstract float Height
        {
            get;
            set;
        }

        protected abstract System.Drawing.Size Size
        {
            get;
        }

        protected abstract Size MinSize
        {
            get;
            set;
        }

        #endregion
        #endregion
        #endregion

        #region Yapıcı Metotlar
        /// <summary>
        /// Container is assigned first, so the events are registered and ContainerChanged runs; the
        /// ratio is copied afterwards, so ContainerChanged still sees the initial ratio of 1 here
        /// and runs before any derived constructor body.
        /// </summary>
        public CSurfaceObject(ITasarimDuzenleyici container)
        {
            Container = container;
            fBuyutmeOrani = cContainer.BuyutmeOrani;
        }

        /// <summary>
        /// Restores an object from a stream. Boyut and Konum are set through their abstract
        /// properties, so the derived overrides run before the derived constructor body. No
        /// container is assigned here, so cContainer stays null and no editor events are hooked
        /// until Container is set.
        /// </summary>
        public CSurfaceObject(SerializationInfo si, StreamingContext cx)
        {
            sSerializationID = si.GetString("PTR");

            Boyut = (SizeF)si.GetValue("Boyut", typeof(SizeF));
            Konum = (PointF)si.GetValue("Konum", typeof(PointF));
	        Ters = si.GetBoolean("Ters");
        }
        #endregion
        #region Serileştirme Metotları
        /// <summary>
        /// Writes the identifier, the real rectangle's size and location, and the flip flag; the
        /// keys must match those read by the stream constructor.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo si, StreamingContext cx)
        {
            // PTR labels the object in the stream: a new identifier on each write, so objects
            // written one after another are never given the same one.
            sSerializationID = Guid.NewGuid().ToString();

            si.AddValue("PTR", sSerializationID);

            si.AddValue("Boyut", rctGercekDortgen.Size);
            si.AddValue("Konum", rctGercekDortgen.Location);
			si.AddValue("Ters", Ters);
        }
        #endregion
     
        #region Events
        #region Nesneler ile ilgili
        // Nesneleri sürüklemek için
        protected virtual void cContainer_MouseDown(object sender, MouseEventArgs e)
        {
		   // Every object receives the editor's mouse-down. While the editor is in AddNone, only
		   // objects that are actually hit raise onMouseDown.
		   if (!(cContainer.EditorStatus == EDITOR_EKLEMEDURUMU.AddNone)) {
				return;
			}
		   HitPoint ht = HitTest(e.Location);
		   if (!(ht == HitPoint.Dis)) {
			   if (mouseDownHandler != null) {
				   // Passes on the editor's sender, not this object.
				   mouseDownHandler(sender, e);
			   }
		   }
        }

        /// <summary>
        /// Runs for every object on each editor mouse-up. onMouseUp is raised whether or not this
        /// object was hit. Then a right-click inside Dortgen on a selected object raises
        /// onShowContextMenu with this object as sender. Finally the drag and resize state is reset
        /// and the editor is repainted.
        /// </summary>
        private void cContainer_MouseUp(object sender, MouseEventArgs e)
        {
            //onMouseUp'ı çağırıyor.
            if (mouseUpHandler != null) {
				mouseUpHandler(sender, e);
			}
            if (e.Button == MouseButtons.Right) {
				if ((Dortgen.Contains(e.Location) && (bSecili == true))) {
					if((!(showContextMenuHandler == null))) {
						showContextMenuHandler(this, e);
					}
				}				
			}			
	   		bCanMove = false;
			bCanBeResized = false;
			hpntResizeMode = HitPoint.Dis;
			cContainer.Editor.Invalidate();
        }

        /// <summary>
        /// Unlike mouse-down and mouse-up, the sender passed on is this object, and no hit test or
        /// editor-state check is made.
        /// </summary>
        private void cContainer_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseMoveHandler != null) {              
				mouseMoveHandler(this, e);
			} 
        }

        /// <summary>
        /// Forwards the workspace's key-down with this object as sender.
        /// </summary>
        private void Parent_KeyDown( object sender,  KeyEventArgs e)
        {
            if (keyDownHandler != null) {              
				keyDownHandler(this, e);
			} 
        }
        #endregion
        #region Kutu


        /// <summary>
        /// An editor resize refreshes the zoom ratio before onResize is raised.
        /// </summary>
        private void cContainer_Resize(object sender, EventArgs e)
        {
            onSizeChanged();
        }
        #endregion
        #endregion

        #region Properties
        #region Dışarıda
        /// <summary>
        /// Setting moves the subscriptions: the old container's handlers are removed first so the
        /// old editor no longer drives this object, then the new one is hooked and ContainerChanged
        /// runs. The value must not be null and must be a LabelWorkSpace, because
        /// RegisterContainerEvents dereferences and casts it.
        /// </summary>
        internal virtual ITasarimDuzenleyici Container
        {
            get
            {
                return cContainer;
            }
            set
            {
                if (cContainer != null)
                    UnRegisterContainerEvents();
                cContainer = value;
                RegisterContainerEvents();
                ContainerChanged();
            }
        }        

		internal bool CerceveCiz
        {
            get
            {
				return(bCerceve);
            }
            set
            {
                bCerceve = value;
            }
        }
        #endregion
        #region İçeride
        /// <summary>
        /// Hooks the editor's mouse and resize events and the workspace key event;
        /// UnRegisterContainerEvents must mirror this list.
        /// </summary>
        private void RegisterContainerEvents()
        {
            // Open up some events:
            cContainer.Editor.MouseMove += new MouseEventHandler(cContainer_MouseMove);
            cContainer.Editor.MouseDown += new MouseEventHandler(cContainer_MouseDown);
            cContainer.Editor.MouseUp += new MouseEventHandler(cContainer_MouseUp);            
			cContainer.Editor.Resize += new EventHandler(cContainer_Resize);
            ((LabelWorkSpace)cContainer).ParentKeyDownEvent +=new LabelWorkSpace.onKeyDown(Parent_KeyDown);

        }

        /// <summary>
        /// Leaves the events RegisterContainerEvents took, so the editor no longer drives or holds
        /// this object.
        /// </summary>
        private void UnRegisterContainerEvents()
        {
            // Removing with a fresh delegate instance works because delegates compare equal when
            // their target and method match.
            cContainer.Editor.MouseMove -= new MouseEventHandler(cContainer_MouseMove);
            cContainer.Editor.MouseDown -= new MouseEventHandler(cContainer_MouseDown);
            cContainer.Editor.MouseUp -= new MouseEventHandler(cContainer_MouseUp);
            cContainer.Editor.Resize -= new EventHandler(cContainer_Resize);
            ((LabelWorkSpace)cContainer).ParentKeyDownEvent -= new LabelWorkSpace.onKeyDown(Parent_KeyDown);
        }

        internal bool Ters
        {
            get
            {
                return bTers;
            }
            set
            {
                bTers = value;
            }
        }

        internal bool Secili
        {
            get
            {
                return bSecili;
            }
            set
            {
                // Invalidate only queues a repaint, so the repaint draws with the value assigned
                // on the next line.
                cContainer.Editor.Invalidate();
                bSecili = value;
            }
        }
        #endregion

        public virtual string Isim
        {
            get { return isim; }
            set { isim = value; }
        }
        
        /// <summary>
        /// Default name until Isim is set.
        /// </summary>
        private string isim = "Kutu";

        #endregion
        #region Metotlar

        #region Metotlar
        #region Belirsiz
        /// <summary>
        /// Called from the Container setter, including during the base constructor, after the new
        /// container's events are hooked.
        /// </summary>
        protected abstract void ContainerChanged();

        /// <summary>
        /// Returns HitPoint.Dis for a miss; mouse-down raises onMouseDown only for other values.
        /// </summary>
        internal abstract HitPoint HitTest(Point p);

        protected abstract bool TumuIceride
        {
            get;
        }

        protected abstract bool TumuDisarida
        {
            get;
        }

        protected abstract void DrawMouseGrabs(ref GraphicsPath gp);

        internal abstract string GetPrinterCommand();

        internal abstract void DrawPrinter(ref Graphics g);

        internal abstract ObjectPrintType YazdirmaTuru
        {
            get;
        }
        #endregion
        #region Kalibrasyon
        internal abstract System.Drawing.SizeF Boyut
        {
            get;
            set;
        }

        /// <summary>
        /// Reads cContainer, so a container must be assigned. Copying the ratio first means
        /// CSurfacePoint values and onResize handlers already see the new scale.
        /// </summary>
        internal void onSizeChanged()
		{
			fBuyutmeOrani = cContainer.BuyutmeOrani;
			if (onResize != null) {
				onResize(this, new EventArgs());
			}
		}		
		#endregion

        internal abstract PointF Konum
		{
			get;
			set;
		}
		
				


		internal abstract RectangleF Dortgen
		{
			get;
		}

        /// <summary>
        /// Cleanup happens only when disposing: it clears every handler field and onResize, and
        /// detaches from the editor so the editor no longer references this object. The finalizer
        /// path does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                mouseDownHandler = null;
                mouseUpHandler = null;
                mouseMoveHandler = null;
                keyDownHandler = null;
                showContextMenuHandler = null;
                onResize = null;
                if (cContainer != null)
                    UnRegisterContainerEvents();
            }
        }

        /// <summary>
        /// SuppressFinalize skips the finalizer, which would have no work left after an explicit
        /// dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~CSurfaceObject()
        {
            Dispose(false);
        }
        #endregion
        #endregion
    }
}
