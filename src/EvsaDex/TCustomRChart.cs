using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Borland.Vcl;
using BelsaRel;
using MideVio;

namespace EvsaDex
{
	/// <summary>A set of chart layers (bit 1 shl (layer - 1)), as SetEqualRange takes and FindUsedLayers gives.</summary>
	[Flags]
	public enum TLayerSet : byte
	{
		Layer1 = 1, Layer2 = 2
	}

	/// <summary>
	/// One drawn item of a chart, as GetItemParams gives it and SetItemParams takes it back.
	/// Element     the kind of item (TrcItem).
	/// Layer       the layer (1..2) whose ranges place it.
	/// ItemClass   its class number (ClassDefault when drawn); classes are hidden, recoloured and
	///             removed together.
	/// Marked      set by MarkItemsInWindow / MarkAllItems; ScaleSelectedItems works on these.
	/// Tag         DataTag when drawn.
	/// x, y        first point in data coordinates: the point of MarkAt, MoveTo, DrawTo and Text,
	///             the centre of Ellipse and RectangleRelPix, the first corner of Line, Rectangle,
	///             RectFrame and Bar3D (lower left), the tail of Arrow.
	/// x2, y2      second point: the end of Line and the head of Arrow, the opposite corner of
	///             Rectangle, RectFrame and Bar3D (upper right), the two axis lengths of Ellipse.
	/// dx, dy      pixels: the offset of MoveToRelPix, DrawToRelPix and Text with offset, the half
	///             width and half height of RectangleRelPix, Bar3D's depth and angle (degrees);
	///             dx is Arrow's head size.
	/// Color       pen and text colour (DataColor); RectFrame's shadow colour.
	/// FillColor   fill of Rectangle, RectangleRelPix, Ellipse, Bar3D and filled marks; RectFrame's
	///             highlight colour.
	/// PenStyle, LineWidth     the pen of lines and outlines.
	/// Mark        MarkAt's mark type; FrameStyle RectFrame's style.
	/// Text, Size, FontStyle, TextBkStyle, TextBkColor, Alignment      a text, its size in points
	///             and its look.
	/// Transparent TransparentItems when drawn: shapes are outlined, not filled.
	/// </summary>
	public struct TrcChartItem
	{
		public TrcItem Element;
		public byte Layer, ItemClass, Mark, LineWidth;
		public bool Marked, Transparent;
		public int Tag, dx, dy, Size;
		public double x, y, x2, y2;
		public TColor Color, FillColor, TextBkColor;
		public TPenStyle PenStyle;
		public TFrameStyle FrameStyle;
		public string Text;
		public TFontStyles FontStyle;
		public TTextBkg TextBkStyle;
		public TAlignment Alignment;
	}

	/// <summary>
	/// The chart base: it keeps the drawn items on two layers, each with an x and a y scale, and
	/// paints them with frame, scales, grid, caption, cross-hairs and text labels. Layers,
	/// cross-hairs, labels and ticks are numbered from 1.
	/// </summary>
	public partial class TCustomRChart
	{
		/// <summary>One StandardLayout preset (ChartLayoutPresets.LayoutData).</summary>
		internal class ChartFrameSettings
		{
			public int FBRim, FTRim, FLRim, FRRim, CaptionX, CaptionY;
			public TAlignment CaptAlign;
			public TCaptionAnchorHoriz CaptAnchorX;
			public TCaptionAnchorVert CaptAnchorY;
			public ScaleAxisSettings[] ScalesX, ScalesY;
		}

		/// <summary>One axis of a preset; slots beyond the chart's two scales per direction are not used.</summary>
		internal class ScaleAxisSettings
		{
			public int SCaptPosX, SCaptPosY, ScalePos;
			public TAlignment SCaptAlign;
			public TScaleUnitAnchor SCaptAnchor;
			public bool Visible;
			public ScaleLocation ScaleLocat;
		}

		internal enum ScaleLocation : byte
		{
			sllBottom, sllTop, sllLeft, sllRight
		}

		public partial class MetaTCustomRChart
		{
			public static new MetaTCustomRChart Instance;
		}

		internal const int MaxLayers = 2;
		private const int csLoading = 1;
		private const int csDesigning = 16;

		internal TScalePropsHoriz[] FScalePropsX;
		internal TScalePropsVert[] FScalePropsY;
		internal TCrossHair[] FCrossHair;
		internal TBitmap ChartBmp, GrafBmp;
		internal bool FSuppressPaint, FAutoRedraw, FIsometric, FTransparentItems, FBlkWhite;
		internal GridStyleType RcGridStyle;
		internal double RcGridDx, RcGridDy;
		internal int RcLRim, RcRRim, RcTRim, RcBRim;
		internal double FMousePosX, FMousePosY;
		internal TBakGndImg FBakGndImg;
		internal TJointLayers FJointLayers;
		internal List<TTextLabel> FTextLabels = new List<TTextLabel>();
		internal TrcChartItem[] FItems;
		internal int FNumItems, FAllocSize, FShownItems;
		internal TDrawContext FDC;
		internal int FActiveLayer, FDataTag, FShadowWidth, FCaptionPosX, FCaptionPosY;
		internal byte FClassDefault, FLineWidth;
		internal TColor FDataColor, FFillColor, FChartColor, FWindColor, FChartFrameColor, FGridColor, FTextBkColor, FShadowColor, FShadowBakColor;
		internal TPenStyle FPenStyle;
		internal TFontStyles FTextFontStyle;
		internal TTextBkg FTextBkStyle;
		internal TAlignment FTextAlignment, FCaptAlign;
		internal string FCaption;
		internal TCaptionAnchorHoriz FCaptAnchorX;
		internal TCaptionAnchorVert FCaptAnchorY;
		internal TShadowStyle FShadowStyle;
		internal TrcLayout FStandardLayout;
		internal TCustomRChart FUseDataOf;
		internal bool[] FClassVisible = new bool[256], FLayerVisible = new bool[MaxLayers];
		internal double[] FTickPosX = new double[0], FTickPosY = new double[0];
		internal string FBkgLoaded;
		internal TBitmap FBkgBmp;
		internal TRenderEvent FOnBeforeRenderData, FOnDataRendered, FOnScalesRendered;
		internal TScaleTickDrawnEvent FOnScaleTickDrawn;

		/// <summary>
		/// Painting stays off (FSuppressPaint) until the window exists; CreateWnd turns it on.
		/// Layer 1 shows its scales at the bottom and left, layer 2 hides them.
		/// </summary>
		public TCustomRChart(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FSuppressPaint = true;
			FAutoRedraw = true;
			FScalePropsX = new TScalePropsHoriz[MaxLayers];
			FScalePropsY = new TScalePropsVert[MaxLayers];
			for (int i = 0; i < MaxLayers; i++)
			{
				FScalePropsX[i] = new TScalePropsHoriz();
				FScalePropsY[i] = new TScalePropsVert();
				FScalePropsX[i].SetScaleLoc(TScaleLocationHoriz.slBottom);
				FScalePropsY[i].SetScaleLoc(TScaleLocationVert.slLeft);
				FScalePropsX[i].FVisible = FScalePropsY[i].FVisible = i == 0;
				FScalePropsX[i].FNotYetLoaded = FScalePropsY[i].FNotYetLoaded = false;
				FScalePropsX[i].OnChange += ScaleChanged;
				FScalePropsY[i].OnChange += ScaleChanged;
				FLayerVisible[i] = true;
			}
			FCrossHair = new TCrossHair[4];
			for (int i = 0; i < 4; i++)
			{
				FCrossHair[i] = new TCrossHair();
				FCrossHair[i].FLayer = FCrossHair[i].FLineWid = 1;
				FCrossHair[i].OnChange += OverlayChanged;
			}
			for (int i = 0; i < 256; i++)
				FClassVisible[i] = true;
			FBakGndImg = new TBakGndImg(this);
			FBakGndImg.OnChange += SettingChanged;
			FJointLayers = new TJointLayers(this);
			FJointLayers.OnChange += ScaleChanged;
			FAllocSize = 1000;
			FItems = new TrcChartItem[FAllocSize];
			FActiveLayer = 1;
			FLineWidth = 1;
			FPenStyle = TPenStyle.psSolid;
			FDataColor = TColor.clBlack;
			FFillColor = TColor.clSilver;
			FChartColor = TColor.clWhite;
			FWindColor = TColor.clBtnFace;
			FChartFrameColor = TColor.clBlack;
			FGridColor = TColor.clBlack;
			FTextBkColor = TColor.clWhite;
			FShadowColor = TColor.clGray;
			FShadowBakColor = TColor.clBtnFace;
			FTextAlignment = TAlignment.taLeftJustify;
			FCaption = "";
			FCaptAlign = TAlignment.taLeftJustify;
			FCaptAnchorX = TCaptionAnchorHoriz.cahChartLeft;
			FCaptAnchorY = TCaptionAnchorVert.cavChartTop;
			FCaptionPosY = -16;
			RcLRim = 50; RcRRim = 10; RcTRim = 16; RcBRim = 32;
			ChartBmp = new TBitmap();
			GrafBmp = new TBitmap();
			SetBounds(Left, Top, 300, 200);
		}

		internal bool Designing { get { return ((int)TComponentHelper.get_ComponentState(this) & csDesigning) != 0; } }

		/// <summary>Repaints after a change of a setting when AutoRedraw is on, or at design time.</summary>
		internal void Redraw()
		{
			if (FAutoRedraw || Designing)
				Paint();
		}

		internal void SettingChanged(object Sender) { Redraw(); }

		/// <summary>A cross-hair or a label changed: only the composed picture gets them drawn anew.</summary>
		internal void OverlayChanged(object Sender)
		{
			if ((FAutoRedraw || Designing) && CanPaint)
				DrawFinish(0, 0, ChartBmp);
		}

		internal void ScaleChanged(object Sender)
		{
			SyncJoints();
			Redraw();
		}

		/// <summary>Every joined axis takes its master's range.</summary>
		internal void SyncJoints()
		{
			if (FJointLayers == null)
				return;
			for (int i = 1; i <= MaxLayers; i++)
			{
				int mx = FJointLayers.GetControlledLayerX(i), my = FJointLayers.GetControlledLayerY(i);
				if (mx != i)
					CopyRange(FScalePropsX[mx - 1], FScalePropsX[i - 1]);
				if (my != i)
					CopyRange(FScalePropsY[my - 1], FScalePropsY[i - 1]);
			}
		}

		static void CopyRange(TScaleProps src, TScaleProps dst)
		{
			dst.FRangeLow = src.FRangeLow;
			dst.FRangeHigh = src.FRangeHigh;
		}

		internal static int LayIx(int Layer)
		{
			if (Layer < 1 || Layer > MaxLayers)
				throw new EEvsaDexError("Layer " + Layer + " is out of range");
			return Layer - 1;
		}

		// ----------------------------------------------------------------- geometry

		internal int PlotW { get { return Math.Max(2, Width - RcLRim - RcRRim); } }
		internal int PlotH { get { return Math.Max(2, Height - RcTRim - RcBRim); } }

