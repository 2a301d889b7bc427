/*
 * Small button-like control that paints its bitmap stretched over the whole client area. It
 * switches to a highlight background and a black border while the mouse is over it or pressed, and
 * restores the parent's background when the mouse leaves. The Icon setter replaces null with a
 * transparent 1×1 bitmap, and the constructor relies on this so painting always has an image to
 * draw.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
#endregion
namespace SolveVel
{
	/// <summary>
	/// IconBox
	/// </summary>
	public class IconBox : System.Windows.Forms.UserControl
	{

		private System.ComponentModel.IContainer components;
		private Color originalcolor = new Color();
		private System.Windows.Forms.ToolTip Tool_Tip;
		private Bitmap renderSurface;
		private Bitmap icon;
		private enum BorderStil
		{
			Normal,
            MouseOver,
            MouseDown
		}
		private BorderStil _borderstyle;

		public string ToolTip
		{
			get
			{
				return Tool_Tip.GetToolTip(this);
			}
			set
			{
				Tool_Tip.SetToolTip(this, value);
				// Hides the tooltip one second after it appears.
				Tool_Tip.AutoPopDelay = 1000;
			}
		}

		//Add a new property "icon" and make sure that
		//when the property changes it also invalidates the
		//control so WINFORMS repaints itself
		public Bitmap Icon
		{
			set
			{
				if (value == null)
				{
					//Transparency HACK
					value = new Bitmap(1, 1);
					using (Graphics g = Graphics.FromImage(value))
					{
						g.Clear(Color.Transparent);
					}
				}
				icon = value;
				// Disposes any cached surface tied to the previous image.
				if (renderSurface != null) { renderSurface.Dispose(); }
				renderSurface = null;
				//Relaces this.refresh()
				Invalidate();
			}
			get { return icon; }
		}

		public IconBox()
		{
			SetStyle(ControlStyles.UserPaint |
						ControlStyles.AllPaintingInWmPaint |
						ControlStyles.OptimizedDoubleBuffer, true);
			InitializeComponent();
			// Until an icon is given, the transparent placeholder of the setter is drawn.
			Icon = null;
			// Repaints on every resize, since the image is scaled to the client size.
			ResizeRedraw = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
					components.Dispose();
				
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Tool_Tip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// IconBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.DoubleBuffered = true;
			this.Name = "IconBox";
			this.Size = new System.Drawing.Size(76, 68);
			this.ResumeLayout(false);

		}
		#region Events

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(this.BackColor);
            Rectangle dr = new Rectangle(new Point(0, 0), this.icon.Size);
            Rectangle sr = new Rectangle(new Point(0, 0), this.ClientSize);
			// DrawImage takes the destination first: the whole icon (dr) is scaled into the client
			// rectangle (sr).
			e.Graphics.DrawImage(Icon, sr, dr, GraphicsUnit.Pixel);
			switch(_borderstyle)
			{
				case BorderStil.Normal:
					break;
				//---------------------------
				case BorderStil.MouseOver:
					e.Graphics.DrawRectangle(Pens.Black, sr);
					break;
				//---------------------------
				case BorderStil.MouseDown:
					e.Graphics.DrawRectangle(Pens.Black, sr);
					break;
				//---------------------------
			}
			base.OnPaint (e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			_borderstyle = BorderStil.MouseDown;
			Invalidate();
			base.OnMouseDown (e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			// Changing BackColor already queues a repaint, which then picks up the border style
			// set next.
			this.BackColor = Color.Thistle;
			_borderstyle = BorderStil.MouseOver;
			base.OnMouseEnter (e);
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			this.BackColor = this.originalcolor;
			_borderstyle = BorderStil.Normal;
			
			base.OnMouseLeave (e);
		}
		protected override void OnLoad(EventArgs e)
		{
			// The parent's colour is captured once, when the control loads, and restored on mouse
			// leave.
			originalcolor = this.Parent.BackColor;
			base.OnLoad (e);
		}
        #endregion
	}
}
