/*
 * Builds TSmithChart controls on visible forms, captures them as bitmaps and checks pixels at
 * points of the reflection plane, which R2M maps to screen positions. The tests cover the painted
 * diagram at two sizes and the conversion between normalized impedance and reflection coefficient
 * both ways. They also cover ranges, drawn items and the cross hair, and creating other chart
 * classes through their class references.
 */
using System;
using System.Drawing;
using System.Linq;
using Borland.Vcl;
using BelsaRel;
using EvsaDex;
using Xunit;
using WF = System.Windows.Forms;

public class SmithChartTests
{
	internal static TSmithChart Smith(int w, int h)
	{
		var c = new TSmithChart(null) { Parent = new TForm(null) };
		c.SetBounds(0, 0, w, h);
		c.Parent.Visible = true;
		// DoEvents runs the queued window messages, so the chart has painted before it is
		// captured.
		WF.Application.DoEvents();
		return c;
	}

	static Bitmap Shot(TSmithChart c, string png)
	{
		Bitmap b = ChartExportTests.Shot(c);
		b.Save("/tmp/" + png + ".png");
		return b;
	}

	// How many pixels within d of the point (ReflReal, ReflImag) have colour k (or, for text,
	// one whose channels differ from k's by tol in all).
	static int Near(TSmithChart c, Bitmap b, double re, double im, int d, TColor k, int tol = 0)
	{
		int x = 0, y = 0, n = 0;
		Color e = ColorConv.ToColor(k);
		c.R2M(re, im, ref x, ref y);
		for (int i = x - d; i <= x + d; i++)
			for (int j = y - d; j <= y + d; j++)
			{
				Color p = b.GetPixel(i, j);
				// tol bounds the sum of the three channel differences: 0 asks for the exact
				// colour, and 300 accepts any pixel whose R, G and B differences add up to 300 or
				// less.
				if (Math.Abs(p.R - e.R) + Math.Abs(p.G - e.G) + Math.Abs(p.B - e.B) <= tol)
					n++;
			}
		return n;
	}

	[Fact]
	public void PaintsUnitCircleResistanceCirclesReactanceArcsAndLabelsInTheGridColoursAtEachSize()
	{
		foreach (int size in new[] { 300, 700 })
		{
			var c = Smith(size + 60, size);
			Bitmap b = Shot(c, "smith-" + size);
			TColor dark = c.GridColorDark, light = c.GridColorLight, fill = c.DiagramColor;
			// unit circle, the circle r = 1, the arc x = 1, a light circle (r = 0.1), the fill
			Assert.True(Near(c, b, 0, -1, 1, dark) > 0);
			// The circle r = 1 has centre 0.5 and radius 0.5, so (0.5, -0.5) lies on it. The arc x
			// = 1 has centre (1, 1) and radius 1 and passes through (1 - √0.5, 1 - √0.5).
			Assert.True(Near(c, b, 0.5, -0.5, 1, dark) > 0);
			Assert.True(Near(c, b, 1 - Math.Sqrt(0.5), 1 - Math.Sqrt(0.5), 1, dark) > 0);
			// The circle r = 0.1 has centre 0.1 / 1.1 and radius 1 / 1.1. This point lies on it at
			// 150 degrees, because (√3 / 2)² + (1 / 2)² = 1.
			Assert.True(Near(c, b, 0.1 / 1.1 - 0.5 / 1.1 * Math.Sqrt(3), 0.5 / 1.1, 1, light) > 0);
			Assert.True(Near(c, b, -0.5, -0.3, 3, fill) > 0);
			// (-1.1, 1.1) lies outside the unit circle, where the diagram fill stops.
			Assert.Equal(0, Near(c, b, -1.1, 1.1, 3, fill));
			// labels: "1" at the top; "0.3" on the real axis only on the larger chart
			Assert.True(Near(c, b, 0, 1.05, 8, TColor.clBlack, 300) > 0);
			// The circle r = 0.3 crosses the real axis at (r - 1) / (r + 1) = -0.7 / 1.3.
			Assert.Equal(size > 500, Near(c, b, -0.7 / 1.3, 0, 2, TColor.clBlack, 300) > 0);
		}
	}

	[Fact]
	public void ImpedanceAndReflectionConvertBothWays()
	{
		var c = new TSmithChart(null);
		// z = 1 maps to reflection 0, and a purely real z keeps the imaginary part at 0.
		Assert.Equal(new[] { 0.0, 0.0, 0.0 }, new[] { c.CalcReflectionReal(1, 0), c.CalcReflectionImag(1, 0), c.CalcReflectionImag(3, 0) });
		// z = 0.5 - 2j: (z - 1) / (z + 1) = 0.52 - 0.64j
		double re = c.CalcReflectionReal(0.5, -2), im = c.CalcReflectionImag(0.5, -2);
		Assert.Equal(0.52, re, 12);
		Assert.Equal(-0.64, im, 12);
		Assert.Equal(0.5, c.CalcResistance(re, im), 12);
		Assert.Equal(-2, c.CalcReactance(re, im), 12);
		Assert.Equal(new[] { 1.0, 0.0 }, new[] { c.CalcResistance(0, 0), c.CalcReactance(0, 0) });
		// At reflection 1 the formula would divide by zero, and both results come back as
		// double.MaxValue.
		Assert.Equal(new[] { double.MaxValue, double.MaxValue }, new[] { c.CalcResistance(1, 0), c.CalcReactance(1, 0) });
	}

