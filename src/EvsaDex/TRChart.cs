/*
 * Wraps the TCustomRChart chart control in a public TRChart component, and nearly all of its code
 * only forwards. Each method, property and event accessor passes its arguments straight to the
 * base member of the same name and returns the base result unchanged, so drawing, zooming, item
 * storage, printing and input handling all happen in the base class. CreateWnd is the only member
 * that adds behaviour: it clears FSuppressPaint once the base has created the window. Properties
 * marked Browsable(true) appear in the designer's property list, and those marked Browsable(false)
 * can be used only from code. This part of the class declares no fields, so every value and
 * handler reached through it lives in the base.
 */
using System.ComponentModel;
using Borland.Vcl;
using BelsaRel;
using MideVio;

namespace EvsaDex {
    public partial class TRChart : TCustomRChart {
        /// <summary>
        /// Runs when the native window is created. The base creation runs first, and FSuppressPaint
        /// is cleared only afterwards, so the chart may paint once its window exists, whatever the
        /// flag held before. If the flag were cleared before base.CreateWnd, any value the base
        /// wrote during creation would be left in place.
        /// </summary>
        protected internal override void CreateWnd() {
            base.CreateWnd();
            FSuppressPaint = false;
        }

        // Converts mouse (pixel) coordinates of a layer into chart coordinates.
        public void M2R(int Layer, int xin, int yin, ref double xout, ref double yout) {
            // The results come back through the ref parameters. Because C# requires a ref argument
            // to be definitely assigned, callers must initialise xout and yout before the call,
            // even though only their output values matter.
            base.M2R(Layer, xin, yin, ref xout, ref yout);
        }

        // Inverse of M2R.
        public void R2M(int Layer, double xin, double yin, ref int xout, ref int yout) {
            // The outputs are ints, so a converted position lands on whole pixels. As with M2R,
            // callers must assign xout and yout before passing them by ref.
            base.R2M(Layer, xin, yin, ref xout, ref yout);
        }

        /// <summary>
        /// Only forwards; whatever ClearGraf removes or resets is decided by the base.
        /// </summary>
        public void ClearGraf() {
            base.ClearGraf();
        }

        /// <summary>
        /// The arguments are ordered as the low corner (xLo, yLo) followed by the high corner (xHi,
        /// yHi), not grouped per axis. They are passed to the base in exactly this order.
        /// </summary>
        public void ConfineZoomRange(double xLo, double yLo, double xHi, double yHi) {
            base.ConfineZoomRange(xLo, yLo, xHi, yHi);
        }

        /// <summary>
        /// ShowGraf and ShowGrafNewOnly both forward with no arguments. How they differ is decided
        /// entirely in the base.
        /// </summary>
        public void ShowGraf() {
            base.ShowGraf();
        }

        public void ShowGrafNewOnly() {
            base.ShowGrafNewOnly();
        }

        /// <summary>
        /// Overrides the base SetBounds without adding anything, so position and size are still
        /// handled by the base. A subclass that overrides this again must call it to reach the base
        /// layout code.
        /// </summary>
        public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight) {
            base.SetBounds(ALeft, ATop, AWidth, AHeight);
        }

        /// <summary>
        /// Returns the base's bool unchanged. The four ref corners hold whatever the base wrote,
        /// and callers must initialise them before the call as ref requires.
        /// </summary>
        public bool MouseBox(ref double xLo, ref double yLo, ref double xHi, ref double yHi) {
            return base.MouseBox(ref xLo, ref yLo, ref xHi, ref yHi);
        }

        public void MouseBoxAbort() {
            base.MouseBoxAbort();
        }

        /// <summary>
        /// Browsable(false) keeps ActiveLayer out of the designer's property list, but it can still
        /// be read and written at run time.
        /// </summary>
        [Browsable(false)]
        public int ActiveLayer {
            get { return base.ActiveLayer; }
            set { base.ActiveLayer = value; }
        }

        // Adds a movable text label and returns its index.
        public int AddTextLabel(double PosX, double PosY, TColor TxtColor, string Txt, int PropertyTemplate) {
            return base.AddTextLabel(PosX, PosY, TxtColor, Txt, PropertyTemplate);
        }

        /// <summary>
        /// Forwards with no arguments; which labels are affected and how is decided in the base.
        /// </summary>
        public void AllTextLabelsOff() {
            base.AllTextLabelsOff();
        }

        /// <summary>
        /// The endpoints are doubles, the same kind of value M2R produces, while HeadSize is an
        /// int. No conversion happens here.
        /// </summary>
        public void Arrow(double x1, double y1, double x2, double y2, int HeadSize) {
            base.Arrow(x1, y1, x2, y2, HeadSize);
        }

        /// <summary>
        /// The corners are given as lower-left (llx, lly) and upper-right (urx, ury) doubles. Depth
        /// and Angle are ints passed through as they are.
        /// </summary>
        public void Bar3D(double llx, double lly, double urx, double ury, int Depth, int Angle) {
            base.Bar3D(llx, lly, urx, ury, Depth, Angle);
        }

        public void ClearZoomHistory() {
            base.ClearZoomHistory();
        }

        /// <summary>
        /// The target bitmap is supplied by the caller and handed to the base. BlkWhite is
        /// forwarded unchanged, like every BlkWhite flag in the copy and print methods below.
        /// </summary>
        public void CopyToBitmap(TBitmap ABitmap, bool BlkWhite) {
            base.CopyToBitmap(ABitmap, BlkWhite);
        }

        /// <summary>
        /// CopyToBMP and CopyToWMF take a file name that goes straight to the base. This class does
        /// not check the path.
        /// </summary>
        public void CopyToBMP(string FName, bool BlkWhite) {
            base.CopyToBMP(FName, BlkWhite);
        }

