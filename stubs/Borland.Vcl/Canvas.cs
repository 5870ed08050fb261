// Stand-in for the Borland VCL.NET runtime: TCanvas, TGraphic and TBitmap of Borland.Vcl.Graphics,
// drawing with System.Drawing (GDI+) in the way GDI draws for the VCL.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>A drawing surface: pen, brush and font settings and the drawing calls, over a Graphics.</summary>
	public class TCanvas
	{
		internal Graphics FHandle;
		bool FOwnsHandle;
		readonly TPen FPen = new TPen();
		readonly TBrush FBrush = new TBrush();
		readonly TFont FFont = new TFont();
		Font FGdiFont; string FGdiKey;
		public TPoint PenPos;
		static Graphics FMeasure;
		static readonly StringFormat Fmt = MakeFormat();

		
		/// <summary>The Graphics drawn on; a canvas without one gets it from CreateHandle.</summary>
		public Graphics Handle { get { if (FHandle == null) CreateHandle(); return FHandle; } }
		protected internal virtual void CreateHandle() { throw new InvalidOperationException("Canvas does not allow drawing"); }
		internal void SetHandle(Graphics g, bool owns) { FreeHandle(); FHandle = g; FOwnsHandle = owns; }
		internal virtual void FreeHandle() { if (FOwnsHandle) FHandle?.Dispose(); FHandle = null; FOwnsHandle = false; }

		public TPen Pen { get { return FPen; } }
		public TBrush Brush { get { return FBrush; } }
		public TFont Font { get { return FFont; } set { FFont.Assign(value); } }

		/// <summary>The GDI+ font for a VCL font, sized in pixels: Size points at the resolution Size was set at.</summary>
		internal static Font ToGdiFont(TFont f)
		{
			return new Font(string.IsNullOrEmpty(f.Name) ? "Arial" : f.Name, Math.Max(1f, f.Size * f.FSizePPI / 72f), (FontStyle)((int)f.Style & 15), GraphicsUnit.Pixel);
		}
		Font GdiFont()
		{
			string key = FFont.Name + "|" + FFont.Size + "|" + FFont.FSizePPI + "|" + (int)FFont.Style;
			if (key != FGdiKey) { FGdiFont?.Dispose(); FGdiFont = ToGdiFont(FFont); FGdiKey = key; }
			return FGdiFont;
		}
		static StringFormat MakeFormat() { var f = (StringFormat)StringFormat.GenericTypographic.Clone(); f.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap; return f; }
		Graphics Measurer { get { if (FHandle != null) return FHandle; return FMeasure ?? (FMeasure = Graphics.FromImage(new Bitmap(1, 1))); } }

		void Fill(Action<Brush> f) { using (Brush b = FBrush.ToBrush()) if (b != null) f(b); }
		void Outline(Action<Pen> f) { if (FPen.Style != TPenStyle.psClear) using (Pen p = FPen.ToPen()) f(p); }

		public virtual void MoveTo(int X, int Y) { PenPos = new TPoint(X, Y); }
		/// <summary>Draws from PenPos to X, Y without the end point (as GDI does) and moves PenPos there.</summary>
		public virtual void LineTo(int X, int Y)
		{
			int x0 = PenPos.X, y0 = PenPos.Y;
			Outline(p =>
			{
				if (x0 == X && y0 == Y) return;
				if (p.Width > 1 || (x0 != X && y0 != Y)) { Handle.DrawLine(p, x0, y0, X, Y); return; }
				int ex = X - Math.Sign(X - x0), ey = Y - Math.Sign(Y - y0);
				if (p.DashStyle != DashStyle.Solid) Handle.DrawLine(p, x0, y0, ex, ey);
				else using (var b = new SolidBrush(p.Color)) Handle.FillRectangle(b, Math.Min(x0, ex), Math.Min(y0, ey), Math.Abs(ex - x0) + 1, Math.Abs(ey - y0) + 1);
			});
			PenPos = new TPoint(X, Y);
		}
		public virtual void Polyline(TPoint[] Points) { Outline(p => Handle.DrawLines(p, Pts(Points))); }
		public virtual void Polygon(TPoint[] Points) { Point[] pts = Pts(Points); Fill(b => Handle.FillPolygon(b, pts)); Outline(p => Handle.DrawPolygon(p, pts)); }
		static Point[] Pts(TPoint[] a) { var r = new Point[a.Length]; for (int i = 0; i < a.Length; i++) r[i] = new Point(a[i].X, a[i].Y); return r; }

		/// <summary>Fills X1,Y1 .. X2-1,Y2-1 with the brush and frames it with the pen.</summary>
		public virtual void Rectangle(int X1, int Y1, int X2, int Y2)
		{
			Norm(ref X1, ref X2); Norm(ref Y1, ref Y2);
			Fill(b => Handle.FillRectangle(b, X1, Y1, X2 - X1, Y2 - Y1));
			Outline(p => Handle.DrawRectangle(p, X1, Y1, X2 - X1 - 1, Y2 - Y1 - 1));
		}
		public virtual void FillRect(TRect R) { Fill(b => Handle.FillRectangle(b, R.Left, R.Top, R.Right - R.Left, R.Bottom - R.Top)); }
		public virtual void Ellipse(int X1, int Y1, int X2, int Y2)
		{
			Norm(ref X1, ref X2); Norm(ref Y1, ref Y2);
			Fill(b => Handle.FillEllipse(b, X1, Y1, X2 - X1, Y2 - Y1));
			Outline(p => Handle.DrawEllipse(p, X1, Y1, X2 - X1 - 1, Y2 - Y1 - 1));
		}
		static void Norm(ref int a, ref int b) { if (a > b) { int t = a; a = b; b = t; } }

		/// <summary>Draws the part of the ellipse in X1,Y1,X2,Y2 that runs counter-clockwise from the ray
		/// through X3,Y3 to the ray through X4,Y4 (the whole ellipse when both rays are the same).</summary>
		public virtual void Arc(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
		{
			Norm(ref X1, ref X2); Norm(ref Y1, ref Y2);
			float cx = (X1 + X2) / 2f, cy = (Y1 + Y2) / 2f;
			double a3 = Math.Atan2(Y3 - cy, X3 - cx) * 180 / Math.PI, a4 = Math.Atan2(Y4 - cy, X4 - cx) * 180 / Math.PI;
			double sweep = (a3 - a4) % 360;
			if (sweep <= 0) sweep += 360;
			Outline(p => Handle.DrawArc(p, X1, Y1, Math.Max(1, X2 - X1 - 1), Math.Max(1, Y2 - Y1 - 1), (float)a3, (float)-sweep));
		}

		public int TextWidth(string Text) { return string.IsNullOrEmpty(Text) ? 0 : (int)Math.Round(Measurer.MeasureString(Text, GdiFont(), PointF.Empty, Fmt).Width); }
		public int TextHeight(string Text) { return (int)Math.Ceiling(GdiFont().GetHeight()); }
		/// <summary>Writes Text with its cell's top left at X, Y, on the brush colour unless the brush is bsClear; PenPos moves to the end.</summary>
		public virtual void TextOut(int X, int Y, string Text)
		{
			int w = TextWidth(Text);
			if (FBrush.Style == TBrushStyle.bsSolid) using (var b = new SolidBrush(ColorConv.ToColor(FBrush.Color))) Handle.FillRectangle(b, X, Y, w, TextHeight(Text));
			DrawText(Text, X, Y);
			PenPos = new TPoint(X + w, Y);
		}
		/// <summary>Writes Text at X, Y clipped to R; R is filled with the brush first unless it is bsClear.</summary>
		public virtual void TextRect(TRect R, int X, int Y, string Text)
		{
			var st = Handle.Save();
			try
			{
				Handle.IntersectClip(new Rectangle(R.Left, R.Top, R.Right - R.Left, R.Bottom - R.Top));
				if (FBrush.Style != TBrushStyle.bsClear) using (var b = new SolidBrush(ColorConv.ToColor(FBrush.Color))) Handle.FillRectangle(b, R.Left, R.Top, R.Right - R.Left, R.Bottom - R.Top);
				DrawText(Text, X, Y);
			}
			finally { Handle.Restore(st); }
		}
		void DrawText(string s, int x, int y)
		{
			if (string.IsNullOrEmpty(s)) return;
			using (var b = new SolidBrush(ColorConv.ToColor(FFont.Color))) Handle.DrawString(s, GdiFont(), b, x, y, Fmt);
		}

		public virtual void Draw(int X, int Y, TGraphic Graphic) { if (Graphic != null && !Graphic.Empty) Graphic.Draw(this, new TRect(X, Y, X + Graphic.Width, Y + Graphic.Height)); }
		public virtual void StretchDraw(TRect Rect, TGraphic Graphic) { if (Graphic != null && !Graphic.Empty) Graphic.Draw(this, Rect); }
		public virtual void set_Pixels(int X, int Y, TColor Value) { using (var b = new SolidBrush(ColorConv.ToColor(Value))) Handle.FillRectangle(b, X, Y, 1, 1); }
	}

	/// <summary>The canvas of a control: it draws on the control's window (graphic controls on their
	/// parent's, moved to their place and clipped to their bounds), or on the Graphics being painted.</summary>
	public class TControlCanvas : TCanvas
	{
		readonly TControl FControl;
		public TControlCanvas(TControl AControl) { FControl = AControl; }
		protected internal override void CreateHandle()
		{
			TWinControl w = FControl as TWinControl ?? FControl.FParent ?? throw new InvalidOperationException("Control has no parent window");
			Graphics g = w.Window.CreateGraphics();
			if (!(FControl is TWinControl)) { g.TranslateTransform(FControl.Left, FControl.Top); g.IntersectClip(new Rectangle(0, 0, FControl.Width, FControl.Height)); }
			SetHandle(g, true);
		}
		/// <summary>Runs paint with this canvas drawing on g, then lets g go.</summary>
		internal void Borrow(Graphics g, Action paint)
		{
			SetHandle(g, false);
			try { paint(); } finally { FHandle = null; }
		}
	}

	/// <summary>A picture that can draw itself on a canvas.</summary>
	public abstract class TGraphic
	{
		public abstract int Width { get; set; }
		public abstract int Height { get; set; }
		public virtual bool Empty { get { return Width == 0 || Height == 0; } }
		protected internal abstract void Draw(TCanvas ACanvas, TRect Rect);
	}

	/// <summary>A bitmap (System.Drawing.Bitmap) with its own canvas.</summary>
	public class TBitmap : TGraphic
	{
		internal Bitmap FBmp;
		int FW, FH;
		TBitmapCanvas FCanvas;
		/// <summary>The bitmap's pixels as a System.Drawing.Bitmap.</summary>
		public Bitmap Bmp { get { if (FBmp == null) SetSize(0, 0); return FBmp; } }
		public TCanvas Canvas { get { if (FBmp == null) SetSize(0, 0); return FCanvas ?? (FCanvas = new TBitmapCanvas(this)); } }
		public override int Width { get { return FW; } set { SetSize(value, FH); } }
		public override int Height { get { return FH; } set { SetSize(FW, value); } }

		/// <summary>Resizes the bitmap; the old picture stays at the top left and new area is white.</summary>
		void SetSize(int AWidth, int AHeight)
		{
			if (FBmp != null && FW == AWidth && FH == AHeight) return;
			var b = new Bitmap(Math.Max(1, AWidth), Math.Max(1, AHeight), PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.White); if (FBmp != null) g.DrawImageUnscaled(FBmp, 0, 0); }
			Replace(b, AWidth, AHeight);
		}
		void Replace(Bitmap b, int w, int h) { FCanvas?.FreeHandle(); FBmp?.Dispose(); FBmp = b; FW = w; FH = h; }
		/// <summary>Copies the bitmap into R; stretching repeats or drops pixels, as GDI's StretchBlt does (no smoothing).</summary>
		protected internal override void Draw(TCanvas ACanvas, TRect R)
		{
			Graphics g = ACanvas.Handle;
			InterpolationMode im = g.InterpolationMode; PixelOffsetMode pm = g.PixelOffsetMode;
			g.InterpolationMode = InterpolationMode.NearestNeighbor; g.PixelOffsetMode = PixelOffsetMode.Half;
			g.DrawImage(FBmp, new Rectangle(R.Left, R.Top, R.Right - R.Left, R.Bottom - R.Top));
			g.InterpolationMode = im; g.PixelOffsetMode = pm;
		}
		public void LoadFromFile(string FileName) { using (var img = Image.FromFile(FileName)) Replace(new Bitmap(img), img.Width, img.Height); }
		public void SaveToFile(string FileName) { Bmp.Save(FileName, ImageFormat.Bmp); }
	}

	internal class TBitmapCanvas : TCanvas
	{
		internal readonly TBitmap FOwner;
		public TBitmapCanvas(TBitmap AOwner) { FOwner = AOwner; }
		protected internal override void CreateHandle() { SetHandle(Graphics.FromImage(FOwner.FBmp), true); }
	}
}
