using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Vcl;
using BelsaRel;

namespace EvsaDex
{
	public partial class TCustomRChart
	{
		internal TMouseActMode FMouseAction;
		internal bool FMouseCursorFixed;
		internal bool[] FMouseAffectsLayer = { true, true };
		internal List<TRectDouble>[] FZoomStack = { new List<TRectDouble>(), new List<TRectDouble>() };
		internal TZoomState FZoomState;
		internal TMouseBoxState FMouseBoxState;
		internal TRectDouble FConfine, FMouseBoxRes;
		internal bool FConfined, FMouseIsDown, FMoved;
		internal int FDownX, FDownY, FCurX, FCurY, FDragIx, FDragKind;
		internal TRectDouble[] FStartRng = new TRectDouble[MaxLayers];
		internal TRect[] FLabelRects = new TRect[0];
		internal BelsaRel.TZoomPanEvent FOnZoomPan;
		internal BelsaRel.TRubberBandEvent FOnRubberBand;
		internal TMouseMoveInChartEvent FOnMouseMoveInChart;
		internal TCrossHairMoveEvent FOnCrossHairMove;
		internal TTextLabelMoveEvent FOnTextLabelMove;

		// drag kinds
		const int dkNone = 0, dkRect = 1, dkPan = 2, dkZoomDrag = 3, dkCrossH = 4, dkLabel = 5, dkBox = 6;

		/// <summary>
		/// Shows the composed chart bitmap on the control at (x, y) with the cross-hairs and text
		/// labels on top, and the window being drawn with the mouse.
		/// </summary>
		protected internal void DrawFinish(int x, int y, TBitmap bmp)
		{
			TCanvas cv = Canvas;
			cv.Draw(x, y, bmp);
			DrawOverlay(cv, x, y);
			if (FMouseIsDown && (FDragKind == dkRect || FDragKind == dkBox))
			{
				int x1, y1, x2, y2;
				DragRect(out x1, out y1, out x2, out y2);
				cv.Brush.Style = TBrushStyle.bsClear;
				cv.Pen.Color = TColor.clBlack;
				cv.Pen.Style = TPenStyle.psDot;
				cv.Pen.Width = 1;
				cv.Rectangle(x + x1, y + y1, x + x2 + 1, y + y2 + 1);
				cv.Pen.Style = TPenStyle.psSolid;
			}
		}

		/// <summary>Draws the cross-hairs (within the plot area) and the visible text labels onto cv at offset (ox, oy).</summary>
		internal void DrawOverlay(TCanvas cv, int ox, int oy)
		{
			int pl = ox + RcLRim, pt = oy + RcTRim, pr = pl + PlotW - 1, pb = pt + PlotH - 1;
			foreach (TCrossHair ch in FCrossHair)
			{
				if (ch.Mode == TCrossHMode.chOff)
					continue;
				int cx = 0, cy = 0;
				R2M(Math.Max(1, Math.Min(MaxLayers, ch.Layer)), ch.PosX, ch.PosY, ref cx, ref cy);
				cx += ox; cy += oy;
				SetPen(cv, ch.Color, ch.LineType, Math.Max(1, ch.LineWid));
				if ((ch.Mode == TCrossHMode.chVert || ch.Mode == TCrossHMode.chBoth) && cx >= pl && cx <= pr)
					Ln(cv, cx, pt, cx, pb + 1);
				if ((ch.Mode == TCrossHMode.chHoriz || ch.Mode == TCrossHMode.chBoth) && cy >= pt && cy <= pb)
					Ln(cv, pl, cy, pr + 1, cy);
			}
			cv.Pen.Style = TPenStyle.psSolid;
			FLabelRects = new TRect[FTextLabels.Count];
			for (int i = 0; i < FTextLabels.Count; i++)
				FLabelRects[i] = DrawLabel(cv, FTextLabels[i], ox, oy);
		}