        /// <summary>
        /// CopyToClipboard and CopyToClipboardWMF differ only in which base routine they call; both
        /// take just the BlkWhite flag.
        /// </summary>
        public void CopyToClipboard(bool BlkWhite) {
            base.CopyToClipboard(BlkWhite);
        }

        public void CopyToClipboardWMF(bool BlkWhite) {
            base.CopyToClipboardWMF(BlkWhite);
        }

        public void CopyToWMF(string FName, bool BlkWhite) {
            base.CopyToWMF(FName, BlkWhite);
        }

        /// <summary>
        /// x and y are passed by ref, so the caller gets back whatever values the base writes into
        /// them. ScaleF is forwarded unchanged.
        /// </summary>
        public void CopyToOpenPrinter(ref int x, ref int y, double ScaleF, bool BlkWhite) {
            base.CopyToOpenPrinter(ref x, ref y, ScaleF, BlkWhite);
        }

        /// <summary>
        /// Takes the same ScaleF and BlkWhite pair as CopyToOpenPrinter but no position arguments.
        /// </summary>
        public void PrintIt(double ScaleF, bool BlkWhite) {
            base.PrintIt(ScaleF, BlkWhite);
        }

        /// <summary>
        /// The crosshair getters and setters take the crosshair number chnum as their first
        /// argument and forward it unchanged; this class does not check its range.
        /// </summary>
        public double get_CrossHairPosX(int chnum) {
            return base.get_CrossHairPosX(chnum);
        }

        public void set_CrossHairPosX(int chnum, double value) {
            base.set_CrossHairPosX(chnum, value);
        }

        public double get_CrossHairPosY(int chnum) {
            return base.get_CrossHairPosY(chnum);
        }

        public void set_CrossHairPosY(int chnum, double value) {
            base.set_CrossHairPosY(chnum, value);
        }

        /// <summary>
        /// Sets both coordinates of one crosshair in a single base call, instead of calling
        /// set_CrossHairPosX and then set_CrossHairPosY.
        /// </summary>
        public void CrossHairSetPos(int chnum, double x, double y) {
            base.CrossHairSetPos(chnum, x, y);
        }

        /// <summary>
        /// Mode uses the BelsaRel TCrossHMode type and LineType uses TPenStyle; both are forwarded
        /// with the colour and width.
        /// </summary>
        public void CrossHairSetup(int ch, TColor chColor, BelsaRel.TCrossHMode Mode, TPenStyle LineType, int LineWidth) {
            base.CrossHairSetup(ch, chColor, Mode, LineType, LineWidth);
        }

        /// <summary>
        /// Runtime-only property, hidden from the designer by Browsable(false); reads and writes go
        /// straight to base.DataTag.
        /// </summary>
        [Browsable(false)]
        public int DataTag {
            get { return base.DataTag; }
            set { base.DataTag = value; }
        }

        /// <summary>
        /// DrawTo takes chart coordinates as doubles, while DrawToRelPix takes integer pixel
        /// offsets. Both forward to their own base routine.
        /// </summary>
        public void DrawTo(double x, double y) {
            base.DrawTo(x, y);
        }

        public void DrawToRelPix(int dx, int dy) {
            base.DrawToRelPix(dx, dy);
        }

        public void Ellipse(double cx, double cy, double HorizAxLeng, double VertAxLeng) {
            base.Ellipse(cx, cy, HorizAxLeng, VertAxLeng);
        }

        public void Line(double x1, double y1, double x2, double y2) {
            base.Line(x1, y1, x2, y2);
        }

        /// <summary>
        /// MoveTo and MoveToRelPix follow the same split as DrawTo and DrawToRelPix: absolute
        /// doubles versus relative integer pixels.
        /// </summary>
        public void MoveTo(double x, double y) {
            base.MoveTo(x, y);
        }

        public void MoveToRelPix(int dx, int dy) {
            base.MoveToRelPix(dx, dy);
        }

        /// <summary>
        /// mk is a byte, so only values 0 through 255 can be passed.
        /// </summary>
        public void MarkAt(double x, double y, byte mk) {
            base.MarkAt(x, y, mk);
        }

        public void Rectangle(double x1, double y1, double x2, double y2) {
            base.Rectangle(x1, y1, x2, y2);
        }

        /// <summary>
        /// Mixes units: the centre is given as doubles and the extents as integer pixel offsets dx
        /// and dy.
        /// </summary>
        public void RectangleRelPix(double centx, double centy, int dx, int dy) {
            base.RectangleRelPix(centx, centy, dx, dy);
        }

        /// <summary>
        /// FrameStyle comes from BelsaRel, and the two colours are forwarded with it unchanged.
        /// </summary>
        public void RectFrame(double x1, double y1, double x2, double y2, BelsaRel.TFrameStyle FrameStyle, TColor ShadowColor, TColor HiLightColor) {
            base.RectFrame(x1, y1, x2, y2, FrameStyle, ShadowColor, HiLightColor);
        }

        /// <summary>
        /// Hands the file name to the base unchanged.
        /// </summary>
        public void SaveDataASC(string FName) {
            base.SaveDataASC(FName);
        }

        /// <summary>
        /// Layer comes first, then the low corner, then the high corner, the same corner order as
        /// ConfineZoomRange.
        /// </summary>
        public void SetRange(int Layer, double xLo, double yLo, double xHi, double yHi) {
            base.SetRange(Layer, xLo, yLo, xHi, yHi);
        }

        /// <summary>
        /// Each AutoRange variant without MinRange forwards to the matching base overload that also
        /// has no MinRange. Any default for MinRange is therefore chosen in the base, not filled in
        /// here.
        /// </summary>
        public void AutoRange(int Layer, double Margin) {
            base.AutoRange(Layer, Margin);
        }

        /// <summary>
        /// The three-argument form passes MinRange through; this class does not check its value.
        /// </summary>
        public void AutoRange(int Layer, double Margin, double MinRange) {
            base.AutoRange(Layer, Margin, MinRange);
        }

