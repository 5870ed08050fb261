/*
 * Declares event delegate signatures and byte-sized enumerations for the chart components, split
 * across two namespaces. The ref parameters let a handler replace values, such as the canvas, a
 * colour, the rotation angles or a tick label, and the calling code then sees the new values after
 * the handler returns.
 */
using System;
using Borland.Vcl;
namespace TalleRel
{
    /// <summary>
    /// quad is an array reference, so a handler that changes its points changes the caller's array
    /// as well. color and Handled are ref, so a handler can replace them for the cell CellX, CellY.
    /// </summary>
    public delegate void TBeforeRenderPolygonEvent(System.Object Sender, ref TCanvas Canvas, ref bool Handled, int CellX, int CellY, TPoint[] quad, ref TColor color);
    
    /// <summary>
    /// All view values are ref, so the caller reads back any centre, rotation or magnification the
    /// handler writes.
    /// </summary>
    public delegate void TMouseActionEvent(System.Object Sender, ref int CenterX, ref int CenterY, ref Double RotXAngle, ref Double RotZAngle, ref Double Magnification, TShiftState Shift);
    
    public delegate void TMouseMoveOverPlotEvent(System.Object Sender, bool OverPlot, TShiftState Shift, int MouseCellX, int MouseCellY);

    public delegate void TRenderEvent(System.Object Sender, ref TCanvas Canvas);

    /// <summary>
    /// CurrentTickLabel is ref, so a handler can replace the label text. ScaleType says which of
    /// the three axes the label belongs to.
    /// </summary>
    public delegate void Tp3BeforeDrawScaleLabelEvent(System.Object Sender, ref TCanvas Canvas, TP3ScaleKind ScaleType, ref String CurrentTickLabel, int ChartX, int ChartY);
     
    /// <summary>
    /// Like every enum here, it is stored in one byte and numbered from 0 in the order declared.
    /// </summary>
    public enum TColorCodingMode : byte
    {
        ccmTwoColors,
        ccmThreeColors
    }
     
    public enum TMeshKind : byte
    {
        mkMesh,
        mkWaterfallHorz,
        mkWaterfallVert,
        mkWaterfallDiag,
        mkGrid
    }
     
    public enum TP3ScaleKind : byte
    {
        p3skX,
        p3skY,
        p3skZ
    }
    
}
namespace EvsaDex
{
    /// <summary>
    /// tkNone is 0, so a zero-initialised TrcItem field holds tkNone.
    /// </summary>
    public enum TrcItem : byte
    {
        tkNone,
        tkMarkAt,
        tkLine,
        tkLineto,
        tkRect,
        tkRectFrame,
        tk3DBar,
        tkText,
        tkMoveTo,
        tkEllipse,
        tkEverything,
        tkNotMoveTo,
        tkMoveRelPix,
        tkLineRelPix,
        tkArrow,
        tkTextOfs,
        tkRectRelPix
    }
    
    /// <summary>
    /// As a struct it is copied on assignment, so field changes made to a copy do not reach the
    /// original, while the ppa array and the cv canvas are references that copies share.
    /// </summary>
    internal struct TDrawContext
    {
        public int PosX, PosY, LastMoveToX, LastMoveToY;
        public TPoint[] ppa;
        public TCanvas cv;
        public Double f;
    }
    
    public enum TrcLayout : byte
    {
        rcl_X1Bottom_Y1Left,
        rcl_X1Bottom_Y2Left,
        rcl_X1Bottom_Y2Both,
        rcl_X2Bottom_Y2Left,
        rcl_X2Both_Y2Both
    }

    public delegate void TCrossHairMoveEvent(System.Object Sender, BelsaRel.TCrossHair WhichCrossHair);

    public delegate void TEstimateZValEvent(System.Object Sender, Double x, Double y, ref Double z);

    public delegate void TMouseMoveInChartEvent(System.Object Sender, bool InChart, TShiftState Shift, Double rMousePosX, Double rMousePosY);

    /// <summary>
    /// Differs from the delegate of the same name in TalleRel by also passing the Top and Left
    /// offsets.
    /// </summary>
    public delegate void TRenderEvent(System.Object Sender, ref TCanvas Canvas, int Top, int Left);

    public delegate void TTextLabelMoveEvent(System.Object Sender, TTextLabel WhichTextLabel);
    
    public enum TTextBkg : byte
    {
        tbClear,
        tbSolid
    }

    public enum TBGAreaMode : byte
    {
        bamNone,
        bamLeft,
        bamRight,
        bamTop,
        bamBottom,
        bamVStripe,
        bamHStripe,
        bamRect
    }

    public enum TContourPlotMode : byte
    {
        cpmDots,
        cpmMonoDots,
        cpmColorSurface
    }

    /// <summary>
    /// gsNone is 0 and is the default for new fields of this type.
    /// </summary>
    public enum GridStyleType : byte
    {
        gsNone,
        gsPoints, gsVertLines, gsHorizLines, gsLines,

        gsHorizDotLines, gsVertDotLines, gsDotLines
    }

    public enum TScaleLocationHoriz : byte
    {
        slTop,
        slBottom
    }

    public enum TScaleLocationVert : byte
    {
        slLeft,
        slRight
    }

    public enum TCaptionAnchorHoriz : byte
    {
        cahControlLeft,
        cahChartLeft,
        cahChartCenter,
        cahChartRight,
        cahControlRight
    }

    public enum TCaptionAnchorVert : byte
    {
        cavControlTop,
        cavChartTop,
        cavChartCenter,
        cavChartBottom,
        cavControlBottom
    }
}
