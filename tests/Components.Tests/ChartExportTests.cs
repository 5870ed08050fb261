using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Borland.Vcl;
using EvsaDex;
using Xunit;
using WF = System.Windows.Forms;

public class ChartExportTests
{
	// A shown 300 x 200 chart (plot area (50,16)..(289,167), range 0..10) with a caption, a blue
	// rectangle filled in yellow around (3,3), a red line and a text.
	static TRChart Chart()
	{
		var c = ChartTests.NewChart();
		c.Caption = "Export";
		c.SetRange(1, 0, 0, 10, 10);
		c.DataColor = TColor.clBlue;
		c.FillColor = TColor.clYellow;
		c.Rectangle(2, 2, 4, 4);
		c.DataColor = TColor.clRed;
		c.Line(5, 1, 9, 9);
		c.Text(6, 8, 10, "Data");
		c.ShowGraf();
		return c;
	}

	internal static Bitmap Shot(TCustomControl c)
	{
		var b = new Bitmap(c.Width, c.Height);
		c.Window.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
		return b;
	}

	static void SamePicture(Bitmap a, Bitmap b)
	{
		Assert.Equal(a.Size, b.Size);
		for (int x = 0; x < a.Width; x++)
			for (int y = 0; y < a.Height; y++)
				Assert.Equal(a.GetPixel(x, y).ToArgb(), b.GetPixel(x, y).ToArgb());
	}

	[Fact]
	public void CopyToBitmapBmpAndClipboardGiveThePictureTheWindowShowsAndBlackAndWhiteOnly()
	{
		var c = Chart();
		Bitmap shown = Shot(c);
		shown.Save("/tmp/export-window.png");
		Assert.Equal(Color.Yellow.ToArgb(), shown.GetPixel(100, 122).ToArgb());
		var b = new TBitmap();
		c.CopyToBitmap(b, false);
		SamePicture(shown, b.Bmp);
		c.CopyToBMP("/tmp/export.bmp", false);
		SamePicture(shown, new Bitmap("/tmp/export.bmp"));
		c.CopyToClipboard(false);
		SamePicture(shown, new Bitmap((Stream)WF.Clipboard.GetData("PNG")));

		c.CopyToBitmap(b, true);
		b.Bmp.Save("/tmp/export-bw.png");
		var colours = new HashSet<int>();
		for (int x = 0; x < b.Width; x++)
			for (int y = 0; y < b.Height; y++)
				colours.Add(b.Bmp.GetPixel(x, y).ToArgb());
		Assert.Equal(new[] { Color.Black.ToArgb(), Color.White.ToArgb() }, colours.OrderBy(k => k));
		Assert.Equal(Color.White.ToArgb(), b.Bmp.GetPixel(100, 122).ToArgb());
		Assert.Equal(Color.Black.ToArgb(), b.Bmp.GetPixel(49, 100).ToArgb());

		// a subclass's own grid (InitGraf) is drawn too, in black and white when asked
		TSmithChart sc = SmithChartTests.Smith(360, 300);
		var sb = new TBitmap();
		sc.CopyToBitmap(sb, false);
		SamePicture(Shot(sc), sb.Bmp);
		var bw = new TBitmap();
		sc.CopyToBitmap(bw, true);
		var map = new HashSet<string>();
		foreach (TColor k in new[] { sc.GridColorDark, sc.GridColorLight, sc.DiagramColor })
			for (int x = 0; x < sb.Width; x++)
				for (int y = 0; y < sb.Height; y++)
					if (sb.Bmp.GetPixel(x, y).ToArgb() == ColorConv.ToColor(k).ToArgb())
						map.Add(k + ">" + bw.Bmp.GetPixel(x, y).Name);
		Assert.Equal(new[] { sc.GridColorDark + ">ff000000", sc.GridColorLight + ">ff000000", sc.DiagramColor + ">ffffffff" }, map);
	}

