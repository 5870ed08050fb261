/*
 * Tests of the TRChart component. Each test builds a fresh chart on a visible form through
 * NewChart, drives it through properties, method calls and direct WMMouse/WMKey handler calls, and
 * then checks the result. Results are read as scale ranges, as pixel colours in a DrawToBitmap
 * capture from Shot, or as events recorded into a list. Pix maps real coordinates to pixels
 * through R2M, so pixel checks follow whatever range was set last. Rng and Tol compare ranges to
 * within a tolerance.
 */
using System;
using System.Collections.Generic;
using Borland.Vcl;
using BelsaRel;
using EvsaDex;
using Xunit;
using WF = System.Windows.Forms;

public class ChartTests
{
	// A 300 x 200 chart on a shown form; its plot area spans (50,16)..(289,167).
	internal static TRChart NewChart()
	{
		// The form is made slightly larger than the chart so the whole 300 x 200 chart lies inside
		// it.
		var form = new TForm(null);
		form.SetBounds(0, 0, 320, 240);
		var c = new TRChart(form) { Parent = form };
		c.SetBounds(0, 0, 300, 200);
		form.Visible = true;
		// Pumps pending messages so the shown form and chart have handled their layout before any
		// test measures pixels.
		WF.Application.DoEvents();
		return c;
	}

	static TBitmap Shot(TRChart c, string png)
	{
		// The capture covers the chart window only, so capture coordinates equal chart client
		// coordinates.
		var bmp = new TBitmap { Width = c.Width, Height = c.Height };
		c.Window.DrawToBitmap(bmp.Bmp, new System.Drawing.Rectangle(0, 0, c.Width, c.Height));
		bmp.Bmp.Save("/tmp/" + png + ".png");
		return bmp;
	}

	static TColor Px(TBitmap b, int x, int y) { return ColorConv.FromColor(b.Bmp.GetPixel(x, y)); }

	// The pixels of a rectangle that differ from its background bk.
	static int Ink(TBitmap b, int x1, int y1, int x2, int y2, TColor bk)
	{
		// Counts over the half-open rectangle [x1,x2) x [y1,y2), so the right and bottom edges are
		// not sampled.
		int n = 0;
		for (int x = x1; x < x2; x++)
			for (int y = y1; y < y2; y++)
				if (Px(b, x, y) != bk) n++;
		return n;
	}

	static int[] Pix(TRChart c, int layer, double x, double y) { int px = 0, py = 0; c.R2M(layer, x, y, ref px, ref py); return new[] { px, py }; }

	/// <summary>
	/// Round-trips clBtnFace through a system colour so it matches pixels read back through the
	/// same conversion in Px.
	/// </summary>
	static readonly TColor BtnFace = ColorConv.FromColor(ColorConv.ToColor(TColor.clBtnFace));

	[Fact]
	public void ChartOnAFormPaintsFrameChartAreaScalesTickLabelsGridAndCaption()
	{
		var c = NewChart();
		c.Caption = "Title";
		c.GridStyle = GridStyleType.gsLines;
		c.GridColor = TColor.clGreen;
		// Layer 1 gets x 0..10 and y 0..5. From the plot area (50,16)..(289,167), x = 2 maps to 50
		// + 2 * 239 / 10 = 97.8, which rounds to 98, and y = 1 maps to 167 - 151 / 5 = 136.8,
		// which rounds to 137.
		c.SetRange(1, 0, 0, 10, 5);
		var b = Shot(c, "chart-frame");
		int[] p = Pix(c, 1, 2, 1);
		Assert.Equal(new[] { 98, 137 }, p);
		// Outside the plot, at (5,5), the form face colour shows. Just outside the plot on the
		// left and at the bottom, the frame is black.
		Assert.Equal(BtnFace, Px(b, 5, 5));
		Assert.Equal(TColor.clBlack, Px(b, 49, 100));
		Assert.Equal(TColor.clBlack, Px(b, 120, 168));
		Assert.Equal(TColor.clWhite, Px(b, p[0] + 5, p[1] + 5));
		// Grid lines in the grid colour pass through the tick positions x = 2 and y = 1.
		Assert.Equal(TColor.clGreen, Px(b, p[0], 60));
		Assert.Equal(TColor.clGreen, Px(b, 150, p[1]));
		// A tick mark hangs below the frame at x = 2, and three pixels beside it is the face
		// colour again.
		Assert.Equal(TColor.clBlack, Px(b, p[0], 172));
		Assert.Equal(BtnFace, Px(b, p[0] + 3, 172));
		// With x 0..10 and y 0..5 there are six ticks per axis, so the sixth tick sits at the top
		// of each range.
		Assert.Equal(new double[] { 6, 6, 10, 5 }, new[] { c.TickNumX, c.TickNumY, c.get_TickPosX(6), c.get_TickPosY(6) });
		Assert.True(Ink(b, p[0] - 6, 176, p[0] + 6, 192, BtnFace) > 5);
		Assert.True(Ink(b, 20, p[1] - 8, 42, p[1] + 8, BtnFace) > 5);
		// The caption has ink at the left of the top margin and none between x 100 and 200, so it
		// is drawn from the left and not centred.
		Assert.True(Ink(b, 50, 0, 80, 15, BtnFace) > 10);
		Assert.Equal(0, Ink(b, 100, 0, 200, 15, BtnFace));
	}