		/// <summary>Where v lies on a scale: 0 at RangeLow, 1 at RangeHigh (logarithmic axes in decades).</summary>
		internal static double Frac(TScaleProps sc, double v)
		{
			double lo = sc.FRangeLow, hi = sc.FRangeHigh;
			if (sc.FLogAx)
			{
				lo = Math.Log10(Math.Max(lo, Units.EvsaDex.SmallPosNum));
				hi = Math.Log10(Math.Max(hi, Units.EvsaDex.SmallPosNum));
				v = v > 0 ? Math.Log10(v) : -1e300;
			}
			return hi == lo ? 0.5 : (v - lo) / (hi - lo);
		}

		/// <summary>The value at the fraction f of a scale (the inverse of Frac).</summary>
		internal static double Val(TScaleProps sc, double f)
		{
			return ValOf(sc.FRangeLow, sc.FRangeHigh, sc.FLogAx, f);
		}

		/// <summary>The pixel offset of v within a scale of span pixels; vertical scales grow upwards.</summary>
		internal static int Pix(TScaleProps sc, double v, int span, bool vert)
		{
			double f = Frac(sc, v);
			if (vert)
				f = 1 - f;
			double p = f * span;
			if (double.IsNaN(p) || p < -100000)
				p = -100000;
			if (p > 100000)
				p = 100000;
			return (int)Math.Round(p);
		}

		/// <summary>Converts a pixel position of the control into the data coordinates of a layer.</summary>
		protected internal void M2R(int Layer, int xin, int yin, ref double xout, ref double yout)
		{
			int l = LayIx(Layer);
			xout = Val(FScalePropsX[l], FracX(xin));
			yout = Val(FScalePropsY[l], FracY(yin));
		}

		/// <summary>Converts data coordinates of a layer into a pixel position of the control (rims included).</summary>
		protected internal void R2M(int Layer, double xin, double yin, ref int xout, ref int yout)
		{
			int l = LayIx(Layer);
			xout = RcLRim + Pix(FScalePropsX[l], xin, PlotW - 1, false);
			yout = RcTRim + Pix(FScalePropsY[l], yin, PlotH - 1, true);
		}

		// ----------------------------------------------------------------- ranges

		/// <summary>
		/// Sets a layer's range without the MinRange rules (a logarithmic axis still gets only
		/// positive limits); the joined layers follow. StoreZoom first puts the old range on the
		/// layer's zoom stack; Notify raises OnZoomPan.
		/// </summary>
		internal void ForceRngIntern(int Layer, double xLo, double yLo, double xHi, double yHi, bool StoreZoom, bool Notify)
		{
			int l = LayIx(Layer);
			if (StoreZoom)
				PushZoom(Layer);
			SetLimits(FScalePropsX[l], xLo, xHi);
			SetLimits(FScalePropsY[l], yLo, yHi);
			if (FIsometric)
				MakeIsometric();
			SyncJoints();
			if (Notify && FOnZoomPan != null)
				FOnZoomPan(this);
			Redraw();
		}

		static void SetLimits(TScaleProps sc, double lo, double hi)
		{
			if (lo > hi)
			{
				double t = lo; lo = hi; hi = t;
			}
			if (sc.FLogAx && lo < Units.EvsaDex.SmallPosNum)
				return;
			sc.FRangeLow = lo;
			sc.FRangeHigh = hi;
		}

		/// <summary>
		/// Sets the visible window of a layer; a span below an axis's MinRange is widened about its
		/// centre, and a logarithmic axis keeps its range when a limit is not positive.
		/// </summary>
		protected internal void SetRange(int Layer, double xLo, double yLo, double xHi, double yHi)
		{
			int l = LayIx(Layer);
			WidenToMin(FScalePropsX[l].FMinRngDiff, ref xLo, ref xHi);
			WidenToMin(FScalePropsY[l].FMinRngDiff, ref yLo, ref yHi);
			ForceRngIntern(Layer, xLo, yLo, xHi, yHi, false, false);
		}

		static void WidenToMin(double min, ref double lo, ref double hi)
		{
			if (Math.Abs(hi - lo) < min)
			{
				double c = (lo + hi) / 2;
				lo = c - min / 2;
				hi = c + min / 2;
			}
		}

		/// <summary>Gives every layer equal units per pixel on x and y, widening the shorter side about its centre.</summary>
		internal void MakeIsometric()
		{
			KeepIsometric(PlotW, PlotH);
		}

		/// <summary>
		/// The extent of the items of a layer whose points lie within the given window; the outputs
		/// stay as they are when no item lies there.
		/// </summary>
		protected internal void FindMinMax(int Layer, double RangeLoX, double RangeLoY, double RangeHiX, double RangeHiY, ref double MinX, ref double MinY, ref double MaxX, ref double MaxY)
		{
			MinMax(Layer, RangeLoX, RangeLoY, RangeHiX, RangeHiY, ref MinX, ref MinY, ref MaxX, ref MaxY);
		}

		internal bool MinMax(int Layer, double RangeLoX, double RangeLoY, double RangeHiX, double RangeHiY, ref double MinX, ref double MinY, ref double MaxX, ref double MaxY)
		{
			LayIx(Layer);
			bool any = false;
			double x0 = double.MaxValue, y0 = double.MaxValue, x1 = -double.MaxValue, y1 = -double.MaxValue;
			for (int i = 0; i < FNumItems; i++)
			{
				if (FItems[i].Layer != Layer)
					continue;
				int n = ItemPoints(ref FItems[i], pts);
				for (int k = 0; k < n; k += 2)
				{
					double x = pts[k], y = pts[k + 1];
					if (x < RangeLoX || x > RangeHiX || y < RangeLoY || y > RangeHiY)
						continue;
					any = true;
					x0 = Math.Min(x0, x); x1 = Math.Max(x1, x); y0 = Math.Min(y0, y); y1 = Math.Max(y1, y);
				}
			}
			if (any)
			{
				MinX = x0; MinY = y0; MaxX = x1; MaxY = y1;
			}
			return any;
		}

		readonly double[] pts = new double[4];

		/// <summary>The data points of an item (x, y pairs into p); items placed only in pixels have none.</summary>
		internal static int ItemPoints(ref TrcChartItem it, double[] p)
		{
			p[0] = it.x; p[1] = it.y; p[2] = it.x2; p[3] = it.y2;
			switch (it.Element)
			{
				case TrcItem.tkLine: case TrcItem.tkRect: case TrcItem.tkRectFrame: case TrcItem.tk3DBar: case TrcItem.tkArrow:
					return 4;
				case TrcItem.tkEllipse:
					p[0] = it.x - it.x2 / 2; p[2] = it.x + it.x2 / 2; p[1] = it.y - it.y2 / 2; p[3] = it.y + it.y2 / 2;
					return 4;
				case TrcItem.tkMoveRelPix: case TrcItem.tkLineRelPix: case TrcItem.tkNone:
					return 0;
			}
			return 2;
		}

		/// <summary>The layers that hold items.</summary>
		protected internal TLayerSet FindUsedLayers()
		{
			TLayerSet s = 0;
			for (int i = 0; i < FNumItems; i++)
				s |= (TLayerSet)(1 << (FItems[i].Layer - 1));
			return s;
		}

		/// <summary>
		/// Fits a layer's range to its items: Margin is added at both ends in percent of the data
		/// span (in decades on a logarithmic axis), and a span below MinRange is widened about its
		/// centre. The forms without MinRange take the axis's own MinRange.
		/// </summary>
		protected internal void AutoRange(int Layer, double Margin) { AutoRng(Layer, Margin, -1, true, true); }
		protected internal void AutoRange(int Layer, double Margin, double MinRange) { AutoRng(Layer, Margin, MinRange, true, true); }
		protected internal void AutoRangeXOnly(int Layer, double Margin) { AutoRng(Layer, Margin, -1, true, false); }
		protected internal void AutoRangeXOnly(int Layer, double Margin, double MinRange) { AutoRng(Layer, Margin, MinRange, true, false); }
		protected internal void AutoRangeYOnly(int Layer, double Margin) { AutoRng(Layer, Margin, -1, false, true); }
		protected internal void AutoRangeYOnly(int Layer, double Margin, double MinRange) { AutoRng(Layer, Margin, MinRange, false, true); }

		internal void AutoRng(int Layer, double Margin, double MinRange, bool DoX, bool DoY)
		{
			int l = LayIx(Layer);
			TScaleProps sx = FScalePropsX[l], sy = FScalePropsY[l];
			double x0 = 0, y0 = 0, x1 = 0, y1 = 0;
			// a logarithmic axis looks only at positive data
			if (!MinMax(Layer, sx.FLogAx ? Units.EvsaDex.SmallPosNum : -double.MaxValue, sy.FLogAx ? Units.EvsaDex.SmallPosNum : -double.MaxValue, double.MaxValue, double.MaxValue, ref x0, ref y0, ref x1, ref y1))
				return;
			double xl = sx.FRangeLow, xh = sx.FRangeHigh, yl = sy.FRangeLow, yh = sy.FRangeHigh;
			if (DoX)
				FitAxis(sx, x0, x1, Margin, MinRange, out xl, out xh);
			if (DoY)
				FitAxis(sy, y0, y1, Margin, MinRange, out yl, out yh);
			ForceRngIntern(Layer, xl, yl, xh, yh, false, false);
		}

		static void FitAxis(TScaleProps sc, double lo, double hi, double Margin, double MinRange, out double rl, out double rh)
		{
			if (MinRange < 0)
				MinRange = sc.FMinRngDiff;
			if (sc.FLogAx)
			{
				lo = Math.Log10(lo); hi = Math.Log10(hi);
			}
			double m = (hi - lo) * Margin / 100;
			lo -= m; hi += m;
			WidenToMin(sc.FLogAx ? Math.Max(MinRange, 1e-6) : MinRange, ref lo, ref hi);
			rl = sc.FLogAx ? Math.Pow(10, lo) : lo;
			rh = sc.FLogAx ? Math.Pow(10, hi) : hi;
		}

		/// <summary>Gives the layers of the set one common range, the union of their ranges.</summary>
		protected internal void SetEqualRange(TLayerSet Layers) { EqualRng(Layers, true, true); }
		protected internal void SetEqualRangeXOnly(TLayerSet Layers) { EqualRng(Layers, true, false); }
		protected internal void SetEqualRangeYOnly(TLayerSet Layers) { EqualRng(Layers, false, true); }

		internal void EqualRng(TLayerSet Layers, bool DoX, bool DoY)
		{
			double x0 = double.MaxValue, y0 = double.MaxValue, x1 = -double.MaxValue, y1 = -double.MaxValue;
			for (int l = 0; l < MaxLayers; l++)
				if (((int)Layers & (1 << l)) != 0)
				{
					x0 = Math.Min(x0, FScalePropsX[l].FRangeLow); x1 = Math.Max(x1, FScalePropsX[l].FRangeHigh);
					y0 = Math.Min(y0, FScalePropsY[l].FRangeLow); y1 = Math.Max(y1, FScalePropsY[l].FRangeHigh);
				}
			for (int l = 0; l < MaxLayers; l++)
				if (((int)Layers & (1 << l)) != 0)
				{
					if (DoX)
						SetLimits(FScalePropsX[l], x0, x1);
					if (DoY)
						SetLimits(FScalePropsY[l], y0, y1);
				}
			SyncJoints();
			Redraw();
		}

		// ----------------------------------------------------------------- items

