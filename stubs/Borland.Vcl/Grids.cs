// Stand-in for the Borland VCL.NET runtime (Borland.Vcl, unit Grids): the grid base TCustomGrid, the
// owner-drawn TCustomDrawGrid and the in-place editor, over the controls stand-in (Controls.cs).
using System;
using System.ComponentModel;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	/// <summary>The grid options in VCL order; a TGridOptions value has bit 1 shl Ord(option) set.</summary>
	public enum TGridOption { goFixedVertLine, goFixedHorzLine, goVertLine, goHorzLine, goRangeSelect, goDrawFocusSelected,
		goRowSizing, goColSizing, goRowMoving, goColMoving, goEditing, goTabs, goRowSelect, goAlwaysShowEditor, goThumbTracking }
	[Flags] public enum TGridOptions { }
	[Flags] public enum TGridDrawState { gdSelected = 1, gdFocused = 2, gdFixed = 4 }
	public enum TScrollStyle { ssNone, ssHorizontal, ssVertical, ssBoth }
	public enum TBorderStyle { bsNone, bsSingle }
	public struct TGridCoord { public int X, Y; }

	public delegate void TSelectCellEvent(object Sender, int ACol, int ARow, ref bool CanSelect);
	public delegate void TDrawCellEvent(object Sender, int ACol, int ARow, TRect Rect, TGridDrawState State);
	public delegate void TGetEditEvent(object Sender, int ACol, int ARow, ref string Value);
	public delegate void TSetEditEvent(object Sender, int ACol, int ARow, string Value);
	public delegate void TMovedEvent(object Sender, int FromIndex, int ToIndex);

	/// <summary>
	/// A grid of ColCount x RowCount cells, the first FixedCols/FixedRows of them fixed (not scrolled).
	/// Cells are ColWidths/RowHeights wide and high with a one-pixel line after each; the scrolling part
	/// starts at LeftCol/TopRow. Paint draws the lines the options ask for and calls DrawCell for each
	/// visible cell. Keys, clicks and drags move the current cell and Selection (through SelectCell),
	/// scroll, size columns at their border in the fixed rows and show the in-place editor.
	/// </summary>
	public class TCustomGrid : TCustomControl
	{
		const int LineW = 1, SizeZone = 4;
		int FColCount = 5, FRowCount = 5, FFixedCols = 1, FFixedRows = 1, FDefColWidth = 64, FDefRowHeight = 24;
		int[] FColWidths = new int[0], FRowHeights = new int[0];
		TGridOptions FOptions = (TGridOptions) 31;
		bool FDefaultDrawing = true;
		TScrollStyle FScrollBars = TScrollStyle.ssBoth;
		TBorderStyle FBorderStyle = TBorderStyle.bsSingle;
		internal TGridCoord FTopLeft = new TGridCoord { X = 1, Y = 1 }, FCurrent = new TGridCoord { X = 1, Y = 1 }, FAnchor = new TGridCoord { X = 1, Y = 1 };
		int FSizingCol = -1, FSizingLeft, FMovingRow = -1;
		bool FSelecting;
		internal TInplaceEdit FInplaceEdit;
		internal string FEditText;
		WF.HScrollBar FHBar;
		WF.VScrollBar FVBar;
		bool FHBarOn, FVBarOn;

		public virtual void Assign(MarshalByRefObject Source) { TPersistentHelper.Assign(this, Source); }
		protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
		public TCustomGrid(Component AOwner) : base(AOwner)
		{
			FParentColor = false;
			SetBounds(0, 0, 320, 120);
		}
		/// <summary>The window gets the scroll bars (shown when the cells do not fit) and, with bsSingle, a sunken border.</summary>
		protected internal override WF.Control CreateWindowHandle() { return new GridWindow(this); }
		protected internal override void CreateWnd()
		{
			FHBar = new WF.HScrollBar { Visible = false, Dock = WF.DockStyle.Bottom };
			FVBar = new WF.VScrollBar { Visible = false, Dock = WF.DockStyle.Right };
			FHBar.Scroll += (s, e) => BarScrolled(false, e);
			FVBar.Scroll += (s, e) => BarScrolled(true, e);
			base.CreateWnd();
			FWindow.Controls.Add(FVBar);
			FWindow.Controls.Add(FHBar);
			UpdateScrollBars();
		}
		protected internal override void Resize() { SizeChanged(); base.Resize(); }
		class GridWindow : VclWindow
		{
			public GridWindow(TCustomGrid g) : base(g) { }
			protected override WF.CreateParams CreateParams
			{
				get
				{
					WF.CreateParams p = base.CreateParams;
					if ((VclControl as TCustomGrid)?.FBorderStyle == TBorderStyle.bsSingle) p.ExStyle |= 0x200; // WS_EX_CLIENTEDGE
					return p;
				}
			}
			internal void StyleChanged() { UpdateStyles(); }
			protected override bool IsInputKey(WF.Keys k) { return base.IsInputKey(k) || ((k & WF.Keys.KeyCode) == WF.Keys.Tab && ((TCustomGrid) VclControl).Has(TGridOption.goTabs)); }
		}

		// ---- the two axes: v = true for rows, false for columns ----
		int Count(bool v) { return v ? FRowCount : FColCount; }
		int Fixed(bool v) { return v ? FFixedRows : FFixedCols; }
		int First(bool v) { return v ? FTopLeft.Y : FTopLeft.X; }
		int Ext(bool v, int i)
		{
			int[] a = v ? FRowHeights : FColWidths;
			return i >= 0 && i < a.Length ? a[i] : v ? FDefRowHeight : FDefColWidth;
		}
		int ClientExt(bool v) { return v ? ClientHeight - (FHBarOn ? FHBar.Height : 0) : ClientWidth - (FVBarOn ? FVBar.Width : 0); }
		int FixedExt(bool v)
		{
			int s = 0;
			for (int i = 0; i < Fixed(v); i++) s += Ext(v, i) + LineW;
			return s;
		}
		/// <summary>The cells shown on an axis with where each starts: the fixed ones, then from the first
		/// scrolling one on, as long as they start within the client area.</summary>
		System.Collections.Generic.List<(int I, int P)> Shown(bool v)
		{
			var l = new System.Collections.Generic.List<(int I, int P)>();
			for (int i = 0, p = 0, ce = ClientExt(v); i < Count(v) && p < ce; p += Ext(v, i) + LineW, i++)
			{
				if (i == Fixed(v) && i < First(v)) i = First(v);
				if (i < Count(v)) l.Add((i, p));
			}
			return l;
		}
		/// <summary>Where cell i starts on its axis, or -1 when it is not shown.</summary>
		int CellPos(bool v, int i)
		{
			foreach (var c in Shown(v)) if (c.I == i) return c.P;
			return -1;
		}
		/// <summary>The end of the drawn cells (their last line included), at most the client extent.</summary>
		int Boundary(bool v) { return Boundary(v, Shown(v)); }
		int Boundary(bool v, System.Collections.Generic.List<(int I, int P)> l)
		{
			return l.Count == 0 ? 0 : Math.Min(ClientExt(v), l[l.Count - 1].P + Ext(v, l[l.Count - 1].I) + LineW);
		}
		int CoordAt(bool v, int p)
		{
			if (p < 0) return -1;
			var l = Shown(v);
			if (p >= Boundary(v, l)) return -1;
			foreach (var c in l) if (p < c.P + Ext(v, c.I) + LineW) return c.I;
			return -1;
		}
		/// <summary>How many scrolling cells from the first visible one fit wholly into the client area.</summary>
		int VisibleCount(bool v)
		{
			int n = 0, room = ClientExt(v) - FixedExt(v);
			for (int i = First(v); i < Count(v) && (room -= Ext(v, i) + LineW) >= -LineW; i++) n++;
			return n;
		}
		/// <summary>The greatest first scrolling cell that still fills the client area (to show cell last at the end).</summary>
		int TopFor(bool v, int last)
		{
			int room = ClientExt(v) - FixedExt(v), i = last;
			while (i > Fixed(v) && (room -= Ext(v, i) + LineW) >= -LineW && room - Ext(v, i - 1) - LineW >= -LineW) i--;
			return Math.Max(i, Fixed(v));
		}

		// ---- properties ----
		public int ColCount { get { return FColCount; } set { SetCount(false, value); } }
		public int RowCount { get { return FRowCount; } set { SetCount(true, value); } }
		void SetCount(bool v, int value)
		{
			if (value < 1) value = 1;
			if (value <= Fixed(v)) SetFixed(v, value - 1);
			if (v) { FRowCount = value; Array.Resize(ref FRowHeights, Math.Min(FRowHeights.Length, value)); }
			else { FColCount = value; Array.Resize(ref FColWidths, Math.Min(FColWidths.Length, value)); }
			int last = value - 1;
			if (v) { FCurrent.Y = Math.Min(FCurrent.Y, last); FAnchor.Y = Math.Min(FAnchor.Y, last); }
			else { FCurrent.X = Math.Min(FCurrent.X, last); FAnchor.X = Math.Min(FAnchor.X, last); }
			SizeChanged();
		}
		public int FixedCols { get { return FFixedCols; } set { SetFixed(false, value); } }
		public int FixedRows { get { return FFixedRows; } set { SetFixed(true, value); } }
		void SetFixed(bool v, int value)
		{
			if (value < 0) throw new ArgumentOutOfRangeException("value");
			if (value >= Count(v)) throw new InvalidOperationException(v ? "Fixed row count must be less than row count" : "Fixed column count must be less than column count");
			if (value == Fixed(v)) return;
			// As VCL: a new fixed count puts the scrolling part and the current cell back at its start.
			if (v) { FFixedRows = value; FTopLeft.Y = FCurrent.Y = FAnchor.Y = value; }
			else { FFixedCols = value; FTopLeft.X = FCurrent.X = FAnchor.X = value; }
			SizeChanged();
		}
		public int get_ColWidths(int Index) { return Ext(false, Index); }
		public void set_ColWidths(int Index, int Value) { SetExt(false, Index, Value); }
		public int get_RowHeights(int Index) { return Ext(true, Index); }
		public void set_RowHeights(int Index, int Value) { SetExt(true, Index, Value); }
		void SetExt(bool v, int i, int value)
		{
			if (i < 0 || i >= Count(v)) throw new ArgumentOutOfRangeException("Index");
			ref int[] a = ref v ? ref FRowHeights : ref FColWidths;
			if (a.Length < Count(v))
			{
				int old = a.Length;
				Array.Resize(ref a, Count(v));
				for (int k = old; k < a.Length; k++) a[k] = v ? FDefRowHeight : FDefColWidth;
			}
			a[i] = value;
			SizeChanged();
		}
		/// <summary>Setting a default extent gives every column (row) that extent.</summary>
		public int DefaultColWidth { get { return FDefColWidth; } set { FDefColWidth = value; FColWidths = new int[0]; SizeChanged(); } }
		public int DefaultRowHeight { get { return FDefRowHeight; } set { FDefRowHeight = value; FRowHeights = new int[0]; SizeChanged(); } }
		public bool DefaultDrawing { get { return FDefaultDrawing; } set { FDefaultDrawing = value; Invalidate(); } }
		public TGridOptions Options
		{
			get { return FOptions; }
			set
			{
				if (value == FOptions) return;
				FOptions = value;
				if (!CanEditShow()) HideEditor();
				else if (Has(TGridOption.goAlwaysShowEditor)) ShowEditor();
				if (Has(TGridOption.goRowSelect)) FCurrent.X = FFixedCols;
				Invalidate();
			}
		}
		internal bool Has(TGridOption o) { return ((int) FOptions & (1 << (int) o)) != 0; }
		public TScrollStyle ScrollBars { get { return FScrollBars; } set { FScrollBars = value; SizeChanged(); } }
		public TBorderStyle BorderStyle
		{
			get { return FBorderStyle; }
			set { FBorderStyle = value; (FWindow as GridWindow)?.StyleChanged(); Resize(); }
		}
		public int LeftCol { get { return FTopLeft.X; } set { MoveTopLeft(value, FTopLeft.Y); } }
		public int TopRow { get { return FTopLeft.Y; } set { MoveTopLeft(FTopLeft.X, value); } }
		public int VisibleColCount { get { return VisibleCount(false); } }
		public int VisibleRowCount { get { return VisibleCount(true); } }
		public int GridWidth { get { return Boundary(false); } }
		public int GridHeight { get { return Boundary(true); } }
		public TInplaceEdit InplaceEditor { get { return FInplaceEdit; } }

		/// <summary>The selected cells: anchor and current cell, whole rows with goRowSelect. Setting it
		/// makes its top-left the anchor and its bottom-right the current cell, unchecked, as VCL does.</summary>
		public TRect Selection
		{
			get
			{
				var r = new TRect { Left = Math.Min(FAnchor.X, FCurrent.X), Top = Math.Min(FAnchor.Y, FCurrent.Y), Right = Math.Max(FAnchor.X, FCurrent.X), Bottom = Math.Max(FAnchor.Y, FCurrent.Y) };
				if (Has(TGridOption.goRowSelect)) { r.Left = FFixedCols; r.Right = FColCount - 1; }
				return r;
			}
			set
			{
				HideEditor();
				FAnchor = new TGridCoord { X = value.Left, Y = value.Top };
				FCurrent = new TGridCoord { X = value.Right, Y = value.Bottom };
				Invalidate();
			}
		}

		/// <summary>The cell's rectangle on screen (clipped to the grid), all zero when it is not visible.</summary>
		public TRect CellRect(int ACol, int ARow)
		{
			int x = CellPos(false, ACol), y = CellPos(true, ARow);
			if (x < 0 || y < 0) return new TRect();
			return new TRect { Left = x, Top = y, Right = Math.Min(x + Ext(false, ACol), ClientExt(false)), Bottom = Math.Min(y + Ext(true, ARow), ClientExt(true)) };
		}
		/// <summary>The cell under the point; X (Y) is -1 when the point lies left or right of (above or below) the drawn cells.</summary>
		public TGridCoord MouseCoord(int X, int Y) { return new TGridCoord { X = CoordAt(false, X), Y = CoordAt(true, Y) }; }
		public void InvalidateGrid() { Invalidate(); }

		/// <summary>After a change of counts, extents or size: the scroll bars follow and the top-left cell
		/// moves back as far as the last cells leave room for.</summary>
		void SizeChanged()
		{
			UpdateScrollBars();
			MoveTopLeft(FTopLeft.X, FTopLeft.Y);
			if (FInplaceEdit != null && FInplaceEdit.Visible) PlaceEditor();
			Invalidate();
		}

		// ---- virtuals the descendants override ----
		protected internal virtual bool SelectCell(int ACol, int ARow) { return ACol >= 0 && ARow >= 0 && ACol < FColCount && ARow < FRowCount; }
		/// <summary>The text the editor starts with; a grid without a text store has none.</summary>
		protected internal virtual string GetEditText(int ACol, int ARow) { return ""; }
		/// <summary>Takes the edited text; the grid keeps it as the cell's current edit text.</summary>
		protected internal virtual void SetEditText(int ACol, int ARow, string Value) { FEditText = Value; }
		/// <summary>Draws one cell; with DefaultDrawing a fixed cell gets a raised edge.</summary>
		protected internal virtual void DrawCell(int ACol, int ARow, TRect ARect, TGridDrawState AState)
		{
			if (!FDefaultDrawing || (AState & TGridDrawState.gdFixed) == 0) return;
			Canvas.Pen.Color = TColor.clBtnHighlight;
			Canvas.MoveTo(ARect.Left, ARect.Bottom - 1);
			Canvas.LineTo(ARect.Left, ARect.Top);
			Canvas.LineTo(ARect.Right, ARect.Top);
			Canvas.Pen.Color = TColor.clBtnShadow;
			Canvas.MoveTo(ARect.Right - 1, ARect.Top + 1);
			Canvas.LineTo(ARect.Right - 1, ARect.Bottom - 1);
			Canvas.LineTo(ARect.Left, ARect.Bottom - 1);
		}
		/// <summary>A row dragged by its fixed cell (goRowMoving) goes to the row it is dropped on, with its height;
		/// the rows between shift by one. RowMoved tells the descendants, which move their data.</summary>
		void MoveRow(int FromIndex, int ToIndex)
		{
			HideEditor();
			SetExt(true, FromIndex, Ext(true, FromIndex));
			var h = new System.Collections.Generic.List<int>(FRowHeights);
			int moved = h[FromIndex];
			h.RemoveAt(FromIndex);
			h.Insert(ToIndex, moved);
			FRowHeights = h.ToArray();
			RowMoved(FromIndex, ToIndex);
			SizeChanged();
		}
		protected internal virtual void RowMoved(int FromIndex, int ToIndex) { if (FCurrent.Y == FromIndex) FCurrent.Y = FAnchor.Y = ToIndex; }
		/// <summary>The edit mask for the cell (Delphi's mask: 0 9 # digits, L l letters, A a letters or digits,
		/// C c any character, other characters literal; what follows ';' is ignored); none by default.</summary>
		protected internal virtual string GetEditMask(int ACol, int ARow) { return ""; }
		/// <summary>Called after TopRow or LeftCol moved; the editor follows its cell.</summary>
		protected internal virtual void TopLeftChanged()
		{
			if (FInplaceEdit != null && FInplaceEdit.Visible) PlaceEditor();
		}

		// ---- painting ----
		protected internal override void Paint()
		{
			TCanvas cv = Canvas;
			int cw = ClientExt(false), ch = ClientExt(true), gw = GridWidth, gh = GridHeight;
			TRect sel = Selection;
			var rows = Shown(true);
			var cols = Shown(false);
			cv.Brush.Style = TBrushStyle.bsSolid;
			// lines: one pixel after each cell, in the fixed part when goFixed*Line, in the rest when go*Line
			for (int pass = 0; pass < 2; pass++)
			{
				bool v = pass == 1;
				int fe = FixedExt(!v), end = v ? gw : gh;
				TGridOption fl = v ? TGridOption.goFixedHorzLine : TGridOption.goFixedVertLine, sl = v ? TGridOption.goHorzLine : TGridOption.goVertLine;
				foreach (var c in v ? rows : cols)
				{
					bool isFixed = c.I < Fixed(v);
					int at = c.P + Ext(v, c.I);
					// the line crosses the fixed part of the other axis, then the scrolling part
					if (Has(fl) && fe > 0) DrawLine(cv, v, at, 0, isFixed ? end : fe, TColor.clBlack);
					if (isFixed ? Has(fl) : Has(sl)) DrawLine(cv, v, at, fe, end, isFixed ? TColor.clBlack : TColor.clSilver);
				}
			}
			foreach (var (r, y) in rows)
				foreach (var (c, x) in cols)
				{
					var rect = new TRect(x, y, x + Ext(false, c), y + Ext(true, r));
					TGridDrawState st = 0;
					bool focusCell = c == FCurrent.X && r == FCurrent.Y;
					if (c < FFixedCols || r < FFixedRows) st = TGridDrawState.gdFixed;
					else
					{
						if (c >= sel.Left && c <= sel.Right && r >= sel.Top && r <= sel.Bottom) st |= TGridDrawState.gdSelected;
						if (focusCell) st |= TGridDrawState.gdFocused;
					}
					cv.Font = Font;
					cv.Brush.Color = (st & TGridDrawState.gdFixed) != 0 ? TColor.clBtnFace : Color;
					if (FDefaultDrawing)
					{
						if ((st & TGridDrawState.gdSelected) != 0 && (!focusCell || Has(TGridOption.goDrawFocusSelected) || Has(TGridOption.goRowSelect)))
						{
							cv.Brush.Color = TColor.clHighlight;
							cv.Font.Color = TColor.clHighlightText;
						}
						cv.FillRect(rect);
					}
					DrawCell(c, r, rect, st);
					if (FDefaultDrawing && focusCell && Focused() && !Has(TGridOption.goRowSelect) && (st & TGridDrawState.gdFixed) == 0)
						WF.ControlPaint.DrawFocusRectangle(cv.Handle, rect.ToRectangle());
				}
			// the area right of and below the cells gets the control's colour
			cv.Brush.Color = Color;
			if (gw < cw) cv.FillRect(new TRect(gw, 0, cw, ch));
			if (gh < ch) cv.FillRect(new TRect(0, gh, gw, ch));
		}
		static void DrawLine(TCanvas cv, bool horz, int at, int from, int to, TColor color)
		{
			cv.Pen.Color = color;
			cv.Pen.Width = 1;
			if (horz) { cv.MoveTo(from, at); cv.LineTo(to, at); }
			else { cv.MoveTo(at, from); cv.LineTo(at, to); }
		}

		// ---- current cell, selection and scrolling ----
		/// <summary>Makes (ACol, ARow) the current cell if SelectCell allows it; the anchor follows unless
		/// the selection is extended (goRangeSelect). The cell is scrolled into view.</summary>
		internal void MoveCurrent(int ACol, int ARow, bool moveAnchor)
		{
			if (ACol < 0 || ARow < 0 || ACol >= FColCount || ARow >= FRowCount) return;
			if (!SelectCell(ACol, ARow)) return;
			HideEditor();
			FCurrent = new TGridCoord { X = ACol, Y = ARow };
			if (moveAnchor || !Has(TGridOption.goRangeSelect) || Has(TGridOption.goRowSelect)) FAnchor = FCurrent;
			if (Has(TGridOption.goRowSelect)) FCurrent.X = FAnchor.X = FFixedCols;
			ClampInView(ACol, ARow);
			Invalidate();
			if (Has(TGridOption.goAlwaysShowEditor)) ShowEditor();
		}
		/// <summary>With goRangeSelect (and no goRowSelect) the current cell moves and the anchor stays,
		/// extending the selection; otherwise the cell simply becomes current.</summary>
		void ExtendTo(int ACol, int ARow)
		{
			if (!Has(TGridOption.goRangeSelect) || Has(TGridOption.goRowSelect)) { MoveCurrent(ACol, ARow, true); return; }
			if (!SelectCell(ACol, ARow)) return;
			HideEditor();
			FCurrent = new TGridCoord { X = ACol, Y = ARow };
			ClampInView(ACol, ARow);
			Invalidate();
		}
		void ClampInView(int ACol, int ARow)
		{
			int left = FTopLeft.X, top = FTopLeft.Y;
			if (ARow >= FFixedRows && ARow < top) top = ARow;
			else if (ARow >= FFixedRows && ARow >= top + VisibleCount(true)) top = TopFor(true, ARow);
			if (!Has(TGridOption.goRowSelect))
			{
				if (ACol >= FFixedCols && ACol < left) left = ACol;
				else if (ACol >= FFixedCols && ACol >= left + VisibleCount(false)) left = TopFor(false, ACol);
			}
			MoveTopLeft(left, top);
		}
		void MoveTopLeft(int ALeft, int ATop)
		{
			ALeft = Math.Max(FFixedCols, Math.Min(ALeft, TopFor(false, FColCount - 1)));
			ATop = Math.Max(FFixedRows, Math.Min(ATop, TopFor(true, FRowCount - 1)));
			if (ALeft == FTopLeft.X && ATop == FTopLeft.Y) return;
			FTopLeft = new TGridCoord { X = ALeft, Y = ATop };
			UpdateScrollBars();
			Invalidate();
			TopLeftChanged();
		}
		/// <summary>Shows a scroll bar where ScrollBars allows one and the cells do not fit.</summary>
		void UpdateScrollBars()
		{
			if (FHBar == null) return;
			bool wantH = FScrollBars == TScrollStyle.ssHorizontal || FScrollBars == TScrollStyle.ssBoth;
			bool wantV = FScrollBars == TScrollStyle.ssVertical || FScrollBars == TScrollStyle.ssBoth;
			FHBarOn = FVBarOn = false;
			for (int k = 0; k < 2; k++)
			{
				FVBarOn = wantV && TopFor(true, FRowCount - 1) > FFixedRows;
				FHBarOn = wantH && TopFor(false, FColCount - 1) > FFixedCols;
			}
			SetBar(FVBar, FVBarOn, true);
			SetBar(FHBar, FHBarOn, false);
		}
		void SetBar(WF.ScrollBar bar, bool on, bool v)
		{
			bar.Visible = on;
			if (!on) return;
			int max = TopFor(v, Count(v) - 1), page = Math.Max(1, VisibleCount(v));
			bar.Minimum = Fixed(v);
			bar.LargeChange = page;
			bar.SmallChange = 1;
			bar.Maximum = max + page - 1;
			bar.Value = Math.Max(bar.Minimum, Math.Min(First(v), max));
		}
		void BarScrolled(bool v, WF.ScrollEventArgs e)
		{
			if (e.Type == WF.ScrollEventType.ThumbTrack && !Has(TGridOption.goThumbTracking)) return;
			if (e.Type == WF.ScrollEventType.EndScroll) return;
			if (v) MoveTopLeft(FTopLeft.X, e.NewValue); else MoveTopLeft(e.NewValue, FTopLeft.Y);
		}

		// ---- keyboard ----
		/// <summary>Arrows, PageUp/Down, Home/End (with Ctrl: first/last row) and Tab (goTabs) move the
		/// current cell, Shift extends the selection with goRangeSelect; F2 shows the editor.</summary>
		protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
		{
			base.KeyDown(ref Key, Shift);
			bool ctrl = ((int) Shift & 4) != 0, shift = ((int) Shift & 1) != 0, rowSel = Has(TGridOption.goRowSelect);
			int x = FCurrent.X, y = FCurrent.Y, page = Math.Max(1, VisibleRowCount);
			switch (Key)
			{
				case 38: y--; break;
				case 40: y++; break;
				case 37: if (rowSel) { LeftCol = LeftCol - 1; return; } x--; break;
				case 39: if (rowSel) { LeftCol = LeftCol + 1; return; } x++; break;
				case 33: y -= page; break;
				case 34: y += page; break;
				case 36: if (ctrl || rowSel) y = FFixedRows; if (!rowSel) x = FFixedCols; break;
				case 35: if (ctrl || rowSel) y = FRowCount - 1; if (!rowSel) x = FColCount - 1; break;
				case 9:
					if (!Has(TGridOption.goTabs)) return;
					x += shift ? -1 : 1;
					if (x >= FColCount) { x = FFixedCols; y++; }
					if (x < FFixedCols) { x = FColCount - 1; y--; }
					shift = false;
					break;
				case 113: ShowEditor(); return;
				default: return;
			}
			x = Math.Max(FFixedCols, Math.Min(x, FColCount - 1));
			y = Math.Max(FFixedRows, Math.Min(y, FRowCount - 1));
			if (x == FCurrent.X && y == FCurrent.Y) return;
			if (shift) ExtendTo(x, y); else MoveCurrent(x, y, true);
		}
		/// <summary>With goEditing, Enter shows or hides (writing back) the editor and becomes #0; a typed
		/// character opens the editor with that character (the editor takes it, as a WM_CHAR would go to it).</summary>
		protected internal override void KeyPress(ref char Key)
		{
			base.KeyPress(ref Key);
			if (!CanEditModify()) return;
			bool shown = FInplaceEdit != null && FInplaceEdit.Visible;
			if (Key == '\r')
			{
				if (shown) HideEditor(); else ShowEditor();
				Key = '\0';
			}
			else if (Key >= ' ' && !shown)
			{
				ShowEditor();
				if (FInplaceEdit != null && FInplaceEdit.Visible) { FInplaceEdit.Text = Key.ToString(); FInplaceEdit.SelStart = 1; }
			}
		}

		// ---- mouse ----
		/// <summary>The column whose right border lies within a few pixels of X, in the fixed rows, with goColSizing.</summary>
		int SizingColAt(int X, int Y)
		{
			if (!Has(TGridOption.goColSizing) || Y < 0 || Y >= FixedExt(true)) return -1;
			foreach (var c in Shown(false))
				if (c.P >= 0 && Math.Abs(X - (c.P + Ext(false, c.I))) <= SizeZone) return c.I;
			return -1;
		}
		/// <summary>A left press on a column border in the fixed rows starts sizing that column (goColSizing);
		/// on a scrolling cell it makes the cell current (Shift extends with goRangeSelect), and a press on
		/// the current cell, or a double click on it, shows the editor.</summary>
		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			HideEditor(); // a click first writes back and closes the in-place editor
			if (CanFocus() && !Focused()) SetFocus();
			if (Button == TMouseButton.mbLeft)
			{
				TGridCoord c = MouseCoord(X, Y);
				bool scrolling = c.X >= FFixedCols && c.Y >= FFixedRows;
				if ((Shift & TShiftState.ssDouble) != 0) { if (scrolling && c.X == FCurrent.X && c.Y == FCurrent.Y) ShowEditor(); }
				else if ((FSizingCol = SizingColAt(X, Y)) >= 0) FSizingLeft = CellPos(false, FSizingCol);
				else if (Has(TGridOption.goRowMoving) && c.X >= 0 && c.X < FFixedCols && c.Y >= FFixedRows) FMovingRow = c.Y;
				else if (scrolling)
				{
					if (c.X == FCurrent.X && c.Y == FCurrent.Y && CanEditShow()) ShowEditor();
					else if ((Shift & TShiftState.ssShift) != 0) ExtendTo(c.X, c.Y);
					else MoveCurrent(c.X, c.Y, true);
					FSelecting = true;
				}
			}
			base.MouseDown(Button, Shift, X, Y);
		}
		protected internal override void MouseMove(TShiftState Shift, int X, int Y)
		{
			if (FSizingCol >= 0) set_ColWidths(FSizingCol, Math.Max(0, X - FSizingLeft));
			else if (FSelecting)
			{
				TGridCoord c = MouseCoord(X, Y);
				if (c.X >= FFixedCols && c.Y >= FFixedRows && (c.X != FCurrent.X || c.Y != FCurrent.Y)) ExtendTo(c.X, c.Y);
			}
			if (FWindow != null) FWindow.Cursor = TScreen.ToGdiCursor(FSizingCol >= 0 || SizingColAt(X, Y) >= 0 ? Units.Controls.crHSplit : Cursor);
			base.MouseMove(Shift, X, Y);
		}
		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			FSizingCol = -1;
			FSelecting = false;
			int to = CoordAt(true, Y);
			if (FMovingRow >= 0 && to >= FFixedRows && to != FMovingRow) MoveRow(FMovingRow, to);
			FMovingRow = -1;
			base.MouseUp(Button, Shift, X, Y);
		}

		// ---- in-place editor ----
		bool CanEditModify() { return Has(TGridOption.goEditing) && !Has(TGridOption.goRowSelect); }
		bool CanEditShow() { return CanEditModify() && FCurrent.X >= FFixedCols && FCurrent.Y >= FFixedRows && FCurrent.X < FColCount && FCurrent.Y < FRowCount; }
		/// <summary>Shows the editor on the current cell, filled by GetEditText.</summary>
		internal void ShowEditor()
		{
			if (!CanEditShow()) return;
			if (FInplaceEdit == null) FInplaceEdit = new TInplaceEdit(this);
			if (!FInplaceEdit.Visible)
			{
				FEditText = GetEditText(FCurrent.X, FCurrent.Y);
				FInplaceEdit.FCol = FCurrent.X;
				FInplaceEdit.FRow = FCurrent.Y;
				FInplaceEdit.FMask = GetEditMask(FCurrent.X, FCurrent.Y) ?? "";
				FInplaceEdit.Text = FEditText;
			}
			PlaceEditor();
			FInplaceEdit.Visible = true;
			FInplaceEdit.SetFocus();
			FInplaceEdit.SelectAll();
		}
		void PlaceEditor()
		{
			TRect r = CellRect(FInplaceEdit.FCol, FInplaceEdit.FRow);
			if (r.Right <= r.Left) { FInplaceEdit.Visible = false; return; }
			FInplaceEdit.SetBounds(r.Left, r.Top, r.Right - r.Left, r.Bottom - r.Top);
		}
		/// <summary>Hides the editor; a changed text goes back through SetEditText.</summary>
		internal void HideEditor()
		{
			if (FInplaceEdit == null || !FInplaceEdit.Visible) return;
			FInplaceEdit.Visible = false;
			string t = FInplaceEdit.Text;
			if (t != FEditText) { FEditText = t; SetEditText(FInplaceEdit.FCol, FInplaceEdit.FRow, t); }
			Invalidate();
			if (CanFocus()) SetFocus();
		}
		/// <summary>Escape: the editor goes away and the cell keeps its text.</summary>
		internal void CancelEditor()
		{
			if (FInplaceEdit == null) return;
			FInplaceEdit.Text = FEditText;
			HideEditor();
		}

		[CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]
		public class TCustomGridClass : TCustomControl.TCustomControlClass
		{
			public static new TCustomGridClass Instance = new TCustomGridClass();
			public TCustomGridClass()
			{
				FInstanceTypeHandle = typeof(TCustomGrid).TypeHandle;
				FClassParent = TCustomControl.TCustomControlClass.Instance;
			}
		}
	}

	/// <summary>A grid whose cells are drawn by DrawCell overrides or the OnDrawCell event.</summary>
	public class TCustomDrawGrid : TCustomGrid
	{
		public TDrawCellEvent OnDrawCell { get; set; }
		public TSelectCellEvent OnSelectCell { get; set; }
		public TNotifyEvent OnTopLeftChanged { get; set; }
		public TGetEditEvent OnGetEditMask { get; set; }
		public TMovedEvent OnRowMoved { get; set; }

		public TCustomDrawGrid(Component AOwner) : base(AOwner) { }

		protected internal override void DrawCell(int ACol, int ARow, TRect ARect, TGridDrawState AState)
		{
			OnDrawCell?.Invoke(this, ACol, ARow, ARect, AState);
			base.DrawCell(ACol, ARow, ARect, AState);
		}
		protected internal override bool SelectCell(int ACol, int ARow)
		{
			bool can = base.SelectCell(ACol, ARow);
			OnSelectCell?.Invoke(this, ACol, ARow, ref can);
			return can;
		}
		protected internal override void TopLeftChanged()
		{
			base.TopLeftChanged();
			OnTopLeftChanged?.Invoke(this);
		}
		protected internal override void RowMoved(int FromIndex, int ToIndex)
		{
			base.RowMoved(FromIndex, ToIndex);
			OnRowMoved?.Invoke(this, FromIndex, ToIndex);
		}
		protected internal override string GetEditMask(int ACol, int ARow)
		{
			string mask = base.GetEditMask(ACol, ARow);
			OnGetEditMask?.Invoke(this, ACol, ARow, ref mask);
			return mask;
		}

		[CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]
		public class TCustomDrawGridClass : TCustomGrid.TCustomGridClass
		{
			public static new TCustomDrawGridClass Instance = new TCustomDrawGridClass();
			public TCustomDrawGridClass()
			{
				FInstanceTypeHandle = typeof(TCustomDrawGrid).TypeHandle;
				FClassParent = TCustomGrid.TCustomGridClass.Instance;
			}
		}
	}

	/// <summary>The grid's in-place editor: an edit box over the current cell. Enter goes to the grid's
	/// KeyPress (which writes the text back), Up/Down/PageUp/PageDown/Tab to its KeyDown, Escape cancels.</summary>
	public class TInplaceEdit : TCustomEdit
	{
		internal TCustomGrid FGrid;
		internal int FCol, FRow;
		internal string FMask = "";
		public TInplaceEdit(TCustomGrid AGrid) : base(AGrid)
		{
			FGrid = AGrid;
			Visible = false;
			Parent = AGrid;
		}
		protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
		{
			if (Key == 27) { FGrid.CancelEditor(); Key = 0; return; }
			if (Key == 38 || Key == 40 || Key == 33 || Key == 34 || (Key == 9 && FGrid.Has(TGridOption.goTabs)))
			{
				FGrid.HideEditor();
				FGrid.KeyDown(ref Key, Shift);
				Key = 0;
				return;
			}
			base.KeyDown(ref Key, Shift);
		}
		protected internal override void KeyPress(ref char Key)
		{
			FGrid.KeyPress(ref Key);
			if (Key == '\r' || Key == '\t' || Key == (char) 27 || (Key >= ' ' && !FitsMask(Key))) Key = '\0';
			if (Key != '\0') base.KeyPress(ref Key);
		}
		/// <summary>Whether the edit mask (if any) lets c stand where it is typed.</summary>
		bool FitsMask(char c)
		{
			string m = FMask.Split(';')[0].Replace("!", "").Replace(">", "").Replace("<", "");
			if (m.Length == 0) return true;
			int p = SelStart;
			if (p >= m.Length) return false;
			switch (m[p])
			{
				case '0': case '9': return char.IsDigit(c);
				case '#': return char.IsDigit(c) || c == '+' || c == '-';
				case 'L': case 'l': return char.IsLetter(c);
				case 'A': case 'a': return char.IsLetterOrDigit(c);
				case 'C': case 'c': return true;
				default: return c == m[p];
			}
		}
	}
}
