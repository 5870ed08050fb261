// Stand-in for the Borland VCL.NET runtime: TMetafile and TMetafileCanvas (Borland.Vcl.Graphics).
// The platform cannot record metafiles, so the canvas writes the records of a placeable Windows
// metafile (WMF) itself for each drawing call; the canvas it derives from measures the text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace Borland.Vcl
{
	/// <summary>A Windows metafile: its records, the size of its picture and its units per inch.</summary>
	public class TMetafile
	{
		internal MemoryStream FRecords = new MemoryStream();
		internal int FMaxRecord = 3, FObjects;
		internal int FWidth, FHeight, FInch = Borland.Vcl.Units.Forms.Screen.PixelsPerInch;

		public int Width { get { return FWidth; } set { FWidth = value; } }
		public int Height { get { return FHeight; } set { FHeight = value; } }

		/// <summary>Appends one record: its size in words, its function number and its words.</summary>
		internal void Rec(int func, params int[] words)
		{
			Rec(func, null, words);
		}

		internal void Rec(int func, byte[] data, params int[] words)
		{
			int len = data == null ? 0 : (data.Length + 1) / 2;
			var w = new BinaryWriter(FRecords);
			w.Write(3 + words.Length + len);
			w.Write((ushort) func);
			foreach (int x in words)
				w.Write((short) x);
			if (data != null)
			{
				w.Write(data);
				if (data.Length % 2 != 0)
					w.Write((byte) 0);
			}
			FMaxRecord = Math.Max(FMaxRecord, 3 + words.Length + len);
		}

		/// <summary>Writes the placeable header (bounding box and units per inch), the metafile
		/// header, the records and the closing record.</summary>
		public void SaveToStream(Stream Stream)
		{
			var w = new BinaryWriter(Stream);
			ushort[] ph = { 0xCDD7, 0x9AC6, 0, 0, 0, (ushort) FWidth, (ushort) FHeight, (ushort) FInch, 0, 0 };
			ushort sum = 0;
			foreach (ushort x in ph)
			{
				w.Write(x);
				sum ^= x;
			}
			w.Write(sum);
			byte[] recs = FRecords.ToArray();
			w.Write((ushort) 1);
			w.Write((ushort) 9);
			w.Write((ushort) 0x300);
			w.Write(9 + recs.Length / 2 + 3);
			w.Write((ushort) FObjects);
			w.Write(FMaxRecord);
			w.Write((ushort) 0);
			w.Write(recs);
			w.Write(3);
			w.Write((ushort) 0);
			w.Flush();
		}

		public void SaveToFile(string FileName)
		{
			using (var f = File.Create(FileName))
				SaveToStream(f);
		}
	}

	/// <summary>
	/// Draws into a TMetafile: each drawing call becomes WMF records; pen, brush, font and text
	/// settings are written as objects and modes when they differ from those last written. The
	/// records replace the metafile's former picture. Free deletes the objects still selected.
	/// </summary>
	public class TMetafileCanvas : TCanvas, IDisposable
	{
		private TMetafile FMetafile;
		private int[] FSlot = { -1, -1, -1 };
		private string[] FLast = new string[6];
		private List<bool> FUsed = new List<bool>();
		private Stack<KeyValuePair<int[], string[]>> FSaved = new Stack<KeyValuePair<int[], string[]>>();
		private static ConditionalWeakTable<Graphics, TMetafileCanvas> FOfHandle = new ConditionalWeakTable<Graphics, TMetafileCanvas>();

		/// <summary>The records are in the screen's pixels (the reference device 0), at the
		/// metafile's units per inch.</summary>
		public TMetafileCanvas(TMetafile AMetafile, IntPtr ReferenceDevice)
		{
			FMetafile = AMetafile;
			FMetafile.FRecords.SetLength(0);
			FMetafile.FObjects = 0;
			FMetafile.FMaxRecord = 3;
			FMetafile.Rec(0x0103, 8);
			FMetafile.Rec(0x020B, 0, 0);
			FMetafile.Rec(0x020C, AMetafile.Height, AMetafile.Width);
		}

		/// <summary>A drawing surface of the metafile's size, for what reads the canvas's device.</summary>
		protected internal override void CreateHandle()
		{
			SetHandle(Graphics.FromImage(new Bitmap(Math.Max(1, FMetafile.Width), Math.Max(1, FMetafile.Height))), true);
			FOfHandle.Add(FHandle, this);
		}

		/// <summary>
		/// Records a SaveDC, RestoreDC or IntersectClipRect made on the handle of a metafile
		/// canvas. A restore brings back the objects and modes selected at the save: objects made
		/// since are deleted, and those selected at the save were kept until then.
		/// </summary>
		internal static void Record(Graphics DC, int func, params int[] words)
		{
			TMetafileCanvas mc;
			if (!FOfHandle.TryGetValue(DC, out mc))
				return;
			mc.FMetafile.Rec(func, words);
			if (func == 0x001E)
				mc.FSaved.Push(new KeyValuePair<int[], string[]>((int[]) mc.FSlot.Clone(), (string[]) mc.FLast.Clone()));
			else if (func == 0x0127)
			{
				var saved = mc.FSaved.Pop();
				for (int kind = 0; kind < 3; kind++)
					if (mc.FSlot[kind] != saved.Key[kind] && mc.FSlot[kind] >= 0)
						mc.Delete(mc.FSlot[kind]);
				mc.FSlot = saved.Key;
				mc.FLast = saved.Value;
			}
		}

		private void Delete(int ix)
		{
			FMetafile.Rec(0x01F0, ix);
			FUsed[ix] = false;
		}

		public void Dispose()
		{
			for (int kind = 0; kind < 3; kind++)
				if (FSlot[kind] >= 0)
					Delete(FSlot[kind]);
			FSlot = new[] { -1, -1, -1 };
			FreeHandle();
		}

		/// <summary>The COLORREF of a colour, system colours resolved.</summary>
		private static int Ref(TColor c)
		{
			return (int) ColorConv.FromColor(ColorConv.ToColor(c));
		}

		/// <summary>Creates an object in the lowest free slot, selects it and deletes the object
		/// of the same kind it replaces.</summary>
		private void Select(int kind, string key, int func, byte[] data, params int[] words)
		{
			if (FLast[kind] == key)
				return;
			FLast[kind] = key;
			int ix = FUsed.IndexOf(false);
			if (ix < 0)
			{
				ix = FUsed.Count;
				FUsed.Add(false);
			}
			FUsed[ix] = true;
			FMetafile.FObjects = Math.Max(FMetafile.FObjects, FUsed.Count);
			FMetafile.Rec(func, data, words);
			FMetafile.Rec(0x012D, ix);
			if (FSlot[kind] >= 0 && !FSaved.Any(saved => saved.Key[kind] == FSlot[kind]))
				Delete(FSlot[kind]);
			FSlot[kind] = ix;
		}

		private void Mode(int kind, int func, int value, params int[] words)
		{
			if (FLast[kind] == value.ToString())
				return;
			FLast[kind] = value.ToString();
			FMetafile.Rec(func, words.Length > 0 ? words : new[] { value });
		}

		private void UsePen(bool none)
		{
			int style = none ? 5 : (int) Pen.Style, c = Ref(Pen.Color);
			Select(0, style + "," + Pen.Width + "," + c, 0x02FA, null, style, Pen.Width, 0, c & 0xFFFF, c >> 16);
		}

		private void UseBrush()
		{
			int style = (int) Brush.Style, c = Ref(Brush.Color);
			int bs = style <= 1 ? style : 2;
			Select(1, style + "," + c, 0x02FC, null, bs, c & 0xFFFF, c >> 16, style <= 1 ? 0 : style - 2);
		}

		/// <summary>Font as a LOGFONT (height in pixels, weight, italic, underline, strike-out,
		/// face name), text colour, and the text background from the brush, as TextOut uses it.</summary>
		private void UseFont()
		{
			var lf = new byte[32];
			Encoding.GetEncoding(1252).GetBytes(Font.Name, 0, Math.Min(31, Font.Name.Length), lf, 0);
			int h = -Math.Abs(Font.Height), bold = (Font.Style & TFontStyles.fsBold) != 0 ? 700 : 400;
			int iu = ((Font.Style & TFontStyles.fsItalic) != 0 ? 1 : 0) | ((Font.Style & TFontStyles.fsUnderline) != 0 ? 256 : 0);
			int so = (Font.Style & TFontStyles.fsStrikeOut) != 0 ? 1 : 0;
			Select(2, Font.Name + "," + h + "," + bold + "," + iu + "," + so, 0x02FB, lf, h, 0, 0, 0, bold, iu, so, 0, 0);
			int c = Ref(Font.Color), bk = Ref(Brush.Color);
			Mode(3, 0x0209, c, c & 0xFFFF, c >> 16);
			Mode(4, 0x0102, Brush.Style == TBrushStyle.bsClear ? 1 : 2);
			if (Brush.Style != TBrushStyle.bsClear)
				Mode(5, 0x0201, bk, bk & 0xFFFF, bk >> 16);
		}

		private static byte[] Ansi(string s)
		{
			return Encoding.GetEncoding(1252).GetBytes(s);
		}

		public override void MoveTo(int X, int Y)
		{
			PenPos = new TPoint(X, Y);
			FMetafile.Rec(0x0214, Y, X);
		}

		public override void LineTo(int X, int Y)
		{
			PenPos = new TPoint(X, Y);
			UsePen(false);
			FMetafile.Rec(0x0213, Y, X);
		}

		public override void Rectangle(int X1, int Y1, int X2, int Y2)
		{
			UsePen(false);
			UseBrush();
			FMetafile.Rec(0x041B, Y2, X2, Y1, X1);
		}

		/// <summary>A rectangle with no outline, one pixel larger so that it covers the same
		/// pixels as a filled rectangle.</summary>
		public override void FillRect(TRect Rect)
		{
			UsePen(true);
			UseBrush();
			FMetafile.Rec(0x041B, Rect.Bottom + 1, Rect.Right + 1, Rect.Top, Rect.Left);
		}

		public override void Ellipse(int X1, int Y1, int X2, int Y2)
		{
			UsePen(false);
			UseBrush();
			FMetafile.Rec(0x0418, Y2, X2, Y1, X1);
		}

		public override void Arc(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
		{
			UsePen(false);
			FMetafile.Rec(0x0817, Y4, X4, Y3, X3, Y2, X2, Y1, X1);
		}

		private void Poly(int func, TPoint[] Points)
		{
			var w = new List<int> { Points.Length };
			foreach (TPoint p in Points)
			{
				w.Add(p.X);
				w.Add(p.Y);
			}
			FMetafile.Rec(func, w.ToArray());
		}

		public override void Polygon(TPoint[] Points)
		{
			UsePen(false);
			UseBrush();
			Poly(0x0324, Points);
		}

		public override void Polyline(TPoint[] Points)
		{
			UsePen(false);
			Poly(0x0325, Points);
		}

		/// <summary>Text as ExtTextOut writes it: at (X, Y), on the brush colour unless the brush
		/// is clear.</summary>
		public override void TextOut(int X, int Y, string Text)
		{
			UseFont();
			byte[] s = Ansi(Text);
			FMetafile.Rec(0x0A32, s, Y, X, s.Length, 0);
		}

		/// <summary>Text clipped to a rectangle (ExtTextOut with the clipping option); the
		/// rectangle is filled with the brush unless the brush is clear.</summary>
		public override void TextRect(TRect Rect, int X, int Y, string Text)
		{
			UseFont();
			byte[] s = Ansi(Text);
			int opt = 4 | (Brush.Style == TBrushStyle.bsClear ? 0 : 2);
			FMetafile.Rec(0x0A32, s, Y, X, s.Length, opt, Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
		}

		public override void set_Pixels(int X, int Y, TColor Value)
		{
			int c = Ref(Value);
			FMetafile.Rec(0x041F, c & 0xFFFF, c >> 16, Y, X);
		}

		public override void Draw(int X, int Y, TGraphic Graphic)
		{
			StretchDraw(new TRect(X, Y, X + Graphic.Width, Y + Graphic.Height), Graphic);
		}

		/// <summary>A bitmap goes in as a 24-bit device-independent bitmap (StretchDIB, SRCCOPY).</summary>
		public override void StretchDraw(TRect Rect, TGraphic Graphic)
		{
			var bmp = ((TBitmap) Graphic).Bmp;
			int w = bmp.Width, h = bmp.Height, stride = (w * 3 + 3) & ~3;
			var ms = new MemoryStream();
			var bw = new BinaryWriter(ms);
			bw.Write(40); bw.Write(w); bw.Write(h); bw.Write((short) 1); bw.Write((short) 24);
			bw.Write(0); bw.Write(stride * h); bw.Write(0); bw.Write(0); bw.Write(0); bw.Write(0);
			for (int y = h - 1; y >= 0; y--)
			{
				for (int x = 0; x < w; x++)
				{
					Color k = bmp.GetPixel(x, y);
					bw.Write(k.B); bw.Write(k.G); bw.Write(k.R);
				}
				for (int x = w * 3; x < stride; x++)
					bw.Write((byte) 0);
			}
			FMetafile.Rec(0x0F43, ms.ToArray(), 0x0020, 0x00CC, 0, h, w, 0, 0, Rect.Bottom - Rect.Top, Rect.Right - Rect.Left, Rect.Top, Rect.Left);
		}
	}
}
