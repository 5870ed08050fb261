// Stand-in for the Borland VCL.NET runtime: the controls unit (Borland.Vcl.Controls). Each windowed
// control owns one System.Windows.Forms control as its window; graphic controls draw on their parent's.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Borland.Delphi;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public enum TMouseButton { mbLeft, mbRight, mbMiddle }
	[Flags] public enum TShiftState { ssShift = 1, ssAlt = 2, ssCtrl = 4, ssLeft = 8, ssRight = 16, ssMiddle = 32, ssDouble = 64 }
	public enum TAlign { alNone, alTop, alBottom, alLeft, alRight, alClient }
	[Flags] public enum TAnchors { akLeft = 1, akTop = 2, akRight = 4, akBottom = 8 }
	public enum TCursor : short { }
	public enum TTabOrder : short { }
	public enum TDragMode { dmManual, dmAutomatic }
	public enum TDragKind { dkDrag, dkDock }
	public enum TDragState { dsDragEnter, dsDragLeave, dsDragMove }
	public enum TBiDiMode { bdLeftToRight, bdRightToLeft, bdRightToLeftNoAlign, bdRightToLeftReadingOnly }
	[Flags] public enum TControlState { csLButtonDown = 1, csClicked = 2 }

	public delegate void TMouseEvent(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y);
	public delegate void TMouseMoveEvent(object Sender, TShiftState Shift, int X, int Y);
	public delegate void TKeyEvent(object Sender, ref ushort Key, TShiftState Shift);
	public delegate void TKeyPressEvent(object Sender, ref char Key);
	public delegate void TMouseWheelEvent(object Sender, TShiftState Shift, int WheelDelta, TPoint MousePos, ref bool Handled);
	public delegate void TMouseWheelUpDownEvent(object Sender, TShiftState Shift, TPoint MousePos, ref bool Handled);
	public delegate void TCanResizeEvent(object Sender, ref int NewWidth, ref int NewHeight, ref bool Resize);
	public delegate void TContextPopupEvent(object Sender, TPoint MousePos, ref bool Handled);
	public delegate void TDragDropEvent(object Sender, object Source, int X, int Y);
	public delegate void TDragOverEvent(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept);
	public delegate void TEndDragEvent(object Sender, object Target, int X, int Y);
	public delegate void TStartDragEvent(object Sender, ref TDragObject DragObject);
	public delegate void TStartDockEvent(object Sender, ref TDragDockObject DragObject);

	/// <summary>What is dragged: the control that started it and the control it is over.</summary>
	public class TDragObject { public TControl Control, DragTarget; }
	public class TDragDockObject : TDragObject { }

	/// <summary>Limits a control's size; 0 means no limit.</summary>
	public class TSizeConstraints
	{
		internal TControl FControl;
		int FMinWidth, FMinHeight, FMaxWidth, FMaxHeight;
		public TNotifyEvent OnChange;
		public TSizeConstraints(TControl Control) { FControl = Control; }
		public int MinWidth { get { return FMinWidth; } set { FMinWidth = value; Change(); } }
		public int MinHeight { get { return FMinHeight; } set { FMinHeight = value; Change(); } }
		public int MaxWidth { get { return FMaxWidth; } set { FMaxWidth = value; Change(); } }
		public int MaxHeight { get { return FMaxHeight; } set { FMaxHeight = value; Change(); } }
		void Change() { OnChange?.Invoke(this); if (FControl != null) FControl.SetBounds(FControl.Left, FControl.Top, FControl.Width, FControl.Height); }
		internal static int Limit(int v, int min, int max) { if (max > 0 && v > max) v = max; return min > 0 && v < min ? min : v; }
		public void Assign(TSizeConstraints Source) { FMinWidth = Source.FMinWidth; FMinHeight = Source.FMinHeight; FMaxWidth = Source.FMaxWidth; FMaxHeight = Source.FMaxHeight; Change(); }
	}

	/// <summary>A pop-up menu (its items in Menu) that a control shows on a right click.</summary>
	public class TPopupMenu : Component
	{
		public readonly WF.ContextMenuStrip Menu = new WF.ContextMenuStrip();
		public TPopupMenu(Component AOwner) { TComponentHelper.Create(this, AOwner); }
		public virtual void Popup(int X, int Y) { Menu.Show(new Point(X, Y)); }
	}

	public class TControl : Component
	{
		[CLSCompliant(false)]
		public class TControlClass : ClassReference
		{
			public static TControlClass Instance = new TControlClass();
			public TControlClass() { FInstanceTypeHandle = typeof(TControl).TypeHandle; }
			public virtual object CreateInstance(Component AOwner) { return Activator.CreateInstance(Type.GetTypeFromHandle(FInstanceTypeHandle), AOwner); }
		}

		internal TWinControl FParent;
		internal int FLeft, FTop, FWidth, FHeight;
		internal bool FVisible = true, FEnabled = true, FParentFont = true, FParentColor = true, FShowHint, FParentShowHint = true, FParentBiDiMode = true, FDestroyed;
		internal TColor FColor = TColor.clWindow;
		internal TFont FFont;
		internal string FText = "";
		internal TAlign FAlign;
		internal TAnchors FAnchors = TAnchors.akLeft | TAnchors.akTop;
		internal TSizeConstraints FConstraints;
		internal TCursor FCursor, FDragCursor = Units.Controls.crDrag;
		internal TBiDiMode FBiDiMode;
		internal TControlCanvas FCanvas;
		public TControlState ControlState;
		public TDragMode DragMode;
		public TDragKind DragKind;
		public TPopupMenu PopupMenu;
		public TNotifyEvent OnClick, OnDblClick, OnResize, OnMouseEnter, OnMouseLeave;
		public TMouseEvent OnMouseDown, OnMouseUp;
		public TMouseMoveEvent OnMouseMove;
		public TMouseWheelEvent OnMouseWheel;
		public TMouseWheelUpDownEvent OnMouseWheelUp, OnMouseWheelDown;
		public TCanResizeEvent OnCanResize;
		public TContextPopupEvent OnContextPopup;
		public TDragDropEvent OnDragDrop;
		public TDragOverEvent OnDragOver;
		public TEndDragEvent OnEndDrag, OnEndDock;
		public TStartDragEvent OnStartDrag;
		public TStartDockEvent OnStartDock;

		public TControl(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			FFont = new TFont();
			FFont.OnChange = FontChanged;
			FConstraints = new TSizeConstraints(this);
		}

		public string Name { get { return TComponentHelper.GetName(this); } set { TComponentHelper.SetName(this, value); } }
		public int Tag { get { return Convert.ToInt32(TComponentHelper.GetTag(this) ?? 0); } set { TComponentHelper.SetTag(this, value); } }
		public void Free() { TObjectHelper.Free(this); }

		/// <summary>Tears the control down once: its window, its place in the parent and in the owner.</summary>
		public virtual void Destroy()
		{
			if (FDestroyed) return;
			FDestroyed = true;
			SetParent(null);
			DestroyWnd();
			base.Dispose(true);
		}
		protected override void Dispose(bool disposing) { if (disposing) Destroy(); else base.Dispose(disposing); }
		internal virtual void DestroyWnd() { }

		public TWinControl Parent { get { return FParent; } set { SetParent(value); } }
		protected internal virtual void SetParent(TWinControl AParent)
		{
			if (AParent == FParent) return;
			if (AParent == this) throw new InvalidOperationException("A control cannot have itself as its parent");
			if (FParent != null) { FParent.Invalidate(); FParent.FControls.Remove(this); }
			FParent = AParent;
			if (AParent != null) { AParent.FControls.Add(this); ParentChanged(); AParent.RealignChild(this); }
			ParentWindowChanged();
			Invalidate();
		}
		internal virtual void ParentWindowChanged() { }

		/// <summary>Takes the parent's font, colour, hint and reading-order settings where the Parent… flags say so.</summary>
		internal virtual void ParentChanged()
		{
			if (FParent == null) return;
			if (FParentFont) { FFont.Assign(FParent.FFont); FParentFont = true; }
			if (FParentColor) { SetColor(FParent.FColor); FParentColor = true; }
			if (FParentShowHint) FShowHint = FParent.FShowHint;
			if (FParentBiDiMode) { FBiDiMode = FParent.FBiDiMode; UpdateBiDi(); }
		}

		public int Left { get { return FLeft; } set { SetBounds(value, FTop, FWidth, FHeight); } }
		public int Top { get { return FTop; } set { SetBounds(FLeft, value, FWidth, FHeight); } }
		public int Width { get { return FWidth; } set { SetBounds(FLeft, FTop, value, FHeight); } }
		public int Height { get { return FHeight; } set { SetBounds(FLeft, FTop, FWidth, value); } }
		public virtual int ClientWidth { get { return FWidth; } }
		public virtual int ClientHeight { get { return FHeight; } }
		public TRect ClientRect { get { return new TRect(0, 0, ClientWidth, ClientHeight); } }

		/// <summary>Moves and sizes the control. A new size goes through CanResize and Constraints first.</summary>
		public virtual void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			AWidth = TSizeConstraints.Limit(AWidth, FConstraints.MinWidth, FConstraints.MaxWidth);
			AHeight = TSizeConstraints.Limit(AHeight, FConstraints.MinHeight, FConstraints.MaxHeight);
			if ((AWidth != FWidth || AHeight != FHeight) && !CanResize(ref AWidth, ref AHeight)) { AWidth = FWidth; AHeight = FHeight; }
			if (ALeft == FLeft && ATop == FTop && AWidth == FWidth && AHeight == FHeight) return;
			bool sized = AWidth != FWidth || AHeight != FHeight;
			InvalidateArea();
			FLeft = ALeft; FTop = ATop; FWidth = AWidth; FHeight = AHeight;
			BoundsChanged();
			InvalidateArea();
			if (sized) Resize();
			FParent?.RealignChild(this);
		}
		internal virtual void BoundsChanged() { }
		internal void InvalidateArea() { if (FParent != null && FParent.FWindow != null && this is TGraphicControl) FParent.FWindow.Invalidate(new Rectangle(FLeft, FTop, FWidth, FHeight)); }

		protected internal virtual bool CanResize(ref int NewWidth, ref int NewHeight)
		{
			bool r = true;
			OnCanResize?.Invoke(this, ref NewWidth, ref NewHeight, ref r);
			return r;
		}
		protected internal virtual void Resize() { OnResize?.Invoke(this); }

		public TAlign Align { get { return FAlign; } set { FAlign = value; FAnchors = AnchorAlign(value); FParent?.AlignControls(); } }
		public TAnchors Anchors { get { return FAnchors; } set { FAnchors = value; FParent?.RealignChild(this); } }
		public TSizeConstraints Constraints { get { return FConstraints; } set { FConstraints.Assign(value); } }
		public bool stored_Anchors() { return FAnchors != AnchorAlign(FAlign); }
		internal static TAnchors AnchorAlign(TAlign a)
		{
			const TAnchors l = TAnchors.akLeft, t = TAnchors.akTop, r = TAnchors.akRight, b = TAnchors.akBottom;
			switch (a) { case TAlign.alTop: return l | t | r; case TAlign.alBottom: return l | r | b; case TAlign.alLeft: return l | t | b;
				case TAlign.alRight: return r | t | b; case TAlign.alClient: return l | t | r | b; default: return l | t; }
		}

		public bool Visible { get { return FVisible; } set { SetVisible(value); } }
		protected internal virtual void SetVisible(bool Value) { if (FVisible == Value) return; FVisible = Value; VisibleChanged(); FParent?.AlignControls(); }
		internal virtual void VisibleChanged() { InvalidateArea(); }
		public bool stored_Visible() { return !FVisible; }
		/// <summary>True when this control and all its parents are visible.</summary>
		public bool Showing { get { return FVisible && (FParent == null ? this is TWinControl w && w.FWindow != null && w.FWindow.Visible : FParent.Showing); } }

		public bool Enabled { get { return FEnabled; } set { SetEnabled(value); } }
		protected internal virtual void SetEnabled(bool Value) { if (FEnabled == Value) return; FEnabled = Value; EnabledChanged(); Invalidate(); }
		internal virtual void EnabledChanged() { }

		public TColor Color { get { return FColor; } set { SetColor(value); FParentColor = false; } }
		internal virtual void SetColor(TColor Value) { if (FColor == Value) return; FColor = Value; Invalidate(); NotifyChildren(); }
		public bool ParentColor { get { return FParentColor; } set { FParentColor = value; if (value) ParentChanged(); } }
		public bool stored_Color() { return !FParentColor; }

		public TFont Font { get { return FFont; } set { FFont.Assign(value); } }
		void FontChanged(object Sender) { FParentFont = false; FontWasChanged(); Invalidate(); NotifyChildren(); }
		internal virtual void FontWasChanged() { }
		public bool ParentFont { get { return FParentFont; } set { FParentFont = value; if (value) ParentChanged(); } }
		public bool stored_Font() { return !FParentFont; }
		internal virtual void NotifyChildren() { }

		public string Caption { get { return GetText(); } set { SetText(value); } }
		public string Text { get { return GetText(); } set { SetText(value); } }
		internal virtual string GetText() { return FText; }
		internal virtual void SetText(string Value) { if (FText == (Value ?? "")) return; FText = Value ?? ""; TextChanged(); }
		internal virtual void TextChanged() { Invalidate(); }

		public bool ShowHint { get { return FShowHint; } set { FShowHint = value; FParentShowHint = false; NotifyChildren(); } }
		public bool ParentShowHint { get { return FParentShowHint; } set { FParentShowHint = value; if (value) ParentChanged(); } }
		public bool stored_ShowHint() { return !FParentShowHint; }

		public TBiDiMode BiDiMode { get { return FBiDiMode; } set { FBiDiMode = value; FParentBiDiMode = false; UpdateBiDi(); NotifyChildren(); } }
		public bool ParentBiDiMode { get { return FParentBiDiMode; } set { FParentBiDiMode = value; if (value) ParentChanged(); } }
		public bool stored_BiDiMode() { return !FParentBiDiMode; }
		internal virtual void UpdateBiDi() { }

		public TCursor Cursor { get { return FCursor; } set { FCursor = value; UpdateCursor(); } }
		internal virtual void UpdateCursor() { }
		public TCursor DragCursor { get { return FDragCursor; } set { FDragCursor = value; } }

		/// <summary>The canvas of the controls that have one (created on first use).</summary>
		internal TControlCanvas ControlCanvas { get { return FCanvas ?? (FCanvas = new TControlCanvas(this)); } }
		/// <summary>Runs paint with the control's canvas drawing on g.</summary>
		internal void PaintWithCanvas(Graphics g, Action paint) { ControlCanvas.Borrow(g, paint); }

		public virtual void Invalidate() { InvalidateArea(); }
		/// <summary>Repaints the control now.</summary>
		public virtual void Refresh() { Invalidate(); FParent?.FWindow?.Update(); }

		public TPoint ClientToScreen(TPoint p) { TPoint o = ClientOrigin; return new TPoint(p.X + o.X, p.Y + o.Y); }
		public TPoint ScreenToClient(TPoint p) { TPoint o = ClientOrigin; return new TPoint(p.X - o.X, p.Y - o.Y); }
		internal virtual TPoint ClientOrigin { get { TPoint o = FParent == null ? new TPoint(0, 0) : FParent.ClientOrigin; return new TPoint(o.X + FLeft, o.Y + FTop); } }

		// Mouse input, as the window hands it on (coordinates are the control's client coordinates).
		protected internal virtual void Click() { OnClick?.Invoke(this); }
		protected internal virtual void DblClick() { OnDblClick?.Invoke(this); }
		protected internal virtual void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) { OnMouseDown?.Invoke(this, Button, Shift, X, Y); }
		protected internal virtual void MouseMove(TShiftState Shift, int X, int Y) { OnMouseMove?.Invoke(this, Shift, X, Y); }
		protected internal virtual void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) { OnMouseUp?.Invoke(this, Button, Shift, X, Y); }
		protected internal virtual void MouseEnter() { OnMouseEnter?.Invoke(this); }
		protected internal virtual void MouseLeave() { OnMouseLeave?.Invoke(this); }

		/// <summary>Runs OnMouseWheel, then (if not handled) DoMouseWheelDown or DoMouseWheelUp by the sign of WheelDelta.</summary>
		protected internal virtual bool DoMouseWheel(TShiftState Shift, int WheelDelta, TPoint MousePos)
		{
			bool handled = false;
			OnMouseWheel?.Invoke(this, Shift, WheelDelta, MousePos, ref handled);
			// One handler call per event, whatever the size of WheelDelta, and a delta of 0 counts
			// as up. The VCL instead adds the delta to a running total and calls DoMouseWheelDown
			// or DoMouseWheelUp once for each whole WHEEL_DELTA (120). So a delta of 240 gives two
			// calls there but one here, and a delta of 60 gives none there until a further 60
			// arrives, but one here.
			if (!handled) handled = WheelDelta < 0 ? DoMouseWheelDown(Shift, MousePos) : DoMouseWheelUp(Shift, MousePos);
			return handled;
		}
		protected internal virtual bool DoMouseWheelDown(TShiftState Shift, TPoint MousePos) { bool h = false; OnMouseWheelDown?.Invoke(this, Shift, MousePos, ref h); return h; }
		protected internal virtual bool DoMouseWheelUp(TShiftState Shift, TPoint MousePos) { bool h = false; OnMouseWheelUp?.Invoke(this, Shift, MousePos, ref h); return h; }

		/// <summary>OnContextPopup first; unless handled, the PopupMenu opens at the mouse.</summary>
		protected internal virtual void DoContextPopup(TPoint MousePos, ref bool Handled)
		{
			OnContextPopup?.Invoke(this, MousePos, ref Handled);
			if (!Handled && PopupMenu != null) { Handled = true; TPoint p = ClientToScreen(MousePos); PopupMenu.Popup(p.X, p.Y); }
		}

		/// <summary>A button press as the window reports it: a double click first runs DblClick, a left
		/// press starts an automatic drag when DragMode says so, otherwise MouseDown.</summary>
		internal void DoMouseDown(TMouseButton b, TShiftState s, int x, int y, int clicks)
		{
			if (b == TMouseButton.mbLeft)
			{
				if (clicks == 2) { DblClick(); s |= TShiftState.ssDouble; }
				else if (DragMode == TDragMode.dmAutomatic) { BeginDrag(); return; }
				ControlState |= TControlState.csLButtonDown | TControlState.csClicked;
			}
			MouseDown(b, s, x, y);
		}
		internal void DoMouseUp(TMouseButton b, TShiftState s, int x, int y)
		{
			if (Dragging()) { DragDone(x, y); return; }
			if (b == TMouseButton.mbLeft)
			{
				bool clicked = (ControlState & TControlState.csClicked) != 0;
				ControlState &= ~(TControlState.csLButtonDown | TControlState.csClicked);
				if (clicked && x >= 0 && y >= 0 && x < ClientWidth && y < ClientHeight) Click();
			}
			MouseUp(b, s, x, y);
			if (b == TMouseButton.mbRight) { bool h = false; DoContextPopup(new TPoint(x, y), ref h); }
		}
		internal void DoMouseMove(TShiftState s, int x, int y) { if (Dragging()) DragMove(x, y); else MouseMove(s, x, y); }

		// Dragging: the drag runs while the button is held; the control under the mouse is asked through
		// OnDragOver, and on release it gets OnDragDrop and the source OnEndDrag (OnEndDock when docking).
		internal static TDragObject DragObj;
		internal bool Dragging() { return DragObj != null && DragObj.Control == this; }
		internal void BeginDrag()
		{
			TDragObject o = null;
			if (DragKind == TDragKind.dkDock) { TDragDockObject d = null; OnStartDock?.Invoke(this, ref d); o = d; }
			else OnStartDrag?.Invoke(this, ref o);
			DragObj = o ?? (DragKind == TDragKind.dkDock ? new TDragDockObject() : new TDragObject());
			DragObj.Control = this;
		}
		void DragMove(int x, int y)
		{
			TPoint sp = ClientToScreen(new TPoint(x, y));
			TControl t = FindDragTarget(sp);
			if (DragObj.DragTarget != null && t != DragObj.DragTarget) DragObj.DragTarget.DragOver(this, sp, TDragState.dsDragLeave);
			bool accept = t != null && t.DragOver(this, sp, t == DragObj.DragTarget ? TDragState.dsDragMove : TDragState.dsDragEnter);
			DragObj.DragTarget = t;
			TScreen.SetCursor(accept ? FDragCursor : Units.Controls.crNoDrop);
		}
		bool DragOver(TControl src, TPoint sp, TDragState st)
		{
			bool accept = OnDragOver != null;
			TPoint p = ScreenToClient(sp);
			OnDragOver?.Invoke(this, src, p.X, p.Y, st, ref accept);
			return accept;
		}
		void DragDone(int x, int y)
		{
			TDragObject o = DragObj; DragObj = null;
			TScreen.SetCursor(Units.Forms.Screen.Cursor);
			TPoint sp = ClientToScreen(new TPoint(x, y));
			TControl t = FindDragTarget(sp);
			if (t != null && !t.DragOver(this, sp, TDragState.dsDragMove)) t = null;
			TPoint tp = t == null ? new TPoint(0, 0) : t.ScreenToClient(sp);
			t?.OnDragDrop?.Invoke(t, this, tp.X, tp.Y);
			if (o is TDragDockObject) OnEndDock?.Invoke(this, t, tp.X, tp.Y); else OnEndDrag?.Invoke(this, t, tp.X, tp.Y);
		}
		TControl FindDragTarget(TPoint sp)
		{
			TControl root = this;
			while (root.FParent != null) root = root.FParent;
			// Only the tree under this control's topmost parent is searched, so a control on
			// another form is never a drag target. The VCL looks for the target under the mouse in
			// any window of the application.
			return (root as TWinControl)?.ControlAtScreen(sp);
		}
		internal bool Contains(TPoint sp) { TPoint p = ScreenToClient(sp); return FVisible && p.X >= 0 && p.Y >= 0 && p.X < FWidth && p.Y < FHeight; }

		// The get_/set_ forms of the events, as the descendants call them.
		public TNotifyEvent get_OnClick() { return OnClick; }
		public void set_OnClick(TNotifyEvent Value) { OnClick = Value; }
		public bool stored_OnClick() { return OnClick != null; }
		public TNotifyEvent get_OnDblClick() { return OnDblClick; }
		public void set_OnDblClick(TNotifyEvent Value) { OnDblClick = Value; }
		public TNotifyEvent get_OnResize() { return OnResize; }
		public void set_OnResize(TNotifyEvent Value) { OnResize = Value; }
		public TNotifyEvent get_OnMouseEnter() { return OnMouseEnter; }
		public void set_OnMouseEnter(TNotifyEvent Value) { OnMouseEnter = Value; }
		public TNotifyEvent get_OnMouseLeave() { return OnMouseLeave; }
		public void set_OnMouseLeave(TNotifyEvent Value) { OnMouseLeave = Value; }
		public TMouseEvent get_OnMouseDown() { return OnMouseDown; }
		public void set_OnMouseDown(TMouseEvent Value) { OnMouseDown = Value; }
		public TMouseEvent get_OnMouseUp() { return OnMouseUp; }
		public void set_OnMouseUp(TMouseEvent Value) { OnMouseUp = Value; }
		public TMouseMoveEvent get_OnMouseMove() { return OnMouseMove; }
		public void set_OnMouseMove(TMouseMoveEvent Value) { OnMouseMove = Value; }
		public TCanResizeEvent get_OnCanResize() { return OnCanResize; }
		public void set_OnCanResize(TCanResizeEvent Value) { OnCanResize = Value; }
		public TDragDropEvent get_OnDragDrop() { return OnDragDrop; }
		public void set_OnDragDrop(TDragDropEvent Value) { OnDragDrop = Value; }
		public TDragOverEvent get_OnDragOver() { return OnDragOver; }
		public void set_OnDragOver(TDragOverEvent Value) { OnDragOver = Value; }
		public TEndDragEvent get_OnEndDrag() { return OnEndDrag; }
		public void set_OnEndDrag(TEndDragEvent Value) { OnEndDrag = Value; }
		public TStartDragEvent get_OnStartDrag() { return OnStartDrag; }
		public void set_OnStartDrag(TStartDragEvent Value) { OnStartDrag = Value; }

		/// <summary>The state of the modifier keys and mouse buttons, as a TShiftState.</summary>
		internal static TShiftState ShiftOf(WF.Keys k, WF.MouseButtons b)
		{
			TShiftState s = 0;
			if ((k & WF.Keys.Shift) != 0) s |= TShiftState.ssShift;
			if ((k & WF.Keys.Alt) != 0) s |= TShiftState.ssAlt;
			if ((k & WF.Keys.Control) != 0) s |= TShiftState.ssCtrl;
			if ((b & WF.MouseButtons.Left) != 0) s |= TShiftState.ssLeft;
			if ((b & WF.MouseButtons.Right) != 0) s |= TShiftState.ssRight;
			if ((b & WF.MouseButtons.Middle) != 0) s |= TShiftState.ssMiddle;
			return s;
		}
	}

	/// <summary>A control with a window of its own (a WinForms control, made by CreateWindowHandle).</summary>
	public class TWinControl : TControl
	{
		[CLSCompliant(false)]
		public class TWinControlClass : TControlClass
		{
			public static new TWinControlClass Instance = new TWinControlClass();
			public TWinControlClass() { FInstanceTypeHandle = typeof(TWinControl).TypeHandle; FClassParent = TControlClass.Instance; }
		}

		internal readonly List<TControl> FControls = new List<TControl>();
		internal WF.Control FWindow;
		bool FSettingBounds, FCtl3D = true, FParentCtl3D = true, FDoubleBuffered, FAligning;
		TControl FMouseControl, FCaptureControl;
		TTabOrder FTabOrder = (TTabOrder)(-1);
		public TKeyEvent OnKeyDown, OnKeyUp;
		public TKeyPressEvent OnKeyPress;
		public TNotifyEvent OnEnter, OnExit;

		public TWinControl(Component AOwner) : base(AOwner) { }

		/// <summary>Makes the WinForms control that serves as this control's window; descendants
		/// return their own kind (a TextBox, a ComboBox …).</summary>
		protected internal virtual WF.Control CreateWindowHandle() { return new VclWindow(this); }

		/// <summary>Creates the window, gives it the control's settings, puts it into the parent's
		/// window and creates the windows of the children.</summary>
		protected internal virtual void CreateWnd()
		{
			WF.Control w = CreateWindowHandle();
			FWindow = w;
			HookWindow(w);
			BoundsChanged(); w.Text = FText; ColorFontToWindow(); EnabledChanged(); UpdateBiDi(); UpdateCursor();
			if (FTabOrder >= 0) w.TabIndex = (int)FTabOrder;
			if (w is VclWindow vw) vw.Buffered = FDoubleBuffered;
			w.Visible = FVisible && !(this is TForm);
			if (FParent != null) { FParent.HandleNeeded(); w.Parent = FParent.FWindow; FParent.RestackWindows(); }
			foreach (TControl c in FControls.ToArray()) (c as TWinControl)?.HandleNeeded();
		}
		public void HandleNeeded() { if (FWindow == null && !FDestroyed) CreateWnd(); }
		/// <summary>The WinForms control that is this control's window (created on first use).</summary>
		public WF.Control Window { get { HandleNeeded(); return FWindow; } }

		/// <summary>Frees the child controls (whoever owns them) and the window.</summary>
		internal override void DestroyWnd()
		{
			foreach (TControl c in FControls.ToArray()) c.Free();
			if (FWindow == null) return;
			WF.Control w = FWindow; FWindow = null;
			FCanvas?.FreeHandle();
			w.Dispose();
		}

		internal override void ParentWindowChanged()
		{
			if (FParent == null) { if (FWindow != null) FWindow.Parent = null; }
			else if (FWindow != null || FParent.FWindow != null) { HandleNeeded(); FParent.HandleNeeded(); FWindow.Parent = FParent.FWindow; FParent.RestackWindows(); }
		}
		/// <summary>Orders the child windows as the children are ordered (the last one on top).</summary>
		internal void RestackWindows() { foreach (TControl c in FControls) if (c is TWinControl w && w.FWindow != null && w.FWindow.Parent == FWindow) w.FWindow.BringToFront(); }

		internal void HookWindow(WF.Control w)
		{
			if (w is VclWindow || w is WF.Form) w.Paint += (s, e) => WMPaint(e.Graphics); // a native control paints itself
			w.MouseDown += (s, e) => WMMouseDown(e);
			w.MouseMove += (s, e) => WMMouseMove(e);
			w.MouseUp += (s, e) => WMMouseUp(e);
			w.MouseWheel += (s, e) => WMMouseWheel(e);
			w.MouseEnter += (s, e) => MouseEnter();
			w.MouseLeave += (s, e) => { SetMouseControl(null); MouseLeave(); };
			w.KeyDown += (s, e) => WMKeyDown(e);
			w.KeyUp += (s, e) => WMKeyUp(e);
			w.KeyPress += (s, e) => WMChar(e);
			w.Enter += (s, e) => DoEnter();
			w.Leave += (s, e) => DoExit();
			w.Resize += (s, e) => WMSize();
			w.Move += (s, e) => WMSize();
		}

		internal override void BoundsChanged()
		{
			if (FWindow == null || FSettingBounds) return;
			FSettingBounds = true;
			try { FWindow.SetBounds(FLeft, FTop, FWidth, FHeight); } finally { FSettingBounds = false; }
			FCanvas?.FreeHandle();
		}
		/// <summary>The window was moved or sized (by the user or by WinForms): the control follows it.</summary>
		internal void WMSize()
		{
			if (FSettingBounds || FWindow == null) return;
			Rectangle b = FWindow.Bounds;
			if (b.X == FLeft && b.Y == FTop && b.Width == FWidth && b.Height == FHeight) return;
			int ow = FWidth, oh = FHeight;
			FLeft = b.X; FTop = b.Y; FWidth = b.Width; FHeight = b.Height;
			FCanvas?.FreeHandle();
			if (ow != FWidth || oh != FHeight) { AlignControls(ow, oh); Resize(); }
		}
		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			int w = FWidth, h = FHeight;
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
			if (w != FWidth || h != FHeight) AlignControls(w, h);
		}
		public override int ClientWidth { get { return FWindow != null ? FWindow.ClientSize.Width : FWidth; } }
		public override int ClientHeight { get { return FWindow != null ? FWindow.ClientSize.Height : FHeight; } }
		internal override TPoint ClientOrigin
		{
			get { if (FWindow != null && FWindow.IsHandleCreated) { Point p = FWindow.PointToScreen(Point.Empty); return new TPoint(p.X, p.Y); } return base.ClientOrigin; }
		}

		/// <summary>Places the children by their Align (top, bottom, left, right, then client, each in the
		/// space the earlier ones left) and keeps right/bottom anchored children at their distance after
		/// the parent grew from OldW x OldH.</summary>
		internal void AlignControls(int OldW = -1, int OldH = -1)
		{
			if (FAligning) return;
			FAligning = true;
			try
			{
				if (OldW >= 0)
				{
					int dw = FWidth - OldW, dh = FHeight - OldH;
					foreach (TControl c in FControls.ToArray())
					{
						if (c.FAlign != TAlign.alNone) continue;
						int l = c.FLeft, t = c.FTop, w = c.FWidth, h = c.FHeight;
						if ((c.FAnchors & TAnchors.akRight) != 0) { if ((c.FAnchors & TAnchors.akLeft) != 0) w += dw; else l += dw; }
						if ((c.FAnchors & TAnchors.akBottom) != 0) { if ((c.FAnchors & TAnchors.akTop) != 0) h += dh; else t += dh; }
						c.SetBounds(l, t, w, h);
					}
				}
				int x0 = 0, y0 = 0, x1 = ClientWidth, y1 = ClientHeight;
				// Controls with the same Align are placed in the order of FControls, that is, the
				// order in which they got this parent. The VCL instead orders them by position:
				// alTop ones by their Top, alLeft ones by their Left, and so on. A control moved
				// above another with the same Align keeps its slot here.
				for (TAlign a = TAlign.alTop; a <= TAlign.alClient; a++)
					foreach (TControl c in FControls.ToArray())
					{
						if (c.FAlign != a || !c.FVisible) continue;
						switch (a)
						{
							case TAlign.alTop: c.SetBounds(x0, y0, x1 - x0, c.FHeight); y0 += c.FHeight; break;
							case TAlign.alBottom: c.SetBounds(x0, y1 - c.FHeight, x1 - x0, c.FHeight); y1 -= c.FHeight; break;
							case TAlign.alLeft: c.SetBounds(x0, y0, c.FWidth, y1 - y0); x0 += c.FWidth; break;
							case TAlign.alRight: c.SetBounds(x1 - c.FWidth, y0, c.FWidth, y1 - y0); x1 -= c.FWidth; break;
							case TAlign.alClient: c.SetBounds(x0, y0, x1 - x0, y1 - y0); break;
						}
					}
			}
			finally { FAligning = false; }
		}
		internal void RealignChild(TControl c) { if (c.FAlign != TAlign.alNone) AlignControls(); }

		internal override void VisibleChanged() { base.VisibleChanged(); if (FWindow != null) FWindow.Visible = FVisible; }
		internal override void EnabledChanged() { if (FWindow != null) FWindow.Enabled = FEnabled; }
		internal override void SetColor(TColor Value) { base.SetColor(Value); ColorFontToWindow(); }
		internal override void FontWasChanged() { ColorFontToWindow(); }
		internal void ColorFontToWindow()
		{
			if (FWindow == null) return;
			FWindow.BackColor = ColorConv.ToColor(FColor);
			FWindow.ForeColor = ColorConv.ToColor(FFont.Color);
			FWindow.Font = TCanvas.ToGdiFont(FFont);
		}
		internal override void TextChanged() { if (FWindow != null && FWindow.Text != FText) FWindow.Text = FText; base.TextChanged(); }
		internal override string GetText() { if (FWindow != null) FText = FWindow.Text; return FText; }
		internal override void UpdateBiDi() { if (FWindow != null) FWindow.RightToLeft = FBiDiMode == TBiDiMode.bdLeftToRight ? WF.RightToLeft.No : WF.RightToLeft.Yes; }
		internal override void UpdateCursor() { if (FWindow != null) FWindow.Cursor = TScreen.ToGdiCursor(FCursor); }
		internal override void NotifyChildren() { foreach (TControl c in FControls.ToArray()) c.ParentChanged(); }
		internal override void ParentChanged()
		{
			base.ParentChanged();
			if (FParent != null && FParentCtl3D) { FCtl3D = FParent.FCtl3D; NotifyChildren(); }
		}

		public bool Ctl3D { get { return FCtl3D; } set { FCtl3D = value; FParentCtl3D = false; Invalidate(); NotifyChildren(); } }
		public bool ParentCtl3D { get { return FParentCtl3D; } set { FParentCtl3D = value; if (value) ParentChanged(); } }
		public bool stored_Ctl3D() { return !FParentCtl3D; }
		public bool DoubleBuffered { get { return FDoubleBuffered; } set { FDoubleBuffered = value; if (FWindow is VclWindow w) w.Buffered = value; } }
		/// <summary>
		/// Only this control's TabIndex is set, and the value is kept as given. In the VCL,
		/// TabOrder reads back as the control's index in its parent's tab list, so setting one
		/// moves its siblings along; here no sibling changes.
		/// </summary>
		public TTabOrder TabOrder { get { return FTabOrder; } set { FTabOrder = value; if (FWindow != null && value >= 0) FWindow.TabIndex = (int)value; } }

		public override void Invalidate() { FWindow?.Invalidate(); }
		public override void Refresh() { if (FWindow != null) FWindow.Refresh(); }
		public bool Focused() { return FWindow != null && FWindow.Focused; }
		/// <summary>
		/// Enabled is checked on this control only, while Showing covers the parents' Visible. The
		/// VCL's CanFocus also needs every parent up to the form to be enabled, and returns false
		/// when the control has no parent form at all.
		/// </summary>
		public bool CanFocus() { return Showing && FEnabled; }
		/// <summary>
		/// When the window cannot take focus, WinForms' Focus just returns false and nothing
		/// happens. The VCL instead raises EInvalidOperation on SetFocus for a hidden or disabled
		/// control.
		/// </summary>
		public virtual void SetFocus() { Window.Focus(); }

		/// <summary>The enabled graphic child at Pos of the client area, the topmost one first.</summary>
		internal TControl ControlAtPos(TPoint Pos)
		{
			for (int i = FControls.Count - 1; i >= 0; i--)
			{
				TControl c = FControls[i];
				if (c is TWinControl || !c.FVisible || !c.FEnabled) continue;
				if (Pos.X >= c.FLeft && Pos.Y >= c.FTop && Pos.X < c.FLeft + c.FWidth && Pos.Y < c.FTop + c.FHeight) return c;
			}
			return null;
		}
		internal TControl ControlAtScreen(TPoint sp)
		{
			if (!Contains(sp)) return null;
			for (int i = FControls.Count - 1; i >= 0; i--)
				if (FControls[i].Contains(sp)) return FControls[i] is TWinControl w ? w.ControlAtScreen(sp) : FControls[i];
			return this;
		}

		// Input from the window. Mouse input over a graphic child goes to that child; a pressed button
		// keeps the input with the control it went down on.
		TControl MouseTarget(int x, int y) { return FCaptureControl ?? ControlAtPos(new TPoint(x, y)) ?? this; }
		void SetMouseControl(TControl c)
		{
			if (c == FMouseControl) return;
			if (FMouseControl != null && FMouseControl != this) FMouseControl.MouseLeave();
			FMouseControl = c;
			if (c != null && c != this) c.MouseEnter();
		}
		internal void WMMouseDown(WF.MouseEventArgs e)
		{
			TControl t = ControlAtPos(new TPoint(e.X, e.Y)) ?? this;
			FCaptureControl = t;
			TShiftState s = ShiftOf(WF.Control.ModifierKeys, e.Button);
			t.DoMouseDown(ButtonOf(e.Button), s, e.X - Dx(t), e.Y - Dy(t), e.Clicks);
		}
		internal void WMMouseMove(WF.MouseEventArgs e)
		{
			TControl t = MouseTarget(e.X, e.Y);
			if (FCaptureControl == null) SetMouseControl(t);
			t.DoMouseMove(ShiftOf(WF.Control.ModifierKeys, e.Button), e.X - Dx(t), e.Y - Dy(t));
		}
		internal void WMMouseUp(WF.MouseEventArgs e)
		{
			TControl t = MouseTarget(e.X, e.Y);
			FCaptureControl = null;
			t.DoMouseUp(ButtonOf(e.Button), ShiftOf(WF.Control.ModifierKeys, 0), e.X - Dx(t), e.Y - Dy(t));
		}
		internal void WMMouseWheel(WF.MouseEventArgs e)
		{
			TPoint p = ClientToScreen(new TPoint(e.X, e.Y));
			// The result is dropped, so an unhandled wheel stops at this control. In the VCL, a
			// control that does not handle the wheel passes it on to its parent.
			DoMouseWheel(ShiftOf(WF.Control.ModifierKeys, e.Button), e.Delta, p);
		}
		int Dx(TControl t) { return t == this ? 0 : t.FLeft; }
		int Dy(TControl t) { return t == this ? 0 : t.FTop; }
		static TMouseButton ButtonOf(WF.MouseButtons b) { return b == WF.MouseButtons.Right ? TMouseButton.mbRight : b == WF.MouseButtons.Middle ? TMouseButton.mbMiddle : TMouseButton.mbLeft; }

		/// <summary>A key went down: KeyDown may change the key or clear it (0), which swallows it.</summary>
		internal void WMKeyDown(WF.KeyEventArgs e)
		{
			ushort k = (ushort)e.KeyCode;
			KeyDown(ref k, ShiftOf(e.Modifiers, 0));
			if (k == 0) { e.Handled = true; e.SuppressKeyPress = true; }
		}
		internal void WMKeyUp(WF.KeyEventArgs e)
		{
			ushort k = (ushort)e.KeyCode;
			KeyUp(ref k, ShiftOf(e.Modifiers, 0));
			if (k == 0) e.Handled = true;
		}
		/// <summary>A character was typed: KeyPress may replace it, or clear it (#0), which drops it.</summary>
		internal void WMChar(WF.KeyPressEventArgs e)
		{
			char c = e.KeyChar;
			KeyPress(ref c);
			if (c == '\0') e.Handled = true; else e.KeyChar = c;
		}
		protected internal virtual void KeyDown(ref ushort Key, TShiftState Shift) { OnKeyDown?.Invoke(this, ref Key, Shift); }
		protected internal virtual void KeyUp(ref ushort Key, TShiftState Shift) { OnKeyUp?.Invoke(this, ref Key, Shift); }
		protected internal virtual void KeyPress(ref char Key) { OnKeyPress?.Invoke(this, ref Key); }
		protected internal virtual void DoEnter() { OnEnter?.Invoke(this); }
		protected internal virtual void DoExit() { OnExit?.Invoke(this); }

		public TKeyEvent get_OnKeyDown() { return OnKeyDown; }
		public void set_OnKeyDown(TKeyEvent Value) { OnKeyDown = Value; }
		public TKeyEvent get_OnKeyUp() { return OnKeyUp; }
		public void set_OnKeyUp(TKeyEvent Value) { OnKeyUp = Value; }
		public TKeyPressEvent get_OnKeyPress() { return OnKeyPress; }
		public void set_OnKeyPress(TKeyPressEvent Value) { OnKeyPress = Value; }

		/// <summary>Paints the window's content: the control itself (PaintWindow), then its graphic
		/// children in their order, each on its own rectangle.</summary>
		internal void WMPaint(Graphics g)
		{
			PaintWindow(g);
			foreach (TControl c in FControls.ToArray())
			{
				if (!(c is TGraphicControl gc) || !c.FVisible || c.FWidth <= 0 || c.FHeight <= 0) continue;
				if (!g.ClipBounds.IntersectsWith(new RectangleF(c.FLeft, c.FTop, c.FWidth, c.FHeight))) continue;
				var st = g.Save();
				try { g.TranslateTransform(c.FLeft, c.FTop); g.IntersectClip(new Rectangle(0, 0, c.FWidth, c.FHeight)); gc.PaintWithCanvas(g, gc.Paint); }
				finally { g.Restore(st); }
			}
		}
		/// <summary>Paints the control's own content on g: controls with a canvas run Paint on it; a
		/// plain windowed control has none (its window fills its background).</summary>
		internal virtual void PaintWindow(Graphics g) { }
	}

	/// <summary>The window of a TWinControl: a plain WinForms control that leaves painting and input to its control.</summary>
	public class VclWindow : WF.Control
	{
		public readonly TWinControl VclControl;
		public VclWindow(TWinControl Owner)
		{
			VclControl = Owner;
			SetStyle(WF.ControlStyles.UserPaint | WF.ControlStyles.AllPaintingInWmPaint | WF.ControlStyles.ResizeRedraw | WF.ControlStyles.Selectable, true);
		}
		internal bool Buffered { set { DoubleBuffered = value; } }
		protected override bool IsInputKey(WF.Keys k) { return (k & WF.Keys.KeyCode) != WF.Keys.Tab || base.IsInputKey(k); }
		protected override void OnMouseDown(WF.MouseEventArgs e) { if (!Focused && CanFocus) Focus(); base.OnMouseDown(e); }
	}

	/// <summary>A windowed control that paints itself on its Canvas (Paint).</summary>
	public class TCustomControl : TWinControl
	{
		[CLSCompliant(false)]
		public class TCustomControlClass : TWinControlClass
		{
			public static new TCustomControlClass Instance = new TCustomControlClass();
			public TCustomControlClass() { FInstanceTypeHandle = typeof(TCustomControl).TypeHandle; FClassParent = TWinControlClass.Instance; }
		}
		public TCustomControl(Component AOwner) : base(AOwner) { }
		public TCanvas Canvas { get { return ControlCanvas; } }
		internal override void PaintWindow(Graphics g) { PaintWithCanvas(g, Paint); }
		/// <summary>Draws the control; this one fills the client area with Color.</summary>
		protected internal virtual void Paint() { Canvas.Brush.Color = FColor; Canvas.Brush.Style = TBrushStyle.bsSolid; Canvas.FillRect(ClientRect); }
	}

	/// <summary>A control without a window; it draws on its parent's window within its bounds.</summary>
	public class TGraphicControl : TControl
	{
		[CLSCompliant(false)]
		public class TGraphicControlClass : TControlClass
		{
			public static new TGraphicControlClass Instance = new TGraphicControlClass();
			public TGraphicControlClass() { FInstanceTypeHandle = typeof(TGraphicControl).TypeHandle; FClassParent = TControlClass.Instance; }
		}
		public TGraphicControl(Component AOwner) : base(AOwner) { }
		public TCanvas Canvas { get { return ControlCanvas; } }
		/// <summary>Draws the control; at design time this one marks its bounds with a dashed frame.</summary>
		protected internal virtual void Paint()
		{
			// The VCL's own TGraphicControl.Paint is empty; the dashed design-time frame drawn
			// here is what the VCL's TPaintBox draws. A descendant that does not override Paint
			// therefore shows this frame at design time, unlike in the VCL.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) return;
			Canvas.Pen.Style = TPenStyle.psDash; Canvas.Brush.Style = TBrushStyle.bsClear;
			Canvas.Rectangle(0, 0, FWidth, FHeight);
		}
		internal override void BoundsChanged() { FCanvas?.FreeHandle(); }
		internal override void ParentWindowChanged() { FCanvas?.FreeHandle(); }
	}
}

namespace Borland.Vcl.Units
{
	/// <summary>The controls unit's cursor constants that are used (TScreen.ToGdiCursor maps the
	/// other standard cursor values too).</summary>
	public static class Controls
	{
		public const TCursor crDefault = 0, crHourGlass = (TCursor)(-11), crDrag = (TCursor)(-12), crNoDrop = (TCursor)(-13),
			crHSplit = (TCursor)(-14), crHandPoint = (TCursor)(-21);
	}
}
