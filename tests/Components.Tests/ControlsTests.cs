using System.Collections.Generic;
using System.Linq;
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
		var l = new TCustomLabel(null) { AutoSize = false, Color = TColor.clBlue, Caption = "Hi" };
		bool labelFreed = false;
		l.Disposed += (s, e) => labelFreed = true;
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
		WF.Control w = c.Window;
		form.Free();
		Assert.True(w.IsDisposed && labelFreed && TComponentHelper.get_ComponentCount(form) == 0);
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
		var b = new TBitmap { Width = 40, Height = 20 };
		TCanvas cv = b.Canvas;
		cv.Pen.Color = TColor.clBlack; cv.Brush.Color = TColor.clRed;
		cv.Rectangle(2, 2, 6, 6);
		cv.Brush.Style = TBrushStyle.bsClear;
		cv.Rectangle(8, 2, 12, 6);
		cv.MoveTo(0, 10); cv.LineTo(5, 10); cv.LineTo(5, 15);
		cv.Pen.Style = TPenStyle.psDash;
		cv.MoveTo(0, 18); cv.LineTo(19, 18);
		cv.Brush.Color = TColor.clYellow;
		cv.TextRect(new TRect(20, 2, 30, 18), 22, 4, "W");
		TColor P(int x, int y) => Pixel(b, x, y);
		Assert.Equal(new[] { TColor.clBlack, TColor.clRed, TColor.clBlack, TColor.clWhite, TColor.clWhite },
			new[] { P(2, 2), P(3, 3), P(5, 5), P(6, 6), P(9, 3) });
		Assert.Equal(new[] { TColor.clBlack, TColor.clBlack, TColor.clBlack, TColor.clWhite, TColor.clWhite },
			new[] { P(0, 10), P(5, 10), P(5, 14), P(5, 15), P(6, 10) });
		Assert.Equal(new[] { TColor.clYellow, TColor.clYellow, TColor.clWhite }, new[] { P(20, 2), P(29, 17), P(30, 17) });
		Assert.Contains(new[] { 23, 24, 25, 26, 27 }.SelectMany(x => new[] { 8, 9, 10, 11 }.Select(y => P(x, y))), p => p != TColor.clYellow);
		var dashes = Enumerable.Range(0, 20).Select(x => P(x, 18)).ToList();
		Assert.True(dashes.Contains(TColor.clBlack) && dashes.Contains(TColor.clWhite) && P(19, 18) == TColor.clWhite);
		Assert.Equal(new TPoint(19, 18), cv.PenPos);
	}

	[Fact]
	public void AlignAnchorsConstraintsAndCanResizePlaceTheControls()
	{
		var p = new TCustomControl(null);
		p.SetBounds(0, 0, 200, 100);
		TCustomControl Child(int l, int t, int w, int h) { var c = new TCustomControl(null); c.SetBounds(l, t, w, h); c.Parent = p; return c; }
		var top = Child(5, 5, 5, 10); top.Align = TAlign.alTop;
		var client = Child(0, 0, 1, 1); client.Align = TAlign.alClient;
		var right = Child(150, 20, 30, 30); right.Anchors = TAnchors.akRight | TAnchors.akTop;
		var both = Child(10, 20, 30, 30); both.Anchors = TAnchors.akLeft | TAnchors.akRight | TAnchors.akBottom;
		int resized = 0;
		client.OnResize = s => resized++;
		p.Window.Size = new System.Drawing.Size(300, 120);
		TRect R(TControl c) => new TRect(c.Left, c.Top, c.Left + c.Width, c.Top + c.Height);
		Assert.Equal(new[] { new TRect(0, 0, 300, 10), new TRect(0, 10, 300, 120), new TRect(250, 20, 280, 50), new TRect(10, 40, 140, 70) },
			new[] { R(top), R(client), R(right), R(both) });
		Assert.Equal((1, false, true), (resized, top.stored_Anchors(), right.stored_Anchors()));
		right.Constraints.MaxWidth = 20;
		right.OnCanResize = (object s, ref int w, ref int h, ref bool ok) => ok = h < 100;
		right.Height = 150;
		Assert.Equal(new TRect(250, 20, 270, 50), R(right));
	}

	[Fact]
	public void ChildrenFollowTheParentsColourFontAndHintsUntilGivenTheirOwn()
	{
		var p = new TCustomControl(null) { Color = TColor.clRed, ShowHint = true };
		p.Font.Size = 12;
		var c = new TCustomLabel(null) { Parent = p };
		Assert.Equal((TColor.clRed, 12, true, false, false), (c.Color, c.Font.Size, c.ShowHint, c.stored_Color(), c.stored_Font()));
		p.Color = TColor.clBlue;
		c.Font.Size = 9;
		p.Font.Size = 14;
		Assert.Equal((TColor.clBlue, 9, true), (c.Color, c.Font.Size, c.stored_Font()));
		c.Color = TColor.clLime;
		p.Color = TColor.clRed;
		Assert.Equal((TColor.clLime, true, false), (c.Color, c.stored_Color(), p.stored_Font() == false));
	}

	[Fact]
	public void ShowModalReturnsTheModalResultCloseCancelsAndScreenCursorCoversOpenForms()
	{
		var f = new TForm(null);
		int Modal(System.Action whileShown)
		{
			var t = new WF.Timer { Interval = 20 };
			t.Tick += (s, e) => { t.Stop(); whileShown(); };
			t.Start();
			return f.ShowModal();
		}
		bool shown = false;
		Assert.Equal((int)TModalResult.mrOk, Modal(() => { shown = f.Visible; f.Close(); f.ModalResult = TModalResult.mrOk; }));
		Assert.True(shown);
		Assert.Equal((int)TModalResult.mrCancel, Modal(() => f.Close()));
		Assert.False(f.Visible);
		f.Visible = true;
		Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crHourGlass;
		Assert.Same(WF.Cursors.WaitCursor, f.Window.Cursor);
		Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crDefault;
		Assert.Same(WF.Cursors.Default, f.Window.Cursor);
		f.Close();
		Assert.False(f.Visible || f.Window.Visible);
	}

	[Fact]
	public void EditAndComboKeepTextItemsAndSelectionWithTheirWindows()
	{
		var form = new TForm(null);
		var e = new TCustomEdit(form);
		var log = new List<string>();
		e.OnChange = s => log.Add("edit " + e.Text);
		e.Text = "12";
		e.Parent = form;
		((WF.TextBox)e.Window).Text = "123";
		var cb = new TCustomComboBox(form) { Style = TComboBoxStyle.csDropDownList };
		cb.Items.Add("a"); cb.Items.Add("b");
		cb.OnChange = s => log.Add("combo " + cb.ItemIndex + " " + cb.Text);
		cb.Text = "zz";
		cb.Text = "b";
		cb.Parent = form;
		var box = (WF.ComboBox)cb.Window;
		Assert.Equal((2, 1, "b"), (box.Items.Count, box.SelectedIndex, cb.Text));
		box.SelectedIndex = 0;
		cb.ItemIndex = 5;
		Assert.Equal(new[] { "edit 12", "edit 123", "combo 0 a" }, log);
		Assert.Equal((-1, "", -1), (cb.ItemIndex, cb.Text, box.SelectedIndex));
	}

	[Fact]
	public void AutomaticDragDropsOnTheControlThatAcceptsIt()
	{
		var form = new TForm(null);
		form.SetBounds(0, 0, 300, 200);
		var src = new TCustomControl(form) { Parent = form, DragMode = TDragMode.dmAutomatic };
		src.SetBounds(10, 10, 50, 50);
		var dst = new TCustomLabel(form) { AutoSize = false, Parent = form };
		dst.SetBounds(100, 10, 50, 50);
		var log = new List<string>();
		src.OnMouseDown = (s, b, sh, x, y) => log.Add("down");
		dst.OnDragOver = (object s, object so, int x, int y, TDragState st, ref bool ok) => { log.Add("over " + st + " " + x + "," + y); ok = so == src; };
		dst.OnDragDrop = (s, so, x, y) => log.Add("drop " + x + "," + y);
		src.OnEndDrag = (s, t, x, y) => log.Add("end " + (t == dst) + " " + x + "," + y);
		form.Visible = true;
		WF.Application.DoEvents();
		src.WMMouseDown(new WF.MouseEventArgs(WF.MouseButtons.Left, 1, 5, 5, 0));
		Assert.True(src.Dragging());
		src.WMMouseMove(new WF.MouseEventArgs(WF.MouseButtons.Left, 0, 95, 7, 0));
		src.WMMouseUp(new WF.MouseEventArgs(WF.MouseButtons.Left, 1, 96, 8, 0));
		Assert.Equal(new[] { "over dsDragEnter 5,7", "over dsDragMove 6,8", "drop 6,8", "end True 6,8" }, log);
		form.Free();
	}
}
