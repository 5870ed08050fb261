/*
 * Smith chart control built on TCustomRChart. Its data coordinates are the real and imaginary
 * parts of a reflection coefficient, and R2M/M2R map them to pixels through scale 1. Paint builds
 * each frame in bitmaps: the chart frame, then the grid from InitGraf, then the data items.
 * InitGraf draws the unit circle, the constant-resistance circles and the constant-reactance arcs
 * from the EvsaDex tables, and labels them more densely the larger the circle is on screen.
 * CalcReflection*, CalcResistance and CalcReactance convert between normalized impedance and
 * reflection coefficient. Most other members forward to the base class, passing scale 1 where the
 * base expects a scale number.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SDL_genfunc;
using BelsaRel;
using SDL_univconst;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EvsaDex
{
	[Borland.Delphi.TUnitNameAttribute("EvsaDex")]
	public partial class TSmithChart:TCustomRChart
 {
		/// <summary>
		/// Bit masks tested against the integer value of ComponentState. csLoading blocks drawing
		/// while the component is being loaded, and csDesigning allows drawing of a hidden control
		/// at design time.
		/// </summary>
		private const int csLoading = 1;
		private const int csDesigning = 16;
		/// <summary>
		/// Pen colors for the ordinary and the emphasized grid lines; InitGraf picks one of them
		/// for each table index.
		/// </summary>
		internal Borland.Vcl.TColor FGridColLight;
		internal Borland.Vcl.TColor FGridColDark;
		/// <summary>
		/// Fill color of the unit circle. It is also the label background for the resistance values
		/// on the real axis.
		/// </summary>
		internal Borland.Vcl.TColor FDiagramColor;
		/// <summary>
		/// The three color setters repaint only when the value actually changes, so assigning the
		/// same color again does not redraw.
		/// </summary>
		internal void  SetGridColLight(Borland.Vcl.TColor value)
		{
			if (value != FGridColLight)
			{
				FGridColLight = value;
				Paint();
			}
		}
		internal void  SetGridColDark(Borland.Vcl.TColor value)
		{
			if (value != FGridColDark)
			{
				FGridColDark = value;
				Paint();
			}
		}
		/// <summary>
		/// Only the first crosshair of the base class's array is used; every crosshair accessor in
		/// this class goes to index 0.
		/// </summary>
		internal TCrossHair GetCrossHair()
		{
			return FCrossHair[0];
		}
		internal double GetCrossHairPosX()
		{
			return FCrossHair[0].PosX;
		}
		internal void  SetCrossHairPosX(double value)
		{
			FCrossHair[0].PosX = value;
		}
		internal double GetCrossHairPosY()
		{
			return FCrossHair[0].PosY;
		}
		internal void  SetCrossHairPosY(double value)
		{
			FCrossHair[0].PosY = value;
		}
		/// <summary>
		/// Assign copies the settings of x into the existing crosshair instead of storing x itself.
		/// Unlike the color setters, this repaints only when AutoRedraw is on or the control is in
		/// design mode.
		/// </summary>
		internal void  SetCrossHair(TCrossHair x)
		{
			FCrossHair[0].Assign(x);
			if (FAutoRedraw || ((int) Borland.Vcl.TComponentHelper.get_ComponentState(this) & csDesigning) != 0)
			{
				Paint();
			}
		}
		internal void  SetDiagramColor(Borland.Vcl.TColor value)
		{
			if (value != FDiagramColor)
			{
				FDiagramColor = value;
				Paint();
			}
		}
		/// <summary>
		/// The range getters read the first scale of each axis from FScalePropsX and FScalePropsY.
		/// </summary>
		internal double GetRangeLowX()
		{
			return FScalePropsX[0].RangeLow;
		}
		internal double GetRangeLowY()
		{
			return FScalePropsY[0].RangeLow;
		}
		internal double GetRangeHighX()
		{
			return FScalePropsX[0].RangeHigh;
		}
		internal double GetRangeHighY()
		{
			return FScalePropsY[0].RangeHigh;
		}
		/// <summary>
		/// Each range setter sets the FSuppressPaint field directly, so any Paint call made while
		/// one bound is changed and Isometric is applied again returns early. The flag is then
		/// cleared through the SuppressPaint property rather than the field, so the base class
		/// setter runs once after both changes.
		/// </summary>
		internal void  SetRangeLowX(double value)
		{
			FSuppressPaint = true;
			Scale1X.RangeLow = value;
			Isometric = true;
			SuppressPaint = false;
		}
		internal void  SetRangeHighX(double value)
		{
			FSuppressPaint = true;
			Scale1X.RangeHigh = value;
			Isometric = true;
			SuppressPaint = false;
		}
		internal void  SetRangeLowY(double value)
		{
			FSuppressPaint = true;
			Scale1Y.RangeLow = value;
			Isometric = true;
			SuppressPaint = false;
		}
		internal void  SetRangeHighY(double value)
		{
			FSuppressPaint = true;
			Scale1Y.RangeHigh = value;
			Isometric = true;
			SuppressPaint = false;
		}

		/// <summary>
		/// Painting stays blocked until the window handle exists; FSuppressPaint is cleared only
		/// after base.CreateWnd returns.
		/// </summary>
		protected internal override void  CreateWnd()
		{
			base.CreateWnd();
			FSuppressPaint = false;
		}

		/// <summary>
		/// Redraws in layers. The chart frame goes into ChartBmp, the Smith grid into GrafBmp at
		/// offset 0,0, and the data items on top of the grid in the same bitmap; then GrafBmp is
		/// copied into ChartBmp and DrawFinish completes the output. A hidden control is drawn only
		/// at design time, and nothing is drawn while loading or while FSuppressPaint is set.
		/// </summary>
		protected internal override void  Paint()
		{
			if (Visible || ((int) Borland.Vcl.TComponentHelper.get_ComponentState(this) & csDesigning) != 0)
			{
				if (((int) Borland.Vcl.TComponentHelper.get_ComponentState(this) & csLoading) == 0 && !FSuppressPaint)
				{
					ConstructChartBmp(ChartBmp.Canvas);
					InitGraf(GrafBmp.Canvas, 0, 0);
					ConstructDataBmp(GrafBmp.Canvas, 0, 0, false, 0);
					// GrafBmp's origin sits at pixel (RcLRim, RcTRim) of the chart, which is why
					// InitGraf subtracts those rims from every R2M result.
					ChartBmp.Canvas.Draw(RcLRim, RcTRim, GrafBmp);
					DrawFinish(0, 0, ChartBmp);
				}
			}
		}

		/// <summary>
		/// Draws the grid onto cv, shifted by PosX/PosY, so the same code can target GrafBmp or
		/// another canvas such as the printer's. R2M returns whole-control pixels, and subtracting
		/// RcLRim and RcTRim makes them relative to the plotting area. The order is fixed: the
		/// filled unit circle first, then the resistance circles, then the reactance arcs with
		/// their labels, and last the resistance labels on the real axis, which cover the lines
		/// beneath them.
		/// </summary>
		protected internal override void  InitGraf(Borland.Vcl.TCanvas cv, int PosX, int PosY)
		{
			int xarc1 = 0, yarc1 = 0, xarc2 = 0, yarc2 = 0, xarc_0 = 0, yarc_0 = 0, xarc_1 = 0, yarc_1 = 0, xc = 0, yc = 0, i = 0, zrank = 0;
			double center = 0, semabs = 0, r = 0, r0 = 0, r1 = 0, factor = 0;
			string txt = "";
			base.InitGraf(cv, PosX, PosY);
			cv.Pen.Color = FGridColDark;
			cv.Brush.Style = Borland.Vcl.TBrushStyle.bsSolid;
			cv.Brush.Color = FDiagramColor;
			cv.Font = Font;
			// xc, yc is the pixel of reflection 0, the chart center. The label offsets below are
			// measured as directions from this point.
			R2M(0, 0, ref xc, ref yc);
			R2M(- 1, - 1, ref xarc1, ref yarc1);
			R2M(1, 1, ref xarc2, ref yarc2);
			// A bounding box from (-1,-1) to (1,1) gives the unit circle |Γ| = 1, filled with the
			// diagram color. The line drawn next is the real axis across it.
			cv.Ellipse(xarc1 - RcLRim + PosX, yarc1 - RcTRim + PosY, xarc2 - RcLRim + PosX, yarc2 - RcTRim + PosY);
			cv.MoveTo(xarc1 - RcLRim + PosX, yc - RcTRim + PosY);
			cv.LineTo(xarc2 - RcLRim + PosX, yc - RcTRim + PosY);

			// zrank grows with the circle's pixel diameter and limits how many tiers of labels are
			// printed. It starts at 1 and gains one tier past each of 300, 500, 750 and 900
			// pixels, so a 600-pixel circle gets 3 and anything over 900 gets 5. A label at index
			// i is drawn only when zRank[i] <= zrank.
			zrank = 1;
			if (xarc2 - xarc1 > 300)
				zrank = zrank + 1;
			if (xarc2 - xarc1 > 500)
				zrank = zrank + 1;
			if (xarc2 - xarc1 > 750)
				zrank = zrank + 1;
			if (xarc2 - xarc1 > 900)
				zrank = zrank + 1;
			// A clear brush makes the reactance labels below transparent, because TextOut takes
			// its background from the canvas brush.
			cv.Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
//draw arcs of constant resistance =============================================
			i = 0;
			do
			{
				// These seven indices are drawn with the dark pen and all others with the light
				// one; the reactance loop uses the same list.
				if (i == 0 || i == 2 || i == 5 || i == 10 || i == 13 || i == 18 || i == 19)
					cv.Pen.Color = FGridColDark;
				else
					cv.Pen.Color = FGridColLight;
				// The constant-resistance circle for normalized r has its center at r/(1+r) on the
				// real axis and a radius of 1/(1+r). For r = 1 that is center 0.5 and radius 0.5,
				// so the circle passes through Γ = 0 and Γ = 1.
				r = EvsaDex.Units.EvsaDex.SLines[i];
				r0 = r / (1 + r);
				r1 = 1 / (1 + r);
				R2M(r0 - r1, - r1, ref xarc1, ref yarc1);
				R2M(r0 + r1, r1, ref xarc2, ref yarc2);
				// GDI uses the arc's endpoints only as directions of rays from the ellipse's
				// center. Points at unit distance and at angles ±RArcs[i] are therefore enough,
				// and the circle is drawn only between those two rays.
				R2M(r0 + Borland.Delphi.Units.System.Cos(EvsaDex.Units.EvsaDex.RArcs[i]), - Borland.Delphi.Units.System.Sin(EvsaDex.Units.EvsaDex.RArcs[i]), ref xarc_0, ref yarc_0);
				R2M(r0 + Borland.Delphi.Units.System.Cos(EvsaDex.Units.EvsaDex.RArcs[i]), Borland.Delphi.Units.System.Sin(EvsaDex.Units.EvsaDex.RArcs[i]), ref xarc_1, ref yarc_1);
				// Endpoint 1 is passed as the start and endpoint 0 as the end; swapping them would
				// draw the other part of the circle.
				cv.Arc(xarc1 - RcLRim + PosX, yarc1 - RcTRim + PosY, xarc2 - RcLRim + PosX, yarc2 - RcTRim + PosY, xarc_1 - RcLRim + PosX, yarc_1 - RcTRim + PosY, xarc_0 - RcLRim + PosX, yarc_0 - RcTRim + PosY);
				i++;
			}
			while (i != 20);
//arcs of constant reactance and their annotations ==================
//Note: to avoid renormalization in printer DC, some canvas properties must explicitly be set
			if (object.Equals(cv, Borland.Vcl.Units.Printers.Printer().Canvas))
			{
				// The font size is assigned while the font still carries the screen resolution,
				// and only after that is the printer's vertical resolution (LOGPIXELSY) stored in
				// it.
				cv.Font.PixelsPerInch = Borland.Vcl.Units.Forms.Screen.PixelsPerInch;
				cv.Font.Size = Font.Size;
				cv.Font.PixelsPerInch = Borland.Vcl.Units.Windows.GetDeviceCaps(Borland.Vcl.Units.Printers.Printer().Handle, Borland.Vcl.Units.Windows.LOGPIXELSY);
			}
			// Starts at index 1. The center and the radius are 1/r, so every table entry used in
			// this loop must be nonzero.
			i = 1;
			do
			{
				if (i == 0 || i == 2 || i == 5 || i == 10 || i == 13 || i == 18 || i == 19)
					cv.Pen.Color = FGridColDark;
				else
					cv.Pen.Color = FGridColLight;
				r = EvsaDex.Units.EvsaDex.SLines[i];
				// The constant-reactance circle for normalized x has its center at (1, 1/x) and a
				// radius of 1/x. This box is for the arc above the real axis, and the mirrored arc
				// for -x follows below. For x = 1 the box runs from (0,0) to (2,2).
				semabs = 1 / r;
				center = 1 / r;
				R2M(1 - center, 0, ref xarc1, ref yarc1);
				R2M(1 + center, semabs + center, ref xarc2, ref yarc2);
				// The point where the arc meets the unit circle is Γ = (jx-1)/(jx+1), written with
				// c = 1/x as ((1-c²)/(1+c²), 2c/(1+c²)). For x = 1 this is (0, 1).
				R2M((1 - center * center) / (1 + center * center), (2 * center) / (1 + center * center), ref xarc_1, ref yarc_1);
				// Arc uses only the direction of (XArcs[i], 0) from the arc's center, so this
				// table value sets where the arc stops.
				R2M(EvsaDex.Units.EvsaDex.XArcs[i], 0, ref xarc_0, ref yarc_0);
				cv.Arc(xarc1 - RcLRim + PosX, yarc1 - RcTRim + PosY, xarc2 - RcLRim + PosX, yarc2 - RcTRim + PosY, xarc_1 - RcLRim + PosX, yarc_1 - RcTRim + PosY, xarc_0 - RcLRim + PosX, yarc_0 - RcTRim + PosY);
				if (EvsaDex.Units.EvsaDex.zRank[i] <= zrank)
				{
					// The label is moved 10 pixels outward from the unit-circle point, along the
					// line from the chart center. For a vertical line y simply drops by 10.
					// Otherwise factor is the slope f, and the steps 10/sqrt(1+f²) and
					// 10/sqrt(1+1/f²) are the x and y parts of a 10-pixel move. With f = -1 both
					// parts are about 7.07 and round to 7. With f = 0, 1/(f*f) is infinite, so the
					// y step becomes 0.
					if (xarc_1 == xc)
						yarc_1 = yarc_1 - 10;
					else
					{
						factor = (yarc_1 - yc) / (double) (xarc_1 - xc);
						if (factor < 0)
						{
							xarc_1 = (int) System.Math.Round(xarc_1 + 10 / Borland.Delphi.Units.System.Sqrt(1 + factor * factor));
							yarc_1 = (int) System.Math.Round(yarc_1 - 10 / Borland.Delphi.Units.System.Sqrt(1 + 1 / (factor * factor)));
						}
						else
						{
							xarc_1 = (int) System.Math.Round(xarc_1 - 10 / Borland.Delphi.Units.System.Sqrt(1 + factor * factor));
							yarc_1 = (int) System.Math.Round(yarc_1 - 10 / Borland.Delphi.Units.System.Sqrt(1 + 1 / (factor * factor)));
						}
					}
						// The third argument to RCSpecStrf is 1 when r has a fractional part above
						// 0.01 and 0 otherwise. For example, 0.5 takes the first branch and 2.0
						// the second.
						if (System.Math.Abs(Borland.Delphi.Units.System.Frac(r)) > 0.01)
							txt = EvsaDex.Units.EvsaDex.RCSpecStrf(r, 1, 1);
						else
							txt = EvsaDex.Units.EvsaDex.RCSpecStrf(r, 1, 0);
						// Half the text width and half the text height are subtracted so the label
						// is centered on the shifted point.
						cv.TextOut(xarc_1 - RcLRim + PosX - cv.TextWidth(txt) / 2, yarc_1 - RcTRim + PosY - cv.TextHeight(txt) / 2, txt);
				}

				// Mirror image of the upper arc, for reactance -x: the box runs from (1-c, -2c) to
				// (1+c, 0). The two points swap their start and end roles, because mirroring about
				// the real axis reverses the arc's sweep direction.
				R2M(1 - center, - semabs - center, ref xarc1, ref yarc1);
				R2M(1 + center, 0, ref xarc2, ref yarc2);
				R2M((1 - center * center) / (1 + center * center), - 2 * center / (1 + center * center), ref xarc_0, ref yarc_0);
				R2M(EvsaDex.Units.EvsaDex.XArcs[i], 0, ref xarc_1, ref yarc_1);
				cv.Arc(xarc1 - RcLRim + PosX, yarc1 - RcTRim + PosY, xarc2 - RcLRim + PosX, yarc2 - RcTRim + PosY, xarc_1 - RcLRim + PosX, yarc_1 - RcTRim + PosY, xarc_0 - RcLRim + PosX, yarc_0 - RcTRim + PosY);

				// Same 10-pixel outward shift as above but with the y sign reversed, and the label
				// shows -r.
				if (EvsaDex.Units.EvsaDex.zRank[i] <= zrank)
				{
					if (xarc_0 == xc)
						yarc_0 = yarc_0 + 10;
					else
					{
						factor = (yarc_0 - yc) / (double) (xarc_0 - xc);
						if (factor < 0)
						{
							xarc_0 = (int) System.Math.Round(xarc_0 - 10 / Borland.Delphi.Units.System.Sqrt(1 + factor * factor));
							yarc_0 = (int) System.Math.Round(yarc_0 + 10 / Borland.Delphi.Units.System.Sqrt(1 + 1 / (factor * factor)));
						}
						else
						{
							xarc_0 = (int) System.Math.Round(xarc_0 + 10 / Borland.Delphi.Units.System.Sqrt(1 + factor * factor));
							yarc_0 = (int) System.Math.Round(yarc_0 + 10 / Borland.Delphi.Units.System.Sqrt(1 + 1 / (factor * factor)));
						}
					}
						if (System.Math.Abs(Borland.Delphi.Units.System.Frac(r)) > 0.01)
							txt = EvsaDex.Units.EvsaDex.RCSpecStrf(- r, 1, 1);
						else
							txt = EvsaDex.Units.EvsaDex.RCSpecStrf(- r, 1, 0);
						cv.TextOut(xarc_0 - RcLRim - cv.TextWidth(txt) / 2 + PosX, yarc_0 - RcTRim - cv.TextHeight(txt) / 2 + PosY, txt);
				}
				i++;
			}
			while (i != 20);
			// A solid brush in the diagram color gives the real-axis labels an opaque background,
			// so the axis line and the circles do not run through the text.
			cv.Brush.Color = FDiagramColor;
			cv.Brush.Style = Borland.Vcl.TBrushStyle.bsSolid;
//annotations of resistance along the real axis
			i = 0;
			do
			{
				r = EvsaDex.Units.EvsaDex.SLines[i];
				r0 = r / (1 + r);
				r1 = 1 / (1 + r);
				R2M(r0 - r1, - r1, ref xarc1, ref yarc1);
				if (EvsaDex.Units.EvsaDex.zRank[i] <= zrank)
				{
						if (System.Math.Abs(Borland.Delphi.Units.System.Frac(r)) > 0.01)
							txt = EvsaDex.Units.EvsaDex.RCSpecStrf(r, 1, 1);
						else
							txt = EvsaDex.Units.EvsaDex.RCSpecStrf(r, 1, 0);
						cv.TextOut(xarc1 - RcLRim + PosX - cv.TextWidth(txt) / 2, yc - RcTRim + PosY - cv.TextHeight(txt) / 2, txt);
				}
				i++;
			}
			while (i != 20);
		}

		/// <summary>
		/// Single-scale forms of the base conversions between pixels and reflection coordinates;
		/// both pass scale 1.
		/// </summary>
		public void  M2R(int xin, int yin, ref double ReflReal, ref double ReflImag)
		{
			M2R(1, xin, yin, ref ReflReal, ref ReflImag);
		}


		public void  R2M(double ReflReal, double ReflImag, ref int xout, ref int yout)
		{
			R2M(1, ReflReal, ReflImag, ref xout, ref yout);
		}
//constructor

//default values
		public TSmithChart(System.ComponentModel.Component AOwner):base(AOwner)
		{
			// Defaults: isometric axes, a point grid with zero spacing, the three grid colors, and
			// a range of ±1.2 on both axes, which leaves a margin of 0.2 around the unit circle.
			FIsometric = true;
			RcGridStyle = GridStyleType.gsPoints;
			RcGridDx = 0;
			RcGridDy = 0;
			FGridColLight = (Borland.Vcl.TColor) 14408667;
			FGridColDark = (Borland.Vcl.TColor) 10987431;
			FDiagramColor = (Borland.Vcl.TColor) 16312552;
			FScalePropsY[0].RangeHigh = 1.2;
			FScalePropsY[0].RangeLow = - 1.2;
			FScalePropsX[0].RangeHigh = 1.2;
			FScalePropsX[0].RangeLow = - 1.2;
			// The loop runs once, for sx = 2, and hides the second scale pair (index 1). The two
			// lines after it hide the first pair, so no axis scale is shown.
			for (int sx = 2; sx <= 2; sx++)
			{
				FScalePropsX[sx - 1].Visible = false;
				FScalePropsY[sx - 1].Visible = false;
			}
			FScalePropsX[0].Visible = false;
			FScalePropsY[0].Visible = false;
		}

//public methods
		public double CalcReflectionReal(double Resistance, double Reactance)
		{
			// Real part of Γ = (z-1)/(z+1) for z = R + jX, rewritten with d = 1/(1+R) as 1 -
			// 2/((1+R) + X²/(1+R)). For R = 1 and X = 1: d = 0.5, and the result is 1 - 2/(2 +
			// 0.5) = 0.2.
			double d = 1 / (1 + Resistance);
			return 1 - 2 / (1 / d + Reactance * Reactance * d);
		}

		public double CalcReflectionImag(double Resistance, double Reactance)
		{
			double result = 0.0;
			double d = 0;

			// The imaginary part is 2X/((1+R)² + X²). Zero reactance returns 0 at once, because
			// the formula divides by X. For R = 1 and X = 1 the result is 2/(1/0.25 + 1) = 0.4, so
			// together with the real part Γ = 0.2 + j0.4.
			if (Reactance == 0)
				result = 0;
			else
			{
				d = 1 / (1 + Resistance);
				result = 2 / (1 / Reactance / (d * d) + Reactance);
			}
			return result;
		}

		public double CalcResistance(double ReflectionReal, double ReflectionImag)
		{
			double result = 0.0;
			// Inverse mapping z = (1+Γ)/(1-Γ). After the real part is shifted by -1, d is |Γ-1|².
			// If d is 0 then Γ = 1, the impedance is unbounded, and uc_MaxReal is returned. For Γ
			// = 0.2 + j0.4 the shifted real part is -0.8, d = 0.8, and the result is -1 + 1.6/0.8
			// = 1.
			ReflectionReal = ReflectionReal - 1;
			var d = ReflectionReal * ReflectionReal + ReflectionImag * ReflectionImag;
			if (d == 0)
				result = SDL_univconst.Units.SDL_univconst.uc_MaxReal;
			else
				result = -1 - 2 * ReflectionReal / (ReflectionReal * ReflectionReal + ReflectionImag * ReflectionImag);
			return result;
		}

		public double CalcReactance(double ReflectionReal, double ReflectionImag)
		{
			double result = 0.0;
			// The reactance is 2·Im Γ / |Γ-1|², with the same guard for Γ = 1. For Γ = 0.2 + j0.4
			// this gives 0.8/0.8 = 1.
			ReflectionReal = ReflectionReal - 1;
			var d = ReflectionReal * ReflectionReal + ReflectionImag * ReflectionImag;
			if (d == 0)
				result = SDL_univconst.Units.SDL_univconst.uc_MaxReal;
			else
				result = 2 * ReflectionImag / d;
			return result;
		}

		/// <summary>
		/// This and the item and drawing helpers that follow pass their arguments to the base class
		/// unchanged.
		/// </summary>
		public void  ClearGraf()
		{
			base.ClearGraf();
		}

		public void  ShowGraf()
		{
			base.ShowGraf();
		}

		public void  ShowGrafNewOnly()
		{
			base.ShowGrafNewOnly();
		}

		public void  MarkAt(double x, double y, byte mk)
		{
			base.MarkAt(x, y, mk);
		}

		public void  DrawTo(double x, double y)
		{
			base.DrawTo(x, y);
		}

		public void  MoveTo(double x, double y)
		{
			base.MoveTo(x, y);
		}
//components published in delphi

		[Browsable(false)]
		public bool SuppressPaint
		{
			get
			{
				return base.SuppressPaint;
			}
			set
			{
				// The range setters clear their paint suppression through this setter.
				base.SuppressPaint = value;
			}
		}

		public void  SetRange([Borland.Delphi.Extended] double xLo, [Borland.Delphi.Extended] double yLo, [Borland.Delphi.Extended] double xHi, [Borland.Delphi.Extended] double yHi)
		{
			// Single-scale form: the four bounds are applied to scale 1.
			SetRange(1, xLo, yLo, xHi, yHi);
		}

		public void  AutoRange(double Margin)
		{
			base.AutoRange(1, Margin);
		}

		public void  AutoRange(double Margin, double MinRange)
		{
			// Like SetRange, AutoRange with a minimum range is applied to scale 1.
			AutoRange(1, Margin, MinRange);
		}

		public int  AddTextLabel(double PosX, double PosY, Borland.Vcl.TColor TxtColor, string Txt, int PropertyTemplate)
		{
			return base.AddTextLabel(PosX, PosY, TxtColor, Txt, PropertyTemplate);
		}

		public void  AllTextLabelsOff()
		{
			base.AllTextLabelsOff();
		}

		public void  CopyToClipboard(bool BlkWhite)
		{
			base.CopyToClipboard(BlkWhite);
		}

		public void  CopyToBitmap(Borland.Vcl.TBitmap ABitmap, bool BlkWhite)
		{
			base.CopyToBitmap(ABitmap, BlkWhite);
		}

		public void  CopyToBMP(string FName, bool BlkWhite)
		{
			base.CopyToBMP(FName, BlkWhite);
		}

		public void  CopyToOpenPrinter(ref int x, ref int y, double ScaleF, bool BlkWhite)
		{
			base.CopyToOpenPrinter(ref x, ref y, ScaleF, BlkWhite);
		}

		public void  PrintIt(double ScaleF, bool BlkWhite)
		{
			base.PrintIt(ScaleF, BlkWhite);
		}

		public void  CenterChart()
		{
			double xwidth, ywidth;

			// Keeps the current widths and centers both ranges on Γ = 0. For example, an x range
			// from -0.5 to 1.5 (width 2) becomes -1 to 1.
			xwidth = Scale1X.RangeHigh - Scale1X.RangeLow;
			ywidth = Scale1Y.RangeHigh - Scale1Y.RangeLow;
			SetRange(- xwidth / 2, - ywidth / 2, xwidth / 2, ywidth / 2);
		}

		/// <summary>
		/// Hidden from the designer; these read and write the position of the first crosshair.
		/// </summary>
		[Browsable(false)]
		public double CrossHairPosX
		{
			get
			{
				return GetCrossHairPosX();
			}
			set
			{
				SetCrossHairPosX(value);
			}
		}

		[Browsable(false)]
		public double CrossHairPosY
		{
			get
			{
				return GetCrossHairPosY();
			}
			set
			{
				SetCrossHairPosY(value);
			}
		}

		public void  CrossHairSetPos(double x, double y)
		{
			// The crosshair helpers pass 1 as the crosshair number to the base overloads.
			CrossHairSetPos(1, x, y);
		}

		public void  CrossHairSetup(Borland.Vcl.TColor chColor, TCrossHMode Mode, Borland.Vcl.TPenStyle LineType, int LineWidth)
		{
			CrossHairSetup(1, chColor, Mode, LineType, LineWidth);
		}

		[Browsable(false)]
		public int DataTag
		{
			get
			{
				return base.DataTag;
			}
			set
			{
				base.DataTag = value;
			}
		}

		/// <summary>
		/// Read-only; there is no setter.
		/// </summary>
		[Browsable(false)]
		public int NumItems
		{
			get
			{
				return base.NumItems;
			}
		}

		public void  Line(double x1, double y1, double x2, double y2)
		{
			base.Line(x1, y1, x2, y2);
		}

		public void  Rectangle(double x1, double y1, double x2, double y2)
		{
			base.Rectangle(x1, y1, x2, y2);
		}

		public void  RectangleRelPix(double centx, double centy, int dx, int dy)
		{
			base.RectangleRelPix(centx, centy, dx, dy);
		}

		public void  Ellipse(double cx, double cy, double HorizAxLeng, double VertAxLeng)
		{
			base.Ellipse(cx, cy, HorizAxLeng, VertAxLeng);
		}

		public void  Text(double refreal, double refimag, int size, string txt)
		{
			base.Text(refreal, refimag, size, txt);
		}

		public void  Text(double refreal, double refimag, int size, string txt, int dx, int dy, Borland.Vcl.TAlignment Alignment)
		{
			base.Text(refreal, refimag, size, txt, dx, dy, Alignment);
		}

		public void  RemoveLastItem()
		{
			base.RemoveLastItem();
		}

		public void  RemoveFirstItem()
		{
			base.RemoveFirstItem();
		}

		public void  RemoveItem(int Index)
		{
			base.RemoveItem(Index);
		}

		public int  RemoveItemsByClass(byte ClassNumber)
		{
			return base.RemoveItemsByClass(ClassNumber);
		}

		public void  FindMinMax(double RangeLoX, double RangeLoY, double RangeHiX, double RangeHiY, ref double MinX, ref double MinY, ref double MaxX, ref double MaxY)
		{
			// Forwards with scale 1; the results come back through the four ref parameters.
			FindMinMax(1, RangeLoX, RangeLoY, RangeHiX, RangeHiY, ref MinX, ref MinY, ref MaxX, ref MaxY);
		}

		public int get_ItemCount(TrcItem it)
		{
			return base.get_ItemCount(it);
		}

		public void  SetTextLabel(int Idx, double PosX, double PosY, Borland.Vcl.TColor TxtColor, string Txt, int PropertyTemplate)
		{
			base.SetTextLabel(Idx, PosX, PosY, TxtColor, Txt, PropertyTemplate);
		}

		public EvsaDex.TTextLabel get_TextLabels(int ix)
		{
			return base.get_TextLabels(ix);
		}

		public void  set_TextLabels(int ix, EvsaDex.TTextLabel value)
		{
			base.set_TextLabels(ix, value);
		}

		public int  MarkItemsInWindow(double ReflRealLow, double ReflImagLow, double ReflRealHigh, double ReflImagHigh, TrcItem ItemID, byte ClassNumber)
		{
			// The window bounds are given in reflection coordinates, and the base class's count is
			// returned unchanged.
			return base.MarkItemsInWindow(ReflRealLow, ReflImagLow, ReflRealHigh, ReflImagHigh, ItemID, ClassNumber);
		}

		public void  MarkAllItems(TrcItem ItemID, byte ClassNumber)
		{
			base.MarkAllItems(ItemID, ClassNumber);
		}

		public bool get_ClassVisible(byte cnum)
		{
			return base.get_ClassVisible(cnum);
		}

		public void  set_ClassVisible(byte cnum, bool value)
		{
			base.set_ClassVisible(cnum, value);
		}

		public void  NewColorOfClassItems(Borland.Vcl.TColor Newcol, byte ClassNumber)
		{
			base.NewColorOfClassItems(Newcol, ClassNumber);
		}

		/// <summary>
		/// Read-only views of FMousePosX and FMousePosY.
		/// </summary>
		[Browsable(false)]
		public double MousePosX
		{
			get
			{
				return FMousePosX;
			}
		}

		[Browsable(false)]
		public double MousePosY
		{
			get
			{
				return FMousePosY;
			}
		}

		/// <summary>
		/// The get_, set_ and stored_ methods expose the inherited property accessors under their
		/// own names.
		/// </summary>
		public Borland.Vcl.TFont get_Font()
		{
			return base.Font;
		}

		public void  set_Font(Borland.Vcl.TFont Value)
		{
			base.Font = Value;
		}

		public bool  stored_Font()
		{
			return base.stored_Font();
		}

		/// <summary>
		/// DefaultValue tells the designer which value it may treat as default; it does not assign
		/// that value.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(Borland.Vcl.TAlign.alNone)]
		public Borland.Vcl.TAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;
			}
		}

		public bool get_Visible()
		{
			return base.Visible;
		}

		public void  set_Visible(bool Value)
		{
			base.Visible = Value;
		}

		public bool  stored_Visible()
		{
			return base.stored_Visible();
		}

		public bool get_ShowHint()
		{
			return base.ShowHint;
		}

		public void  set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
		}

		public bool  stored_ShowHint()
		{
			return base.stored_ShowHint();
		}

		[Browsable(true)]
		public Borland.Vcl.TPopupMenu PopupMenu
		{
			get
			{
				return base.PopupMenu;
			}
			set
			{
				base.PopupMenu = value;
			}
		}

		public Borland.Vcl.TAnchors get_Anchors()
		{
			return base.Anchors;
		}

		public void  set_Anchors(Borland.Vcl.TAnchors Value)
		{
			base.Anchors = Value;
		}

		public bool  stored_Anchors()
		{
			return base.stored_Anchors();
		}

		[Browsable(true)]
		public Borland.Vcl.TSizeConstraints Constraints
		{
			get
			{
				return base.Constraints;
			}
			[param: In]
			set
			{
				base.Constraints = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(50)]
		public int MarginLeft
		{
			get
			{
				return base.MarginLeft;
			}
			set
			{
				base.MarginLeft = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(10)]
		public int MarginRight
		{
			get
			{
				return base.MarginRight;
			}
			set
			{
				base.MarginRight = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(16)]
		public int MarginTop
		{
			get
			{
				return base.MarginTop;
			}
			set
			{
				base.MarginTop = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(32)]
		public int MarginBottom
		{
			get
			{
				return base.MarginBottom;
			}
			set
			{
				base.MarginBottom = value;
			}
		}

		[Browsable(true)]
		public int AllocSize
		{
			get
			{
				return base.AllocSize;
			}
			set
			{
				base.AllocSize = value;
			}
		}

		[Browsable(true)]
		public bool AutoRedraw
		{
			get
			{
				return base.AutoRedraw;
			}
			set
			{
				base.AutoRedraw = value;
			}
		}

		[Browsable(true)]
		public byte ClassDefault
		{
			get
			{
				return base.ClassDefault;
			}
			set
			{
				base.ClassDefault = value;
			}
		}

		/// <summary>
		/// Colors with local fields go through SetGridColLight, SetGridColDark and SetDiagramColor
		/// and repaint on change; the other colors are kept by the base class.
		/// </summary>
		[Browsable(true)]
		public Borland.Vcl.TColor GridColorLight
		{
			get
			{
				return FGridColLight;
			}
			set
			{
				SetGridColLight(value);
			}
		}

		[Browsable(true)]
		public Borland.Vcl.TColor GridColorDark
		{
			get
			{
				return FGridColDark;
			}
			set
			{
				SetGridColDark(value);
			}
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public Borland.Vcl.TColor DataColor
		{
			get
			{
				return base.DataColor;
			}
			set
			{
				base.DataColor = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(TPenStyle.psSolid)]
		public Borland.Vcl.TPenStyle PenStyle
		{
			get
			{
				return base.PenStyle;
			}
			set
			{
				base.PenStyle = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(12632256)]
		public Borland.Vcl.TColor FillColor
		{
			get
			{
				return base.FillColor;
			}
			set
			{
				base.FillColor = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(16777215)]
		public Borland.Vcl.TColor ChartColor
		{
			get
			{
				return base.ChartColor;
			}
			set
			{
				base.ChartColor = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public Borland.Vcl.TColor ChartFrameColor
		{
			get
			{
				return base.ChartFrameColor;
			}
			set
			{
				base.ChartFrameColor = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(-16777201)]
		public Borland.Vcl.TColor WindColor
		{
			get
			{
				return base.WindColor;
			}
			set
			{
				base.WindColor = value;
			}
		}

		[Browsable(true)]
		public Borland.Vcl.TColor DiagramColor
		{
			get
			{
				return FDiagramColor;
			}
			set
			{
				SetDiagramColor(value);
			}
		}

		[Browsable(true)]
		[DefaultValue(1)]
		public byte LineWidth
		{
			get
			{
				return base.LineWidth;
			}
			set
			{
				base.LineWidth = value;
			}
		}

		/// <summary>
		/// Setting CrossHair copies the settings of the given object into the existing crosshair.
		/// </summary>
		[Browsable(true)]
		public TCrossHair CrossHair
		{
			get
			{
				return GetCrossHair();
			}
			set
			{
				SetCrossHair(value);
			}
		}

		[Browsable(true)]
		public string Caption
		{
			get
			{
				return base.Caption;
			}
			set
			{
				base.Caption = value;
			}
		}

		[Browsable(true)]
		public int CaptionPosX
		{
			get
			{
				return base.CaptionPosX;
			}
			set
			{
				base.CaptionPosX = value;
			}
		}

		[Browsable(true)]
		public int CaptionPosY
		{
			get
			{
				return base.CaptionPosY;
			}
			set
			{
				base.CaptionPosY = value;
			}
		}

		[Browsable(true)]
		public Borland.Vcl.TAlignment CaptionAlignment
		{
			get
			{
				return base.CaptionAlignment;
			}
			set
			{
				base.CaptionAlignment = value;
			}
		}

		[Browsable(true)]
		public TCaptionAnchorHoriz CaptionAnchorHoriz
		{
			get
			{
				return base.CaptionAnchorHoriz;
			}
			set
			{
				base.CaptionAnchorHoriz = value;
			}
		}

		[Browsable(true)]
		public TCaptionAnchorVert CaptionAnchorVert
		{
			get
			{
				return base.CaptionAnchorVert;
			}
			set
			{
				base.CaptionAnchorVert = value;
			}
		}

		/// <summary>
		/// Each range setter applies Isometric again after changing its bound.
		/// </summary>
		[Browsable(true)]
		public double RangeXLow
		{
			get
			{
				return GetRangeLowX();
			}
			set
			{
				SetRangeLowX(value);
			}
		}

		[Browsable(true)]
		public double RangeXHigh
		{
			get
			{
				return GetRangeHighX();
			}
			set
			{
				SetRangeHighX(value);
			}
		}

		[Browsable(true)]
		public double RangeYLow
		{
			get
			{
				return GetRangeLowY();
			}
			set
			{
				SetRangeLowY(value);
			}
		}

		[Browsable(true)]
		public double RangeYHigh
		{
			get
			{
				return GetRangeHighY();
			}
			set
			{
				SetRangeHighY(value);
			}
		}

		[Browsable(true)]
		public TMouseActMode MouseAction
		{
			get
			{
				return base.MouseAction;
			}
			set
			{
				base.MouseAction = value;
			}
		}

		[Browsable(true)]
		public bool MouseCursorFixed
		{
			get
			{
				return base.MouseCursorFixed;
			}
			set
			{
				base.MouseCursorFixed = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public int ShadowWidth
		{
			get
			{
				return base.ShadowWidth;
			}
			set
			{
				base.ShadowWidth = value;
			}
		}

		[Browsable(true)]
		public TShadowStyle ShadowStyle
		{
			get
			{
				return base.ShadowStyle;
			}
			set
			{
				base.ShadowStyle = value;
			}
		}

		[Browsable(true)]
		public Borland.Vcl.TColor ShadowColor
		{
			get
			{
				return base.ShadowColor;
			}
			set
			{
				base.ShadowColor = value;
			}
		}

		[Browsable(true)]
		public Borland.Vcl.TColor ShadowBakColor
		{
			get
			{
				return base.ShadowBakColor;
			}
			set
			{
				base.ShadowBakColor = value;
			}
		}

		[Browsable(true)]
		public Borland.Vcl.TFontStyles TextFontStyle
		{
			get
			{
				return base.TextFontStyle;
			}
			set
			{
				base.TextFontStyle = value;
			}
		}

		[Browsable(true)]
		public TTextBkg TextBkStyle
		{
			get
			{
				return base.TextBkStyle;
			}
			set
			{
				base.TextBkStyle = value;
			}
		}

		[Browsable(true)]
		public Borland.Vcl.TColor TextBkColor
		{
			get
			{
				return base.TextBkColor;
			}
			set
			{
				base.TextBkColor = value;
			}
		}

		[Browsable(true)]
		public Borland.Vcl.TAlignment TextAlignment
		{
			get
			{
				return base.TextAlignment;
			}
			set
			{
				base.TextAlignment = value;
			}
		}

		[Browsable(true)]
		public bool TransparentItems
		{
			get
			{
				return base.TransparentItems;
			}
			set
			{
				base.TransparentItems = value;
			}
		}

		/// <summary>
		/// Synchronized makes each accessor lock the chart instance while it runs, so these
		/// accessors never run at the same time on one chart.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnClick()
		{
			return base.get_OnClick();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnClick(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnClick(Value);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool  stored_OnClick()
		{
			return base.stored_OnClick();
		}

		/// <summary>
		/// add and remove pass the handler straight to the matching base event.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnClick += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnClick -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnDblClick()
		{
			return base.get_OnDblClick();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnDblClick(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnDblClick(Value);
		}

		public event Borland.Vcl.TNotifyEvent OnDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnDblClick += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDblClick -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseMoveEvent get_OnMouseMove()
		{
			return base.get_OnMouseMove();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnMouseMove(Borland.Vcl.TMouseMoveEvent Value)
		{
			base.set_OnMouseMove(Value);
		}

		public event Borland.Vcl.TMouseMoveEvent OnMouseMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseMove += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseMove -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseEvent get_OnMouseDown()
		{
			return base.get_OnMouseDown();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnMouseDown(Borland.Vcl.TMouseEvent Value)
		{
			base.set_OnMouseDown(Value);
		}

		public event Borland.Vcl.TMouseEvent OnMouseDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseDown += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseDown -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseEvent get_OnMouseUp()
		{
			return base.get_OnMouseUp();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnMouseUp(Borland.Vcl.TMouseEvent Value)
		{
			base.set_OnMouseUp(Value);
		}

		public event Borland.Vcl.TMouseEvent OnMouseUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseUp += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseUp -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public EvsaDex.TMouseMoveInChartEvent get_OnMouseMoveInChart()
		{
			return base.get_OnMouseMoveInChart();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnMouseMoveInChart(EvsaDex.TMouseMoveInChartEvent Value)
		{
			base.set_OnMouseMoveInChart(Value);
		}

		public event EvsaDex.TMouseMoveInChartEvent OnMouseMoveInChart
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseMoveInChart += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseMoveInChart -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TKeyEvent get_OnKeyDown()
		{
			return base.get_OnKeyDown();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnKeyDown(Borland.Vcl.TKeyEvent Value)
		{
			base.set_OnKeyDown(Value);
		}

		public event Borland.Vcl.TKeyEvent OnKeyDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnKeyDown += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnKeyDown -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TKeyEvent get_OnKeyUp()
		{
			return base.get_OnKeyUp();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnKeyUp(Borland.Vcl.TKeyEvent Value)
		{
			base.set_OnKeyUp(Value);
		}

		public event Borland.Vcl.TKeyEvent OnKeyUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnKeyUp += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnKeyUp -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TKeyPressEvent get_OnKeyPress()
		{
			return base.get_OnKeyPress();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnKeyPress(Borland.Vcl.TKeyPressEvent Value)
		{
			base.set_OnKeyPress(Value);
		}

		public event Borland.Vcl.TKeyPressEvent OnKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnKeyPress += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnKeyPress -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnMouseEnter()
		{
			return base.get_OnMouseEnter();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnMouseEnter(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnMouseEnter(Value);
		}

		public event Borland.Vcl.TNotifyEvent OnMouseEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseEnter += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseEnter -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnMouseLeave()
		{
			return base.get_OnMouseLeave();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnMouseLeave(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnMouseLeave(Value);
		}

		public event Borland.Vcl.TNotifyEvent OnMouseLeave
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseLeave += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseLeave -= value;
			}
		}

		/// <summary>
		/// The wheel handlers are get/set pairs on the base properties and have no add/remove event
		/// wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseWheelEvent get_OnMouseWheel()
		{
			return base.OnMouseWheel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnMouseWheel(Borland.Vcl.TMouseWheelEvent Value)
		{
			base.OnMouseWheel = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseWheelUpDownEvent get_OnMouseWheelUp()
		{
			return base.OnMouseWheelUp;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnMouseWheelUp(Borland.Vcl.TMouseWheelUpDownEvent Value)
		{
			base.OnMouseWheelUp = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseWheelUpDownEvent get_OnMouseWheelDown()
		{
			return base.OnMouseWheelDown;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnMouseWheelDown(Borland.Vcl.TMouseWheelUpDownEvent Value)
		{
			base.OnMouseWheelDown = Value;
		}

		/// <summary>
		/// Zoom and pan notifications are stored by the base class; this class only forwards them.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TZoomPanEvent get_OnZoomPan()
		{
			return base.get_OnZoomPan();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnZoomPan(TZoomPanEvent Value)
		{
			base.set_OnZoomPan(Value);
		}

		public event TZoomPanEvent OnZoomPan
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnZoomPan += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnZoomPan -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public EvsaDex.TRenderEvent get_OnDataRendered()
		{
			return base.get_OnDataRendered();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnDataRendered(EvsaDex.TRenderEvent Value)
		{
			base.set_OnDataRendered(Value);
		}

		public event EvsaDex.TRenderEvent OnDataRendered
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnDataRendered += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDataRendered -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public EvsaDex.TCrossHairMoveEvent get_OnCrossHairMove()
		{
			return base.get_OnCrossHairMove();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnCrossHairMove(EvsaDex.TCrossHairMoveEvent Value)
		{
			base.set_OnCrossHairMove(Value);
		}

		public event EvsaDex.TCrossHairMoveEvent OnCrossHairMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnCrossHairMove += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCrossHairMove -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TTextLabelMoveEvent get_OnTextLabelMove()
		{
			return base.get_OnTextLabelMove();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnTextLabelMove(TTextLabelMoveEvent Value)
		{
			base.set_OnTextLabelMove(Value);
		}

		public event TTextLabelMoveEvent OnTextLabelMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnTextLabelMove += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnTextLabelMove -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TCanResizeEvent get_OnCanResize()
		{
			return base.get_OnCanResize();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnCanResize(Borland.Vcl.TCanResizeEvent Value)
		{
			base.set_OnCanResize(Value);
		}

		public event Borland.Vcl.TCanResizeEvent OnCanResize
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnCanResize += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCanResize -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnResize()
		{
			return base.get_OnResize();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnResize(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnResize(Value);
		}

		public event Borland.Vcl.TNotifyEvent OnResize
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnResize += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnResize -= value;
			}
		}

		/// <summary>
		/// Runs the type initializer of EvsaDex.Units.EvsaDex before this class is used, so that
		/// unit's static initialization has completed before InitGraf reads SLines, RArcs, XArcs
		/// and zRank.
		/// </summary>
		static TSmithChart()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaDex.Units.EvsaDex).TypeHandle);
		}
	}
}