		/// <summary>The pixel point of a label: data coordinates of its layer on the attached axes, control pixels on the others.</summary>
		internal void LabelPoint(TTextLabel tl, out int x, out int y)
		{
			int dx = 0, dy = 0;
			R2M(Math.Max(1, Math.Min(MaxLayers, tl.Layer)), tl.PosX, tl.PosY, ref dx, ref dy);
			bool ax = tl.AttachToData == TTxtLblAttachMode.tlamBoth || tl.AttachToData == TTxtLblAttachMode.tlamXOnly;
			bool ay = tl.AttachToData == TTxtLblAttachMode.tlamBoth || tl.AttachToData == TTxtLblAttachMode.tlamYOnly;
			x = ax ? dx : (int)Math.Round(tl.PosX);
			y = ay ? dy : (int)Math.Round(tl.PosY);
		}

		/// <summary>
		/// Draws a label aligned at its point (Alignment, VerticalAlignment) in its mode: simple
		/// (text on its background), box (with a border), underline (a line under the text) or
		/// shadow (a box with a shadow ShadowDx/Dy off); Transparent leaves out the background.
		/// Gives the rectangle it covers (empty when not drawn).
		/// </summary>
		internal TRect DrawLabel(TCanvas cv, TTextLabel tl, int ox, int oy)
		{
			if (!tl.Visible || tl.Mode == TTxtLblMode.tlOff)
				return new TRect();
			int px, py;
			LabelPoint(tl, out px, out py);
			px += ox; py += oy;
			cv.Font.Assign(tl.Font);
			cv.Font.Color = PC(tl.Font.Color);
			string[] lines = (tl.Caption ?? "").Split('\n');
			int w = 0, th = cv.TextHeight("0");
			foreach (string s in lines)
				w = Math.Max(w, cv.TextWidth(s));
			int h = th * lines.Length, m = tl.Mode == TTxtLblMode.tlsimple || tl.Mode == TTxtLblMode.tlUnderline ? 1 : 3;
			int x1 = tl.Alignment == TAlignment.taLeftJustify ? px : tl.Alignment == TAlignment.taRightJustify ? px - w - 2 * m : px - w / 2 - m;
			int y1 = tl.VerticalAlignment == TVerticalAlignment.vaTop ? py : tl.VerticalAlignment == TVerticalAlignment.vaBottom ? py - h - 2 * m : py - h / 2 - m;
			TRect r = new TRect(x1, y1, x1 + w + 2 * m, y1 + h + 2 * m);
			if (tl.Mode == TTxtLblMode.tlShadow)
				Fill(cv, r.Left + tl.ShadowDx, r.Top + tl.ShadowDy, r.Right + tl.ShadowDx, r.Bottom + tl.ShadowDy, PC(tl.ColorShadow));
			if (!tl.Transparent)
				Fill(cv, r.Left, r.Top, r.Right, r.Bottom, BC(tl.ColorBkg));
			SetPen(cv, tl.ColorBorder, TPenStyle.psSolid, 1);
			cv.Brush.Style = TBrushStyle.bsClear;
			if (tl.Mode == TTxtLblMode.tlBox || tl.Mode == TTxtLblMode.tlShadow)
				cv.Rectangle(r.Left, r.Top, r.Right, r.Bottom);
			if (tl.Mode == TTxtLblMode.tlUnderline)
				Ln(cv, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
			for (int i = 0; i < lines.Length; i++)
			{
				int lw = cv.TextWidth(lines[i]);
				cv.TextOut(tl.Alignment == TAlignment.taLeftJustify ? x1 + m : tl.Alignment == TAlignment.taRightJustify ? r.Right - m - lw : x1 + m + (w - lw) / 2, y1 + m + i * th, lines[i]);
			}
			return r;
		}

		// ----------------------------------------------------------------- cross-hairs

		internal TCrossHair CH(int chnum)
		{
			if (chnum < 1 || chnum > 4)
				throw new EEvsaDexError("Cross-hair " + chnum + " is out of range");
			return FCrossHair[chnum - 1];
		}

		/// <summary>Copies the settings of ch into the chart's own cross-hair.</summary>
		internal void SetCH(int chnum, TCrossHair ch)
		{
			CH(chnum).Assign(ch);
		}

		[Browsable(true)] protected internal TCrossHair CrossHair1 { get { return FCrossHair[0]; } set { SetCH(1, value); } }
		[Browsable(true)] protected internal TCrossHair CrossHair2 { get { return FCrossHair[1]; } set { SetCH(2, value); } }
		[Browsable(true)] protected internal TCrossHair CrossHair3 { get { return FCrossHair[2]; } set { SetCH(3, value); } }
		[Browsable(true)] protected internal TCrossHair CrossHair4 { get { return FCrossHair[3]; } set { SetCH(4, value); } }

		protected internal double get_CrossHairPosX(int chnum) { return CH(chnum).PosX; }
		protected internal void set_CrossHairPosX(int chnum, double value) { CH(chnum).PosX = value; }
		protected internal double get_CrossHairPosY(int chnum) { return CH(chnum).PosY; }
		protected internal void set_CrossHairPosY(int chnum, double value) { CH(chnum).PosY = value; }

		/// <summary>Moves a cross-hair to (x, y) in the data coordinates of its layer, with one redraw.</summary>
		protected internal void CrossHairSetPos(int chnum, double x, double y)
		{
			TCrossHair c = CH(chnum);
			c.FPosX = x;
			c.PosY = y;
		}

		protected internal void CrossHairSetup(int ch, TColor chColor, TCrossHMode Mode, TPenStyle LineType, int LineWidth)
		{
			TCrossHair c = CH(ch);
			c.FColor = chColor; c.FMode = Mode; c.FLineType = LineType;
			c.LineWid = LineWidth;
		}

		// ----------------------------------------------------------------- text labels

		internal TTextLabel TL(int ix)
		{
			if (ix < 1 || ix > FTextLabels.Count)
				throw new EEvsaDexError("Text label " + ix + " is out of range");
			return FTextLabels[ix - 1];
		}

		/// <summary>
		/// Adds a visible label and gives its number (from 1). A PropertyTemplate naming an
		/// existing label copies that label's settings; other values leave the defaults.
		/// </summary>
		protected internal int AddTextLabel(double PosX, double PosY, TColor TxtColor, string Txt, int PropertyTemplate)
		{
			TTextLabel tl = new TTextLabel();
			FTextLabels.Add(tl);
			SetTextLabel(FTextLabels.Count, PosX, PosY, TxtColor, Txt, PropertyTemplate);
			tl.OnChange += OverlayChanged;
			return FTextLabels.Count;
		}

		/// <summary>Redefines label Idx as AddTextLabel defines a new one, and makes it visible.</summary>
		protected internal void SetTextLabel(int Idx, double PosX, double PosY, TColor TxtColor, string Txt, int PropertyTemplate)
		{
			TTextLabel tl = TL(Idx);
			TNotifyEvent ev = tl.get_OnChange();
			tl.set_OnChange(null);
			if (PropertyTemplate >= 1 && PropertyTemplate <= FTextLabels.Count && PropertyTemplate != Idx)
				tl.CopySettings(FTextLabels[PropertyTemplate - 1]);
			tl.PosX = PosX; tl.PosY = PosY; tl.Font.Color = TxtColor; tl.Caption = Txt; tl.Visible = true;
			tl.set_OnChange(ev);
			OverlayChanged(this);
		}

		/// <summary>Hides every label.</summary>
		protected internal void AllTextLabelsOff()
		{
			foreach (TTextLabel tl in FTextLabels)
				tl.Visible = false;
			OverlayChanged(this);
		}

		protected internal TTextLabel get_TextLabels(int ix) { return TL(ix); }

		/// <summary>Copies the given label (settings, position, caption, colour) into label ix.</summary>
		protected internal void set_TextLabels(int ix, TTextLabel value)
		{
			TTextLabel tl = TL(ix);
			tl.CopySettings(value);
			tl.Font.Color = value.Font.Color; tl.PosX = value.PosX; tl.PosY = value.PosY; tl.Caption = value.Caption;
		}

		// ----------------------------------------------------------------- zoom and pan

		protected internal TMouseActMode MouseAction { get { return FMouseAction; } set { FMouseAction = value; SetMouseCursor(); } }

		/// <summary>When false, the cursor over the chart shows what a drag does (cross for windows and zoom, hand for pan, size arrows for cross-hairs and labels).</summary>
		protected internal bool MouseCursorFixed { get { return FMouseCursorFixed; } set { FMouseCursorFixed = value; SetMouseCursor(); } }

		internal void SetMouseCursor()
		{
			if (FMouseCursorFixed)
				return;
			switch (FMouseAction)
			{
				case TMouseActMode.maPan: case TMouseActMode.maPanHoriz: case TMouseActMode.maPanVert: Cursor = (TCursor)(-21); break;
				case TMouseActMode.maNone: Cursor = (TCursor)0; break;
				case TMouseActMode.maDragCrossH: case TMouseActMode.maDragLabel: Cursor = (TCursor)(-22); break;
				default: Cursor = (TCursor)(-3); break;
			}
		}

		protected internal bool get_MouseAffectsLayer(int layer) { return FMouseAffectsLayer[LayIx(layer)]; }
		protected internal void set_MouseAffectsLayer(int layer, bool value) { FMouseAffectsLayer[LayIx(layer)] = value; }

		[Browsable(false)] protected internal TZoomState ZoomState { get { return FZoomState; } }

		/// <summary>
		/// Keeps zoom and pan by the mouse within this window (data coordinates of every layer): a
		/// range never reaches beyond it, and one wider than it shrinks to it. An empty window
		/// switches the confinement off.
		/// </summary>
		protected internal void ConfineZoomRange(double xLo, double yLo, double xHi, double yHi)
		{
			FConfined = xHi != xLo && yHi != yLo;
			FConfine.LoX = Math.Min(xLo, xHi); FConfine.HiX = Math.Max(xLo, xHi);
			FConfine.LoY = Math.Min(yLo, yHi); FConfine.HiY = Math.Max(yLo, yHi);
		}

		static void Confine(ref double lo, ref double hi, double cl, double ch)
		{
			if (hi - lo >= ch - cl)
			{
				lo = cl; hi = ch;
			}
			else if (lo < cl)
			{
				hi += cl - lo; lo = cl;
			}
			else if (hi > ch)
			{
				lo -= hi - ch; hi = ch;
			}
		}

		/// <summary>Saves a layer's range on its zoom stack (position 1 is the latest).</summary>
		internal void PushZoom(int Layer)
		{
			int l = LayIx(Layer);
			TRectDouble r;
			r.LoX = FScalePropsX[l].FRangeLow; r.HiX = FScalePropsX[l].FRangeHigh;
			r.LoY = FScalePropsY[l].FRangeLow; r.HiY = FScalePropsY[l].FRangeHigh;
			FZoomStack[l].Insert(0, r);
		}

		/// <summary>A saved range of a layer: StackIx 1 is the range before the latest mouse zoom or pan.</summary>
		protected internal TRectDouble get_ZoomStack(int Layer, int StackIx)
		{
			List<TRectDouble> s = FZoomStack[LayIx(Layer)];
			if (StackIx < 1 || StackIx > s.Count)
				throw new EEvsaDexError("Zoom stack position " + StackIx + " is out of range");
			return s[StackIx - 1];
		}

		/// <summary>Goes Index steps back: each layer takes its range saved at that position, which and the later ones leave the stack.</summary>
		protected internal void ZoomHistory(int Index)
		{
			if (Index < 1)
				return;
			for (int l = 0; l < MaxLayers; l++)
			{
				List<TRectDouble> s = FZoomStack[l];
				if (s.Count < Index)
					continue;
				TRectDouble r = s[Index - 1];
				s.RemoveRange(0, Index);
				SetLimits(FScalePropsX[l], r.LoX, r.HiX);
				SetLimits(FScalePropsY[l], r.LoY, r.HiY);
			}
			SyncJoints();
			if (FOnZoomPan != null)
				FOnZoomPan(this);
			Redraw();
		}

		protected internal void ClearZoomHistory()
		{
			foreach (List<TRectDouble> s in FZoomStack)
				s.Clear();
		}

		static double ValOf(double lo, double hi, bool log, double f)
		{
			if (!log)
				return lo + f * (hi - lo);
			double a = Math.Log10(Math.Max(lo, Units.EvsaDex.SmallPosNum)), b = Math.Log10(Math.Max(hi, Units.EvsaDex.SmallPosNum));
			return Math.Pow(10, a + f * (b - a));
		}

		/// <summary>
		/// Gives every layer the mouse affects (joined followers excepted) the range between the
		/// fractions fx0..fx1 and fy0..fy1 of its starting range (0..1 is that range, y upwards),
		/// confined as ConfineZoomRange says; saves the old ranges first when push is set.
		/// </summary>
		internal void MouseRange(double fx0, double fy0, double fx1, double fy1, bool doX, bool doY, bool push)
		{
			for (int l = 0; l < MaxLayers; l++)
			{
				if (!FMouseAffectsLayer[l])
					continue;
				if (push)
					PushZoom(l + 1);
				TRectDouble s = FStartRng[l];
				TScaleProps sx = FScalePropsX[l], sy = FScalePropsY[l];
				double xl = ValOf(s.LoX, s.HiX, sx.FLogAx, fx0), xh = ValOf(s.LoX, s.HiX, sx.FLogAx, fx1);
				double yl = ValOf(s.LoY, s.HiY, sy.FLogAx, fy0), yh = ValOf(s.LoY, s.HiY, sy.FLogAx, fy1);
				if (FConfined)
				{
					Confine(ref xl, ref xh, FConfine.LoX, FConfine.HiX);
					Confine(ref yl, ref yh, FConfine.LoY, FConfine.HiY);
				}
				if (doX)
					SetLimits(sx, xl, xh);
				if (doY)
					SetLimits(sy, yl, yh);
			}
			if (FIsometric)
				MakeIsometric();
			SyncJoints();
			Redraw();
		}

		internal void SaveStartRanges()
		{
			for (int l = 0; l < MaxLayers; l++)
			{
				FStartRng[l].LoX = FScalePropsX[l].FRangeLow; FStartRng[l].HiX = FScalePropsX[l].FRangeHigh;
				FStartRng[l].LoY = FScalePropsY[l].FRangeLow; FStartRng[l].HiY = FScalePropsY[l].FRangeHigh;
			}
		}

		internal double FracX(int x) { return (x - RcLRim) / (double)(PlotW - 1); }
		internal double FracY(int y) { return 1 - (y - RcTRim) / (double)(PlotH - 1); }

		/// <summary>The window drawn with the mouse, in control pixels (for maZoomWindPos centred on the pressed point).</summary>
		internal void DragRect(out int x1, out int y1, out int x2, out int y2)
		{
			if (FMouseAction == TMouseActMode.maZoomWindPos && FDragKind == dkRect)
			{
				int hx = Math.Abs(FCurX - FDownX), hy = Math.Abs(FCurY - FDownY);
				x1 = FDownX - hx; x2 = FDownX + hx; y1 = FDownY - hy; y2 = FDownY + hy;
				return;
			}
			x1 = Math.Min(FDownX, FCurX); x2 = Math.Max(FDownX, FCurX);
			y1 = Math.Min(FDownY, FCurY); y2 = Math.Max(FDownY, FCurY);
		}

		internal bool InPlot(int x, int y)
		{
			return x >= RcLRim && x < RcLRim + PlotW && y >= RcTRim && y < RcTRim + PlotH;
		}

		// ----------------------------------------------------------------- mouse box

		/// <summary>
		/// Lets the user draw a box with the mouse: the first call arms it and gives false; once a
		/// box has been pressed, dragged and released, the next call gives true with the box in
		/// the data coordinates of ActiveLayer, and the box is disarmed.
		/// </summary>
		protected internal bool MouseBox(ref double xLo, ref double yLo, ref double xHi, ref double yHi)
		{
			if (FMouseBoxState == TMouseBoxState.msFinished)
			{
				xLo = FMouseBoxRes.LoX; yLo = FMouseBoxRes.LoY; xHi = FMouseBoxRes.HiX; yHi = FMouseBoxRes.HiY;
				FMouseBoxState = TMouseBoxState.msNormal;
				return true;
			}
			if (FMouseBoxState == TMouseBoxState.msNormal)
				FMouseBoxState = TMouseBoxState.msFirstCorner;
			return false;
		}

		protected internal void MouseBoxAbort()
		{
			FMouseBoxState = TMouseBoxState.msNormal;
			if (FDragKind == dkBox)
			{
				FMouseIsDown = false;
				FDragKind = dkNone;
				OverlayChanged(this);
			}
		}

		// ----------------------------------------------------------------- mouse handling

		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			base.MouseDown(Button, Shift, X, Y);
			FDownX = FCurX = X; FDownY = FCurY = Y;
			FMoved = false;
			FDragKind = dkNone;
			SaveStartRanges();
			if (FMouseBoxState == TMouseBoxState.msFirstCorner && Button == TMouseButton.mbLeft)
			{
				FMouseBoxState = TMouseBoxState.msRectDraw;
				FDragKind = dkBox;
			}
			else if (!InPlot(X, Y) && FMouseAction != TMouseActMode.maDragLabel)
				return;
			else
				switch (FMouseAction)
				{
					case TMouseActMode.maPan: case TMouseActMode.maPanHoriz: case TMouseActMode.maPanVert:
						FDragKind = dkPan;
						break;
					case TMouseActMode.maRubberBand: case TMouseActMode.maZoomWind: case TMouseActMode.maZoomWindPos:
						FDragKind = dkRect;
						FZoomState = TZoomState.zsDrawWin;
						break;
					case TMouseActMode.maZoomDrag:
						FDragKind = dkZoomDrag;
						break;
					case TMouseActMode.maZoom:
						// a click zooms in by 2 (left button) or out by 2 (other buttons) about the point
						double fx = FracX(X), fy = FracY(Y), k = Button == TMouseButton.mbLeft ? 0.5 : 2;
						MouseRange(fx - k * fx, fy - k * fy, fx + k * (1 - fx), fy + k * (1 - fy), true, true, true);
						if (FOnZoomPan != null)
							FOnZoomPan(this);
						return;
					case TMouseActMode.maDragCrossH:
						FDragIx = HitCrossHair(X, Y);
						if (FDragIx > 0)
							FDragKind = dkCrossH;
						break;
					case TMouseActMode.maDragLabel:
						FDragIx = HitLabel(X, Y);
						if (FDragIx > 0)
							FDragKind = dkLabel;
						break;
				}
			FMouseIsDown = FDragKind != dkNone;
		}