	[Fact]
	public void ItemsOnLayersLandOnTheirPixelsInTheirColoursAndClearGrafEmptiesTheChart()
	{
		var c = NewChart();
		c.SetRange(1, 0, 0, 10, 10);
		// Layer 2 spans ten times layer 1 on both axes, so layer-2 point (20,20) lands on the same
		// pixel as layer-1 point (2,2), as checked below.
		c.SetRange(2, 0, 0, 100, 100);
		c.DataColor = TColor.clRed;
		// A three-pixel line at y = 5 also colours the pixel row below its centre, which the
		// second colour check relies on.
		c.LineWidth = 3;
		c.Line(0, 5, 10, 5);
		c.ActiveLayer = 2;
		c.DataColor = TColor.clBlue;
		c.FillColor = TColor.clYellow;
		c.Rectangle(10, 10, 30, 30);
		c.TransparentItems = true;
		// With TransparentItems set, this rectangle keeps its blue outline but gets no yellow
		// fill.
		c.Rectangle(60, 60, 80, 80);
		c.TransparentItems = false;
		c.ActiveLayer = 1;
		c.LineWidth = 1;
		c.DataColor = TColor.clFuchsia;
		c.MoveTo(6, 0);
		c.DrawTo(6, 4);
		// Continues 20 pixels to the right of the last pen point (6,4), so a point 10 pixels right
		// of it must be fuchsia.
		c.DrawToRelPix(20, 0);
		c.Text(8, 9, 12, "W");
		c.ShowGraf();
		var b = Shot(c, "chart-items");
		int[] line = Pix(c, 1, 7, 5), rect = Pix(c, 2, 20, 20), rectEdge = Pix(c, 2, 10, 20), v = Pix(c, 1, 6, 2), rel = Pix(c, 1, 6, 4), txt = Pix(c, 1, 8, 9);
		Assert.Equal(new[] { TColor.clRed, TColor.clRed, TColor.clYellow, TColor.clBlue, TColor.clFuchsia, TColor.clFuchsia },
			new[] { Px(b, line[0], line[1]), Px(b, line[0], line[1] + 1), Px(b, rect[0], rect[1]), Px(b, rectEdge[0], rectEdge[1]), Px(b, v[0], v[1]), Px(b, rel[0] + 10, rel[1]) });
		Assert.Equal(Pix(c, 1, 2, 2), rect);
		int[] clear = Pix(c, 2, 70, 70), clearEdge = Pix(c, 2, 60, 70);
		Assert.Equal(new[] { TColor.clWhite, TColor.clBlue }, new[] { Px(b, clear[0], clear[1]), Px(b, clearEdge[0], clearEdge[1]) });
		Assert.True(Ink(b, txt[0], txt[1], txt[0] + 14, txt[1] + 16, TColor.clWhite) > 5);
		c.DataColor = TColor.clLime;
		c.MarkAt(9, 1, 8);
		// Only the new mark is checked, and it is read from ChartBmp instead of from a window
		// capture.
		c.ShowGrafNewOnly();
		int[] mk = Pix(c, 1, 9, 1);
		Assert.Equal(TColor.clLime, Px(c.ChartBmp, mk[0], mk[1]));
		c.ClearGraf();
		b = Shot(c, "chart-cleared");
		// After ClearGraf, points that were red, yellow and fuchsia before are all white.
		Assert.Equal(new[] { TColor.clWhite, TColor.clWhite, TColor.clWhite }, new[] { Px(b, line[0], line[1]), Px(b, rect[0], rect[1]), Px(b, v[0], v[1]) });
	}

	[Fact]
	public void RangesFollowSetRangeAutoRangeEqualRangeIsometricAndJoinedLayers()
	{
		var c = NewChart();
		c.Line(1, 2, 5, 8);
		// Items are a line from (1,2) to (5,8) and a mark at (3,-1).
		c.MarkAt(3, -1, 1);
		double x0 = 0, y0 = 0, x1 = 0, y1 = 0;
		c.FindMinMax(1, -100, -100, 100, 100, ref x0, ref y0, ref x1, ref y1);
		Assert.Equal(new double[] { 1, -1, 5, 8 }, new[] { x0, y0, x1, y1 });
		// With the search window starting at x = 2, the line end point (1,2) drops out but the
		// line's other end (5,8) still counts. End points are tested one by one.
		c.FindMinMax(1, 2, -100, 100, 100, ref x0, ref y0, ref x1, ref y1);
		Assert.Equal(new double[] { 3, -1, 5, 8 }, new[] { x0, y0, x1, y1 });
		// The expected values widen each data span by 10 percent on both sides: x 1..5 (span 4)
		// becomes 0.6..5.4, and y -1..8 (span 9) becomes -1.9..8.9.
		c.AutoRange(1, 10);
		Assert.Equal(new[] { 0.6, 5.4, -1.9, 8.9 }, Rng(c, 1), new Tol());
		// Only x changes: it becomes 20 wide around the data centre 3, that is -7..13, while y
		// keeps -1.9..8.9.
		c.AutoRangeXOnly(1, 0, 20);
		Assert.Equal(new[] { -7.0, 13, -1.9, 8.9 }, Rng(c, 1), new Tol());
		Assert.Equal(TLayerSet.Layer1, c.FindUsedLayers());
		// Layer 2 had no range of its own and receives layer 1's range.
		c.SetEqualRange(TLayerSet.Layer1 | TLayerSet.Layer2);
		Assert.Equal(new[] { -7.0, 13, -1.9, 8.9 }, Rng(c, 2), new Tol());
		int[] p = Pix(c, 1, 3, 4);
		double rx = 0, ry = 0;
		c.M2R(1, p[0], p[1], ref rx, ref ry);
		// Mapping to pixels and back loses up to about one pixel's worth of units, hence the 0.07
		// tolerance.
		Assert.Equal(new[] { 3.0, 4 }, new[] { rx, ry }, new Tol(0.07));
		c.SetRange(1, 0, 0, 10, 10);
		c.Isometric = true;
		// In the isometric state, units per pixel are equal on both axes. 239 and 151 are the plot
		// width and height in pixels.
		Assert.Equal((c.Scale1X.RangeHigh - c.Scale1X.RangeLow) / 239, (c.Scale1Y.RangeHigh - c.Scale1Y.RangeLow) / 151, 9);
		Assert.Equal(new[] { 0.0, 10 }, new[] { c.Scale1Y.RangeLow, c.Scale1Y.RangeHigh }, new Tol());
		double[] iso = Rng(c, 1);
		// Resizing away and back must give exactly the same ranges as before the resize.
		c.SetBounds(0, 0, 300, 300);
		c.SetBounds(0, 0, 300, 200);
		Assert.Equal(iso, Rng(c, 1), new Tol());
		c.Isometric = false;
		// From here on, layer 2's x range follows layer 1's x range, so layer 2's own x request
		// 7..9 is overridden while its y 7..9 is kept.
		c.JointLayers.L02xControlledBy = 1;
		c.SetRange(1, 0, 0, 50, 50);
		c.SetRange(2, 7, 7, 9, 9);
		Assert.Equal(new[] { 0.0, 50, 7, 9 }, Rng(c, 2), new Tol());
		// While layer 2 already follows layer 1, making layer 1 follow layer 2 throws.
		Assert.Throws<EEvsaDexError>(() => c.JointLayers.L01xControlledBy = 2);
	}