        /// <summary>
        /// The X-only and Y-only variants mirror AutoRange: each overload maps one to one onto the
        /// base overload with the same parameters.
        /// </summary>
        public void AutoRangeXOnly(int Layer, double Margin) {
            base.AutoRangeXOnly(Layer, Margin);
        }

        public void AutoRangeXOnly(int Layer, double Margin, double MinRange) {
            base.AutoRangeXOnly(Layer, Margin, MinRange);
        }

        public void AutoRangeYOnly(int Layer, double Margin) {
            base.AutoRangeYOnly(Layer, Margin);
        }

        public void AutoRangeYOnly(int Layer, double Margin, double MinRange) {
            base.AutoRangeYOnly(Layer, Margin, MinRange);
        }

        /// <summary>
        /// Takes a TLayerSet, so several layers go to the base in one call. The XOnly and YOnly
        /// variants below take the same set.
        /// </summary>
        public void SetEqualRange(TLayerSet Layers) {
            base.SetEqualRange(Layers);
        }

        public void SetEqualRangeXOnly(TLayerSet Layers) {
            base.SetEqualRangeXOnly(Layers);
        }

        public void SetEqualRangeYOnly(TLayerSet Layers) {
            base.SetEqualRangeYOnly(Layers);
        }

        /// <summary>
        /// The short Text overload forwards to the base's four-argument Text. It does not call the
        /// longer overload with filler values, so defaults for dx, dy and Alignment come from the
        /// base.
        /// </summary>
        public void Text(double x, double y, int size, string txt) {
            base.Text(x, y, size, txt);
        }

        /// <summary>
        /// dx and dy are integers here, forwarded with the TAlignment value unchanged.
        /// </summary>
        public void Text(double x, double y, int size, string txt, int dx, int dy, TAlignment Alignment) {
            base.Text(x, y, size, txt, dx, dy, Alignment);
        }

        /// <summary>
        /// The item removal methods forward without checking; with RemoveItem, an out-of-range
        /// Index reaches the base as it is.
        /// </summary>
        public void RemoveLastItem() {
            base.RemoveLastItem();
        }

        public void RemoveFirstItem() {
            base.RemoveFirstItem();
        }

        public void RemoveItem(int Index) {
            base.RemoveItem(Index);
        }

        /// <summary>
        /// Returns the base's int unchanged. ClassNumber is a byte, limited to 0 through 255.
        /// </summary>
        public int RemoveItemsByClass(byte ClassNumber) {
            return base.RemoveItemsByClass(ClassNumber);
        }

        /// <summary>
        /// The range limits are passed by value and the four results come back by ref, so all four
        /// result variables must be initialised before the call.
        /// </summary>
        public void FindMinMax(int Layer, double RangeLoX, double RangeLoY, double RangeHiX, double RangeHiY, ref double MinX, ref double MinY, ref double MaxX, ref double MaxY) {
            base.FindMinMax(Layer, RangeLoX, RangeLoY, RangeHiX, RangeHiY, ref MinX, ref MinY, ref MaxX, ref MaxY);
        }

        /// <summary>
        /// FindNearestItemReal and FindNearestItemScreen take the same parameters and differ only
        /// in which base routine runs. The int result and the ref Dist are both the base's values.
        /// </summary>
        public int FindNearestItemReal(double mx, double my, TrcItem ItemID, byte ClassNumber, ref double Dist) {
            return base.FindNearestItemReal(mx, my, ItemID, ClassNumber, ref Dist);
        }

        public int FindNearestItemScreen(double mx, double my, TrcItem ItemID, byte ClassNumber, ref double Dist) {
            return base.FindNearestItemScreen(mx, my, ItemID, ClassNumber, ref Dist);
        }

        /// <summary>
        /// Returns the base's TLayerSet directly.
        /// </summary>
        public TLayerSet FindUsedLayers() {
            return base.FindUsedLayers();
        }

        /// <summary>
        /// GetItemParams reads an item's parameters and SetItemParams writes them. Both take the
        /// item index and pass it to the base without checking.
        /// </summary>
        public TrcChartItem GetItemParams(int Item) {
            return base.GetItemParams(Item);
        }

        /// <summary>
        /// ItemCount uses the get_ accessor form and takes a TrcItem argument, forwarded unchanged.
        /// </summary>
        public int get_ItemCount(TrcItem it) {
            return base.get_ItemCount(it);
        }

        public void SetItemParams(int Item, TrcChartItem ItParams) {
            base.SetItemParams(Item, ItParams);
        }

        /// <summary>
        /// ScaleItem, ScaleAllItems and ScaleSelectedItems use the same kx, dx, ky, dy parameter
        /// order; each forwards it unchanged to its base routine.
        /// </summary>
        public void ScaleItem(int Item, double kx, double dx, double ky, double dy) {
            base.ScaleItem(Item, kx, dx, ky, dy);
        }

        /// <summary>
        /// Returns the base's int unchanged. The window corners come first, then the item type and
        /// class filters.
        /// </summary>
        public int MarkItemsInWindow(double xLo, double YLo, double XHi, double YHi, TrcItem ItemID, byte ClassNumber) {
            return base.MarkItemsInWindow(xLo, YLo, XHi, YHi, ItemID, ClassNumber);
        }

        /// <summary>
        /// Takes the same item and class filters as MarkItemsInWindow but no window.
        /// </summary>
        public void MarkAllItems(TrcItem ItemID, byte ClassNumber) {
            base.MarkAllItems(ItemID, ClassNumber);
        }

        /// <summary>
        /// The layer number is forwarded in both the getter and the setter, so each layer's flag is
        /// stored by the base.
        /// </summary>
        public bool get_MouseAffectsLayer(int layer) {
            return base.get_MouseAffectsLayer(layer);
        }

        public void set_MouseAffectsLayer(int layer, bool value) {
            base.set_MouseAffectsLayer(layer, value);
        }