		protected internal override void MouseMove(TShiftState Shift, int X, int Y)
		{
			base.MouseMove(Shift, X, Y);
			double rx = 0, ry = 0;
			M2R(FActiveLayer, X, Y, ref rx, ref ry);
			FMousePosX = rx; FMousePosY = ry;
			if (FOnMouseMoveInChart != null)
				FOnMouseMoveInChart(this, InPlot(X, Y), Shift, rx, ry);
			if (!FMouseIsDown)
				return;
			int px = FCurX, py = FCurY;
			FCurX = X; FCurY = Y;
			FMoved = true;
			switch (FDragKind)
			{
				case dkPan:
					double dx = FMouseAction == TMouseActMode.maPanVert ? 0 : (FDownX - X) / (double)(PlotW - 1);
					double dy = FMouseAction == TMouseActMode.maPanHoriz ? 0 : (Y - FDownY) / (double)(PlotH - 1);
					MouseRange(dx, dy, 1 + dx, 1 + dy, true, true, px == FDownX && py == FDownY);
					break;
				case dkZoomDrag:
					// dragging right or up zooms in, left or down out, about the pressed point
					double kx = Math.Pow(2, -(X - FDownX) / 100.0), ky = Math.Pow(2, (Y - FDownY) / 100.0);
					double fx = FracX(FDownX), fy = FracY(FDownY);
					MouseRange(fx - kx * fx, fy - ky * fy, fx + kx * (1 - fx), fy + ky * (1 - fy), true, true, px == FDownX && py == FDownY);
					break;
				case dkCrossH:
					TCrossHair c = FCrossHair[FDragIx - 1];
					double cx = 0, cy = 0;
					M2R(Math.Max(1, Math.Min(MaxLayers, c.Layer)), X, Y, ref cx, ref cy);
					if (c.Mode != TCrossHMode.chHoriz)
						c.FPosX = cx;
					if (c.Mode != TCrossHMode.chVert)
						c.FPosY = cy;
					c.Changed();
					if (FOnCrossHairMove != null)
						FOnCrossHairMove(this, c);
					break;
				case dkLabel:
					TTextLabel tl = FTextLabels[FDragIx - 1];
					int lx, ly;
					LabelPoint(tl, out lx, out ly);
					lx += X - px; ly += Y - py;
					double lrx = 0, lry = 0;
					M2R(Math.Max(1, Math.Min(MaxLayers, tl.Layer)), lx, ly, ref lrx, ref lry);
					bool ax = tl.AttachToData == TTxtLblAttachMode.tlamBoth || tl.AttachToData == TTxtLblAttachMode.tlamXOnly;
					bool ay = tl.AttachToData == TTxtLblAttachMode.tlamBoth || tl.AttachToData == TTxtLblAttachMode.tlamYOnly;
					tl.FPosX = ax ? lrx : lx;
					tl.PosY = ay ? lry : ly;
					if (FOnTextLabelMove != null)
						FOnTextLabelMove(this, tl);
					break;
				default:
					OverlayChanged(this);
					break;
			}
		}

		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			base.MouseUp(Button, Shift, X, Y);
			if (!FMouseIsDown)
				return;
			FCurX = X; FCurY = Y;
			FMouseIsDown = false;
			FZoomState = TZoomState.zsNormal;
			int kind = FDragKind, x1, y1, x2, y2;
			DragRect(out x1, out y1, out x2, out y2);
			FDragKind = dkNone;
			if (kind == dkBox)
			{
				double a = 0, b = 0, c = 0, d = 0;
				M2R(FActiveLayer, x1, y2, ref a, ref b);
				M2R(FActiveLayer, x2, y1, ref c, ref d);
				FMouseBoxRes.LoX = a; FMouseBoxRes.LoY = b; FMouseBoxRes.HiX = c; FMouseBoxRes.HiY = d;
				FMouseBoxState = TMouseBoxState.msFinished;
				OverlayChanged(this);
			}
			else if (kind == dkRect && FMouseAction == TMouseActMode.maRubberBand)
			{
				OverlayChanged(this);
				if (FOnRubberBand != null)
					for (int l = 1; l <= MaxLayers; l++)
						if (FMouseAffectsLayer[l - 1])
						{
							double a = 0, b = 0, c = 0, d = 0;
							M2R(l, x1, y2, ref a, ref b);
							M2R(l, x2, y1, ref c, ref d);
							FOnRubberBand(this, l, a, b, c, d);
						}
			}
			else if (kind == dkRect)
			{
				if (x2 - x1 > 2 && y2 - y1 > 2)
				{
					MouseRange(FracX(x1), FracY(y2), FracX(x2), FracY(y1), true, true, true);
					if (FOnZoomPan != null)
						FOnZoomPan(this);
				}
				else
					OverlayChanged(this);
			}
			else if ((kind == dkPan || kind == dkZoomDrag) && FMoved && FOnZoomPan != null)
				FOnZoomPan(this);
		}