	// The records of a placeable WMF after its two headers: function and parameter words.
	static List<KeyValuePair<int, short[]>> Records(byte[] f)
	{
		var r = new List<KeyValuePair<int, short[]>>();
		for (int pos = 40, size; pos < f.Length; pos += size)
		{
			size = BitConverter.ToInt32(f, pos) * 2;
			var w = new short[(size - 6) / 2];
			Buffer.BlockCopy(f, pos + 6, w, 0, size - 6);
			r.Add(new KeyValuePair<int, short[]>(BitConverter.ToUInt16(f, pos + 4), w));
		}
		return r;
	}

	// What a reader of the WMF draws: the clipping, each rectangle, line and text, with the
	// colours ($BBGGRR) of the pen and brush selected then, or of the text.
	static List<string> Play(byte[] f)
	{
		var objs = new List<int[]>();
		var saved = new Stack<int[]>();
		var drawn = new List<string>();
		int[] sel = new int[2];
		int x = 0, y = 0, text = 0;
		foreach (var r in Records(f))
		{
			short[] w = r.Value;
			Func<int, int> col = i => w[i] & 0xFFFF | w[i + 1] << 16;
			int ix = objs.IndexOf(null) < 0 ? objs.Count : objs.IndexOf(null);
			if (r.Key == 0x02FA || r.Key == 0x02FC || r.Key == 0x02FB)
			{
				if (ix == objs.Count)
					objs.Add(null);
				objs[ix] = r.Key == 0x02FB ? new[] { 2, 0 } : r.Key == 0x02FA ? new[] { 0, col(3) } : new[] { 1, col(1) };
			}
			else if (r.Key == 0x012D && objs[w[0]][0] < 2)
				sel[objs[w[0]][0]] = objs[w[0]][1];
			else if (r.Key == 0x01F0)
				objs[w[0]] = null;
			else if (r.Key == 0x001E)
				saved.Push(sel.ToArray());
			else if (r.Key == 0x0127)
				sel = saved.Pop();
			else if (r.Key == 0x0209)
				text = col(0);
			else if (r.Key == 0x0416 || r.Key == 0x041B)
				drawn.Add(string.Format("{0} {4},{3},{2},{1} {5:X6}/{6:X6}", r.Key == 0x0416 ? "clip" : "rect", w[0], w[1], w[2], w[3], sel[0], sel[1]));
			else if (r.Key == 0x0213)
				drawn.Add(string.Format("line {0},{1}-{2},{3} {4:X6}", x, y, w[1], w[0], sel[0]));
			else if (r.Key == 0x0A32)
			{
				var b = new byte[w.Length * 2];
				Buffer.BlockCopy(w, 0, b, 0, b.Length);
				drawn.Add(string.Format("text {0} {1:X6}", System.Text.Encoding.ASCII.GetString(b, w[3] != 0 ? 16 : 8, w[2]), text));
			}
			if (r.Key == 0x0213 || r.Key == 0x0214)
			{
				x = w[1];
				y = w[0];
			}
		}
		return drawn;
	}

