using System.Collections.Generic;
using Borland.Vcl;
using BelsaRel;
using EvsaDex;
using Xunit;
using WF = System.Windows.Forms;

public class ChartTests
{
	static TCustomRChart NewChart(int w = 300, int h = 200)
	{
		var form = new TForm(null);
		form.SetBounds(0, 0, w + 20, h + 40);
		var c = new TCustomRChart(form) { Parent = form };
		c.SetBounds(0, 0, w, h);
		form.Show();
		WF.Application.DoEvents();
		c.SuppressPaint = false;
		return c;
	}

	static TBitmap Shot(TCustomRChart c, string png)
	{
		var bmp = new TBitmap(c.Width, c.Height);
		c.PaintTo(bmp.Canvas, 0, 0);
		bmp.Bmp.Save("/tmp/ct/" + png + ".png");
		return bmp;
	}

	[Fact]
	public void ChartOnAFormPaintsFrameScalesGridAndCaption()
	{
		var c = NewChart();
		c.Caption = "Title";
		c.GridStyle = GridStyleType.gsLines;
		c.GridColor = TColor.clGreen;
		c.SetRange(1, 0, 0, 10, 5);
		c.DataColor = TColor.clRed;
		c.Line(0, 0, 10, 5);
		c.MarkAt(5, 2.5, 4);
		c.ShowGraf();
		var b = Shot(c, "chart1");
	}
}