		/// <summary>
		/// A wheel turn that the handlers (OnMouseWheel, OnMouseWheelUp/Down) leave unhandled over
		/// the plot area zooms the layers the mouse affects about the mouse by 1.25 per notch (in by
		/// turning up) in the zoom modes, and pans them by a tenth per notch in the pan modes.
		/// </summary>
		protected internal override bool DoMouseWheel(TShiftState Shift, int WheelDelta, TPoint MousePos)
		{
			if (base.DoMouseWheel(Shift, WheelDelta, MousePos))
				return true;
			TPoint p = ScreenToClient(MousePos);
			double n = WheelDelta / 120.0, fx = FracX(p.X), fy = FracY(p.Y), k = Math.Pow(1.25, -n);
			if (!InPlot(p.X, p.Y))
				return false;
			SaveStartRanges();
			switch (FMouseAction)
			{
				case TMouseActMode.maZoom: case TMouseActMode.maZoomWind: case TMouseActMode.maZoomWindPos: case TMouseActMode.maZoomDrag:
					MouseRange(fx - k * fx, fy - k * fy, fx + k * (1 - fx), fy + k * (1 - fy), true, true, true);
					break;
				case TMouseActMode.maPan: case TMouseActMode.maPanVert:
					MouseRange(0, 0.1 * n, 1, 1 + 0.1 * n, false, true, true);
					break;
				case TMouseActMode.maPanHoriz:
					MouseRange(0.1 * n, 0, 1 + 0.1 * n, 1, true, false, true);
					break;
				default:
					return false;
			}
			if (FOnZoomPan != null)
				FOnZoomPan(this);
			return true;
		}