		internal TrcChartItem NewItem(TrcItem kind)
		{
			TrcChartItem it = new TrcChartItem();
			it.Element = kind;
			it.Layer = (byte)FActiveLayer;
			it.ItemClass = FClassDefault;
			it.Tag = FDataTag;
			it.Color = FDataColor;
			it.FillColor = FFillColor;
			it.PenStyle = FPenStyle;
			it.LineWidth = FLineWidth;
			it.Transparent = FTransparentItems;
			it.FontStyle = FTextFontStyle;
			it.TextBkStyle = FTextBkStyle;
			it.TextBkColor = FTextBkColor;
			it.Alignment = FTextAlignment;
			return it;
		}

		/// <summary>Appends an item; the store grows by AllocSize items at a time.</summary>
		internal void AddItem(TrcChartItem it)
		{
			if (FNumItems == FItems.Length)
				Array.Resize(ref FItems, FItems.Length + Math.Max(1, FAllocSize));
			FItems[FNumItems++] = it;
		}

		internal void Add(TrcItem kind, double x, double y, double x2, double y2, int dx, int dy)
		{
			TrcChartItem it = NewItem(kind);
			it.x = x; it.y = y; it.x2 = x2; it.y2 = y2; it.dx = dx; it.dy = dy;
			AddItem(it);
		}

		protected internal void MoveTo(double x, double y) { Add(TrcItem.tkMoveTo, x, y, 0, 0, 0, 0); }
		protected internal void DrawTo(double x, double y) { Add(TrcItem.tkLineto, x, y, 0, 0, 0, 0); }
		protected internal void MoveToRelPix(int dx, int dy) { Add(TrcItem.tkMoveRelPix, 0, 0, 0, 0, dx, dy); }
		protected internal void DrawToRelPix(int dx, int dy) { Add(TrcItem.tkLineRelPix, 0, 0, 0, 0, dx, dy); }
		protected internal void Line(double x1, double y1, double x2, double y2) { Add(TrcItem.tkLine, x1, y1, x2, y2, 0, 0); }
		protected internal void Rectangle(double x1, double y1, double x2, double y2) { Add(TrcItem.tkRect, x1, y1, x2, y2, 0, 0); }
		protected internal void RectangleRelPix(double centx, double centy, int dx, int dy) { Add(TrcItem.tkRectRelPix, centx, centy, 0, 0, dx, dy); }
		protected internal void Ellipse(double cx, double cy, double HorizAxLeng, double VertAxLeng) { Add(TrcItem.tkEllipse, cx, cy, HorizAxLeng, VertAxLeng, 0, 0); }
		protected internal void Arrow(double x1, double y1, double x2, double y2, int HeadSize) { Add(TrcItem.tkArrow, x1, y1, x2, y2, HeadSize, 0); }
		protected internal void Bar3D(double llx, double lly, double urx, double ury, int Depth, int Angle) { Add(TrcItem.tk3DBar, llx, lly, urx, ury, Depth, Angle); }

		protected internal void RectFrame(double x1, double y1, double x2, double y2, TFrameStyle FrameStyle, TColor ShadowColor, TColor HiLightColor)
		{
			TrcChartItem it = NewItem(TrcItem.tkRectFrame);
			it.x = x1; it.y = y1; it.x2 = x2; it.y2 = y2;
			it.FrameStyle = FrameStyle; it.Color = ShadowColor; it.FillColor = HiLightColor;
			AddItem(it);
		}

		protected internal void MarkAt(double x, double y, byte mk)
		{
			TrcChartItem it = NewItem(TrcItem.tkMarkAt);
			it.x = x; it.y = y; it.Mark = mk;
			AddItem(it);
		}

		/// <summary>A text of size points whose top sits at (x, y), aligned there by TextAlignment.</summary>
		protected internal void Text(double x, double y, int size, string txt)
		{
			TrcChartItem it = NewItem(TrcItem.tkText);
			it.x = x; it.y = y; it.Size = size; it.Text = txt;
			AddItem(it);
		}

		/// <summary>A text placed dx, dy pixels off (x, y) and aligned there as Alignment says.</summary>
		protected internal void Text(double x, double y, int size, string txt, int dx, int dy, TAlignment Alignment)
		{
			TrcChartItem it = NewItem(TrcItem.tkTextOfs);
			it.x = x; it.y = y; it.Size = size; it.Text = txt; it.dx = dx; it.dy = dy; it.Alignment = Alignment;
			AddItem(it);
		}

		/// <summary>Removes every item (the zoom history stays).</summary>
		protected internal void ClearGraf()
		{
			FNumItems = 0;
			FShownItems = 0;
			Redraw();
		}

		/// <summary>Draws the whole chart anew.</summary>
		protected internal void ShowGraf()
		{
			Paint();
		}

		/// <summary>Draws only the items added since the chart was last drawn.</summary>
		protected internal void ShowGrafNewOnly()
		{
			if (!CanPaint)
				return;
			if (FShownItems > ItemSource.FNumItems)
				FShownItems = 0;
			ConstructDataBmp(GrafBmp.Canvas, 0, 0, false, FShownItems);
			ChartBmp.Canvas.Draw(RcLRim, RcTRim, GrafBmp);
			DrawFinish(0, 0, ChartBmp);
		}

		internal TCustomRChart ItemSource { get { return FUseDataOf != null ? FUseDataOf : this; } }

		// ----------------------------------------------------------------- the item list (items numbered from 1)

		[Browsable(false)] protected internal int NumItems { get { return FNumItems; } }
		[Browsable(false)] protected internal TrcItem TypeOfFirstItem { get { return FNumItems > 0 ? FItems[0].Element : TrcItem.tkNone; } }
		[Browsable(false)] protected internal TrcItem TypeOfLastItem { get { return FNumItems > 0 ? FItems[FNumItems - 1].Element : TrcItem.tkNone; } }

		/// <summary>Whether an element is of the kind (tkEverything: any, tkNotMoveTo: any but the pen moves).</summary>
		internal static bool IsKind(TrcItem kind, TrcItem e)
		{
			return kind == TrcItem.tkEverything || kind == e || kind == TrcItem.tkNotMoveTo && e != TrcItem.tkMoveTo && e != TrcItem.tkMoveRelPix;
		}

		/// <summary>Whether an item is of the kind and of the class.</summary>
		internal static bool Matches(ref TrcChartItem it, TrcItem kind, byte cls)
		{
			return IsKind(kind, it.Element) && it.ItemClass == cls;
		}

		internal int ItemIx(int Item)
		{
			if (Item < 1 || Item > FNumItems)
				throw new EEvsaDexError("Item " + Item + " is out of range");
			return Item - 1;
		}

		/// <summary>The number of items of one kind (tkEverything: all, tkNotMoveTo: all but the pen moves).</summary>
		protected internal int get_ItemCount(TrcItem it)
		{
			int n = 0;
			for (int i = 0; i < FNumItems; i++)
				if (IsKind(it, FItems[i].Element))
					n++;
			return n;
		}

		protected internal TrcChartItem GetItemParams(int Item) { return FItems[ItemIx(Item)]; }

		protected internal void SetItemParams(int Item, TrcChartItem ItParams)
		{
			FItems[ItemIx(Item)] = ItParams;
			Redraw();
		}

		protected internal void RemoveItem(int Index)
		{
			int i = ItemIx(Index);
			Array.Copy(FItems, i + 1, FItems, i, FNumItems - i - 1);
			FNumItems--;
			Redraw();
		}

		protected internal void RemoveFirstItem() { if (FNumItems > 0) RemoveItem(1); }
		protected internal void RemoveLastItem() { if (FNumItems > 0) RemoveItem(FNumItems); }

		/// <summary>Removes the items of a class and gives how many went.</summary>
		protected internal int RemoveItemsByClass(byte ClassNumber)
		{
			int n = 0;
			for (int i = 0; i < FNumItems; i++)
				if (FItems[i].ItemClass != ClassNumber)
					FItems[n++] = FItems[i];
			int removed = FNumItems - n;
			FNumItems = n;
			Redraw();
			return removed;
		}

		/// <summary>
		/// The item (of the kind and class) nearest to (mx, my) in the coordinates of its layer, or
		/// 0 when none; Dist gets the distance in data units (to a line, a rectangle's area, or a
		/// point).
		/// </summary>
		protected internal int FindNearestItemReal(double mx, double my, TrcItem ItemID, byte ClassNumber, ref double Dist) { return Nearest(mx, my, ItemID, ClassNumber, false, ref Dist); }

		/// <summary>As FindNearestItemReal, the distance measured in pixels.</summary>
		protected internal int FindNearestItemScreen(double mx, double my, TrcItem ItemID, byte ClassNumber, ref double Dist) { return Nearest(mx, my, ItemID, ClassNumber, true, ref Dist); }

		internal int Nearest(double mx, double my, TrcItem ItemID, byte ClassNumber, bool screen, ref double Dist)
		{
			int best = 0;
			double bd = double.MaxValue;
			for (int i = 0; i < FNumItems; i++)
			{
				if (!Matches(ref FItems[i], ItemID, ClassNumber))
					continue;
				int n = ItemPoints(ref FItems[i], pts);
				if (n == 0)
					continue;
				double px = mx, py = my;
				if (screen)
				{
					// all in pixels of the item's layer
					int a = 0, b = 0;
					for (int k = 0; k < n; k += 2)
					{
						R2M(FItems[i].Layer, pts[k], pts[k + 1], ref a, ref b);
						pts[k] = a; pts[k + 1] = b;
					}
					R2M(FItems[i].Layer, mx, my, ref a, ref b);
					px = a; py = b;
				}
				double d;
				TrcItem e = FItems[i].Element;
				if (n == 2)
					d = Hypot(px - pts[0], py - pts[1]);
				else if (e == TrcItem.tkLine || e == TrcItem.tkArrow)
					d = SegDist(px, py, pts[0], pts[1], pts[2], pts[3]);
				else
					d = Hypot(Math.Max(0, Math.Max(Math.Min(pts[0], pts[2]) - px, px - Math.Max(pts[0], pts[2]))), Math.Max(0, Math.Max(Math.Min(pts[1], pts[3]) - py, py - Math.Max(pts[1], pts[3]))));
				if (d < bd)
				{
					bd = d;
					best = i + 1;
				}
			}
			if (best > 0)
				Dist = bd;
			return best;
		}

		static double Hypot(double a, double b) { return Math.Sqrt(a * a + b * b); }

		static double SegDist(double px, double py, double x1, double y1, double x2, double y2)
		{
			double dx = x2 - x1, dy = y2 - y1, l = dx * dx + dy * dy;
			double t = l == 0 ? 0 : Math.Max(0, Math.Min(1, ((px - x1) * dx + (py - y1) * dy) / l));
			return Hypot(px - x1 - t * dx, py - y1 - t * dy);
		}

		/// <summary>Marks the items (of the kind and class) whose points all lie in the window, unmarks the others of them; gives the number marked.</summary>
		protected internal int MarkItemsInWindow(double xLo, double YLo, double XHi, double YHi, TrcItem ItemID, byte ClassNumber)
		{
			int m = 0;
			for (int i = 0; i < FNumItems; i++)
			{
				if (!Matches(ref FItems[i], ItemID, ClassNumber))
					continue;
				int n = ItemPoints(ref FItems[i], pts);
				bool inside = n > 0;
				for (int k = 0; k < n; k += 2)
					inside &= pts[k] >= xLo && pts[k] <= XHi && pts[k + 1] >= YLo && pts[k + 1] <= YHi;
				FItems[i].Marked = inside;
				if (inside)
					m++;
			}
			return m;
		}

