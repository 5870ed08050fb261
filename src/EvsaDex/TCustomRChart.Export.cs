using System;
using System.Globalization;
using System.IO;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace EvsaDex
{
	/// <summary>
	/// Export: each copy draws the whole chart through DrawChart, the pipeline the window's
	/// picture comes from (so a subclass's InitGraf is drawn too), in colour or in black and white.
	/// </summary>
	public partial class TCustomRChart
	{
		/// <summary>
		/// Sizes ABitmap to the chart and draws the chart into it. In black and white, the pixels
		/// that smoothing left grey become black or white, whichever is nearer.
		/// </summary>
		protected internal void CopyToBitmap(TBitmap ABitmap, bool BlkWhite)
		{
			ABitmap.Width = Width;
			ABitmap.Height = Height;
			DrawChart(ABitmap.Canvas, 0, 0, BlkWhite);
			if (BlkWhite)
				for (int x = 0; x < Width; x++)
					for (int y = 0; y < Height; y++)
					{
						System.Drawing.Color c = ABitmap.Bmp.GetPixel(x, y);
						ABitmap.Bmp.SetPixel(x, y, c.R * 3 + c.G * 6 + c.B < 1275 ? System.Drawing.Color.Black : System.Drawing.Color.White);
					}
		}

		/// <summary>
		/// A canvas that draws on another one in black and white: lines and text black, fills
		/// white. Black-and-white output draws a subclass's InitGraf through it.
		/// </summary>
		internal class TBlkWhiteCanvas : TCanvas
		{
			private TCanvas FTarget;

			internal TBlkWhiteCanvas(TCanvas ATarget)
			{
				FTarget = ATarget;
			}

			private TCanvas Target()
			{
				FTarget.Pen.Assign(Pen);
				FTarget.Pen.Color = TColor.clBlack;
				FTarget.Brush.Color = TColor.clWhite;
				FTarget.Brush.Style = Brush.Style;
				FTarget.Font.Assign(Font);
				FTarget.Font.Color = TColor.clBlack;
				FTarget.PenPos = PenPos;
				return FTarget;
			}

			protected internal override void CreateHandle() { SetHandle(FTarget.Handle, false); }
			public override void MoveTo(int X, int Y) { PenPos = new TPoint(X, Y); }
			public override void LineTo(int X, int Y) { Target().LineTo(X, Y); PenPos = FTarget.PenPos; }
			public override void Polyline(TPoint[] Points) { Target().Polyline(Points); }
			public override void Polygon(TPoint[] Points) { Target().Polygon(Points); }
			public override void Rectangle(int X1, int Y1, int X2, int Y2) { Target().Rectangle(X1, Y1, X2, Y2); }
			public override void FillRect(TRect R) { Target().FillRect(R); }
			public override void Ellipse(int X1, int Y1, int X2, int Y2) { Target().Ellipse(X1, Y1, X2, Y2); }
			public override void Arc(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4) { Target().Arc(X1, Y1, X2, Y2, X3, Y3, X4, Y4); }
			public override void TextOut(int X, int Y, string Text) { Target().TextOut(X, Y, Text); PenPos = FTarget.PenPos; }
			public override void TextRect(TRect R, int X, int Y, string Text) { Target().TextRect(R, X, Y, Text); }
			public override void Draw(int X, int Y, TGraphic Graphic) { Target().Draw(X, Y, Graphic); }
			public override void StretchDraw(TRect Rect, TGraphic Graphic) { Target().StretchDraw(Rect, Graphic); }
			public override void set_Pixels(int X, int Y, TColor Value) { Target().set_Pixels(X, Y, TColor.clBlack); }
		}

		/// <summary>Saves the chart as a .bmp file.</summary>
		protected internal void CopyToBMP(string FName, bool BlkWhite)
		{
			TBitmap bmp = new TBitmap();
			CopyToBitmap(bmp, BlkWhite);
			bmp.SaveToFile(FName);
		}

		/// <summary>Puts the chart on the clipboard as a bitmap.</summary>
		protected internal void CopyToClipboard(bool BlkWhite)
		{
			TBitmap bmp = new TBitmap();
			CopyToBitmap(bmp, BlkWhite);
			Clipbrd.Clipboard().Assign(bmp);
		}

		/// <summary>The chart drawn into a Windows metafile of its size.</summary>
		internal TMetafile ChartMetafile(bool BlkWhite)
		{
			TMetafile mf = new TMetafile();
			mf.Width = Width;
			mf.Height = Height;
			TMetafileCanvas mc = new TMetafileCanvas(mf, IntPtr.Zero);
			try
			{
				DrawChart(mc, 0, 0, BlkWhite);
			}
			finally
			{
				mc.Dispose();
			}
			return mf;
		}

		/// <summary>Saves the chart as a placeable Windows metafile (.wmf).</summary>
		protected internal void CopyToWMF(string FName, bool BlkWhite)
		{
			ChartMetafile(BlkWhite).SaveToFile(FName);
		}

		/// <summary>Puts the chart on the clipboard as a Windows metafile.</summary>
		protected internal void CopyToClipboardWMF(bool BlkWhite)
		{
			Clipbrd.Clipboard().Assign(ChartMetafile(BlkWhite));
		}

		/// <summary>
		/// Draws the chart on the page of the open print job with its top left corner at (x, y)
		/// in printer pixels, ScaleF times the size it has on the screen (at the printer's
		/// resolution: ScaleF 1 prints it as large as the screen shows it, its texts, lines and
		/// rims included: the chart is drawn as on the screen onto the page scaled by that factor).
		/// x and y come back as the bottom right corner, where further output can go.
		/// </summary>
		protected internal void CopyToOpenPrinter(ref int x, ref int y, double ScaleF, bool BlkWhite)
		{
			TPrinter prn = Printers.Printer();
			double f = ScaleF * Windows.GetDeviceCaps(prn.Handle, Windows.LOGPIXELSY) / Forms.Screen.PixelsPerInch;
			int w = (int)Math.Round(Width * f), h = (int)Math.Round(Height * f);
			System.Drawing.Graphics g = prn.Canvas.Handle;
			System.Drawing.Drawing2D.GraphicsState st = g.Save();
			g.TranslateTransform(x, y);
			g.ScaleTransform((float)f, (float)f);
			// fonts in screen pixels too, whatever resolution the printer's font was left at
			int ppi = prn.Canvas.Font.PixelsPerInch;
			prn.Canvas.Font.PixelsPerInch = Forms.Screen.PixelsPerInch;
			try
			{
				DrawChart(prn.Canvas, 0, 0, BlkWhite);
			}
			finally
			{
				g.Restore(st);
				prn.Canvas.Font.PixelsPerInch = ppi;
			}
			x = x + w;
			y = y + h;
		}

		/// <summary>Prints the chart as a print job of its own, at the top left of the page.</summary>
		protected internal void PrintIt(double ScaleF, bool BlkWhite)
		{
			int x = 0, y = 0;
			TPrinter prn = Printers.Printer();
			prn.BeginDoc();
			try
			{
				CopyToOpenPrinter(ref x, ref y, ScaleF, BlkWhite);
			}
			finally
			{
				prn.EndDoc();
			}
		}

		/// <summary>
		/// Writes the items the chart shows as text, one line each, separated by tabs: the kind,
		/// layer, class, the points x, y, x2, y2, the pixel values dx, dy, the colour and fill
		/// colour (hex $BBGGRR), and the text of text items.
		/// </summary>
		protected internal void SaveDataASC(string FName)
		{
			TCustomRChart src = ItemSource;
			using (StreamWriter w = new StreamWriter(FName))
			{
				w.WriteLine("Kind\tLayer\tClass\tx\ty\tx2\ty2\tdx\tdy\tColor\tFillColor\tText");
				for (int i = 0; i < src.FNumItems; i++)
				{
					TrcChartItem it = src.FItems[i];
					w.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}\t{3:G}\t{4:G}\t{5:G}\t{6:G}\t{7}\t{8}\t${9:X6}\t${10:X6}\t{11}",
						it.Element, it.Layer, it.ItemClass, it.x, it.y, it.x2, it.y2, it.dx, it.dy, (int)it.Color, (int)it.FillColor, it.Text));
				}
			}
		}
	}
}
