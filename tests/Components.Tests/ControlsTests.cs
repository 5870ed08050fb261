using Borland.Vcl;
using Xunit;
using WF = System.Windows.Forms;

public class ControlsTests
{
	static TColor Pixel(TBitmap b, int x, int y) => ColorConv.FromColor(b.Bmp.GetPixel(x, y));

	[Fact]
	public void ControlGivenAFormAsParentIsShownInItsWindowAtItsBounds()
	{
		var form = new TForm(null);
		form.SetBounds(10, 10, 300, 200);
		var c = new ZaldeVia.TNumIO2(form) { Parent = form, Color = TColor.clRed };
		c.SetBounds(20, 30, 50, 40);
		var l = new FennoLia.TRotLab(null) { AutoSize = false, Color = TColor.clBlue, Caption = "Hi" };
		l.SetBounds(100, 30, 40, 20);
		l.Parent = form;
		form.Visible = true;
		WF.Application.DoEvents();
		Assert.Same(form.Window, c.Window.Parent);
		Assert.Equal(new System.Drawing.Rectangle(20, 30, 50, 40), c.Window.Bounds);
		Assert.True(c.Window.Visible && c.Showing);
		var bmp = new TBitmap { Width = form.ClientWidth, Height = form.ClientHeight };
		form.PaintTo(bmp.Canvas, 0, 0);
		bmp.Bmp.Save("/tmp/ctl-form.png");
		Assert.Equal(new[] { TColor.clRed, TColor.clRed, TColor.clBlue, TColor.clBlue, ColorConv.FromColor(ColorConv.ToColor(TColor.clBtnFace)) },
			new[] { Pixel(bmp, 20, 30), Pixel(bmp, 69, 69), Pixel(bmp, 100, 30), Pixel(bmp, 139, 49), Pixel(bmp, 70, 70) });
		form.Free();
	}
}