        /// <summary>
        /// MousePosX, MousePosY and NumItems declare only a getter here, so code using TRChart can
        /// read them but not assign them.
        /// </summary>
        [Browsable(false)]
        public double MousePosX {
            get { return base.MousePosX; }
        }

        [Browsable(false)]
        public double MousePosY {
            get { return base.MousePosY; }
        }

        [Browsable(false)]
        public int NumItems {
            get { return base.NumItems; }
        }

        /// <summary>
        /// ClassVisible is indexed by a byte class number and LayerVisible by an int layer number;
        /// both pairs forward the index unchanged.
        /// </summary>
        public bool get_ClassVisible(byte cnum) {
            return base.get_ClassVisible(cnum);
        }

        public void set_ClassVisible(byte cnum, bool value) {
            base.set_ClassVisible(cnum, value);
        }

        public bool get_LayerVisible(int Layer) {
            return base.get_LayerVisible(Layer);
        }

        public void set_LayerVisible(int Layer, bool value) {
            base.set_LayerVisible(Layer, value);
        }

        public void ScaleAllItems(double kx, double dx, double ky, double dy) {
            base.ScaleAllItems(kx, dx, ky, dy);
        }

        /// <summary>
        /// The scale properties are reached by index through these accessors and also as the fixed
        /// Scale1X through Scale2Y properties further down; both routes read from the base.
        /// </summary>
        public TScalePropsHoriz get_ScalePropsX(int sclix) {
            return base.get_ScalePropsX(sclix);
        }

        public void set_ScalePropsX(int sclix, TScalePropsHoriz x) {
            base.set_ScalePropsX(sclix, x);
        }

        public TScalePropsVert get_ScalePropsY(int sclix) {
            return base.get_ScalePropsY(sclix);
        }

        public void set_ScalePropsY(int sclix, TScalePropsVert x) {
            base.set_ScalePropsY(sclix, x);
        }

        public void ScaleSelectedItems(double kx, double dx, double ky, double dy, byte ClassNumber) {
            base.ScaleSelectedItems(kx, dx, ky, dy, ClassNumber);
        }

        /// <summary>
        /// Takes the same arguments as AddTextLabel plus Idx, which picks the label to change; Idx
        /// goes to the base without checking.
        /// </summary>
        public void SetTextLabel(int Idx, double PosX, double PosY, TColor TxtColor, string Txt, int PropertyTemplate) {
            base.SetTextLabel(Idx, PosX, PosY, TxtColor, Txt, PropertyTemplate);
        }

        /// <summary>
        /// CreateWnd clears the field FSuppressPaint directly instead of going through this
        /// property.
        /// </summary>
        [Browsable(false)]
        public bool SuppressPaint {
            get { return base.SuppressPaint; }
            set { base.SuppressPaint = value; }
        }

        [Browsable(false)]
        public bool TransparentItems {
            get { return base.TransparentItems; }
            set { base.TransparentItems = value; }
        }

        /// <summary>
        /// TypeOfLastItem and TypeOfFirstItem are read-only and return the base's TrcItem values.
        /// </summary>
        [Browsable(false)]
        public TrcItem TypeOfLastItem {
            get { return base.TypeOfLastItem; }
        }

        [Browsable(false)]
        public TrcItem TypeOfFirstItem {
            get { return base.TypeOfFirstItem; }
        }

        /// <summary>
        /// The colour and class number are forwarded in the same order as the parameters.
        /// </summary>
        public void NewColorOfClassItems(TColor Newcol, byte ClassNumber) {
            base.NewColorOfClassItems(Newcol, ClassNumber);
        }

        /// <summary>
        /// The text labels are reached by an int index in both directions; this class does not
        /// check the range.
        /// </summary>
        public TTextLabel get_TextLabels(int ix) {
            return base.get_TextLabels(ix);
        }

        public void set_TextLabels(int ix, TTextLabel value) {
            base.set_TextLabels(ix, value);
        }

        /// <summary>
        /// Tick positions are indexed by ix; TickNumX and TickNumY below give the counts, as the
        /// base reports them.
        /// </summary>
        public double get_TickPosX(int ix) {
            return base.get_TickPosX(ix);
        }

        public double get_TickPosY(int ix) {
            return base.get_TickPosY(ix);
        }

        [Browsable(false)]
        public int TickNumX {
            get { return base.TickNumX; }
        }

        [Browsable(false)]
        public int TickNumY {
            get { return base.TickNumY; }
        }

        /// <summary>
        /// Read-only; the zoom state can be changed only through the base, for example through the
        /// zoom history and range methods.
        /// </summary>
        [Browsable(false)]
        public BelsaRel.TZoomState ZoomState {
            get { return base.ZoomState; }
        }

        public void ZoomHistory(int Index) {
            base.ZoomHistory(Index);
        }

        /// <summary>
        /// Takes two indices, the layer and the position in its stack, both forwarded unchanged.
        /// </summary>
        public BelsaRel.TRectDouble get_ZoomStack(int Layer, int StackIx) {
            return base.get_ZoomStack(Layer, StackIx);
        }

        /// <summary>
        /// Font, Visible, ShowHint and Anchors are exposed as get_/set_/stored_ method triples that
        /// read and write the base's properties. Each stored_ result is whatever the base reports.
        /// </summary>
        public TFont get_Font() {
            return base.Font;
        }

        public void set_Font(TFont Value) {
            base.Font = Value;
        }

        public bool stored_Font() {
            return base.stored_Font();
        }

