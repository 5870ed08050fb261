/*
 * Places a TNumIO2 and a TRotLab on a form and checks that each is parented into the form's window
 * at its bounds and painted in its colour. The child window is captured separately and pasted into
 * the form capture at its offset, then pixels are checked in both captures.
 */
using Borland.Vcl;
using Xunit;
using WF = System.Windows.Forms;

public class ControlsTests
{
	static TColor Pixel(System.Drawing.Bitmap b, int x, int y) => ColorConv.FromColor(b.GetPixel(x, y));
	static System.Drawing.Bitmap Shot(WF.Control w)
	{
		var b = new System.Drawing.Bitmap(w.ClientSize.Width, w.ClientSize.Height);
		w.DrawToBitmap(b, new System.Drawing.Rectangle(0, 0, b.Width, b.Height));
		return b;
	}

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
		// The control's WinForms window is parented to the form's window.
		Assert.Same(form.Window, c.Window.Parent);
		Assert.Equal(new System.Drawing.Rectangle(20, 30, 50, 40), c.Window.Bounds);
		Assert.True(c.Window.Visible && c.Showing);
		System.Drawing.Bitmap bmp = Shot(form.Window), cb = Shot(c.Window);
		// The child capture is drawn into the form capture at the control's position, so the saved
		// image shows both.
		System.Drawing.Graphics.FromImage(bmp).DrawImageUnscaled(cb, c.Left, c.Top);
		bmp.Save("/tmp/ctl-form.png");
		Assert.Equal(new[] { TColor.clRed, TColor.clRed, TColor.clBlue, TColor.clBlue, ColorConv.FromColor(ColorConv.ToColor(TColor.clBtnFace)) },
			new[] { Pixel(cb, 0, 0), Pixel(cb, 49, 39), Pixel(bmp, 100, 30), Pixel(bmp, 139, 49), Pixel(bmp, 70, 70) });
		form.Free();
	}
}