		/// <summary>The number of the cross-hair whose line passes within 4 pixels of (x, y), or 0.</summary>
		internal int HitCrossHair(int x, int y)
		{
			for (int i = 0; i < 4; i++)
			{
				TCrossHair c = FCrossHair[i];
				int cx = 0, cy = 0;
				R2M(Math.Max(1, Math.Min(MaxLayers, c.Layer)), c.PosX, c.PosY, ref cx, ref cy);
				if ((c.Mode == TCrossHMode.chVert || c.Mode == TCrossHMode.chBoth) && Math.Abs(cx - x) <= 4 || (c.Mode == TCrossHMode.chHoriz || c.Mode == TCrossHMode.chBoth) && Math.Abs(cy - y) <= 4)
					return i + 1;
			}
			return 0;
		}

		/// <summary>The number of the topmost drawn label covering (x, y), or 0.</summary>
		internal int HitLabel(int x, int y)
		{
			for (int i = Math.Min(FLabelRects.Length, FTextLabels.Count) - 1; i >= 0; i--)
			{
				TRect r = FLabelRects[i];
				if (x >= r.Left && x < r.Right && y >= r.Top && y < r.Bottom)
					return i + 1;
			}
			return 0;
		}

		[Browsable(false)] protected internal double MousePosX { get { return FMousePosX; } }
		[Browsable(false)] protected internal double MousePosY { get { return FMousePosY; } }