	[Fact]
	public void ItemsRangesAndTheSingleCrossHairWorkInTheReflectionPlane()
	{
		var c = Smith(360, 300);
		c.RangeYHigh = 2;
		Assert.Equal(2, c.RangeYHigh, 9);
		// Setting one range limit adjusts the others so that the x and y spans keep a fixed ratio.
		Assert.Equal(299.0 / 251, (c.RangeXHigh - c.RangeXLow) / (c.RangeYHigh - c.RangeYLow), 9);
		c.CenterChart();
		// CenterChart makes both ranges symmetric about 0.
		Assert.Equal(new[] { -c.RangeXHigh, -c.RangeYHigh }, new[] { c.RangeXLow, c.RangeYLow });
		c.RangeXLow = -1.5;
		c.RangeXHigh = 1.5;
		c.RangeYLow = -1.5;
		c.DataColor = TColor.clRed;
		c.Line(-0.5, -0.5, 0.5, 0.5);
		c.ShowGraf();
		var ch = new TCrossHair { PosX = 0.2, PosY = -0.6, Color = TColor.clLime, Mode = TCrossHMode.chBoth, LineWid = 1 };
		c.CrossHair = ch;
		// The chart stores a copy of the assigned cross hair: another object with the same
		// position and colour.
		Assert.NotSame(ch, c.CrossHair);
		Assert.Equal(new[] { 0.2, -0.6 }, new[] { c.CrossHairPosX, c.CrossHairPosY });
		Assert.Equal(TColor.clLime, c.CrossHair.Color);
		Bitmap b = Shot(c, "smith-items");
		Assert.True(Near(c, b, 0.25, 0.25, 1, TColor.clRed) > 0);
		Assert.True(Near(c, b, 0.2, 0.9, 1, TColor.clLime) > 0);
		// In mode chBoth, one vertical and one horizontal line run through (0.2, -0.6), so (0.2,
		// 0.9) and (-0.9, -0.6) are lime.
		Assert.True(Near(c, b, -0.9, -0.6, 1, TColor.clLime) > 0);
		c.AutoRange(0);
		// AutoRange fits the ranges to the one line drawn from -0.5 to 0.5, at least in one
		// direction.
		Assert.True(c.RangeXLow >= -0.51 && c.RangeXHigh <= 0.51 || c.RangeYLow >= -0.51 && c.RangeYHigh <= 0.51);
	}

	[Fact]
	public void ChartClassesAreCreatedThroughTheirClassReferencesAndThePlotsDrawAsCharts()
	{
		var form = new TForm(null);
		form.SetBounds(0, 0, 320, 240);
		object[] made =
		{
			TContourPlot.MetaTContourPlot.Instance.CreateInstance(form),
			EvdaRix.TBoxPlot.MetaTBoxPlot.Instance.CreateInstance(form),
			TalleRel.TPlot3D.MetaTPlot3D.Instance.CreateInstance(form),
			MideVio.TScale.MetaTScale.Instance.CreateInstance(form),
			DorbeRix.TColorScale.MetaTColorScale.Instance.CreateInstance(form),
			CyvaLia.TScaleGauge.MetaTScaleGauge.Instance.CreateInstance(form)
		};
		Assert.Equal(new[] { typeof(TContourPlot), typeof(EvdaRix.TBoxPlot), typeof(TalleRel.TPlot3D), typeof(MideVio.TScale), typeof(DorbeRix.TColorScale), typeof(CyvaLia.TScaleGauge) },
			made.Select(o => o.GetType()));
		// Creating with the form as owner registers each of the six instances among its
		// components.
		Assert.Equal(6, TComponentHelper.get_ComponentCount(form));
		form.Visible = true;
		foreach (TCustomRChart p in made.Take(2))
		{
			p.Parent = form;
			p.SetBounds(0, 0, 300, 200);
			WF.Application.DoEvents();
			Bitmap b = ChartExportTests.Shot(p);
			// The first two instances are charts, and both paint the same two sample pixels black
			// and white once parented, sized and given time to draw.
			Assert.Equal(new[] { TColor.clBlack, TColor.clWhite }, new[] { ColorConv.FromColor(b.GetPixel(49, 100)), ColorConv.FromColor(b.GetPixel(100, 100)) });
		}
	}
}
