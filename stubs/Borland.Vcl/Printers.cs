// Stand-in for the Borland VCL.NET runtime: the printer (Borland.Vcl.Printers). There is no
// spooler here: each page of a print job is a white A4 bitmap at 300 dpi, drawn through the
// printer's canvas (whose Graphics is its Handle); the caller gets the pages of the last job
// back from Pages. Before the first job the canvas draws on a single pixel at 300 dpi: enough to
// answer the printer's resolution and measure texts.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Borland.Vcl
{
	public class TPrinter
	{
		private Bitmap FBlank;
		private TCanvas FCanvas;
		private bool FPrinting;
		/// <summary>The pages of the current or last print job, in order.</summary>
		public readonly List<Bitmap> Pages = new List<Bitmap>();

		public TPrinter()
		{
			FBlank = NewBitmap(1, 1);
			FCanvas = new TCanvas();
			FCanvas.SetHandle(Graphics.FromImage(FBlank), true);
		}

		private static Bitmap NewBitmap(int w, int h)
		{
			var b = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			b.SetResolution(300, 300);
			using (var g = Graphics.FromImage(b))
				g.Clear(Color.White);
			return b;
		}

		public TCanvas Canvas { get { return FCanvas; } }
		public Graphics Handle { get { return FCanvas.Handle; } }

		public void BeginDoc()
		{
			if (FPrinting)
				throw new InvalidOperationException("Printing in progress");
			Pages.Clear();
			FPrinting = true;
			NextPage();
			FBlank?.Dispose();
			FBlank = null;
		}

		private void NextPage()
		{
			Bitmap page = NewBitmap(2480, 3508);
			Pages.Add(page);
			FCanvas.SetHandle(Graphics.FromImage(page), true);
		}

		public void EndDoc()
		{
			if (!FPrinting)
				throw new InvalidOperationException("Printer is not currently printing");
			FPrinting = false;
		}
	}
}

namespace Borland.Vcl.Units
{
	public static class Printers
	{
		private static Borland.Vcl.TPrinter FPrinter;

		public static Borland.Vcl.TPrinter Printer()
		{
			return FPrinter ?? (FPrinter = new Borland.Vcl.TPrinter());
		}
	}
}