		// ----------------------------------------------------------------- events

		protected internal BelsaRel.TZoomPanEvent get_OnZoomPan() { return FOnZoomPan; }
		protected internal void set_OnZoomPan(BelsaRel.TZoomPanEvent Value) { FOnZoomPan = Value; }
		protected internal event BelsaRel.TZoomPanEvent OnZoomPan { add { set_OnZoomPan(value); } remove { if (FOnZoomPan == value) set_OnZoomPan(null); } }
		protected internal BelsaRel.TRubberBandEvent get_OnRubberBand() { return FOnRubberBand; }
		protected internal void set_OnRubberBand(BelsaRel.TRubberBandEvent Value) { FOnRubberBand = Value; }
		protected internal event BelsaRel.TRubberBandEvent OnRubberBand { add { set_OnRubberBand(value); } remove { if (FOnRubberBand == value) set_OnRubberBand(null); } }
		protected internal TMouseMoveInChartEvent get_OnMouseMoveInChart() { return FOnMouseMoveInChart; }
		protected internal void set_OnMouseMoveInChart(TMouseMoveInChartEvent Value) { FOnMouseMoveInChart = Value; }
		protected internal event TMouseMoveInChartEvent OnMouseMoveInChart { add { set_OnMouseMoveInChart(value); } remove { if (FOnMouseMoveInChart == value) set_OnMouseMoveInChart(null); } }
		protected internal TCrossHairMoveEvent get_OnCrossHairMove() { return FOnCrossHairMove; }
		protected internal void set_OnCrossHairMove(TCrossHairMoveEvent Value) { FOnCrossHairMove = Value; }
		protected internal event TCrossHairMoveEvent OnCrossHairMove { add { set_OnCrossHairMove(value); } remove { if (FOnCrossHairMove == value) set_OnCrossHairMove(null); } }
		protected internal TTextLabelMoveEvent get_OnTextLabelMove() { return FOnTextLabelMove; }
		protected internal void set_OnTextLabelMove(TTextLabelMoveEvent Value) { FOnTextLabelMove = Value; }
		protected internal event TTextLabelMoveEvent OnTextLabelMove { add { set_OnTextLabelMove(value); } remove { if (FOnTextLabelMove == value) set_OnTextLabelMove(null); } }
	}
}