        /// <summary>
        /// DefaultValue((short)0) gives the designer a default to compare against: a value equal to
        /// it counts as unchanged.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public TAlign Align {
            get { return base.Align; }
            set { base.Align = value; }
        }

        public bool get_Visible() {
            return base.Visible;
        }

        public void set_Visible(bool Value) {
            base.Visible = Value;
        }

        public bool stored_Visible() {
            return base.stored_Visible();
        }

        public bool get_ShowHint() {
            return base.ShowHint;
        }

        public void set_ShowHint(bool Value) {
            base.ShowHint = Value;
        }

        public bool stored_ShowHint() {
            return base.stored_ShowHint();
        }

        /// <summary>
        /// PopupMenu and Constraints are shown in the designer as ordinary properties with no
        /// DefaultValue given.
        /// </summary>
        [Browsable(true)]
        public TPopupMenu PopupMenu {
            get { return base.PopupMenu; }
            set { base.PopupMenu = value; }
        }

        public TAnchors get_Anchors() {
            return base.Anchors;
        }

        public void set_Anchors(TAnchors Value) {
            base.Anchors = Value;
        }

        public bool stored_Anchors() {
            return base.stored_Anchors();
        }

        [Browsable(true)]
        public TSizeConstraints Constraints {
            get { return base.Constraints; }
            set { base.Constraints = value; }
        }

        /// <summary>
        /// DragKind and DragMode both declare a short default of zero. DragCursor below declares
        /// its own default value.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public TDragKind DragKind {
            get { return base.DragKind; }
            set { base.DragKind = value; }
        }

        [DefaultValue((short)(-12))]
        [Browsable(true)]
        public TCursor DragCursor {
            get { return base.DragCursor; }
            set { base.DragCursor = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TDragMode DragMode {
            get { return base.DragMode; }
            set { base.DragMode = value; }
        }

        /// <summary>
        /// AllocSize and AutoRedraw are designer-visible but have no DefaultValue, so the designer
        /// treats any value as set.
        /// </summary>
        [Browsable(true)]
        public int AllocSize {
            get { return base.AllocSize; }
            set { base.AllocSize = value; }
        }

        [Browsable(true)]
        public bool AutoRedraw {
            get { return base.AutoRedraw; }
            set { base.AutoRedraw = value; }
        }

        /// <summary>
        /// The four Margin properties declare defaults of 50, 10, 16 and 32, for left, right, top
        /// and bottom.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(50)]
        public int MarginLeft {
            get { return base.MarginLeft; }
            set { base.MarginLeft = value; }
        }

        [Browsable(true)]
        [DefaultValue(10)]
        public int MarginRight {
            get { return base.MarginRight; }
            set { base.MarginRight = value; }
        }

        [Browsable(true)]
        [DefaultValue(16)]
        public int MarginTop {
            get { return base.MarginTop; }
            set { base.MarginTop = value; }
        }

        [DefaultValue(32)]
        [Browsable(true)]
        public int MarginBottom {
            get { return base.MarginBottom; }
            set { base.MarginBottom = value; }
        }

        /// <summary>
        /// LRim, RRim, TRim and BRim declare the same defaults as MarginLeft through MarginBottom,
        /// in the same order, and each forwards to its own base property.
        /// </summary>
        [DefaultValue(50)]
        [Browsable(true)]
        public int LRim {
            get { return base.LRim; }
            set { base.LRim = value; }
        }

        [DefaultValue(10)]
        [Browsable(true)]
        public int RRim {
            get { return base.RRim; }
            set { base.RRim = value; }
        }

        [Browsable(true)]
        [DefaultValue(16)]
        public int TRim {
            get { return base.TRim; }
            set { base.TRim = value; }
        }

        [Browsable(true)]
        [DefaultValue(32)]
        public int BRim {
            get { return base.BRim; }
            set { base.BRim = value; }
        }

        /// <summary>
        /// BackGroundImg and ClassDefault forward to the base with no default declared.
        /// </summary>
        [Browsable(true)]
        public TBakGndImg BackGroundImg {
            get { return base.BackGroundImg; }
            set { base.BackGroundImg = value; }
        }

        [Browsable(true)]
        public byte ClassDefault {
            get { return base.ClassDefault; }
            set { base.ClassDefault = value; }
        }

        /// <summary>
        /// GridStyle, GridDx and GridDy are forwarded separately; this class does not check the
        /// spacing values.
        /// </summary>
        [Browsable(true)]
        public GridStyleType GridStyle {
            get { return base.GridStyle; }
            set { base.GridStyle = value; }
        }

        [Browsable(true)]
        public double GridDx {
            get { return base.GridDx; }
            set { base.GridDx = value; }
        }

        [Browsable(true)]
        public double GridDy {
            get { return base.GridDy; }
            set { base.GridDy = value; }
        }

        [Browsable(true)]
        public bool Isometric {
            get { return base.Isometric; }
            set { base.Isometric = value; }
        }

        /// <summary>
        /// Each colour property declares its default as an int literal, which the designer compares
        /// with the current value; the colour itself is kept by the base.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(0)]
        public TColor DataColor {
            get { return base.DataColor; }
            set { base.DataColor = value; }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public TPenStyle PenStyle {
            get { return base.PenStyle; }
            set { base.PenStyle = value; }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public TColor ChartFrameColor {
            get { return base.ChartFrameColor; }
            set { base.ChartFrameColor = value; }
        }

        [DefaultValue(12632256)]
        [Browsable(true)]
        public TColor FillColor {
            get { return base.FillColor; }
            set { base.FillColor = value; }
        }

        [Browsable(true)]
        [DefaultValue(16777215)]
        public TColor ChartColor {
            get { return base.ChartColor; }
            set { base.ChartColor = value; }
        }

        [Browsable(true)]
        [DefaultValue(-16777201)]
        public TColor WindColor {
            get { return base.WindColor; }
            set { base.WindColor = value; }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public TColor GridColor {
            get { return base.GridColor; }
            set { base.GridColor = value; }
        }

        /// <summary>
        /// JointLayers has no default declared; LineWidth below is a byte with a default of 1.
        /// </summary>
        [Browsable(true)]
        public TJointLayers JointLayers {
            get { return base.JointLayers; }
            set { base.JointLayers = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)1)]
        public byte LineWidth {
            get { return base.LineWidth; }
            set { base.LineWidth = value; }
        }

        /// <summary>
        /// Caption text and its position, alignment and anchor properties all forward separately to
        /// the base.
        /// </summary>
        [Browsable(true)]
        public string Caption {
            get { return base.Caption; }
            set { base.Caption = value; }
        }

        [Browsable(true)]
        public int CaptionPosX {
            get { return base.CaptionPosX; }
            set { base.CaptionPosX = value; }
        }

        [Browsable(true)]
        public int CaptionPosY {
            get { return base.CaptionPosY; }
            set { base.CaptionPosY = value; }
        }

        [Browsable(true)]
        public TAlignment CaptionAlignment {
            get { return base.CaptionAlignment; }
            set { base.CaptionAlignment = value; }
        }

        [Browsable(true)]
        public TCaptionAnchorHoriz CaptionAnchorHoriz {
            get { return base.CaptionAnchorHoriz; }
            set { base.CaptionAnchorHoriz = value; }
        }

        [Browsable(true)]
        public TCaptionAnchorVert CaptionAnchorVert {
            get { return base.CaptionAnchorVert; }
            set { base.CaptionAnchorVert = value; }
        }

        /// <summary>
        /// The four crosshair properties are fixed members; the numbered crosshair methods above
        /// reach crosshairs through chnum instead.
        /// </summary>
        [Browsable(true)]
        public BelsaRel.TCrossHair CrossHair1 {
            get { return base.CrossHair1; }
            set { base.CrossHair1 = value; }
        }

        [Browsable(true)]
        public BelsaRel.TCrossHair CrossHair2 {
            get { return base.CrossHair2; }
            set { base.CrossHair2 = value; }
        }

        [Browsable(true)]
        public BelsaRel.TCrossHair CrossHair3 {
            get { return base.CrossHair3; }
            set { base.CrossHair3 = value; }
        }

        [Browsable(true)]
        public BelsaRel.TCrossHair CrossHair4 {
            get { return base.CrossHair4; }
            set { base.CrossHair4 = value; }
        }

        /// <summary>
        /// MouseAction uses the BelsaRel TMouseActMode type and is forwarded unchanged.
        /// </summary>
        [Browsable(true)]
        public BelsaRel.TMouseActMode MouseAction {
            get { return base.MouseAction; }
            set { base.MouseAction = value; }
        }

        [Browsable(true)]
        public bool MouseCursorFixed {
            get { return base.MouseCursorFixed; }
            set { base.MouseCursorFixed = value; }
        }

        [Browsable(true)]
        public TScalePropsHoriz Scale1X {
            get { return base.Scale1X; }
            set { base.Scale1X = value; }
        }

        [Browsable(true)]
        public TScalePropsVert Scale1Y {
            get { return base.Scale1Y; }
            set { base.Scale1Y = value; }
        }

        [Browsable(true)]
        public TScalePropsHoriz Scale2X {
            get { return base.Scale2X; }
            set { base.Scale2X = value; }
        }

        [Browsable(true)]
        public TScalePropsVert Scale2Y {
            get { return base.Scale2Y; }
            set { base.Scale2Y = value; }
        }

        /// <summary>
        /// StandardLayout uses the same get_/set_/stored_ triple as Font, with the value passed to
        /// and from base.StandardLayout.
        /// </summary>
        public TrcLayout get_StandardLayout() {
            return base.StandardLayout;
        }

        public void set_StandardLayout(TrcLayout lyt) {
            base.StandardLayout = lyt;
        }

        public bool stored_StandardLayout() {
            return base.stored_StandardLayout();
        }

        /// <summary>
        /// ShadowWidth declares a default of zero; the other shadow properties have no default.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(0)]
        public int ShadowWidth {
            get { return base.ShadowWidth; }
            set { base.ShadowWidth = value; }
        }

        [Browsable(true)]
        public BelsaRel.TShadowStyle ShadowStyle {
            get { return base.ShadowStyle; }
            set { base.ShadowStyle = value; }
        }

        [Browsable(true)]
        public TColor ShadowColor {
            get { return base.ShadowColor; }
            set { base.ShadowColor = value; }
        }

        [Browsable(true)]
        public TColor ShadowBakColor {
            get { return base.ShadowBakColor; }
            set { base.ShadowBakColor = value; }
        }

        /// <summary>
        /// The type is TCustomRChart, so any chart deriving from it, including another TRChart, can
        /// be assigned.
        /// </summary>
        [Browsable(true)]
        public TCustomRChart UseDataOf {
            get { return base.UseDataOf; }
            set { base.UseDataOf = value; }
        }

        /// <summary>
        /// The text style, background and alignment properties forward separately to the base.
        /// </summary>
        [Browsable(true)]
        public TFontStyles TextFontStyle {
            get { return base.TextFontStyle; }
            set { base.TextFontStyle = value; }
        }

        [Browsable(true)]
        public TTextBkg TextBkStyle {
            get { return base.TextBkStyle; }
            set { base.TextBkStyle = value; }
        }

        [Browsable(true)]
        public TColor TextBkColor {
            get { return base.TextBkColor; }
            set { base.TextBkColor = value; }
        }

        [Browsable(true)]
        public TAlignment TextAlignment {
            get { return base.TextAlignment; }
            set { base.TextAlignment = value; }
        }

        /// <summary>
        /// For each handler a get_/set_ pair and an event declaration are provided, and all of them
        /// forward to the base. Handlers added with += through this event are therefore registered
        /// on the base event.
        /// </summary>
        public TNotifyEvent get_OnClick() {
            return base.get_OnClick();
        }

        public void set_OnClick(TNotifyEvent Value) {
            base.set_OnClick(Value);
        }

        public bool stored_OnClick() {
            return base.stored_OnClick();
        }

        /// <summary>
        /// The add and remove blocks forward to base.OnClick, so this class stores no handler list
        /// of its own.
        /// </summary>
        public event TNotifyEvent OnClick {
            add { base.OnClick += value; }
            remove { base.OnClick -= value; }
        }

        public TNotifyEvent get_OnDblClick() {
            return base.get_OnDblClick();
        }

        public void set_OnDblClick(TNotifyEvent Value) {
            base.set_OnDblClick(Value);
        }

        public event TNotifyEvent OnDblClick {
            add { base.OnDblClick += value; }
            remove { base.OnDblClick -= value; }
        }

        public TDragDropEvent get_OnDragDrop() {
            return base.get_OnDragDrop();
        }

        public void set_OnDragDrop(TDragDropEvent Value) {
            base.set_OnDragDrop(Value);
        }

        public event TDragDropEvent OnDragDrop {
            add { base.OnDragDrop += value; }
            remove { base.OnDragDrop -= value; }
        }

        public TDragOverEvent get_OnDragOver() {
            return base.get_OnDragOver();
        }

        public void set_OnDragOver(TDragOverEvent Value) {
            base.set_OnDragOver(Value);
        }

        public event TDragOverEvent OnDragOver {
            add { base.OnDragOver += value; }
            remove { base.OnDragOver -= value; }
        }

        public TEndDragEvent get_OnEndDrag() {
            return base.get_OnEndDrag();
        }

        public void set_OnEndDrag(TEndDragEvent Value) {
            base.set_OnEndDrag(Value);
        }

        public event TEndDragEvent OnEndDrag {
            add { base.OnEndDrag += value; }
            remove { base.OnEndDrag -= value; }
        }

        /// <summary>
        /// OnMouseMove uses the same triple of get_, set_ and event as OnClick, but has no stored_
        /// method.
        /// </summary>
        public TMouseMoveEvent get_OnMouseMove() {
            return base.get_OnMouseMove();
        }

        public void set_OnMouseMove(TMouseMoveEvent Value) {
            base.set_OnMouseMove(Value);
        }

        public event TMouseMoveEvent OnMouseMove {
            add { base.OnMouseMove += value; }
            remove { base.OnMouseMove -= value; }
        }

        public TMouseEvent get_OnMouseDown() {
            return base.get_OnMouseDown();
        }

        public void set_OnMouseDown(TMouseEvent Value) {
            base.set_OnMouseDown(Value);
        }

        public event TMouseEvent OnMouseDown {
            add { base.OnMouseDown += value; }
            remove { base.OnMouseDown -= value; }
        }

        public TMouseEvent get_OnMouseUp() {
            return base.get_OnMouseUp();
        }

        public void set_OnMouseUp(TMouseEvent Value) {
            base.set_OnMouseUp(Value);
        }

        public event TMouseEvent OnMouseUp {
            add { base.OnMouseUp += value; }
            remove { base.OnMouseUp -= value; }
        }

        public TKeyEvent get_OnKeyDown() {
            return base.get_OnKeyDown();
        }

        public void set_OnKeyDown(TKeyEvent Value) {
            base.set_OnKeyDown(Value);
        }

        public event TKeyEvent OnKeyDown {
            add { base.OnKeyDown += value; }
            remove { base.OnKeyDown -= value; }
        }

        public TKeyEvent get_OnKeyUp() {
            return base.get_OnKeyUp();
        }

        public void set_OnKeyUp(TKeyEvent Value) {
            base.set_OnKeyUp(Value);
        }

        public event TKeyEvent OnKeyUp {
            add { base.OnKeyUp += value; }
            remove { base.OnKeyUp -= value; }
        }

        public TKeyPressEvent get_OnKeyPress() {
            return base.get_OnKeyPress();
        }

        public void set_OnKeyPress(TKeyPressEvent Value) {
            base.set_OnKeyPress(Value);
        }

        public event TKeyPressEvent OnKeyPress {
            add { base.OnKeyPress += value; }
            remove { base.OnKeyPress -= value; }
        }

        /// <summary>
        /// Uses TMouseMoveInChartEvent rather than the standard TMouseMoveEvent used by
        /// OnMouseMove.
        /// </summary>
        public TMouseMoveInChartEvent get_OnMouseMoveInChart() {
            return base.get_OnMouseMoveInChart();
        }

        public void set_OnMouseMoveInChart(TMouseMoveInChartEvent Value) {
            base.set_OnMouseMoveInChart(Value);
        }

        public event TMouseMoveInChartEvent OnMouseMoveInChart {
            add { base.OnMouseMoveInChart += value; }
            remove { base.OnMouseMoveInChart -= value; }
        }

        public TNotifyEvent get_OnMouseEnter() {
            return base.get_OnMouseEnter();
        }

        public void set_OnMouseEnter(TNotifyEvent Value) {
            base.set_OnMouseEnter(Value);
        }

        public event TNotifyEvent OnMouseEnter {
            add { base.OnMouseEnter += value; }
            remove { base.OnMouseEnter -= value; }
        }

        public TNotifyEvent get_OnMouseLeave() {
            return base.get_OnMouseLeave();
        }

        public void set_OnMouseLeave(TNotifyEvent Value) {
            base.set_OnMouseLeave(Value);
        }

        public event TNotifyEvent OnMouseLeave {
            add { base.OnMouseLeave += value; }
            remove { base.OnMouseLeave -= value; }
        }

        /// <summary>
        /// The mouse wheel handlers read and assign the base properties directly rather than
        /// calling base get_/set_ methods, and here they have only this accessor pair, with no
        /// add/remove event.
        /// </summary>
        public TMouseWheelEvent get_OnMouseWheel() {
            return base.OnMouseWheel;
        }

        public void set_OnMouseWheel(TMouseWheelEvent Value) {
            base.OnMouseWheel = Value;
        }

        public TMouseWheelUpDownEvent get_OnMouseWheelUp() {
            return base.OnMouseWheelUp;
        }

        public void set_OnMouseWheelUp(TMouseWheelUpDownEvent Value) {
            base.OnMouseWheelUp = Value;
        }

        public TMouseWheelUpDownEvent get_OnMouseWheelDown() {
            return base.OnMouseWheelDown;
        }

        public void set_OnMouseWheelDown(TMouseWheelUpDownEvent Value) {
            base.OnMouseWheelDown = Value;
        }

        /// <summary>
        /// The rubber band and zoom/pan handler types come from the BelsaRel namespace; they follow
        /// the same forwarding pattern.
        /// </summary>
        public BelsaRel.TRubberBandEvent get_OnRubberBand() {
            return base.get_OnRubberBand();
        }

        public void set_OnRubberBand(BelsaRel.TRubberBandEvent Value) {
            base.set_OnRubberBand(Value);
        }

        public event BelsaRel.TRubberBandEvent OnRubberBand {
            add { base.OnRubberBand += value; }
            remove { base.OnRubberBand -= value; }
        }

        public BelsaRel.TZoomPanEvent get_OnZoomPan() {
            return base.get_OnZoomPan();
        }

        public void set_OnZoomPan(BelsaRel.TZoomPanEvent Value) {
            base.set_OnZoomPan(Value);
        }

        public event BelsaRel.TZoomPanEvent OnZoomPan {
            add { base.OnZoomPan += value; }
            remove { base.OnZoomPan -= value; }
        }

        /// <summary>
        /// The handler type comes from the MideVio namespace; it is forwarded in the same way as
        /// the others.
        /// </summary>
        public MideVio.TScaleTickDrawnEvent get_OnScaleTickDrawn() {
            return base.get_OnScaleTickDrawn();
        }

        public void set_OnScaleTickDrawn(MideVio.TScaleTickDrawnEvent Value) {
            base.set_OnScaleTickDrawn(Value);
        }

        public event MideVio.TScaleTickDrawnEvent OnScaleTickDrawn {
            add { base.OnScaleTickDrawn += value; }
            remove { base.OnScaleTickDrawn -= value; }
        }

        /// <summary>
        /// OnBeforeRenderData, OnDataRendered and OnScalesRendered all use TRenderEvent; which one
        /// fires when is decided by the base.
        /// </summary>
        public TRenderEvent get_OnBeforeRenderData() {
            return base.get_OnBeforeRenderData();
        }

        public void set_OnBeforeRenderData(TRenderEvent Value) {
            base.set_OnBeforeRenderData(Value);
        }

        public event TRenderEvent OnBeforeRenderData {
            add { base.OnBeforeRenderData += value; }
            remove { base.OnBeforeRenderData -= value; }
        }

        public TRenderEvent get_OnDataRendered() {
            return base.get_OnDataRendered();
        }

        public void set_OnDataRendered(TRenderEvent Value) {
            base.set_OnDataRendered(Value);
        }

        public event TRenderEvent OnDataRendered {
            add { base.OnDataRendered += value; }
            remove { base.OnDataRendered -= value; }
        }

        public TRenderEvent get_OnScalesRendered() {
            return base.get_OnScalesRendered();
        }

        public void set_OnScalesRendered(TRenderEvent Value) {
            base.set_OnScalesRendered(Value);
        }

        public event TRenderEvent OnScalesRendered {
            add { base.OnScalesRendered += value; }
            remove { base.OnScalesRendered -= value; }
        }

        public TStartDragEvent get_OnStartDrag() {
            return base.get_OnStartDrag();
        }

        public void set_OnStartDrag(TStartDragEvent Value) {
            base.set_OnStartDrag(Value);
        }

        public event TStartDragEvent OnStartDrag {
            add { base.OnStartDrag += value; }
            remove { base.OnStartDrag -= value; }
        }

        /// <summary>
        /// The crosshair and text label move events follow the same forwarding pattern as the mouse
        /// events.
        /// </summary>
        public TCrossHairMoveEvent get_OnCrossHairMove() {
            return base.get_OnCrossHairMove();
        }

        public void set_OnCrossHairMove(TCrossHairMoveEvent Value) {
            base.set_OnCrossHairMove(Value);
        }

        public event TCrossHairMoveEvent OnCrossHairMove {
            add { base.OnCrossHairMove += value; }
            remove { base.OnCrossHairMove -= value; }
        }

        public TTextLabelMoveEvent get_OnTextLabelMove() {
            return base.get_OnTextLabelMove();
        }

        public void set_OnTextLabelMove(TTextLabelMoveEvent Value) {
            base.set_OnTextLabelMove(Value);
        }

        public event TTextLabelMoveEvent OnTextLabelMove {
            add { base.OnTextLabelMove += value; }
            remove { base.OnTextLabelMove -= value; }
        }

        /// <summary>
        /// OnCanResize and OnResize forward like the other events; this class adds nothing to
        /// resizing beyond the SetBounds override.
        /// </summary>
        public TCanResizeEvent get_OnCanResize() {
            return base.get_OnCanResize();
        }

        public void set_OnCanResize(TCanResizeEvent Value) {
            base.set_OnCanResize(Value);
        }

        public event TCanResizeEvent OnCanResize {
            add { base.OnCanResize += value; }
            remove { base.OnCanResize -= value; }
        }

        public TNotifyEvent get_OnResize() {
            return base.get_OnResize();
        }

        public void set_OnResize(TNotifyEvent Value) {
            base.set_OnResize(Value);
        }

        public event TNotifyEvent OnResize {
            add { base.OnResize += value; }
            remove { base.OnResize -= value; }
        }

        /// <summary>
        /// Passes AOwner to the base constructor and does nothing else, so every initial value
        /// comes from the base.
        /// </summary>
        public TRChart(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
    }
}