	/// <summary>
	/// Equality comparer that treats doubles as equal within an absolute tolerance d, which
	/// defaults to 1e-9.
	/// </summary>
	class Tol : IEqualityComparer<double>
	{
		readonly double d;
		public Tol(double d = 1e-9) { this.d = d; }
		public bool Equals(double a, double b) { return Math.Abs(a - b) <= d; }
		/// <summary>
		/// Returns a constant hash, so values that are equal within the tolerance never hash apart.
		/// </summary>
		public int GetHashCode(double a) { return 0; }
	}

	// Whether b shows the lines of s (and nothing else) centred at cx, 25 pixels either side,
	// the first with its top at y: as a scale writes them in its font on the window colour.
	static bool Shows(TBitmap b, int cx, int y, string s)
	{
		// Renders the expected text on a clean bitmap the size of b and compares a band 50 pixels
		// wide, one text line at a time. Any stray pixel in the band makes the check fail.
		var r = new TBitmap { Width = b.Width, Height = b.Height };
		r.Canvas.Brush.Color = TColor.clBtnFace;
		r.Canvas.FillRect(new TRect(0, 0, b.Width, b.Height));
		// An empty string still yields one empty line, so Shows(..., "") checks that the band is
		// blank.
		foreach (string t in s.Split('\n'))
		{
			// Every line is advanced by the height of "0", so all lines are assumed to share one
			// height.
			int th = r.Canvas.TextHeight("0");
			r.Canvas.TextOut(cx - r.Canvas.TextWidth(t) / 2, y, t);
			for (int i = cx - 25; i < cx + 25; i++)
				for (int j = y; j < y + th; j++)
					if (Px(r, i, j) != Px(b, i, j))
						return false;
			y += th;
		}
		return true;
	}

	[Fact]
	public void AxisSettingsPlaceTheScaleAndRuleItsRangeAndLabels()
	{
		var c = NewChart();
		var sx = c.Scale1X;
		// The labels sit at y = 176, below the bottom frame at 167 and its ticks.
		Assert.True(Shows(Shot(c, "chart-axis"), Pix(c, 1, 0.2, 0)[0], 176, "0.2"));
		sx.DecPlaces = 3;
		Assert.True(Shows(Shot(c, "chart-decplaces"), Pix(c, 1, 0.2, 0)[0], 176, "0.200"));
		c.Scale1X.ScaleLocation = TScaleLocationHoriz.slTop;
		var b = Shot(c, "chart-top");
		int x = Pix(c, 1, 0.2, 0)[0];
		// After moving the scale to the top, the tick at x = 0.2 is black at y = 12 and absent at
		// the bottom, and the scale type changes with the location.
		Assert.Equal(new[] { TColor.clBlack, BtnFace }, new[] { Px(b, x, 12), Px(b, x, 172) });
		Assert.Equal(TScaleType.sctXT, c.Scale1X.ScaleType);
		c.Scale1X.ScaleLocation = TScaleLocationHoriz.slBottom;
		c.Scale1Y.MinRange = 10;
		// MinRange 10 widens the requested y span 0..1 to 10 around its centre 0.5, giving
		// -4.5..5.5.
		c.SetRange(1, 0, 0, 10, 1);
		Assert.Equal(new[] { -4.5, 5.5 }, new[] { c.Scale1Y.RangeLow, c.Scale1Y.RangeHigh }, new Tol());
		// While the y range reaches down to zero or below, the logarithmic setting is refused and
		// reads back false.
		c.Scale1Y.Logarithmic = true;
		Assert.False(c.Scale1Y.Logarithmic);
		c.Scale1Y.MinRange = 1e-10;
		c.SetRange(1, 0, 1, 10, 1000);
		c.Scale1Y.Logarithmic = true;
		// On a log scale a negative low end is rejected, and RangeLow stays at 1.
		c.Scale1Y.RangeLow = -5;
		Assert.True(c.Scale1Y.Logarithmic);
		Assert.Equal(1, c.Scale1Y.RangeLow);
		Shot(c, "chart-log");
		// A range of 1..1000 has four decade ticks (1, 10, 100, 1000). Each decade takes 151 / 3
		// pixels, which is about 50, so y = 10 lies 50 pixels above y = 1.
		Assert.Equal(new double[] { 4, 1000 }, new[] { c.TickNumY, c.get_TickPosY(4) });
		Assert.Equal(Pix(c, 1, 0, 1)[1] - 50, Pix(c, 1, 0, 10)[1]);
		sx.LabelType = TFigType.ftUserText;
		sx.UserTickText = "a|b|c";
		c.SetRange(1, 0, 1, 4, 1000);
		b = Shot(c, "chart-usertext");
		// User text labels the ticks in order: "a" at x = 1 and "c" at x = 3. The blank check 20
		// pixels left of x = 4 confirms that no extra label appears there.
		Assert.True(Shows(b, Pix(c, 1, 1, 1)[0], 176, "a") && Shows(b, Pix(c, 1, 3, 1)[0], 176, "c") && Shows(b, Pix(c, 1, 4, 1)[0] - 20, 176, ""));
		var top = new TScalePropsHoriz { Caption = "copied", ScaleLocation = TScaleLocationHoriz.slBottom };
		c.Scale2X = top;
		// Assigning a scale object copies it: the chart keeps its own instance with the caption
		// copied, and the scale type is fixed by the slot (Scale2X gives sctXB) regardless of what
		// was assigned.
		Assert.True(c.Scale2X != top && c.Scale2X.Caption == "copied" && c.Scale2X.ScaleType == TScaleType.sctXB);
		c.Scale2Y = new TScalePropsVert { Caption = "new" };
		Assert.True(c.Scale2Y.Caption == "new" && c.Scale2Y.ScaleType == TScaleType.sctYL);
		sx.LabelType = TFigType.ftDateTime;
		sx.DateFormat.DateOrder = TDateOrder.doDDMMYY;
		sx.DateFormat.YearLength = TYearLength.ylYYYY;
		sx.DateFormat.MonthName = false;
		sx.DateFormat.DateSeparator = '.';
		sx.DateFormat.DateForTime = TDateForTime.dtOnePerDay;
		// Date labels take OLE Automation dates, so the range is half a day starting at midnight.
		double day = new DateTime(2026, 12, 14).ToOADate();
		c.SetRange(1, day, 1, day + 0.5, 1000);
		// The larger bottom margin gives room for two-line labels, which start at y = 164.
		c.MarginBottom = 44;
		b = Shot(c, "chart-dates");
		Assert.True(Shows(b, Pix(c, 1, day, 1)[0], 164, "00:00\n14.12.2026"));
		// With dtOnePerDay only the label at midnight carries the date. The 03:00 label must have
		// a blank second line.
		Assert.True(Shows(b, Pix(c, 1, day + 0.125, 1)[0], 164, "03:00\n"));
	}