		protected internal void MarkAllItems(TrcItem ItemID, byte ClassNumber)
		{
			for (int i = 0; i < FNumItems; i++)
				if (Matches(ref FItems[i], ItemID, ClassNumber))
					FItems[i].Marked = true;
		}

		/// <summary>Moves an item's data points to x * kx + dx, y * ky + dy (an ellipse's axis lengths only scale).</summary>
		protected internal void ScaleItem(int Item, double kx, double dx, double ky, double dy)
		{
			Scale(ref FItems[ItemIx(Item)], kx, dx, ky, dy);
			Redraw();
		}

		internal static void Scale(ref TrcChartItem it, double kx, double dx, double ky, double dy)
		{
			it.x = it.x * kx + dx;
			it.y = it.y * ky + dy;
			bool axes = it.Element == TrcItem.tkEllipse;
			it.x2 = axes ? it.x2 * Math.Abs(kx) : it.x2 * kx + dx;
			it.y2 = axes ? it.y2 * Math.Abs(ky) : it.y2 * ky + dy;
		}

		protected internal void ScaleAllItems(double kx, double dx, double ky, double dy)
		{
			for (int i = 0; i < FNumItems; i++)
				Scale(ref FItems[i], kx, dx, ky, dy);
			Redraw();
		}

		/// <summary>Rescales the marked items of a class.</summary>
		protected internal void ScaleSelectedItems(double kx, double dx, double ky, double dy, byte ClassNumber)
		{
			for (int i = 0; i < FNumItems; i++)
				if (FItems[i].Marked && FItems[i].ItemClass == ClassNumber)
					Scale(ref FItems[i], kx, dx, ky, dy);
			Redraw();
		}

		protected internal void NewColorOfClassItems(TColor Newcol, byte ClassNumber)
		{
			for (int i = 0; i < FNumItems; i++)
				if (FItems[i].ItemClass == ClassNumber)
					FItems[i].Color = Newcol;
			Redraw();
		}

		protected internal bool get_ClassVisible(byte cnum) { return FClassVisible[cnum]; }
		protected internal void set_ClassVisible(byte cnum, bool value) { FClassVisible[cnum] = value; Redraw(); }
		protected internal bool get_LayerVisible(int Layer) { return FLayerVisible[LayIx(Layer)]; }
		protected internal void set_LayerVisible(int Layer, bool value) { FLayerVisible[LayIx(Layer)] = value; Redraw(); }

		// ----------------------------------------------------------------- paint pipeline

		internal bool CanPaint
		{
			get
			{
				if (!Visible && !Designing)
					return false;
				return ((int)TComponentHelper.get_ComponentState(this) & csLoading) == 0 && !FSuppressPaint && ChartBmp != null;
			}
		}

		/// <summary>
		/// Frame and scales go into ChartBmp, the plot area (InitGraf, then the items) into
		/// GrafBmp, which is copied into ChartBmp at the rims; DrawFinish then shows it with the
		/// cross-hairs and labels.
		/// </summary>
		protected internal override void Paint()
		{
			if (!CanPaint)
				return;
			ConstructChartBmp(ChartBmp.Canvas);
			InitGraf(GrafBmp.Canvas, 0, 0);
			ConstructDataBmp(GrafBmp.Canvas, 0, 0, false, 0);
			ChartBmp.Canvas.Draw(RcLRim, RcTRim, GrafBmp);
			DrawFinish(0, 0, ChartBmp);
		}

		/// <summary>
		/// Draws the whole chart as the window shows it (frame, scales, plot area with InitGraf and
		/// the items, cross-hairs and labels) onto cv at (PosX, PosY), in colour or only in black and
		/// white. Export draws through this.
		/// </summary>
		protected internal void DrawChart(TCanvas cv, int PosX, int PosY, bool BlkWhite)
		{
			bool obw = FBlkWhite;
			FBlkWhite = BlkWhite;
			try
			{
				DrawChartFrame(cv, PosX, PosY);
				// the plot area straight onto cv (a metafile gets it as drawing records), clipped to it
				int pl = PosX + RcLRim, pt = PosY + RcTRim;
				Borland.Vcl.Units.Windows.SaveDC(cv.Handle);
				Borland.Vcl.Units.Windows.IntersectClipRect(cv.Handle, pl, pt, pl + PlotW, pt + PlotH);
				InitGraf(BlkWhite ? new TBlkWhiteCanvas(cv) : cv, pl, pt);
				ConstructDataBmp(cv, pl, pt, BlkWhite, 0);
				Borland.Vcl.Units.Windows.RestoreDC(cv.Handle, -1);
				DrawOverlay(cv, PosX, PosY);
			}
			finally
			{
				FBlkWhite = obw;
			}
		}

