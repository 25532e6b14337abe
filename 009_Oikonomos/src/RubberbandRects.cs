using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace RubberbandRects
{
	/// <summary>GDI pen styles.</summary>
	public enum PenStyles
	{
		PS_SOLID = 0,
		PS_DASH = 1,
		PS_DOT = 2,
		PS_DASHDOT = 3,
		PS_DASHDOTDOT = 4
	}

	/// <summary>
	/// Draws a rectangle outline in XOR mode, so drawing the same rectangle again erases it. Uses the
	/// GDI raster operation R2_NOT on the Graphics' device context; where GDI is not available the
	/// outline is drawn through GDI+, which has no XOR, in a pen that stands out on the light map,
	/// and the next repaint removes it.
	/// </summary>
	public class RubberbandRectangle
	{
		const int R2_NOT = 6;
		const int NULL_BRUSH = 5;

		public PenStyles PenStyle = PenStyles.PS_SOLID;

		private static bool cNoGdi = false;

		[DllImport("gdi32.dll")] static extern int SetROP2(IntPtr hdc, int fnDrawMode);
		[DllImport("gdi32.dll")] static extern IntPtr CreatePen(int fnPenStyle, int nWidth, int crColor);
		[DllImport("gdi32.dll")] static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
		[DllImport("gdi32.dll")] static extern IntPtr GetStockObject(int fnObject);
		[DllImport("gdi32.dll")] static extern bool DeleteObject(IntPtr hObject);
		[DllImport("gdi32.dll")] static extern bool Rectangle(IntPtr hdc, int left, int top, int right, int bottom);

		public void DrawXORRectangle(Graphics pGraphics, int pX1, int pY1, int pX2, int pY2)
		{
			if (!cNoGdi)
			{
				try
				{
					DrawWithGdi(pGraphics, pX1, pY1, pX2, pY2);
					return;
				}
				catch (DllNotFoundException) { cNoGdi = true; }
				catch (EntryPointNotFoundException) { cNoGdi = true; }
			}
			using (Pen lPen = new Pen(Color.Black, 1.0f))
			{
				lPen.DashStyle = GdiPlusDashStyle(PenStyle);
				pGraphics.DrawRectangle(lPen, Math.Min(pX1, pX2), Math.Min(pY1, pY2), Math.Abs(pX2 - pX1), Math.Abs(pY2 - pY1));
			}
		}

		private void DrawWithGdi(Graphics pGraphics, int pX1, int pY1, int pX2, int pY2)
		{
			IntPtr lHdc = pGraphics.GetHdc();
			try
			{
				int lOldMode = SetROP2(lHdc, R2_NOT);
				IntPtr lPen = CreatePen((int)PenStyle, 1, 0);
				IntPtr lOldPen = SelectObject(lHdc, lPen);
				IntPtr lOldBrush = SelectObject(lHdc, GetStockObject(NULL_BRUSH));
				Rectangle(lHdc, pX1, pY1, pX2, pY2);
				SelectObject(lHdc, lOldBrush);
				SelectObject(lHdc, lOldPen);
				DeleteObject(lPen);
				SetROP2(lHdc, lOldMode);
			}
			finally
			{
				pGraphics.ReleaseHdc(lHdc);
			}
		}

		private static DashStyle GdiPlusDashStyle(PenStyles pStyle)
		{
			switch (pStyle)
			{
				case PenStyles.PS_DASH: return DashStyle.Dash;
				case PenStyles.PS_DOT: return DashStyle.Dot;
				case PenStyles.PS_DASHDOT: return DashStyle.DashDot;
				case PenStyles.PS_DASHDOTDOT: return DashStyle.DashDotDot;
				default: return DashStyle.Solid;
			}
		}
	}
}