	[Fact]
	public void StandardLayoutBackgroundImageAndAreaShadowAndRenderEvents()
	{
		var c = NewChart();
		c.StandardLayout = TrcLayout.rcl_X1Bottom_Y2Both;
		// The standard layout sets all four margins and shows the second y scale on the right.
		Assert.Equal(new[] { 50, 50, 24, 40 }, new[] { c.MarginLeft, c.MarginRight, c.MarginTop, c.MarginBottom });
		Assert.True(c.Scale2Y.Visible && c.Scale2Y.ScaleType == TScaleType.sctYR && c.stored_StandardLayout());
		var img = new TBitmap { Width = 4, Height = 4 };
		img.Canvas.Brush.Color = TColor.clRed;
		img.Canvas.FillRect(new TRect(0, 0, 4, 4));
		img.SaveToFile("/tmp/chart-bg.bmp");
		c.BackGroundImg.IncludePath = true;
		c.BackGroundImg.Name = "/tmp/chart-bg.bmp";
		c.BackGroundImg.AreaMode = TBGAreaMode.bamRect;
		c.BackGroundImg.AreaColor = TColor.clYellow;
		c.SetRange(1, -2, -2, 2, 2);
		c.ShadowWidth = 6;
		c.ShadowColor = TColor.clNavy;
		var log = new List<string>();
		// The tick handler logs only its first call, so the log records the order of the render
		// phases and not the number of ticks.
		c.OnScaleTickDrawn += (object s, ref TCanvas cv, TScaleType st, double v, int px, int py) => { if (log.Count == 0) log.Add("tick"); };
		c.OnScalesRendered += (object s, ref TCanvas cv, int top, int left) => log.Add("scales");
		c.OnBeforeRenderData += (object s, ref TCanvas cv, int top, int left) => log.Add("before " + top + "," + left);
		c.OnDataRendered += (object s, ref TCanvas cv, int top, int left) => log.Add("data");
		var b = Shot(c, "chart-layout");
		// Render order is: ticks, scales done, before data, data done. The before-data handler
		// receives 0,0.
		Assert.Equal(new[] { "tick", "scales", "before 0,0", "data" }, log);
		int[] inner = Pix(c, 1, 0, 0), outer = Pix(c, 1, 2, -2);
		// The area around (0,0) takes AreaColor yellow, while (2,-2) shows the red image. The plot
		// ends at (250,160) with these margins, so the navy shadow lies 6 pixels beyond it and the
		// face colour lies further out.
		Assert.Equal(new[] { TColor.clYellow, TColor.clRed, TColor.clNavy, BtnFace }, new[] { Px(b, inner[0], inner[1]), Px(b, outer[0], outer[1]), Px(b, 253, 163), Px(b, 280, 192) });
	}

	/// <summary>
	/// A single click with no wheel delta, for direct calls to the chart's mouse handlers.
	/// </summary>
	static WF.MouseEventArgs M(int x, int y, WF.MouseButtons b = WF.MouseButtons.Left) { return new WF.MouseEventArgs(b, 1, x, y, 0); }

	// press at p, move half-way and on to q, release there
	static void Drag(TRChart c, int[] p, int[] q)
	{
		// Two moves, so handlers see an intermediate position before the final one.
		c.WMMouseDown(M(p[0], p[1]));
		c.WMMouseMove(M((p[0] + q[0]) / 2, (p[1] + q[1]) / 2));
		c.WMMouseMove(M(q[0], q[1]));
		c.WMMouseUp(M(q[0], q[1]));
	}

	static double[] Rng(TRChart c, int l) { return new[] { c.get_ScalePropsX(l).RangeLow, c.get_ScalePropsX(l).RangeHigh, c.get_ScalePropsY(l).RangeLow, c.get_ScalePropsY(l).RangeHigh }; }