		/// <summary>Sizes ChartBmp to the control and GrafBmp to the plot area.</summary>
		internal void AllocBitmaps()
		{
			if (ChartBmp == null)
				return;
			if (ChartBmp.Width != Math.Max(1, Width) || ChartBmp.Height != Math.Max(1, Height))
			{
				ChartBmp.Width = Math.Max(1, Width);
				ChartBmp.Height = Math.Max(1, Height);
			}
			if (GrafBmp.Width != PlotW || GrafBmp.Height != PlotH)
			{
				GrafBmp.Width = PlotW;
				GrafBmp.Height = PlotH;
			}
		}

		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			FSuppressPaint = false;
		}

		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			int ow = PlotW, oh = PlotH;
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
			if (ChartBmp == null)
				return;
			AllocBitmaps();
			KeepIsometric(ow, oh);
			Paint();
		}

		/// <summary>
		/// After the plot area changed from ow x oh pixels, an isometric chart shows each layer
		/// about its centre with the units per pixel that keep the part visible across the shorter
		/// side of the old area visible across the shorter side of the new one; so resizing back
		/// and forth gives the ranges back.
		/// </summary>
		internal void KeepIsometric(int ow, int oh)
		{
			if (!FIsometric)
				return;
			for (int l = 0; l < MaxLayers; l++)
			{
				TScaleProps sx = FScalePropsX[l], sy = FScalePropsY[l];
				if (sx.FLogAx || sy.FLogAx)
					continue;
				double k = Math.Max(Math.Abs(sx.FRangeHigh - sx.FRangeLow) / (ow - 1), Math.Abs(sy.FRangeHigh - sy.FRangeLow) / (oh - 1)) * ((double)Math.Min(ow - 1, oh - 1) / Math.Min(PlotW - 1, PlotH - 1));
				double cx = (sx.FRangeLow + sx.FRangeHigh) / 2, cy = (sy.FRangeLow + sy.FRangeHigh) / 2;
				sx.FRangeLow = cx - k * (PlotW - 1) / 2; sx.FRangeHigh = cx + k * (PlotW - 1) / 2;
				sy.FRangeLow = cy - k * (PlotH - 1) / 2; sy.FRangeHigh = cy + k * (PlotH - 1) / 2;
			}
		}

		/// <summary>The whole-control part: window colour, shadow, frame, caption and scales.</summary>
		protected internal void ConstructChartBmp(TCanvas cv)
		{
			DrawChartFrame(cv, 0, 0);
		}

		/// <summary>Black-and-white output draws lines and text black and fills white.</summary>
		internal TColor PC(TColor c) { return FBlkWhite ? TColor.clBlack : c; }
		internal TColor BC(TColor c) { return FBlkWhite ? TColor.clWhite : c; }

		internal void Fill(TCanvas cv, int x1, int y1, int x2, int y2, TColor c)
		{
			cv.Brush.Style = TBrushStyle.bsSolid;
			cv.Brush.Color = c;
			cv.FillRect(new TRect(x1, y1, x2, y2));
		}

		internal static void Ln(TCanvas cv, int x1, int y1, int x2, int y2)
		{
			cv.MoveTo(x1, y1);
			cv.LineTo(x2, y2);
		}

		internal void SetPen(TCanvas cv, TColor c, TPenStyle ps, int w)
		{
			cv.Pen.Color = PC(c);
			cv.Pen.Style = ps;
			cv.Pen.Width = Math.Max(1, w);
			cv.Pen.Mode = TPenMode.pmCopy;
		}

		/// <summary>Writes s with its top at y, starting, ending or centred at x as al says; lines split at '\n'.</summary>
		internal static void TextAt(TCanvas cv, int x, int y, string s, TAlignment al)
		{
			foreach (string t in s.Split('\n'))
			{
				int w = cv.TextWidth(t);
				cv.TextOut(al == TAlignment.taLeftJustify ? x : al == TAlignment.taRightJustify ? x - w : x - w / 2, y, t);
				y += cv.TextHeight("0");
			}
		}

		internal void DrawChartFrame(TCanvas cv, int ox, int oy)
		{
			int W = Width, H = Height, pl = ox + RcLRim, pt = oy + RcTRim, pr = pl + PlotW, pb = pt + PlotH;
			Fill(cv, ox, oy, ox + W, oy + H, BC(FWindColor));
			if (FShadowWidth > 0)
			{
				int s = FShadowWidth;
				if (FShadowStyle == TShadowStyle.ssFlying)
					Fill(cv, pl + s, pt + s, pr + s + 1, pb + s + 1, FBlkWhite ? TColor.clBlack : FShadowColor);
				else
				{
					// a box: the plot area stands s pixels out of its background, its sides in the shadow colour
					Fill(cv, pl + s, pt + s, pr + s + 1, pb + s + 1, BC(FShadowBakColor));
					cv.Pen.Color = cv.Brush.Color = FBlkWhite ? TColor.clBlack : FShadowColor;
					cv.Brush.Style = TBrushStyle.bsSolid;
					cv.Polygon(new TPoint[] { new TPoint(pr, pt), new TPoint(pr + s, pt + s), new TPoint(pr + s, pb + s), new TPoint(pl + s, pb + s), new TPoint(pl, pb), new TPoint(pr, pb) });
				}
			}
			cv.Brush.Style = TBrushStyle.bsClear;
			SetPen(cv, FChartFrameColor, TPenStyle.psSolid, 1);
			cv.Rectangle(pl - 1, pt - 1, pr + 1, pb + 1);
			if (FCaption != "")
			{
				int x = FCaptAnchorX == TCaptionAnchorHoriz.cahControlLeft ? ox : FCaptAnchorX == TCaptionAnchorHoriz.cahChartLeft ? pl : FCaptAnchorX == TCaptionAnchorHoriz.cahChartCenter ? (pl + pr) / 2 : FCaptAnchorX == TCaptionAnchorHoriz.cahChartRight ? pr : ox + W;
				int y = FCaptAnchorY == TCaptionAnchorVert.cavControlTop ? oy : FCaptAnchorY == TCaptionAnchorVert.cavChartTop ? pt : FCaptAnchorY == TCaptionAnchorVert.cavChartCenter ? (pt + pb) / 2 : FCaptAnchorY == TCaptionAnchorVert.cavChartBottom ? pb : oy + H;
				cv.Font.Assign(Font);
				cv.Font.Color = PC(Font.Color);
				cv.Brush.Style = TBrushStyle.bsClear;
				TextAt(cv, x + FCaptionPosX, y + FCaptionPosY, FCaption, FCaptAlign);
			}
			double st; int dec;
			FTickPosX = TickValues(FScalePropsX[0], out st, out dec);
			FTickPosY = TickValues(FScalePropsY[0], out st, out dec);
			for (int l = 0; l < MaxLayers; l++)
			{
				if (FScalePropsX[l].FVisible)
				{
					double[] t = DrawScale(cv, ox, oy, FScalePropsX[l]);
					if (l == 0)
						FTickPosX = t;
				}
				if (FScalePropsY[l].FVisible)
				{
					double[] t = DrawScale(cv, ox, oy, FScalePropsY[l]);
					if (l == 0)
						FTickPosY = t;
				}
			}
			if (FOnScalesRendered != null)
				FOnScalesRendered(this, ref cv, pt, pl);
		}

		// ----------------------------------------------------------------- scales

		static readonly double[] TimeSteps = { 1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 7200, 10800, 21600, 43200, 86400 };

		/// <summary>
		/// The major tick values of a scale, with the step between them and the decimals of their
		/// labels: steps of 1, 2 or 5 times a power of ten giving at least MinTicks ticks; decades
		/// (and 2 and 5 times them when few) on a logarithmic axis; whole seconds, minutes, hours
		/// or days for time labels; the whole numbers 1, 2 … for user texts.
		/// </summary>
		internal static double[] TickValues(TScaleProps sc, out double step, out int dec, double force = 0)
		{
			List<double> res = new List<double>();
			double lo = Math.Min(sc.FRangeLow, sc.FRangeHigh), hi = Math.Max(sc.FRangeLow, sc.FRangeHigh);
			int nmin = Math.Max(1, sc.FMinTicks);
			step = 0;
			dec = 0;
			if (sc.FLogAx)
			{
				lo = Math.Max(lo, Units.EvsaDex.SmallPosNum);
				int d0 = (int)Math.Floor(Math.Log10(lo) + 1e-9), d1 = (int)Math.Ceiling(Math.Log10(hi) - 1e-9);
				double[] mult = d1 - d0 >= nmin ? new double[] { 1 } : d1 - d0 >= 2 ? new double[] { 1, 2, 5 } : new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
				for (int d = d0; d <= d1 && res.Count < 1000; d++)
					foreach (double m in mult)
					{
						double v = m * Math.Pow(10, d);
						if (v >= lo * (1 - 1e-9) && v <= hi * (1 + 1e-9))
							res.Add(v);
					}
				dec = Math.Max(0, -d0);
			}
			else if (sc.FLabelType == TFigType.ftUserText)
			{
				int n = (sc.FUserTickText ?? "").Split('|').Length;
				for (int k = Math.Max(1, (int)Math.Ceiling(lo)); k <= Math.Min(n, Math.Floor(hi)); k++)
					res.Add(k);
				step = 1;
			}
			else
			{
				double span = hi - lo, raw = span / nmin;
				if (raw <= 0 || double.IsNaN(raw) || double.IsInfinity(raw))
					raw = 1;
				if (sc.FLabelType == TFigType.ftTime || sc.FLabelType == TFigType.ftDateTime)
				{
					step = 0;
					foreach (double s in TimeSteps)
						if (s / 86400 <= raw * (1 + 1e-9))
							step = s / 86400;
					if (raw > 10 || step == 0)
						step = NiceStep(raw);
				}
				else
					step = NiceStep(raw);
				if (force > 0)
					step = force;
				for (double k = Math.Ceiling(lo / step - 1e-9); k * step <= hi + step * 1e-9 && res.Count < 1000; k++)
					res.Add(Math.Abs(k) < 1e-9 ? 0 : k * step);
				while (dec < 12 && Math.Abs(step * Math.Pow(10, dec) - Math.Round(step * Math.Pow(10, dec))) > 1e-6 * step * Math.Pow(10, dec))
					dec++;
			}
			if (sc.FDecPlaces >= 0)
				dec = sc.FDecPlaces;
			return res.ToArray();
		}

		/// <summary>The largest of 1, 2, 5 times a power of ten not above raw.</summary>
		internal static double NiceStep(double raw)
		{
			double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
			foreach (double m in new double[] { 5, 2, 1 })
				if (m * mag <= raw * (1 + 1e-9))
					return m * mag;
			return mag;
		}

		/// <summary>
		/// The label of a tick as the scale's LabelType says: none, a number with dec decimals
		/// (decimal places below 0 take as many as the step needs), a time or date from DateFormat
		/// (the value counts days from 30 Dec 1899), or the n-th of the '|'-separated UserTickText.
		/// A date goes on a second line, as DateForTime says.
		/// </summary>
		internal static string TickLabel(TScaleProps sc, double v, double step, int dec, int ix, double prev)
		{
			switch (sc.FLabelType)
			{
				case TFigType.ftNoFigs:
					return "";
				case TFigType.ftUserText:
					string[] t = (sc.FUserTickText ?? "").Split('|');
					int k = (int)Math.Round(v);
					return k >= 1 && k <= t.Length ? t[k - 1] : "";
				case TFigType.ftTime:
				case TFigType.ftDateTime:
					DateTime d;
					try { d = DateTime.FromOADate(v); }
					catch (ArgumentException) { return ""; }
					TDTLabel f = sc.FDTFormat;
					string date = DateText(f, d);
					if (sc.FLabelType == TFigType.ftDateTime && step >= 1)
						return date;
					string s = TimeText(f, d, step);
					if (sc.FLabelType == TFigType.ftTime)
						return s;
					bool newDay = ix == 0 || Math.Floor(prev) != Math.Floor(v);
					if (f.DateForTime == TDateForTime.dtAllTicks || f.DateForTime == TDateForTime.dtOnePerChart && ix == 0 || f.DateForTime == TDateForTime.dtOnePerDay && newDay)
						s += "\n" + date;
					return s;
			}
			if (sc.FLogAx && sc.FDecPlaces < 0)
				dec = Math.Max(0, (int)Math.Ceiling(-Math.Log10(v) - 1e-9));
			return Units.EvsaDex.RCSpecStrf(v, 0, dec);
		}

		internal static string DateText(TDTLabel f, DateTime d)
		{
			string sep = f.DateSeparator.ToString(), dd = d.Day.ToString("00"), mm = f.MonthName ? d.ToString("MMM", CultureInfo.InvariantCulture) : d.Month.ToString("00");
			string yy = f.YearLength == TYearLength.ylNone ? null : f.YearLength == TYearLength.ylYY ? (d.Year % 100).ToString("00") : d.Year.ToString("0000");
			string[] parts = f.DateOrder == TDateOrder.doMMDDYY ? new string[] { mm, dd, yy } : f.DateOrder == TDateOrder.doDDMMYY ? new string[] { dd, mm, yy } : new string[] { yy, mm, dd };
			return string.Join(sep, Array.FindAll(parts, p => p != null));
		}

		internal static string TimeText(TDTLabel f, DateTime d, double step)
		{
			string ts = f.TimeSeparator.ToString(), mi = d.Minute.ToString("00"), sec = step < 1.0 / 1440 - 1e-12 ? ts + d.Second.ToString("00") : "";
			switch (f.TimeFormat)
			{
				case TTimeFormat.tfHHhMM:
					return d.Hour.ToString("00") + "h" + mi;
				case TTimeFormat.tfAMPM:
					return ((d.Hour + 11) % 12 + 1) + ts + mi + sec + (d.Hour < 12 ? " am" : " pm");
			}
			return d.Hour.ToString("00") + ts + mi + sec;
		}

		/// <summary>
		/// Draws one scale at its side of the plot area, ScalePos pixels out: axis line, major
		/// ticks with labels, short ticks between them, its caption from the anchor point plus
		/// CaptionPosX/Y and its inscription beyond the far end. Labels that would run into each
		/// other take the next larger step, as long as MinTicks ticks stay. Gives the ticks drawn.
		/// </summary>
		internal double[] DrawScale(TCanvas cv, int ox, int oy, TScaleProps sc)
		{
			double step; int dec;
			cv.Font.Assign(sc.FFont);
			double[] ticks = TickValues(sc, out step, out dec);
			while (step > 0 && !sc.FLogAx && sc.FLabelType != TFigType.ftUserText && Crowded(cv, sc, ticks, step, dec))
			{
				double s2 = NiceStep(step * 2.5), st2;
				if (sc.FLabelType == TFigType.ftTime || sc.FLabelType == TFigType.ftDateTime)
					foreach (double ts in TimeSteps)
						if (ts / 86400 > step * 1.01)
						{
							s2 = ts / 86400;
							break;
						}
				double[] t2 = TickValues(sc, out st2, out dec, s2);
				if (t2.Length < Math.Max(2, sc.FMinTicks))
					break;
				ticks = t2;
				step = st2;
			}
			TScaleType st = sc.FScaleType;
			bool horiz = st == TScaleType.sctXB || st == TScaleType.sctXT;
			int pl = ox + RcLRim, pt = oy + RcTRim, pw = PlotW, ph = PlotH, pos = sc.GetScalePos(), a0, dir;
			switch (st)
			{
				case TScaleType.sctXB: a0 = pt + ph + pos; dir = 1; break;
				case TScaleType.sctXT: a0 = pt - 1 - pos; dir = -1; break;
				case TScaleType.sctYL: a0 = pl - 1 - pos; dir = -1; break;
				default: a0 = pl + pw + pos; dir = 1; break;
			}
			SetPen(cv, sc.FColorScale, TPenStyle.psSolid, 1);
			cv.Font.Color = PC(sc.FFont.Color);
			cv.Brush.Style = TBrushStyle.bsClear;
			int th = cv.TextHeight("0");
			if (horiz)
				Ln(cv, pl - 1, a0, pl + pw + 1, a0);
			else
				Ln(cv, a0, pt - 1, a0, pt + ph + 1);
			if (sc.FShortTicks)
				foreach (double v in MinorTicks(sc, ticks, step))
				{
					int p = horiz ? pl + Pix(sc, v, pw - 1, false) : pt + Pix(sc, v, ph - 1, true);
					if (horiz)
						Ln(cv, p, a0, p, a0 + dir * 3);
					else
						Ln(cv, a0, p, a0 + dir * 3, p);
				}
			int first = 0, last = 0;
			for (int i = 0; i < ticks.Length; i++)
			{
				double v = ticks[i];
				int p = horiz ? pl + Pix(sc, v, pw - 1, false) : pt + Pix(sc, v, ph - 1, true);
				cv.Pen.Color = PC(sc.FColorScale);
				if (horiz)
					Ln(cv, p, a0, p, a0 + dir * 6);
				else
					Ln(cv, a0, p, a0 + dir * 6, p);
				string lbl = TickLabel(sc, v, step, dec, i, i > 0 ? ticks[i - 1] : v);
				int n = lbl.Split('\n').Length, w = 0;
				foreach (string t in lbl.Split('\n'))
					w = Math.Max(w, cv.TextWidth(t));
				// a label that would run into the one drawn before is left out
				int lo = horiz ? p - w / 2 : p - n * th / 2, hi = horiz ? lo + w : lo + n * th;
				if (lbl != "" && (i == 0 || lo >= last + 4 || hi <= first - 4))
				{
					first = lo;
					last = hi;
					cv.Brush.Style = TBrushStyle.bsClear;
					if (horiz)
						TextAt(cv, p, dir > 0 ? a0 + 8 : a0 - 8 - n * th, lbl, TAlignment.taCenter);
					else
						TextAt(cv, dir < 0 ? a0 - 8 : a0 + 8, p - n * th / 2, lbl, dir < 0 ? TAlignment.taRightJustify : TAlignment.taLeftJustify);
				}
				if (FOnScaleTickDrawn != null)
					FOnScaleTickDrawn(this, ref cv, st, v, horiz ? p : a0, horiz ? a0 : p);
			}
			cv.Brush.Style = TBrushStyle.bsClear;
			if (!string.IsNullOrEmpty(sc.FCaption))
			{
				int f = sc.FCaptAnchor == TScaleUnitAnchor.uaSclTopLft ? 0 : sc.FCaptAnchor == TScaleUnitAnchor.uaSclCenter ? 1 : 2;
				int ax = horiz ? pl + f * pw / 2 : a0, ay = horiz ? a0 : pt + f * ph / 2;
				TextAt(cv, ax + sc.FCaptionPosX, ay + sc.FCaptionPosY, sc.FCaption, sc.FCaptAlign);
			}
			if (!string.IsNullOrEmpty(sc.FScaleInscript))
			{
				if (horiz)
					TextAt(cv, pl + pw + 6, dir > 0 ? a0 + 8 : a0 - 8 - th, sc.FScaleInscript, TAlignment.taLeftJustify);
				else
					TextAt(cv, a0, pt - th - 4, sc.FScaleInscript, dir < 0 ? TAlignment.taRightJustify : TAlignment.taLeftJustify);
			}
			return ticks;
		}

		/// <summary>Whether neighbouring tick labels of a scale would come closer than 4 pixels (by width across, by height along a vertical scale).</summary>
		internal bool Crowded(TCanvas cv, TScaleProps sc, double[] ticks, double step, int dec)
		{
			bool horiz = sc.FScaleType == TScaleType.sctXB || sc.FScaleType == TScaleType.sctXT;
			int span = horiz ? PlotW - 1 : PlotH - 1, prevP = 0, prevW = 0;
			for (int i = 0; i < ticks.Length; i++)
			{
				string lbl = TickLabel(sc, ticks[i], step, dec, i, i > 0 ? ticks[i - 1] : ticks[i]);
				int w = 0;
				foreach (string t in lbl.Split('\n'))
					w = Math.Max(w, cv.TextWidth(t));
				if (!horiz)
					w = cv.TextHeight("0") * lbl.Split('\n').Length;
				int p = Pix(sc, ticks[i], span, !horiz);
				if (i > 0 && Math.Abs(p - prevP) < (w + prevW) / 2 + 4)
					return true;
				prevP = p;
				prevW = w;
			}
			return false;
		}

		/// <summary>Short ticks: fifths of the step (halves of a time step), 2..9 of each decade on a log axis with only decades.</summary>
		internal static List<double> MinorTicks(TScaleProps sc, double[] ticks, double step)
		{
			List<double> res = new List<double>();
			double lo = Math.Min(sc.FRangeLow, sc.FRangeHigh), hi = Math.Max(sc.FRangeLow, sc.FRangeHigh);
			if (sc.FLogAx)
			{
				if (ticks.Length > 1 && Math.Abs(ticks[1] / ticks[0] - 10) < 1e-6)
					for (int i = -1; i < ticks.Length; i++)
						for (int m = 2; m <= 9; m++)
						{
							double v = (i < 0 ? ticks[0] / 10 : ticks[i]) * m;
							if (v > lo && v < hi)
								res.Add(v);
						}
			}
			else if (step > 0 && ticks.Length > 0 && sc.FLabelType != TFigType.ftUserText)
			{
				double sub = step / (sc.FLabelType == TFigType.ftTime || sc.FLabelType == TFigType.ftDateTime ? 2 : 5);
				for (double v = ticks[0] - step; v <= hi && res.Count < 5000; v += sub)
					if (v >= lo)
						res.Add(v);
			}
			return res;
		}

		/// <summary>The value of a tick of the last drawn Scale1X / Scale1Y (1..TickNumX/Y).</summary>
		protected internal double get_TickPosX(int ix) { return TickAt(FTickPosX, ix); }
		protected internal double get_TickPosY(int ix) { return TickAt(FTickPosY, ix); }
		protected internal int TickNumX { get { return FTickPosX.Length; } }
		protected internal int TickNumY { get { return FTickPosY.Length; } }

		static double TickAt(double[] t, int ix)
		{
			if (ix < 1 || ix > t.Length)
				throw new EEvsaDexError("Tick " + ix + " is out of range");
			return t[ix - 1];
		}

		// ----------------------------------------------------------------- plot area

		/// <summary>
		/// Prepares the plot area on cv at (PosX, PosY): chart colour, background image as FillMode
		/// says, the shaded area (in layer 1's coordinates) and the grid (GridDx/GridDy in data units,
		/// 0: at layer 1's ticks).
		/// </summary>
		protected internal virtual void InitGraf(TCanvas cv, int PosX, int PosY)
		{
			int pw = PlotW, ph = PlotH;
			Fill(cv, PosX, PosY, PosX + pw, PosY + ph, BC(FChartColor));
			TBitmap img = BkgImage();
			if (img != null && !FBlkWhite)
			{
				if (FBakGndImg.FillMode == TBkgFill.bfStretch)
					cv.StretchDraw(new TRect(PosX, PosY, PosX + pw, PosY + ph), img);
				else if (FBakGndImg.FillMode == TBkgFill.bfTile)
					for (int y = 0; y < ph; y += Math.Max(1, img.Height))
						for (int x = 0; x < pw; x += Math.Max(1, img.Width))
							cv.Draw(PosX + x, PosY + y, img);
				else
					cv.Draw(PosX, PosY, img);
			}
			TScaleProps sx = FScalePropsX[0], sy = FScalePropsY[0];
			TBakGndImg b = FBakGndImg;
			if (b.AreaMode != TBGAreaMode.bamNone)
			{
				int xl = Pix(sx, b.AreaLeft, pw - 1, false), xr = Pix(sx, b.AreaRight, pw - 1, false);
				int yt = Pix(sy, b.AreaTop, ph - 1, true), yb = Pix(sy, b.AreaBottom, ph - 1, true);
				int x1 = 0, y1 = 0, x2 = pw, y2 = ph;
				switch (b.AreaMode)
				{
					case TBGAreaMode.bamLeft: x2 = xl; break;
					case TBGAreaMode.bamRight: x1 = xr; break;
					case TBGAreaMode.bamTop: y2 = yt; break;
					case TBGAreaMode.bamBottom: y1 = yb; break;
					case TBGAreaMode.bamVStripe: x1 = xl; x2 = xr; break;
					case TBGAreaMode.bamHStripe: y1 = yt; y2 = yb; break;
					default: x1 = xl; x2 = xr; y1 = yt; y2 = yb; break;
				}
				x1 = Math.Max(0, x1); y1 = Math.Max(0, y1); x2 = Math.Min(pw, x2 + 1); y2 = Math.Min(ph, y2 + 1);
				if (x2 > x1 && y2 > y1)
					Fill(cv, PosX + x1, PosY + y1, PosX + x2, PosY + y2, BC(b.AreaColor));
			}
			if (RcGridStyle == GridStyleType.gsNone)
				return;
			List<int> gx = new List<int>(), gy = new List<int>();
			foreach (double v in RcGridDx > 0 ? Multiples(sx, RcGridDx) : new List<double>(FTickPosX))
				gx.Add(PosX + Pix(sx, v, pw - 1, false));
			foreach (double v in RcGridDy > 0 ? Multiples(sy, RcGridDy) : new List<double>(FTickPosY))
				gy.Add(PosY + Pix(sy, v, ph - 1, true));
			GridStyleType g = RcGridStyle;
			bool dots = g == GridStyleType.gsHorizDotLines || g == GridStyleType.gsVertDotLines || g == GridStyleType.gsDotLines;
			SetPen(cv, FGridColor, dots ? TPenStyle.psDot : TPenStyle.psSolid, 1);
			cv.Pen.Width = 1;
			cv.Brush.Style = TBrushStyle.bsClear;
			if (g == GridStyleType.gsPoints)
			{
				foreach (int x in gx)
					foreach (int y in gy)
						Fill(cv, x, y, x + 1, y + 1, PC(FGridColor));
				return;
			}
			if (g == GridStyleType.gsVertLines || g == GridStyleType.gsLines || g == GridStyleType.gsVertDotLines || g == GridStyleType.gsDotLines)
				foreach (int x in gx)
					Ln(cv, x, PosY, x, PosY + ph);
			if (g == GridStyleType.gsHorizLines || g == GridStyleType.gsLines || g == GridStyleType.gsHorizDotLines || g == GridStyleType.gsDotLines)
				foreach (int y in gy)
					Ln(cv, PosX, y, PosX + pw, y);
		}

		static List<double> Multiples(TScaleProps sc, double d)
		{
			List<double> res = new List<double>();
			double lo = Math.Min(sc.FRangeLow, sc.FRangeHigh), hi = Math.Max(sc.FRangeLow, sc.FRangeHigh);
			for (double k = Math.Ceiling(lo / d - 1e-9); k * d <= hi + d * 1e-9 && res.Count < 2000; k++)
				res.Add(k * d);
			return res;
		}

		/// <summary>The background image named by BackGroundImg, loaded once per name; null when there is none.</summary>
		internal TBitmap BkgImage()
		{
			string n = FBakGndImg.Name;
			if (n != FBkgLoaded)
			{
				FBkgLoaded = n;
				FBkgBmp = null;
				if (!string.IsNullOrEmpty(n) && System.IO.File.Exists(n))
				{
					FBkgBmp = new TBitmap();
					FBkgBmp.LoadFromFile(n);
				}
			}
			return FBkgBmp;
		}

		// ----------------------------------------------------------------- items on the plot area

		/// <summary>
		/// Draws the items (from StartItem on; those of UseDataOf's chart when it is set) onto the
		/// plot area on cv at (PosX, PosY), between OnBeforeRenderData and OnDataRendered. Items of
		/// hidden classes and layers are not drawn, but their pen moves still count.
		/// </summary>
		protected internal void ConstructDataBmp(TCanvas cv, int PosX, int PosY, bool BlkWhite, int StartItem)
		{
			bool obw = FBlkWhite;
			FBlkWhite = BlkWhite;
			TCustomRChart src = ItemSource;
			if (FOnBeforeRenderData != null)
				FOnBeforeRenderData(this, ref cv, PosY, PosX);
			FDC.cv = cv;
			if (StartItem == 0)
			{
				FDC.PosX = PosX;
				FDC.PosY = PosY + PlotH - 1;
			}
			for (int i = StartItem; i < src.FNumItems; i++)
				DrawItem(ref src.FItems[i], PosX - RcLRim, PosY - RcTRim);
			if (cv == GrafBmp.Canvas)
				FShownItems = src.FNumItems;
			if (FOnDataRendered != null)
				FOnDataRendered(this, ref cv, PosY, PosX);
			FBlkWhite = obw;
		}

		internal void DrawItem(ref TrcChartItem it, int ox, int oy)
		{
			TCanvas cv = FDC.cv;
			int l = Math.Max(1, Math.Min(MaxLayers, (int)it.Layer));
			int x = 0, y = 0, x2 = 0, y2 = 0;
			R2M(l, it.x, it.y, ref x, ref y);
			R2M(l, it.x2, it.y2, ref x2, ref y2);
			x += ox; y += oy; x2 += ox; y2 += oy;
			bool show = FLayerVisible[l - 1] && FClassVisible[it.ItemClass];
			if (show)
			{
				SetPen(cv, it.Color, it.PenStyle, it.LineWidth);
				cv.Brush.Style = it.Transparent ? TBrushStyle.bsClear : TBrushStyle.bsSolid;
				if (!it.Transparent)
					cv.Brush.Color = BC(it.FillColor);
			}
			switch (it.Element)
			{
				case TrcItem.tkMoveTo:
					FDC.PosX = x; FDC.PosY = y;
					return;
				case TrcItem.tkMoveRelPix:
					FDC.PosX += it.dx; FDC.PosY += it.dy;
					return;
				case TrcItem.tkLineto:
				case TrcItem.tkLineRelPix:
					if (it.Element == TrcItem.tkLineRelPix)
					{
						x = FDC.PosX + it.dx; y = FDC.PosY + it.dy;
					}
					if (show)
					{
						Ln(cv, FDC.PosX, FDC.PosY, x, y);
						Ln(cv, x, y, x + 1, y);
					}
					FDC.PosX = x; FDC.PosY = y;
					return;
				case TrcItem.tkLine:
				case TrcItem.tkArrow:
					FDC.PosX = x2; FDC.PosY = y2;
					if (!show)
						return;
					Ln(cv, x, y, x2, y2);
					Ln(cv, x2, y2, x2 + 1, y2);
					if (it.Element == TrcItem.tkArrow && (x2 != x || y2 != y))
					{
						double a = Math.Atan2(y2 - y, x2 - x), h = it.dx;
						TPoint[] head = { new TPoint(x2, y2), new TPoint((int)Math.Round(x2 - h * Math.Cos(a - 0.4)), (int)Math.Round(y2 - h * Math.Sin(a - 0.4))), new TPoint((int)Math.Round(x2 - h * Math.Cos(a + 0.4)), (int)Math.Round(y2 - h * Math.Sin(a + 0.4))) };
						cv.Brush.Style = TBrushStyle.bsSolid;
						cv.Brush.Color = PC(it.Color);
						cv.Polygon(head);
					}
					return;
			}
			if (!show)
				return;
			switch (it.Element)
			{
				case TrcItem.tkRect:
					cv.Rectangle(Math.Min(x, x2), Math.Min(y, y2), Math.Max(x, x2) + 1, Math.Max(y, y2) + 1);
					break;
				case TrcItem.tkRectRelPix:
					cv.Rectangle(x - it.dx, y - it.dy, x + it.dx + 1, y + it.dy + 1);
					break;
				case TrcItem.tkEllipse:
					R2M(l, it.x - it.x2 / 2, it.y + it.y2 / 2, ref x, ref y);
					R2M(l, it.x + it.x2 / 2, it.y - it.y2 / 2, ref x2, ref y2);
					cv.Ellipse(x + ox, y + oy, x2 + ox + 1, y2 + oy + 1);
					break;
				case TrcItem.tkRectFrame:
					DrawFrame(cv, Math.Min(x, x2), Math.Min(y, y2), Math.Max(x, x2), Math.Max(y, y2), it);
					break;
				case TrcItem.tk3DBar:
					DrawBar(cv, Math.Min(x, x2), Math.Min(y, y2), Math.Max(x, x2), Math.Max(y, y2), it);
					break;
				case TrcItem.tkMarkAt:
					DrawMark(cv, x, y, it.Mark, it);
					break;
				case TrcItem.tkText:
				case TrcItem.tkTextOfs:
					cv.Font.Size = Math.Max(1, it.Size);
					cv.Font.Style = it.FontStyle;
					cv.Font.Color = PC(it.Color);
					if (it.Element == TrcItem.tkTextOfs)
					{
						x += it.dx; y += it.dy;
					}
					string s = it.Text ?? "";
					int w = cv.TextWidth(s), tx = it.Alignment == TAlignment.taLeftJustify ? x : it.Alignment == TAlignment.taRightJustify ? x - w : x - w / 2;
					if (it.TextBkStyle == TTextBkg.tbSolid)
						Fill(cv, tx, y, tx + w, y + cv.TextHeight(s), BC(it.TextBkColor));
					cv.Brush.Style = TBrushStyle.bsClear;
					cv.TextOut(tx, y, s);
					break;
			}
		}

		/// <summary>Frame styles: simple (a line in the pen colour), lowered and raised (shadow and highlight edges), embossed and engraved (both, twice).</summary>
		internal void DrawFrame(TCanvas cv, int x1, int y1, int x2, int y2, TrcChartItem it)
		{
			cv.Brush.Style = TBrushStyle.bsClear;
			switch (it.FrameStyle)
			{
				case TFrameStyle.fsNone:
					return;
				case TFrameStyle.fsSimple:
					cv.Rectangle(x1, y1, x2 + 1, y2 + 1);
					return;
				case TFrameStyle.fsLowered: Edge(cv, x1, y1, x2, y2, it.Color, it.FillColor); return;
				case TFrameStyle.fsRaised: Edge(cv, x1, y1, x2, y2, it.FillColor, it.Color); return;
				case TFrameStyle.fsEmbossed: Edge(cv, x1, y1, x2, y2, it.FillColor, it.Color); Edge(cv, x1 + 1, y1 + 1, x2 - 1, y2 - 1, it.Color, it.FillColor); return;
				default: Edge(cv, x1, y1, x2, y2, it.Color, it.FillColor); Edge(cv, x1 + 1, y1 + 1, x2 - 1, y2 - 1, it.FillColor, it.Color); return;
			}
		}

		/// <summary>Top and left edges in tl, bottom and right edges in br.</summary>
		void Edge(TCanvas cv, int x1, int y1, int x2, int y2, TColor tl, TColor br)
		{
			cv.Pen.Color = PC(tl);
			cv.MoveTo(x1, y2); cv.LineTo(x1, y1); cv.LineTo(x2, y1);
			cv.Pen.Color = PC(br);
			cv.LineTo(x2, y2); cv.LineTo(x1, y2);
		}

		/// <summary>A bar with its front in the fill colour and its top and side Depth pixels deep at Angle degrees, darker.</summary>
		internal void DrawBar(TCanvas cv, int x1, int y1, int x2, int y2, TrcChartItem it)
		{
			double a = it.dy * Math.PI / 180, d = it.dx;
			int ddx = (int)Math.Round(d * Math.Cos(a)), ddy = (int)Math.Round(d * Math.Sin(a));
			TColor c = it.FillColor;
			System.Drawing.Color sc = ColorConv.ToColor(c);
			TColor dark = ColorConv.FromColor(System.Drawing.Color.FromArgb(sc.R * 2 / 3, sc.G * 2 / 3, sc.B * 2 / 3));
			if (!it.Transparent)
			{
				cv.Brush.Style = TBrushStyle.bsSolid;
				cv.Brush.Color = BC(dark);
			}
			cv.Polygon(new TPoint[] { new TPoint(x1, y1), new TPoint(x1 + ddx, y1 - ddy), new TPoint(x2 + ddx, y1 - ddy), new TPoint(x2 + ddx, y2 - ddy), new TPoint(x2, y2), new TPoint(x2, y1) });
			if (!it.Transparent)
				cv.Brush.Color = BC(c);
			cv.Rectangle(x1, y1, x2 + 1, y2 + 1);
			Ln(cv, x2, y1, x2 + ddx, y1 - ddy);
		}

		/// <summary>
		/// Marks, 3 pixels from their centre: 0 a dot, 1 a plus, 2 a cross, 3 a square, 4 a circle,
		/// 5 a diamond, 6 a triangle, 7..10 the same four filled, 11 a star; others a square.
		/// </summary>
		internal void DrawMark(TCanvas cv, int x, int y, int mk, TrcChartItem it)
		{
			int s = 3;
			bool filled = mk >= 7 && mk <= 10;
			cv.Brush.Style = filled || !it.Transparent ? TBrushStyle.bsSolid : TBrushStyle.bsClear;
			cv.Brush.Color = filled ? PC(it.Color) : BC(it.FillColor);
			if (mk < 3 || mk == 11)
				cv.Brush.Style = TBrushStyle.bsClear;
			switch (mk >= 7 && mk <= 10 ? mk - 4 : mk)
			{
				case 0: Fill(cv, x, y, x + 1, y + 1, PC(it.Color)); break;
				case 1: Ln(cv, x - s, y, x + s + 1, y); Ln(cv, x, y - s, x, y + s + 1); break;
				case 2: Ln(cv, x - s, y - s, x + s + 1, y + s + 1); Ln(cv, x - s, y + s, x + s + 1, y - s - 1); break;
				case 4: cv.Ellipse(x - s, y - s, x + s + 1, y + s + 1); break;
				case 5: cv.Polygon(new TPoint[] { new TPoint(x, y - s), new TPoint(x + s, y), new TPoint(x, y + s), new TPoint(x - s, y) }); break;
				case 6: cv.Polygon(new TPoint[] { new TPoint(x, y - s), new TPoint(x + s, y + s), new TPoint(x - s, y + s) }); break;
				case 11: Ln(cv, x - s, y, x + s + 1, y); Ln(cv, x, y - s, x, y + s + 1); Ln(cv, x - s, y - s, x + s + 1, y + s + 1); Ln(cv, x - s, y + s, x + s + 1, y - s - 1); break;
				default: cv.Rectangle(x - s, y - s, x + s + 1, y + s + 1); break;
			}
		}

		// ----------------------------------------------------------------- settings

		[Browsable(false)] protected internal int ActiveLayer { get { return FActiveLayer; } set { LayIx(value); FActiveLayer = value; } }
		[Browsable(false)] protected internal int DataTag { get { return FDataTag; } set { FDataTag = value; } }
		[Browsable(false)] protected internal bool TransparentItems { get { return FTransparentItems; } set { FTransparentItems = value; } }
		[Browsable(true)] protected internal TColor DataColor { get { return FDataColor; } set { FDataColor = value; } }
		[Browsable(true)] protected internal TPenStyle PenStyle { get { return FPenStyle; } set { FPenStyle = value; } }
		[Browsable(true)] protected internal byte LineWidth { get { return FLineWidth; } set { FLineWidth = value; } }
		[Browsable(true)] protected internal TColor FillColor { get { return FFillColor; } set { FFillColor = value; } }
		[Browsable(true)] protected internal byte ClassDefault { get { return FClassDefault; } set { FClassDefault = value; } }
		[Browsable(true)] protected internal TFontStyles TextFontStyle { get { return FTextFontStyle; } set { FTextFontStyle = value; } }
		[Browsable(true)] protected internal TTextBkg TextBkStyle { get { return FTextBkStyle; } set { FTextBkStyle = value; } }
		[Browsable(true)] protected internal TColor TextBkColor { get { return FTextBkColor; } set { FTextBkColor = value; } }
		[Browsable(true)] protected internal TAlignment TextAlignment { get { return FTextAlignment; } set { FTextAlignment = value; } }

		/// <summary>Releasing the inhibit (false) repaints.</summary>
		[Browsable(false)]
		protected internal bool SuppressPaint
		{
			get { return FSuppressPaint; }
			set { FSuppressPaint = value; if (!value) Paint(); }
		}

		/// <summary>Whether changed settings repaint the chart at once.</summary>
		[Browsable(true)] protected internal bool AutoRedraw { get { return FAutoRedraw; } set { FAutoRedraw = value; } }

		/// <summary>The number of items the item store grows by.</summary>
		[Browsable(true)] protected internal int AllocSize { get { return FAllocSize; } set { FAllocSize = Math.Max(1, value); } }

		internal void SetRims(int l, int r, int t, int b)
		{
			int ow = PlotW, oh = PlotH;
			RcLRim = Math.Max(0, l); RcRRim = Math.Max(0, r); RcTRim = Math.Max(0, t); RcBRim = Math.Max(0, b);
			AllocBitmaps();
			KeepIsometric(ow, oh);
			Redraw();
		}

		[Browsable(true)] protected internal int MarginLeft { get { return RcLRim; } set { SetRims(value, RcRRim, RcTRim, RcBRim); } }
		[Browsable(true)] protected internal int MarginRight { get { return RcRRim; } set { SetRims(RcLRim, value, RcTRim, RcBRim); } }
		[Browsable(true)] protected internal int MarginTop { get { return RcTRim; } set { SetRims(RcLRim, RcRRim, value, RcBRim); } }
		[Browsable(true)] protected internal int MarginBottom { get { return RcBRim; } set { SetRims(RcLRim, RcRRim, RcTRim, value); } }
		[Browsable(true)] protected internal int LRim { get { return RcLRim; } set { MarginLeft = value; } }
		[Browsable(true)] protected internal int RRim { get { return RcRRim; } set { MarginRight = value; } }
		[Browsable(true)] protected internal int TRim { get { return RcTRim; } set { MarginTop = value; } }
		[Browsable(true)] protected internal int BRim { get { return RcBRim; } set { MarginBottom = value; } }

		[Browsable(true)] protected internal TColor ChartColor { get { return FChartColor; } set { FChartColor = value; Redraw(); } }
		[Browsable(true)] protected internal TColor WindColor { get { return FWindColor; } set { FWindColor = value; Redraw(); } }
		[Browsable(true)] protected internal TColor ChartFrameColor { get { return FChartFrameColor; } set { FChartFrameColor = value; Redraw(); } }
		[Browsable(true)] protected internal TColor GridColor { get { return FGridColor; } set { FGridColor = value; Redraw(); } }
		[Browsable(true)] protected internal GridStyleType GridStyle { get { return RcGridStyle; } set { RcGridStyle = value; Redraw(); } }
		[Browsable(true)] protected internal double GridDx { get { return RcGridDx; } set { RcGridDx = Math.Max(0, value); Redraw(); } }
		[Browsable(true)] protected internal double GridDy { get { return RcGridDy; } set { RcGridDy = Math.Max(0, value); Redraw(); } }
		[Browsable(true)] protected internal new string Caption { get { return FCaption; } set { FCaption = value ?? ""; Redraw(); } }
		[Browsable(true)] protected internal int CaptionPosX { get { return FCaptionPosX; } set { FCaptionPosX = value; Redraw(); } }
		[Browsable(true)] protected internal int CaptionPosY { get { return FCaptionPosY; } set { FCaptionPosY = value; Redraw(); } }
		[Browsable(true)] protected internal TAlignment CaptionAlignment { get { return FCaptAlign; } set { FCaptAlign = value; Redraw(); } }
		[Browsable(true)] protected internal TCaptionAnchorHoriz CaptionAnchorHoriz { get { return FCaptAnchorX; } set { FCaptAnchorX = value; Redraw(); } }
		[Browsable(true)] protected internal TCaptionAnchorVert CaptionAnchorVert { get { return FCaptAnchorY; } set { FCaptAnchorY = value; Redraw(); } }
		[Browsable(true)] protected internal int ShadowWidth { get { return FShadowWidth; } set { FShadowWidth = Math.Max(0, value); Redraw(); } }
		[Browsable(true)] protected internal TShadowStyle ShadowStyle { get { return FShadowStyle; } set { FShadowStyle = value; Redraw(); } }
		[Browsable(true)] protected internal TColor ShadowColor { get { return FShadowColor; } set { FShadowColor = value; Redraw(); } }
		[Browsable(true)] protected internal TColor ShadowBakColor { get { return FShadowBakColor; } set { FShadowBakColor = value; Redraw(); } }

		/// <summary>Setting it makes every layer isometric at once.</summary>
		[Browsable(true)]
		protected internal bool Isometric
		{
			get { return FIsometric; }
			set { FIsometric = value; if (value) { MakeIsometric(); SyncJoints(); } Redraw(); }
		}

		/// <summary>The chart shows the items of another chart (a chain back to itself is not checked).</summary>
		[Browsable(true)]
		protected internal TCustomRChart UseDataOf
		{
			get { return FUseDataOf; }
			set { FUseDataOf = value == this ? null : value; Redraw(); }
		}

		/// <summary>Assigning copies the given settings into the chart's own object.</summary>
		[Browsable(true)]
		protected internal TBakGndImg BackGroundImg
		{
			get { return FBakGndImg; }
			set
			{
				TBakGndImg b = FBakGndImg;
				b.IncludePath = value.IncludePath; b.Name = value.Name; b.FillMode = value.FillMode; b.AreaMode = value.AreaMode; b.AreaColor = value.AreaColor;
				b.AreaLeft = value.AreaLeft; b.AreaRight = value.AreaRight; b.AreaTop = value.AreaTop; b.AreaBottom = value.AreaBottom;
			}
		}

		/// <summary>Assigning copies the join table (checked, layer by layer) into the chart's own object.</summary>
		[Browsable(true)]
		protected internal TJointLayers JointLayers
		{
			get { return FJointLayers; }
			set
			{
				FJointLayers.Reset();
				for (int i = 1; i <= MaxLayers; i++)
				{
					FJointLayers.SetControlledLayerX(i, value.GetControlledLayerX(i));
					FJointLayers.SetControlledLayerY(i, value.GetControlledLayerY(i));
				}
				ScaleChanged(this);
			}
		}

		[Browsable(true)] protected internal TScalePropsHoriz Scale1X { get { return FScalePropsX[0]; } set { set_ScalePropsX(1, value); } }
		[Browsable(true)] protected internal TScalePropsVert Scale1Y { get { return FScalePropsY[0]; } set { set_ScalePropsY(1, value); } }
		[Browsable(true)] protected internal TScalePropsHoriz Scale2X { get { return FScalePropsX[1]; } set { set_ScalePropsX(2, value); } }
		[Browsable(true)] protected internal TScalePropsVert Scale2Y { get { return FScalePropsY[1]; } set { set_ScalePropsY(2, value); } }

		/// <summary>The x scale of a layer; setting copies the given scale's settings (and its location).</summary>
		protected internal TScalePropsHoriz get_ScalePropsX(int sclix) { return FScalePropsX[LayIx(sclix)]; }
		protected internal TScalePropsVert get_ScalePropsY(int sclix) { return FScalePropsY[LayIx(sclix)]; }

		protected internal void set_ScalePropsX(int sclix, TScalePropsHoriz x)
		{
			TScalePropsHoriz s = FScalePropsX[LayIx(sclix)];
			s.SetScaleLoc(x.ScaleLocation);
			s.FScaleType = x.FScaleType;
			s.FScalePosX = x.FScalePosX; s.FScalePosY = x.FScalePosY;
			s.AssignProps(x);
		}

		protected internal void set_ScalePropsY(int sclix, TScalePropsVert x)
		{
			TScalePropsVert s = FScalePropsY[LayIx(sclix)];
			s.FScaleLoc = x.FScaleLoc;
			s.FScaleType = x.FScaleType;
			s.FScalePosX = x.FScalePosX; s.FScalePosY = x.FScalePosY;
			s.AssignProps(x);
		}

		/// <summary>Applies one of the five presets of ChartLayoutPresets: rims, caption, and the placement of the four scales.</summary>
		[Browsable(true)]
		protected internal TrcLayout StandardLayout
		{
			get { return FStandardLayout; }
			set
			{
				FStandardLayout = value;
				ChartFrameSettings f = ChartLayoutPresets.LayoutData[(int)value];
				bool sp = FSuppressPaint;
				FSuppressPaint = true;
				FCaptionPosX = f.CaptionX; FCaptionPosY = f.CaptionY; FCaptAlign = f.CaptAlign; FCaptAnchorX = f.CaptAnchorX; FCaptAnchorY = f.CaptAnchorY;
				for (int i = 0; i < MaxLayers; i++)
				{
					ApplyAxis(FScalePropsX[i], f.ScalesX[i]);
					ApplyAxis(FScalePropsY[i], f.ScalesY[i]);
				}
				FSuppressPaint = sp;
				SetRims(f.FLRim, f.FRRim, f.FTRim, f.FBRim);
			}
		}

		internal static void ApplyAxis(TScaleProps sc, ScaleAxisSettings a)
		{
			if (sc is TScalePropsHoriz)
				((TScalePropsHoriz)sc).SetScaleLoc(a.ScaleLocat == ScaleLocation.sllTop ? TScaleLocationHoriz.slTop : TScaleLocationHoriz.slBottom);
			else
				((TScalePropsVert)sc).SetScaleLoc(a.ScaleLocat == ScaleLocation.sllRight ? TScaleLocationVert.slRight : TScaleLocationVert.slLeft);
			sc.FCaptionPosX = a.SCaptPosX; sc.FCaptionPosY = a.SCaptPosY; sc.FCaptAlign = a.SCaptAlign; sc.FCaptAnchor = a.SCaptAnchor;
			sc.FVisible = a.Visible;
			sc.SetScalePos(a.ScalePos);
		}

		/// <summary>StandardLayout is stored only when it is not the first preset.</summary>
		protected internal bool stored_StandardLayout() { return FStandardLayout != TrcLayout.rcl_X1Bottom_Y1Left; }

		// ----------------------------------------------------------------- render events

		protected internal TRenderEvent get_OnBeforeRenderData() { return FOnBeforeRenderData; }
		protected internal void set_OnBeforeRenderData(TRenderEvent Value) { FOnBeforeRenderData = Value; }
		protected internal event TRenderEvent OnBeforeRenderData { add { set_OnBeforeRenderData(value); } remove { if (FOnBeforeRenderData == value) set_OnBeforeRenderData(null); } }
		protected internal TRenderEvent get_OnDataRendered() { return FOnDataRendered; }
		protected internal void set_OnDataRendered(TRenderEvent Value) { FOnDataRendered = Value; }
		protected internal event TRenderEvent OnDataRendered { add { set_OnDataRendered(value); } remove { if (FOnDataRendered == value) set_OnDataRendered(null); } }
		protected internal TRenderEvent get_OnScalesRendered() { return FOnScalesRendered; }
		protected internal void set_OnScalesRendered(TRenderEvent Value) { FOnScalesRendered = Value; }
		protected internal event TRenderEvent OnScalesRendered { add { set_OnScalesRendered(value); } remove { if (FOnScalesRendered == value) set_OnScalesRendered(null); } }
		protected internal TScaleTickDrawnEvent get_OnScaleTickDrawn() { return FOnScaleTickDrawn; }
		protected internal void set_OnScaleTickDrawn(TScaleTickDrawnEvent Value) { FOnScaleTickDrawn = Value; }
		protected internal event TScaleTickDrawnEvent OnScaleTickDrawn { add { set_OnScaleTickDrawn(value); } remove { if (FOnScaleTickDrawn == value) set_OnScaleTickDrawn(null); } }
	}
}
