using System;
using System.Runtime.InteropServices;

namespace SolveVel
{
	/// <summary>
	/// GDI P/Invoke imports and constants
	/// </summary>
	class Win32Support
	{
		/// <summary>
		/// Mirrors the 32-bit Win32 BOOL return, where zero means failure.
		/// </summary>
		public enum Bool 
		{ 
			False = 0,
			True = 1
		};
				
		/// <summary>
		/// SetLastError lets Marshal.GetLastWin32Error report why a call returning zero or
		/// IntPtr.Zero failed.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError = true)]
		public static extern IntPtr CreateCompatibleDC(IntPtr hDC);
				
		[DllImport("gdi32.dll", SetLastError = true)]
		public static extern Bool DeleteDC(IntPtr hdc);
		
		/// <summary>
		/// Returns the object previously selected into the DC. It should be selected back before
		/// the DC or the new object is deleted.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
				
		[DllImport("gdi32.dll", SetLastError = true)]
		public static extern Bool DeleteObject(IntPtr hObject);
		
		/// <summary>
		/// The bitmap matches the given DC's format and is released with DeleteObject.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError = true)]
		public static extern IntPtr CreateCompatibleBitmap(IntPtr hObject, int width, int height);
		
		/// <summary>
		/// dwRop takes one of the raster codes below. The source and destination DCs must both be
		/// valid device contexts.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError = true)]
		public static extern Bool BitBlt(IntPtr hObject, int nXDest, int nYDest, int nWidth, int nHeight,
				 IntPtr hObjSource, int nXSrc, int nYSrc, TernaryRasterOperations dwRop);
		/// <summary>
		/// 0xFFFF is the Win32 HWND_BROADCAST handle, which sends a message to all top-level
		/// windows.
		/// </summary>
		public static IntPtr HWND_BROADCAST = (IntPtr)0xffff;
		
		/// <summary>
		/// These are the GDI ternary raster operation codes passed unchanged to BitBlt, so the
		/// values must stay exact.
		/// </summary>
		public enum TernaryRasterOperations
		{
			SRCCOPY		= 0x00CC0020,	//Copies the source rectangle directly to the destination rectangle
			SRCPAINT	= 0x00EE0086,	//Combines the colors of the source and destination rectangles by using the Boolean OR operator
			SRCAND		= 0x008800C6,	//Combines the colors of the source and destination rectangles by using the Boolean AND operator
			SRCINVERT	= 0x00660046,	//Combines the inverted colors of the destination rectangle with the colors of the source rectangle by using the Boolean XOR operator
			SRCERASE	= 0x00440328,	//Combines the inverted colors of the destination rectangle with the colors of the source rectangle by using the Boolean AND operator
			NOTSRCCOPY	= 0x00330008,	//Copies the inverted source rectangle to the destination
			NOTSRCERASE	= 0x001100A6,	//Combines the colors of the source and destination rectangles by using the Boolean OR operator and then inverts the resultant color
			MERGECOPY	= 0x00C000CA,	//Merges the colors of the source rectangle with the brush currently selected in hdcDest, by using the Boolean AND operator
			MERGEPAINT	= 0x00BB0226,	//Merges the colors of the inverted source rectangle with the colors of the destination rectangle by using the Boolean OR operator
			PATCOPY		= 0x00F00021,	//Copies the brush currently selected in hdcDest, into the destination bitmap
			PATPAINT	= 0x00FB0A09,	//Combines the colors of the brush currently selected in hdcDest, with the colors of the inverted source rectangle by using the Boolean OR operator. The result of this operation is combined with the colors of the destination rectangle by using the Boolean OR operator
			PATINVERT	= 0x005A0049,	//Combines the colors of the brush currently selected in hdcDest, with the colors of the destination rectangle by using the Boolean XOR operator
			DSTINVERT	= 0x00550009,	//Inverts the destination rectangle
			BLACKNESS	= 0x00000042,	//Fills the destination rectangle using the color associated with index 0 in the physical palette. (This color is black for the default physical palette.)
			WHITENESS	= 0x00FF0062,	//Fills the destination rectangle using the color associated with index 1 in the physical palette. (This color is white for the default physical palette.)
		}

	}
}