	[Fact]
	public void MouseZoomsByWindowPansUndoesThroughHistoryAndStaysConfined()
	{
		var c = NewChart();
		c.SetRange(1, 0, 0, 10, 10);
		c.SetRange(2, 0, 0, 100, 100);
		// Layer 2 is excluded from mouse actions, so every zoom and pan below must leave its
		// 0..100 ranges unchanged.
		c.set_MouseAffectsLayer(2, false);
		int zooms = 0;
		c.OnZoomPan += s => zooms++;
		c.MouseAction = TMouseActMode.maZoomWind;
		Drag(c, Pix(c, 1, 2, 8), Pix(c, 1, 6, 4));
		// A window zoom from the pixel of (2,8) to the pixel of (6,4) gives x 2..6 and y 4..8.
		Assert.Equal(new double[] { 2, 6, 4, 8 }, Rng(c, 1), new Tol(0.05));
		Assert.Equal(new double[] { 0, 100, 0, 100 }, Rng(c, 2));
		c.MouseAction = TMouseActMode.maPanHoriz;
		Assert.Equal(Borland.Vcl.Units.Controls.crHandPoint, c.Cursor);
		// A 60-pixel drag right over a 4-unit span 239 pixels wide is about 1 unit, so x moves
		// from 2..6 to 1..5. The 30-pixel vertical part is ignored in horizontal pan mode.
		Drag(c, new[] { 100, 100 }, new[] { 160, 130 });
		Assert.Equal(new double[] { 1, 5, 4, 8 }, Rng(c, 1), new Tol(0.05));
		// The first zoom stack entry holds the range from before the pan.
		Assert.Equal(new double[] { 2, 6, 4, 8 }, new[] { c.get_ZoomStack(1, 1).LoX, c.get_ZoomStack(1, 1).HiX, c.get_ZoomStack(1, 1).LoY, c.get_ZoomStack(1, 1).HiY }, new Tol(0.05));
		c.ZoomHistory(2);
		Assert.Equal(new double[] { 0, 10, 0, 10 }, Rng(c, 1), new Tol(1e-9));
		// The window zoom, the pan and the history step each raise OnZoomPan once.
		Assert.Equal(3, zooms);
		// Going back two steps in history empties the stack, so reading entry 1 throws.
		Assert.Throws<EEvsaDexError>(() => c.get_ZoomStack(1, 1));
		c.ConfineZoomRange(-1, -1, 11, 11);
		c.MouseCursorFixed = true;
		c.MouseAction = TMouseActMode.maZoom;
		// With MouseCursorFixed set, changing the mouse action keeps the hand cursor.
		Assert.Equal(Borland.Vcl.Units.Controls.crHandPoint, c.Cursor);
		c.MouseAction = TMouseActMode.maPan;
		// A drag of 150 pixels left-to-right and 80 pixels up would carry both axes far beyond the
		// confine box. Both stop at its low edge -1 and keep their width of 10.
		Drag(c, new[] { 100, 100 }, new[] { 250, 20 });
		Assert.Equal(new double[] { -1, 9, -1, 9 }, Rng(c, 1), new Tol(1e-9));
		c.MouseAction = TMouseActMode.maZoom;
		// A right click in zoom mode widens the range out to the confine box, -1..11.
		c.WMMouseDown(M(150, 100, WF.MouseButtons.Right));
		Assert.Equal(new double[] { -1, 11, -1, 11 }, Rng(c, 1), new Tol(1e-9));
		c.ConfineZoomRange(0, 0, 0, 0);
		int[] w = Pix(c, 1, 5, 5);
		c.WMMouseWheel(new WF.MouseEventArgs(WF.MouseButtons.None, 0, w[0], w[1], 120));
		// One wheel notch (delta 120) at the centre zooms in by 4 percent of the span on each
		// side, from 0..10 to 0.2..9.8.
		Assert.Equal(new double[] { 0.2, 9.8, 0.2, 9.8 }, Rng(c, 1), new Tol(0.03));
		c.SetRange(1, 0, 0, 10, 10);
		c.MouseAction = TMouseActMode.maZoomWindPos;
		Drag(c, Pix(c, 1, 5, 5), Pix(c, 1, 7, 6));
		// In maZoomWindPos the press point becomes the centre and the drag gives the half-sizes: 5
		// plus or minus 2 by 5 plus or minus 1.
		Assert.Equal(new double[] { 3, 7, 4, 6 }, Rng(c, 1), new Tol(0.1));
		c.MouseAction = TMouseActMode.maZoomDrag;
		Drag(c, Pix(c, 1, 5, 5), new[] { Pix(c, 1, 5, 5)[0] + 100, Pix(c, 1, 5, 5)[1] - 100 });
		// A drag of 100 pixels right and up zooms about the press point (5,5): x narrows to a
		// width of 2 and y to a width of 1.
		Assert.Equal(new double[] { 4, 6, 4.5, 5.5 }, Rng(c, 1), new Tol(0.05));
		Assert.Equal(new double[] { 0, 100, 0, 100 }, Rng(c, 2));
	}

