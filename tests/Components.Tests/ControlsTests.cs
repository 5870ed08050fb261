using System.Collections.Generic;
using System.Linq;
using Borland.Vcl;
using Xunit;
using WF = System.Windows.Forms;

public class ControlsTests
{
	static TBitmap Shot(TWinControl c, int w, int h, string png)
	{
		var bmp = new TBitmap(w, h);
		c.PaintTo(bmp.Canvas, 0, 0);
		bmp.Bmp.Save("/tmp/" + png + ".png");
		return bmp;
	}

	[Fact]
	public void ControlGivenAFormAsParentIsShownInItsWindowAtItsBounds()
	{
		var form = new TForm(null);
		form.SetBounds(10, 10, 300, 200);
		var c = new ZaldeVia.TNumIO2(form) { Parent = form, Color = TColor.clRed };
		c.SetBounds(20, 30, 50, 40);
		var l = new TCustomLabel(form) { AutoSize = false, Color = TColor.clBlue, Caption = "Hi" };
		l.SetBounds(100, 30, 40, 20);
		l.Parent = form;
		form.Show();
		WF.Application.DoEvents();
		Assert.Same(form.Window, c.Window.Parent);
		Assert.Equal(new System.Drawing.Rectangle(20, 30, 50, 40), c.Window.Bounds);
		Assert.True(c.Window.Visible && c.Showing);
		var bmp = Shot(form, form.ClientWidth, form.ClientHeight, "ctl-form");
		Assert.Equal(new[] { TColor.clRed, TColor.clRed, TColor.clBlue, TColor.clBlue },
			new[] { bmp.Canvas.get_Pixels(20, 30), bmp.Canvas.get_Pixels(69, 69), bmp.Canvas.get_Pixels(100, 30), bmp.Canvas.get_Pixels(139, 49) });
		Assert.Equal(ColorConv.FromColor(ColorConv.ToColor(TColor.clBtnFace)), bmp.Canvas.get_Pixels(70, 70));
		WF.Control w = c.Window;
		form.Free();
		Assert.True(w.IsDisposed && !c.HandleAllocated() && TComponentHelper.get_ComponentCount(form) == 0);
	}

	[Fact]
	public void WindowInputReachesTheHandlersOfTheControlUnderTheMouse()
	{
		var log = new List<string>();
		var c = new TCustomControl(null);
		c.SetBounds(0, 0, 100, 100);
		var l = new TCustomLabel(null) { AutoSize = false, Parent = c };
		l.SetBounds(50, 50, 20, 20);
		c.OnMouseDown = (s, b, sh, x, y) => log.Add("down " + b + " " + sh + " " + x + "," + y);
		c.OnMouseUp = (s, b, sh, x, y) => log.Add("up " + x + "," + y);
		c.OnClick = s => log.Add("click");
		c.OnDblClick = s => log.Add("dbl");
		c.OnMouseWheelDown = (object s, TShiftState sh, TPoint p, ref bool h) => { log.Add("wheel down"); h = true; };
		l.OnMouseDown = (s, b, sh, x, y) => log.Add("label down " + x + "," + y);
		l.OnClick = s => log.Add("label click");
		c.OnKeyDown = (object s, ref ushort k, TShiftState sh) => { log.Add("key " + k + " " + sh); if (k == 65) k = 0; };
		c.OnKeyPress = (object s, ref char k) => { if (k == 'a') k = 'b'; else if (k == 'x') k = '\0'; };
		WF.MouseEventArgs M(int clicks, int x, int y, WF.MouseButtons b = WF.MouseButtons.Left) => new WF.MouseEventArgs(b, clicks, x, y, 0);
		c.WMMouseDown(M(1, 10, 12)); c.WMMouseUp(M(1, 11, 12));
		c.WMMouseDown(M(1, 10, 12)); c.WMMouseUp(M(1, 150, 12));
		c.WMMouseDown(M(2, 10, 12));
		c.WMMouseDown(M(1, 55, 56)); c.WMMouseUp(M(1, 55, 56));
		c.WMMouseWheel(new WF.MouseEventArgs(0, 0, 5, 5, -120));
		var kd = new WF.KeyEventArgs(WF.Keys.A | WF.Keys.Shift);
		c.WMKeyDown(kd);
		var kb = new WF.KeyEventArgs(WF.Keys.B);
		c.WMKeyDown(kb);
		var ka = new WF.KeyPressEventArgs('a'); var kx = new WF.KeyPressEventArgs('x');
		c.WMChar(ka); c.WMChar(kx);
		Assert.Equal(new[] { "down mbLeft ssLeft 10,12", "click", "up 11,12", "down mbLeft ssLeft 10,12", "up 150,12", "dbl", "down mbLeft ssLeft, ssDouble 10,12",
			"label down 5,6", "label click", "wheel down", "key 65 ssShift", "key 66 0" }, log);
		Assert.Equal((true, false, 'b', false, true), (kd.SuppressKeyPress, kb.Handled, ka.KeyChar, ka.Handled, kx.Handled));
	}

	[Fact]
	public void CanvasDrawsShapesLinesAndTextAsGdiDoes()
	{
		var b = new TBitmap(40, 20);
		TCanvas cv = b.Canvas;
		cv.Pen.Color = TColor.clBlack; cv.Brush.Color = TColor.clRed;
		cv.Rectangle(2, 2, 6, 6);
		cv.Brush.Style = TBrushStyle.bsClear;
		cv.Rectangle(8, 2, 12, 6);
		cv.MoveTo(0, 10); cv.LineTo(5, 10); cv.LineTo(5, 15);
		cv.Brush.Color = TColor.clYellow;
		cv.TextRect(new TRect(20, 2, 30, 18), 22, 4, "W");
		TColor P(int x, int y) => cv.get_Pixels(x, y);
		Assert.Equal(new[] { TColor.clBlack, TColor.clRed, TColor.clBlack, TColor.clWhite, TColor.clWhite },
			new[] { P(2, 2), P(3, 3), P(5, 5), P(6, 6), P(9, 3) });
		Assert.Equal(new[] { TColor.clBlack, TColor.clBlack, TColor.clBlack, TColor.clWhite, TColor.clWhite },
			new[] { P(0, 10), P(5, 10), P(5, 14), P(5, 15), P(6, 10) });
		Assert.Equal(new[] { TColor.clYellow, TColor.clYellow, TColor.clWhite }, new[] { P(20, 2), P(29, 17), P(30, 17) });
		Assert.Contains(new[] { 23, 24, 25, 26, 27 }.SelectMany(x => new[] { 8, 9, 10, 11 }.Select(y => P(x, y))), p => p != TColor.clYellow);
		Assert.Equal(new TPoint(5, 15), cv.PenPos);
	}
}