	[Fact]
	public void CopyToWmfWritesAMetafileThatReadsBackAsTheChart()
	{
		var c = Chart();
		c.CopyToWMF("/tmp/export.wmf", false);
		byte[] f = File.ReadAllBytes("/tmp/export.wmf");
		var h = new ushort[11];
		Buffer.BlockCopy(f, 0, h, 0, 22);
		Assert.Equal(new ushort[] { 0xCDD7, 0x9AC6, 0, 0, 0, 300, 200, 96 }, h.Take(8));
		Assert.Equal(h[10], h.Take(10).Aggregate((a, x) => (ushort)(a ^ x)));
		Assert.Equal((f.Length - 22) / 2, BitConverter.ToInt32(f, 28));
		Assert.Equal(0, Records(f).Last().Key);
		int[] p = new int[8];
		c.R2M(1, 2, 4, ref p[0], ref p[1]);
		c.R2M(1, 4, 2, ref p[2], ref p[3]);
		c.R2M(1, 5, 1, ref p[4], ref p[5]);
		c.R2M(1, 9, 9, ref p[6], ref p[7]);
		List<string> drawn = Play(f);
		// frame, caption and scale labels, then the plot area clipped to its rectangle
		int clip = drawn.FindIndex(d => d.StartsWith("clip 50,16,290,168 "));
		Assert.Contains(drawn.Take(clip), d => d.StartsWith("rect 49,15,291,169 000000/"));
		Assert.Subset(new HashSet<string>(drawn.Take(clip)), new HashSet<string> { "text Export 000000", "text 10 000000" });
		Assert.Equal(new[] { "rect 50,16,291,169 000000/FFFFFF", "rect " + p[0] + "," + p[1] + "," + (p[2] + 1) + "," + (p[3] + 1) + " FF0000/00FFFF", "text Data 0000FF" },
			drawn.Skip(clip).Where(d => d.Contains("FFFF") || d.Contains("Data")));
		Assert.Contains(drawn.Skip(clip), d => d.StartsWith("line " + p[4] + "," + p[5] + "-") && d.EndsWith(" 0000FF"));
		Assert.Contains(drawn.Skip(clip), d => d.StartsWith("line ") && d.EndsWith("-" + p[6] + "," + p[7] + " 0000FF"));

		c.CopyToClipboardWMF(true);
		drawn = Play(((MemoryStream)WF.Clipboard.GetData(WF.DataFormats.MetafilePict)).ToArray());
		Assert.Subset(new HashSet<string> { "000000", "FFFFFF" }, new HashSet<string>(drawn.SelectMany(d => d.Split(' ').Last().Split('/'))));
	}

	[Fact]
	public void PrintItAndCopyToOpenPrinterDrawTheChartOnThePageAtTheAskedScale()
	{
		var c = Chart();
		TPrinter prn = Borland.Vcl.Units.Printers.Printer();
		int px = 0, py = 0;
		c.R2M(1, 3, 3, ref px, ref py);
		c.PrintIt(1, false);
		Assert.Single(prn.Pages);
		Bitmap pg = prn.Pages[0];
		pg.Save("/tmp/export-page.png");
		// 300 dpi: the chart as the screen shows it, 3.125 times as large (texts and lines too)
		Assert.Equal(new[] { Color.Yellow, Color.Black, Color.Black, Color.White }.Select(k => k.ToArgb()),
			new[] { pg.GetPixel((int)(px * 3.125), (int)(py * 3.125)), pg.GetPixel(154, 300), pg.GetPixel(155, 300), pg.GetPixel(940, 300) }.Select(k => k.ToArgb()));
		// the caption "Export" is as tall as 8 points are at 300 dpi
		int rows = Enumerable.Range(0, 50).Count(r => Enumerable.Range(156, 200).Any(k => pg.GetPixel(k, r).ToArgb() == Color.Black.ToArgb()));
		Assert.InRange(rows, 20, 40);

		prn.BeginDoc();
		int x = 100, y = 200;
		c.CopyToOpenPrinter(ref x, ref y, 0.5, false);
		prn.EndDoc();
		Assert.Equal(new[] { 1, 569, 512 }, new[] { prn.Pages.Count, x, y });
		Assert.Equal(new[] { Color.Yellow, Color.Black, Color.White }.Select(k => k.ToArgb()),
			new[] { prn.Pages[0].GetPixel(100 + (int)(px * 1.5625), 200 + (int)(py * 1.5625)), prn.Pages[0].GetPixel(177, 300), prn.Pages[0].GetPixel(571, 300) }.Select(k => k.ToArgb()));
	}

	[Fact]
	public void SaveDataAscWritesTheItemsWithTheirKindsCoordinatesAndColours()
	{
		var c = Chart();
		c.SaveDataASC("/tmp/export.asc");
		string[] lines = File.ReadAllLines("/tmp/export.asc");
		Assert.Equal(new[]
		{
			"Kind\tLayer\tClass\tx\ty\tx2\ty2\tdx\tdy\tColor\tFillColor\tText",
			"tkRect\t1\t0\t2\t2\t4\t4\t0\t0\t$FF0000\t$00FFFF\t",
			"tkLine\t1\t0\t5\t1\t9\t9\t0\t0\t$0000FF\t$00FFFF\t",
			"tkText\t1\t0\t6\t8\t0\t0\t0\t0\t$0000FF\t$00FFFF\tData"
		}, lines);
	}
}