	[Fact]
	public void RubberBandReportsItsRectangleAndMouseBoxGivesTheDrawnBox()
	{
		var c = NewChart();
		c.SetRange(1, 0, 0, 10, 10);
		c.SetRange(2, 0, 0, 100, 100);
		var bands = new List<double[]>();
		// One rubber-band event is raised per layer that mouse actions affect, with that layer's
		// real coordinates.
		c.OnRubberBand += (s, l, lx, ly, hx, hy) => bands.Add(new[] { l, lx, ly, hx, hy });
		c.MouseAction = TMouseActMode.maRubberBand;
		Drag(c, Pix(c, 1, 2, 8), Pix(c, 1, 6, 4));
		Assert.Equal(2, bands.Count);
		Assert.Equal(new double[] { 1, 2, 4, 6, 8 }, bands[0], new Tol(0.05));
		// Layer 2 spans ten times layer 1, so the same rectangle reads as 20..60 by 40..80.
		Assert.Equal(new double[] { 2, 20, 40, 60, 80 }, bands[1], new Tol(0.5));
		Assert.Equal(new double[] { 0, 10, 0, 10 }, Rng(c, 1));
		var inChart = new List<bool>();
		c.OnMouseMoveInChart += (s, inside, sh, x, y) => inChart.Add(inside && x == c.MousePosX && y == c.MousePosY);
		// (10,10) lies outside the plot area, so the first event reports outside.
		c.WMMouseMove(M(10, 10));
		c.WMMouseMove(M(Pix(c, 1, 3, 7)[0], Pix(c, 1, 3, 7)[1]));
		Assert.Equal(new[] { false, true }, inChart);
		Assert.Equal(new[] { 3.0, 7 }, new[] { c.MousePosX, c.MousePosY }, new Tol(0.05));
		double xl = 0, yl = 0, xh = 0, yh = 0;
		// Before any box has been drawn, MouseBox returns false.
		Assert.False(c.MouseBox(ref xl, ref yl, ref xh, ref yh));
		c.WMMouseDown(M(100, 100));
		c.WMMouseMove(M(140, 70));
		Assert.Equal(TZoomState.zsNormal, c.ZoomState);
		// While the mouse is still held down, the box outline is drawn: its top edge at y = 70
		// shows ink. The zoom state stays normal.
		Assert.True(Ink(Shot(c, "chart-mousebox"), 100, 70, 141, 71, TColor.clWhite) > 10);
		c.WMMouseUp(M(140, 70));
		Assert.True(c.MouseBox(ref xl, ref yl, ref xh, ref yh));
		double[] lo = new double[2], hi = new double[2];
		c.M2R(1, 100, 100, ref lo[0], ref lo[1]);
		c.M2R(1, 140, 70, ref hi[0], ref hi[1]);
		// The box is reported in layer-1 real coordinates of the press and release points. The
		// ranges stay unchanged and no further rubber-band event occurs.
		Assert.Equal(new[] { lo[0], lo[1], hi[0], hi[1] }, new[] { xl, yl, xh, yh });
		Assert.Equal(new double[] { 0, 10, 0, 10 }, Rng(c, 1));
		Assert.Single(bands.FindAll(b => b[0] == 1));
		// a box aborted while it is drawn gives nothing
		c.MouseBox(ref xl, ref yl, ref xh, ref yh);
		// The box is read once more before the new press, so the final check concerns only the
		// aborted box.
		c.WMMouseDown(M(100, 100));
		c.WMMouseMove(M(140, 70));
		c.MouseBoxAbort();
		c.WMMouseUp(M(140, 70));
		Assert.False(c.MouseBox(ref xl, ref yl, ref xh, ref yh));
	}

	[Fact]
	public void CrossHairsAreSetUpDrawnDraggedAndReportTheirMoves()
	{
		var c = NewChart();
		c.SetRange(1, 0, 0, 10, 10);
		c.CrossHairSetup(1, TColor.clRed, TCrossHMode.chBoth, TPenStyle.psSolid, 1);
		// Crosshair 1 is placed at (5,5).
		c.CrossHairSetPos(1, 5, 5);
		var ch = new TCrossHair { Mode = TCrossHMode.chVert, Color = TColor.clBlue, PosX = 2, Layer = 1, LineWid = 1 };
		c.CrossHair2 = ch;
		// Assigning a crosshair copies it into the chart and does not keep the given object.
		Assert.NotSame(ch, c.CrossHair2);
		var b = Shot(c, "chart-crosshair");
		int[] v = Pix(c, 1, 5, 1), h = Pix(c, 1, 8, 5), v2 = Pix(c, 1, 2, 8);
		// Crosshair 1 shows red on its vertical line at x = 5 and its horizontal line at y = 5.
		// Crosshair 2 shows blue at x = 2.
		Assert.Equal(new[] { TColor.clRed, TColor.clRed, TColor.clBlue }, new[] { Px(b, v[0], v[1]), Px(b, h[0], h[1]), Px(b, v2[0], v2[1]) });
		var moved = new List<TCrossHair>();
		c.OnCrossHairMove += (s, x) => moved.Add(x);
		c.MouseAction = TMouseActMode.maDragCrossH;
		Drag(c, Pix(c, 1, 5, 5), Pix(c, 1, 7, 3));
		// Dragging from the crosshair centre moves it to the release point. Each mouse move raises
		// one move event.
		Assert.Equal(new[] { 7.0, 3 }, new[] { c.get_CrossHairPosX(1), c.get_CrossHairPosY(1) }, new Tol(0.05));
		Assert.Equal(new[] { c.CrossHair1, c.CrossHair1 }, moved);
		b = Shot(c, "chart-crosshair-moved");
		int[] nv = Pix(c, 1, 7, 1);
		// After the move, the old vertical line at x = 5 is gone.
		Assert.Equal(new[] { TColor.clRed, TColor.clWhite }, new[] { Px(b, nv[0], nv[1]), Px(b, v[0], v[1]) });
	}

