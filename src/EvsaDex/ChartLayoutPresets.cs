/*
 * Builds a fixed table of five chart frame presets when the type is first used, and exposes it
 * through the static LayoutData array. The static constructor first forces the EvsaDex unit's
 * class constructor, then builds each preset with Frame, which packs rim sizes, caption placement
 * and two axis arrays into one ChartFrameSettings value. Axis fills in a single ScaleAxisSettings,
 * and the two Hidden helpers give invisible entries. Every preset's x and y arrays hold four
 * entries each, and the presets differ in which of those entries are visible and where they sit.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using MideVio;

namespace EvsaDex {
    /// <summary>
    /// The struct has no instance fields, so the layout attributes only fix it at one byte; all of
    /// its content lives in the static LayoutData field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,Size=1,Pack=1,CharSet=CharSet.Ansi)]
    struct ChartLayoutPresets {
        /// <summary>
        /// Holds the five presets at indexes 0 to 4, in the order the static constructor lists
        /// them. It is filled before any code can read it through the type, so callers that pick a
        /// preset by index depend on that order.
        /// </summary>
        internal static TCustomRChart.ChartFrameSettings[] LayoutData;

        static ChartLayoutPresets() {
            // Runs the class constructor of the EvsaDex unit type first, so whatever it
            // initialises is in place before the presets are built. The runtime runs a class
            // constructor at most once, so this call is harmless if it has already run.
            RuntimeHelpers.RunClassConstructor(typeof(global::EvsaDex.Units.EvsaDex).TypeHandle);

            // Later presets build on the first one. The second adds a second left axis at ScalePos
            // 50 and raises the top rim from 20 to 24. The fourth also adds a second bottom axis
            // at ScalePos 30 and raises the bottom rim from 40 to 70. The fifth adds a top axis,
            // sets the top rim to 48 and moves the caption to y -46. It also keeps two extra left
            // entries that are invisible but are built with Axis rather than HiddenLeftAxis.
            LayoutData = new TCustomRChart.ChartFrameSettings[] {
                // single x axis, single y axis
                Frame(40, 20, 50, 20, 0, -16,
                    TAlignment.taRightJustify,
                    TCaptionAnchorHoriz.cahChartRight,
                    TCaptionAnchorVert.cavChartTop,
                    new TCustomRChart.ScaleAxisSettings[] {
                        Axis(0, 22, TAlignment.taCenter, TScaleUnitAnchor.uaSclCenter, 0, true, TCustomRChart.ScaleLocation.sllBottom),
                        HiddenBottomAxis(),
                        HiddenBottomAxis(),
                        HiddenBottomAxis() },
                    new TCustomRChart.ScaleAxisSettings[] {
                        Axis(0, -16, TAlignment.taLeftJustify, TScaleUnitAnchor.uaSclTopLft, 0, true, TCustomRChart.ScaleLocation.sllLeft),
                        HiddenLeftAxis(),
                        HiddenLeftAxis(),
                        HiddenLeftAxis() }),

                // single x axis, two stacked y axes on the left
                Frame(40, 24, 100, 20, 0, -16,
                    TAlignment.taRightJustify,
                    TCaptionAnchorHoriz.cahChartRight,
                    TCaptionAnchorVert.cavChartTop,
                    new TCustomRChart.ScaleAxisSettings[] {
                        Axis(0, 22, TAlignment.taCenter, TScaleUnitAnchor.uaSclCenter, 0, true, TCustomRChart.ScaleLocation.sllBottom),
                        HiddenBottomAxis(),
                        HiddenBottomAxis(),
                        HiddenBottomAxis() },
                    new TCustomRChart.ScaleAxisSettings[] {
                        Axis(0, -23, TAlignment.taRightJustify, TScaleUnitAnchor.uaSclTopLft, 0, true, TCustomRChart.ScaleLocation.sllLeft),
                        Axis(0, -23, TAlignment.taRightJustify, TScaleUnitAnchor.uaSclTopLft, 50, true, TCustomRChart.ScaleLocation.sllLeft),
                        HiddenLeftAxis(),
                        HiddenLeftAxis() }),

                // single x axis, y axes on the left and on the right
                Frame(40, 24, 50, 50, 0, -20,
                    TAlignment.taCenter,
                    TCaptionAnchorHoriz.cahChartCenter,
                    TCaptionAnchorVert.cavChartTop,
                    new TCustomRChart.ScaleAxisSettings[] {
                        Axis(0, 22, TAlignment.taCenter, TScaleUnitAnchor.uaSclCenter, 0, true, TCustomRChart.ScaleLocation.sllBottom),
                        HiddenBottomAxis(),
                        HiddenBottomAxis(),
                        HiddenBottomAxis() },
                    new TCustomRChart.ScaleAxisSettings[] {
                        Axis(0, -23, TAlignment.taRightJustify, TScaleUnitAnchor.uaSclTopLft, 0, true, TCustomRChart.ScaleLocation.sllLeft),
                        Axis(0, -23, TAlignment.taLeftJustify, TScaleUnitAnchor.uaSclTopLft, 0, true, TCustomRChart.ScaleLocation.sllRight),
                        HiddenLeftAxis(),
                        HiddenLeftAxis() }),

                // two stacked x axes at the bottom, two stacked y axes on the left
                Frame(70, 24, 100, 20, 0, -16,
                    TAlignment.taRightJustify,
                    TCaptionAnchorHoriz.cahChartRight,
                    TCaptionAnchorVert.cavChartTop,
                    new TCustomRChart.ScaleAxisSettings[] {
                        Axis(-20, 7, TAlignment.taRightJustify, TScaleUnitAnchor.uaSclTopLft, 0, true, TCustomRChart.ScaleLocation.sllBottom),
                        Axis(-20, 7, TAlignment.taRightJustify, TScaleUnitAnchor.uaSclTopLft, 30, true, TCustomRChart.ScaleLocation.sllBottom),
                        HiddenBottomAxis(),
                        HiddenBottomAxis() },
                    new TCustomRChart.ScaleAxisSettings[] {
                        Axis(0, -23, TAlignment.taRightJustify, TScaleUnitAnchor.uaSclTopLft, 0, true, TCustomRChart.ScaleLocation.sllLeft),
                        Axis(0, -23, TAlignment.taRightJustify, TScaleUnitAnchor.uaSclTopLft, 50, true, TCustomRChart.ScaleLocation.sllLeft),
                        HiddenLeftAxis(),
                        HiddenLeftAxis() }),

                // x axes at bottom and top, y axes on the left and on the right
                Frame(40, 48, 50, 50, 0, -46,
                    TAlignment.taCenter,
                    TCaptionAnchorHoriz.cahChartCenter,
                    TCaptionAnchorVert.cavChartTop,
                    new TCustomRChart.ScaleAxisSettings[] {
                        Axis(-20, 7, TAlignment.taRightJustify, TScaleUnitAnchor.uaSclTopLft, 0, true, TCustomRChart.ScaleLocation.sllBottom),
                        Axis(-20, -24, TAlignment.taRightJustify, TScaleUnitAnchor.uaSclTopLft, 0, true, TCustomRChart.ScaleLocation.sllTop),
                        HiddenBottomAxis(),
                        HiddenBottomAxis() },
                    new TCustomRChart.ScaleAxisSettings[] {
                        Axis(0, -40, TAlignment.taRightJustify, TScaleUnitAnchor.uaSclTopLft, 0, true, TCustomRChart.ScaleLocation.sllLeft),
                        Axis(0, -40, TAlignment.taLeftJustify, TScaleUnitAnchor.uaSclTopLft, 0, true, TCustomRChart.ScaleLocation.sllRight),
                        Axis(0, -23, TAlignment.taRightJustify, TScaleUnitAnchor.uaSclTopLft, 0, false, TCustomRChart.ScaleLocation.sllLeft),
                        Axis(0, -23, TAlignment.taRightJustify, TScaleUnitAnchor.uaSclTopLft, 0, false, TCustomRChart.ScaleLocation.sllLeft) })
            };
        }

        /// <summary>
        /// Copies its arguments into the frame's fields. The rims come in the order bottom, top,
        /// left, right. For example, the first preset's (40, 20, 50, 20) gives FBRim 40, FTRim 20,
        /// FLRim 50 and FRRim 20, so swapping the first two arguments would move the extra space
        /// from the bottom to the top. The two axis arrays are stored as passed, not copied, and
        /// each preset builds its own arrays inline.
        /// </summary>
        private static TCustomRChart.ChartFrameSettings Frame(
            int bottomRim, int topRim, int leftRim, int rightRim,
            int captionX, int captionY, TAlignment captAlign,
            TCaptionAnchorHoriz captAnchorX, TCaptionAnchorVert captAnchorY,
            TCustomRChart.ScaleAxisSettings[] scalesX,
            TCustomRChart.ScaleAxisSettings[] scalesY) {
            TCustomRChart.ChartFrameSettings frame = new TCustomRChart.ChartFrameSettings();
            frame.FBRim = bottomRim;
            frame.FTRim = topRim;
            frame.FLRim = leftRim;
            frame.FRRim = rightRim;
            frame.CaptionX = captionX;
            frame.CaptionY = captionY;
            frame.CaptAlign = captAlign;
            frame.CaptAnchorX = captAnchorX;
            frame.CaptAnchorY = captAnchorY;
            frame.ScalesX = scalesX;
            frame.ScalesY = scalesY;
            return frame;
        }

        /// <summary>
        /// Builds one axis entry. It is called with the caption offset first, then the caption
        /// alignment and anchor, the scale position, visibility and location. Hidden entries still
        /// carry full placement values; only Visible set to false marks them as unused.
        /// </summary>
        private static TCustomRChart.ScaleAxisSettings Axis(
            int captPosX, int captPosY, TAlignment captAlign,
            TScaleUnitAnchor captAnchor, int scalePos, bool visible,
            TCustomRChart.ScaleLocation location) {
            TCustomRChart.ScaleAxisSettings axis = new TCustomRChart.ScaleAxisSettings();
            axis.SCaptPosX = captPosX;
            axis.SCaptPosY = captPosY;
            axis.SCaptAlign = captAlign;
            axis.SCaptAnchor = captAnchor;
            axis.ScalePos = scalePos;
            axis.Visible = visible;
            axis.ScaleLocat = location;
            return axis;
        }

        /// <summary>
        /// Gives an unused x-axis entry: caption at (10, 100), centred, anchored at the scale
        /// centre, ScalePos 0, bottom location. Each call goes through Axis, which creates a new
        /// setting, so no two entries share one object.
        /// </summary>
        private static TCustomRChart.ScaleAxisSettings HiddenBottomAxis() {
            return Axis(10, 100, TAlignment.taCenter, TScaleUnitAnchor.uaSclCenter, 0, false, TCustomRChart.ScaleLocation.sllBottom);
        }

        /// <summary>
        /// Gives an unused y-axis entry. It differs from HiddenBottomAxis only in its
        /// right-justified caption, top-left anchor and left location, which match the visible left
        /// axes it stands beside.
        /// </summary>
        private static TCustomRChart.ScaleAxisSettings HiddenLeftAxis() {
            return Axis(10, 100, TAlignment.taRightJustify, TScaleUnitAnchor.uaSclTopLft, 0, false, TCustomRChart.ScaleLocation.sllLeft);
        }
    }
}