	[Fact]
	public void TextLabelsAreDrawnInTheirModesCopiedFromATemplateDraggedAndSwitchedOff()
	{
		var c = NewChart();
		c.SetRange(1, 0, 0, 10, 10);
		// AddTextLabel returns the new label's number, starting at 1. A last argument of 0 means
		// no template.
		Assert.Equal(1, c.AddTextLabel(100, 50, TColor.clBlue, "Box", 0));
		TTextLabel l1 = c.get_TextLabels(1);
		l1.Mode = TTxtLblMode.tlShadow;
		l1.ColorBkg = TColor.clYellow;
		l1.ShadowDx = l1.ShadowDy = 4;
		l1.ColorShadow = TColor.clNavy;
		// Template 1 passes on label 1's mode and background, while colour and caption come from
		// the arguments.
		Assert.Equal(2, c.AddTextLabel(5, 2, TColor.clRed, "Copy", 1));
		TTextLabel l2 = c.get_TextLabels(2);
		Assert.Equal(new object[] { TTxtLblMode.tlShadow, TColor.clYellow, TColor.clRed, "Copy" }, new object[] { l2.Mode, l2.ColorBkg, l2.Font.Color, l2.Caption });
		l2.AttachToData = TTxtLblAttachMode.tlamBoth;
		l2.Mode = TTxtLblMode.tlUnderline;
		l2.Transparent = true;
		l2.ColorBorder = TColor.clGreen;
		var b = Shot(c, "chart-labels");
		TRect r1 = c.FLabelRects[0], r2 = c.FLabelRects[1];
		int[] p2 = Pix(c, 1, 5, 2);
		// A label attached to the data sits at the real point, with its rectangle centred
		// horizontally and its bottom on that point.
		Assert.Equal(new double[] { p2[0], p2[1] }, new double[] { (r2.Left + r2.Right) / 2, r2.Bottom }, new Tol(1));
		// Label 1 has a yellow fill, a black border at its corner and a navy shadow 4 pixels
		// beyond its corner. Label 2 has a green underline and, being transparent, a white top
		// edge.
		Assert.Equal(new[] { TColor.clYellow, TColor.clBlack, TColor.clNavy, TColor.clGreen, TColor.clWhite },
			new[] { Px(b, r1.Left + 1, r1.Top + 1), Px(b, r1.Left, r1.Top), Px(b, r1.Right + 2, r1.Bottom + 2), Px(b, r2.Left + 1, r2.Bottom - 1), Px(b, r2.Left + 1, r2.Top) });
		Assert.True(Ink(b, r1.Left + 2, r1.Top + 2, r1.Right - 2, r1.Bottom - 2, TColor.clYellow) > 5);
		var moved = new List<TTextLabel>();
		c.OnTextLabelMove += (s, l) => moved.Add(l);
		c.MouseAction = TMouseActMode.maDragLabel;
		Drag(c, new[] { r1.Left + 2, r1.Top + 2 }, new[] { r1.Left + 32, r1.Top + 12 });
		// Label 1 is placed in pixels, so the 30 by 10 drag moves it from (100,50) to (130,60),
		// with one move event per mouse move.
		Assert.Equal(new[] { 130.0, 60 }, new[] { l1.PosX, l1.PosY });
		Assert.Equal(new[] { l1, l1 }, moved);
		// Label 2 is dragged by the pixel offset between real points (5,2) and (6,3), so its real
		// position becomes (6,3).
		Drag(c, new[] { (r2.Left + r2.Right) / 2, r2.Top + 2 }, new[] { Pix(c, 1, 6, 3)[0], r2.Top + 2 + Pix(c, 1, 6, 3)[1] - p2[1] });
		Assert.Equal(new[] { 6.0, 3 }, new[] { l2.PosX, l2.PosY }, new Tol(0.05));
		c.AllTextLabelsOff();
		b = Shot(c, "chart-labels-off");
		// With all labels off, the plot interior shows no ink.
		Assert.Equal(0, Ink(b, 60, 17, 288, 166, TColor.clWhite));
	}

	[Fact]
	public void ItemsAreCountedReadChangedRemovedFoundMarkedRescaledRecolouredHiddenAndShared()
	{
		var c = NewChart();
		c.SetRange(1, 0, 0, 10, 10);
		c.MoveTo(1, 1);
		c.DrawTo(2, 2);
		// Items are numbered from 1: 1 MoveTo, 2 DrawTo, 3 and 4 the class-3 marks at (5,5) and
		// (8,8), 5 the line at y = 9.
		c.ClassDefault = 3;
		c.MarkAt(5, 5, 7);
		c.MarkAt(8, 8, 7);
		c.ClassDefault = 0;
		c.Line(0, 9, 4, 9);
		Assert.Equal(new object[] { 5, 2, 4, TrcItem.tkMoveTo, TrcItem.tkLine }, new object[] { c.NumItems, c.get_ItemCount(TrcItem.tkMarkAt), c.get_ItemCount(TrcItem.tkNotMoveTo), c.TypeOfFirstItem, c.TypeOfLastItem });
		// The returned item is changed and then written back with SetItemParams. The mark at (5,5)
		// becomes (5,6).
		TrcChartItem it = c.GetItemParams(3);
		Assert.Equal(new object[] { TrcItem.tkMarkAt, 5.0, (byte)3, (byte)1 }, new object[] { it.Element, it.x, it.ItemClass, it.Layer });
		it.y = 6;
		c.SetItemParams(3, it);
		double d = 0;
		// The nearest class-3 mark to (5,7) is item 3 at (5,6), at distance 1.
		Assert.Equal(3, c.FindNearestItemReal(5, 7, TrcItem.tkMarkAt, 3, ref d));
		Assert.Equal(1, d, 9);
		Assert.Equal(5, c.FindNearestItemScreen(2, 9.1, TrcItem.tkEverything, 0, ref d));
		// The screen search reports distance in pixels: the vertical pixel gap between y = 9 and y
		// = 9.1.
		Assert.Equal(Pix(c, 1, 0, 9)[1] - Pix(c, 1, 0, 9.1)[1], d, 9);
		Assert.Equal(0, c.FindNearestItemReal(5, 7, TrcItem.tkText, 3, ref d));
		// Only item 3 at (5,6) lies in the window 4..7. The mark at (8,8) is outside it.
		Assert.Equal(1, c.MarkItemsInWindow(4, 4, 7, 7, TrcItem.tkMarkAt, 3));
		// Only the marked item moves: x*1+1 and y*1-1 take (5,6) to (6,5). ScaleItem then halves
		// item 4, from (8,8) to (4,4).
		c.ScaleSelectedItems(1, 1, 1, -1, 3);
		c.ScaleItem(4, 0.5, 0, 0.5, 0);
		Assert.Equal(new[] { 6.0, 5, 4, 4 }, new[] { c.GetItemParams(3).x, c.GetItemParams(3).y, c.GetItemParams(4).x, c.GetItemParams(4).y });
		c.DataColor = TColor.clBlack;
		c.NewColorOfClassItems(TColor.clRed, 3);
		c.ShowGraf();
		var b = Shot(c, "chart-itemlist");
		int[] m1 = Pix(c, 1, 6, 5), m2 = Pix(c, 1, 4, 4), ln = Pix(c, 1, 3, 9);
		Assert.Equal(new[] { TColor.clRed, TColor.clRed, TColor.clBlack }, new[] { Px(b, m1[0], m1[1]), Px(b, m2[0], m2[1]), Px(b, ln[0], ln[1]) });
		// Hiding class 3 removes the marks from this chart. The second chart draws the same items
		// through UseDataOf and still shows them in red.
		c.set_ClassVisible(3, false);
		c.set_LayerVisible(1, true);
		var other = NewChart();
		other.SetRange(1, 0, 0, 10, 10);
		other.UseDataOf = c;
		b = Shot(c, "chart-hidden");
		var ob = Shot(other, "chart-usedataof");
		Assert.Equal(new[] { TColor.clWhite, TColor.clBlack, TColor.clRed, TColor.clBlack }, new[] { Px(b, m1[0], m1[1]), Px(b, ln[0], ln[1]), Px(ob, m1[0], m1[1]), Px(ob, ln[0], ln[1]) });
		c.set_LayerVisible(1, false);
		Assert.Equal(TColor.clWhite, Px(Shot(c, "chart-layerhidden"), ln[0], ln[1]));
		// Two class-3 items are removed, and the remaining three go through first, last and item
		// 1, leaving none. Removing from the empty list throws.
		Assert.Equal(2, c.RemoveItemsByClass(3));
		c.RemoveFirstItem();
		c.RemoveLastItem();
		c.RemoveItem(1);
		Assert.Equal(0, c.NumItems);
		Assert.Throws<EEvsaDexError>(() => c.RemoveItem(1));
	}

	[Fact]
	public void TRChartRaisesTheControlEventsItRepublishesFromItsWindow()
	{
		var c = NewChart();
		var log = new List<string>();
		c.OnClick += s => log.Add("click");
		c.OnDblClick += s => log.Add("dbl");
		c.OnMouseDown += (s, b, sh, x, y) => log.Add("down " + x + "," + y);
		c.OnMouseMove += (s, sh, x, y) => log.Add("move");
		c.OnMouseUp += (s, b, sh, x, y) => log.Add("up");
		c.OnMouseEnter += s => log.Add("enter");
		c.OnMouseLeave += s => log.Add("leave");
		c.OnKeyDown += (object s, ref ushort k, TShiftState sh) => log.Add("key " + k);
		c.OnKeyUp += (object s, ref ushort k, TShiftState sh) => log.Add("keyup");
		c.OnKeyPress += (object s, ref char k) => log.Add("press " + k);
		c.OnCanResize += (object s, ref int w, ref int h, ref bool r) => { log.Add("canresize " + w); r = w < 400; };
		c.OnResize += s => log.Add("resize");
		c.OnStartDrag += (object s, ref TDragObject o) => log.Add("startdrag");
		c.OnDragOver += (object s, object src, int x, int y, TDragState st, ref bool a) => a = true;
		c.OnDragDrop += (s, src, x, y) => log.Add("drop " + x);
		c.OnEndDrag += (s, t, x, y) => log.Add("enddrag");
		// Mouse enter and leave are raised through the window's protected WinForms handlers by
		// reflection.
		var raise = typeof(WF.Control).GetMethod("OnMouseEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		raise.Invoke(c.Window, new object[] { EventArgs.Empty });
		c.WMMouseDown(M(20, 30));
		c.WMMouseMove(M(21, 30));
		c.WMMouseUp(M(21, 30));
		// A press with a click count of 2 raises OnDblClick before OnMouseDown. Each release
		// raises OnClick before OnMouseUp.
		c.WMMouseDown(new WF.MouseEventArgs(WF.MouseButtons.Left, 2, 21, 30, 0));
		c.WMMouseUp(M(21, 30));
		typeof(WF.Control).GetMethod("OnMouseLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c.Window, new object[] { EventArgs.Empty });
		c.WMKeyDown(new WF.KeyEventArgs(WF.Keys.A));
		c.WMChar(new WF.KeyPressEventArgs('a'));
		c.WMKeyUp(new WF.KeyEventArgs(WF.Keys.A));
		c.SetBounds(0, 0, 310, 200);
		// OnCanResize allows only widths below 400, so the 500-wide request is refused without a
		// resize event and the width stays 310.
		c.SetBounds(0, 0, 500, 200);
		// With automatic drag, a press and move start a drag. The drag-over handler accepts it, so
		// the release raises drop at x = 40 and then end drag.
		c.DragMode = TDragMode.dmAutomatic;
		c.WMMouseDown(M(20, 30));
		c.WMMouseMove(M(40, 30));
		c.WMMouseUp(M(40, 30));
		Assert.Equal(new[] { "enter", "down 20,30", "move", "click", "up", "dbl", "down 21,30", "click", "up", "leave", "key 65", "press a", "keyup",
			"canresize 310", "resize", "canresize 500", "startdrag", "drop 40", "enddrag" }, log);
		Assert.Equal(310, c.Width);
	}
}
