/*
 * Supplies byte-backed enums, a mouse-move event delegate and small internal structs, plus a
 * sealed class of constants, static byte tables and one geometry routine. That routine,
 * ClipLineEndPointBox, trims a segment so each end lands on the border of a rectangle centred on
 * it. Sign flips first aim every offset inward. Vertical and horizontal segments then shift
 * directly, while other segments choose, per endpoint, whether a side or a top/bottom edge is
 * crossed and recompute the other coordinate from the line equation. The second endpoint is
 * handled after the first and reads the first one's moved coordinates.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using GARLETOR_cMath;
using GARLETOR_cSys;
using SeldaNo;
using GARLETOR_cMisc;
using EvreVel;
using GARLETOR_numform;
using GARLETOR_cinout;
using GARLETOR_CData;
using GarveVan;
using GARLETOR_univconst;
using BelsaRel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using sdlchempack_rt.Design;


namespace SeldaNo
{
    [TUnitNameAttribute("SeldaNo")]
    public enum TCGDispMode : byte 
    {
    dmSkeleton,
    dmHeteroOnly,
    dmAllAtoms,
    dmNumbers
    }

    /// <summary>
    /// Byte values follow declaration order: diLeft 0, diTop 1, diRight 2, diBottom 3.
    /// </summary>
    [TUnitNameAttribute("SeldaNo")]
    public enum TDirection : byte 
    {
    diLeft,
    diTop,
    diRight,
    diBottom
    }

    [TUnitNameAttribute("SeldaNo")]
    public delegate void TMoveOverStructEvent(object Sender, int ClosestAtom, double Dist, Borland.Vcl.TShiftState Shift, double rMousePosX, double rMousePosY);

    [StructLayout(LayoutKind.Auto)]
    internal struct DrawOffset
    {
        public int deltax;
        public int deltay;
        public TCanvas CV;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct TabPoint
    {
        public int TabPoi;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct IdealDistance
    {
        public int IdealDist;
    }
}

namespace SeldaNo.Units
{
    /// <summary>
    /// Holds only constants, static tables and static methods, and no instance members.
    /// </summary>
    public sealed class SeldaNo
    {
        /// <summary>
        /// Being const, these values are copied into any assembly that reads them at compile time,
        /// so changing one requires rebuilding those callers.
        /// </summary>
        public const string GARLETORVersionInfo = "chemgrph_r970_lighted";
        public const bool IsLightEd = true;
        public const ushort release = 970;
        /// <summary>
        /// Bold, invert and italic each occupy a separate bit (1, 2, 4), so OR-ing them gives
        /// distinct results, e.g. vaBold | vaItalic = 5, while vaNormal sets no bit.
        /// </summary>
        public const byte vaNormal = 0;
        public const byte vaBold = 1;
        public const byte vaInvert = 2;
        public const byte vaItalic = 4;

        /// <summary>
        /// Indexed as [row, column] with row 0 to 255 and column 0 or 1, so any byte value is a
        /// valid row index.
        /// </summary>
        internal static byte[,] TransitionTable = new byte[256, 2]
        {
  {0, 119}, {189, 133}, {170, 233}, {159, 164}, {84, 50}, {253, 49}, {152, 178}, {169, 30},
  {198, 136}, {52, 23}, {194, 220}, {161, 89}, {135, 6}, {41, 219}, {40, 234}, {173, 37},
  {188, 227}, {160, 224}, {242, 8}, {102, 130}, {205, 141}, {156, 46}, {50, 154}, {138, 18},
  {212, 82}, {229, 248}, {9, 162}, {122, 205}, {16, 117}, {186, 36}, {56, 114}, {15, 39},
  {238, 50}, {13, 164}, {101, 78}, {176, 232}, {53, 138}, {104, 146}, {58, 238}, {100, 109},
  {192, 216}, {107, 81}, {43, 11}, {93, 20}, {114, 128}, {163, 41}, {70, 101}, {79, 12},
  {125, 70}, {75, 33}, {116, 234}, {76, 196}, {197, 17}, {247, 10}, {179, 237}, {214, 180},
  {181, 49}, {71, 4}, {86, 154}, {187, 74}, {166, 106}, {68, 233}, {140, 12}, {255, 20},
  {39, 87}, {218, 102}, {63, 191}, {67, 153}, {210, 236}, {111, 191}, {162, 57}, {132, 95},
  {11, 37}, {150, 105}, {96, 32}, {134, 20}, {88, 52}, {80, 17}, {29, 45}, {158, 231},
  {74, 171}, {73, 177}, {7, 155}, {49, 110}, {12, 125}, {141, 193}, {165, 7}, {66, 194},
  {248, 224}, {227, 190}, {175, 240}, {78, 152}, {81, 76}, {38, 115}, {24, 57}, {91, 133},
  {65, 61}, {203, 219}, {14, 95}, {8, 192}, {143, 108}, {219, 126}, {115, 79}, {251, 5},
  {144, 156}, {196, 150}, {47, 10}, {120, 100}, {137, 61}, {191, 114}, {123, 124}, {64, 54},
  {164, 115}, {234, 206}, {206, 54}, {121, 110}, {82, 82}, {250, 43}, {167, 253}, {183, 13},
  {131, 85}, {2, 77}, {199, 79}, {240, 102}, {148, 94}, {139, 115}, {172, 77}, {48, 122},
  {32, 204}, {117, 242}, {149, 195}, {185, 173}, {105, 113}, {34, 56}, {27, 33}, {28, 113},
  {146, 122}, {30, 114}, {128, 173}, {20, 212}, {83, 134}, {85, 78}, {17, 63}, {201, 252},
  {233, 145}, {207, 157}, {202, 77}, {99, 244}, {145, 96}, {142, 194}, {211, 28}, {213, 104},
  {216, 152}, {168, 61}, {57, 82}, {113, 36}, {26, 183}, {200, 189}, {235, 79}, {232, 123},
  {154, 131}, {222, 130}, {237, 245}, {226, 241}, {244, 185}, {108, 252}, {136, 211}, {249, 186},
  {42, 18}, {19, 251}, {225, 222}, {69, 246}, {25, 210}, {126, 205}, {51, 23}, {89, 194},
  {98, 141}, {246, 35}, {59, 226}, {35, 117}, {55, 206}, {10, 166}, {6, 224}, {177, 174},
  {77, 199}, {245, 127}, {94, 140}, {174, 8}, {119, 68}, {103, 75}, {90, 251}, {228, 145},
  {97, 115}, {241, 66}, {129, 116}, {109, 100}, {118, 84}, {5, 123}, {208, 191}, {45, 251},
  {44, 203}, {224, 146}, {112, 105}, {37, 35}, {60, 182}, {180, 56}, {184, 91}, {171, 147},
  {178, 131}, {209, 77}, {230, 111}, {1, 168}, {31, 22}, {231, 156}, {204, 254}, {151, 187},
  {217, 18}, {155, 102}, {61, 129}, {190, 12}, {62, 194}, {252, 56}, {254, 193}, {182, 74},
  {3, 67}, {92, 209}, {87, 49}, {36, 31}, {157, 166}, {220, 10}, {153, 112}, {33, 84},
  {239, 32}, {147, 0}, {110, 14}, {18, 117}, {215, 156}, {127, 0}, {72, 20}, {106, 0},
  {133, 35}, {236, 234}, {124, 223}, {223, 138}, {193, 8}, {46, 11}, {195, 90}, {130, 112},
  {22, 189}, {4, 172}, {21, 171}, {221, 237}, {95, 198}, {243, 198}, {23, 196}, {54, 184},
        };

        internal static byte[] LEMsg1 =
        {
  0x85, 0x80, 0x26, 0xC3, 0x22, 0xA5, 0xB0, 0x45,
  0x2C, 0xCA, 0x80, 0xC8, 0x85, 0xEE, 0x4D,
  0x74, 0x39, 0xB8, 0xAB, 0xEE, 0x43, 0x85, 0x80,
  0x26, 0x32, 0x84, 0xEA, 0x81, 0x5F, 0x80, 0x22,
  0x32, 0x84, 0x81, 0x8C, 0x80, 0x32, 0xEA, 0x22,
  0xEA, 0x45, 0xCA, 0xC3, 0x45, 0x43, 0x80, 0x33,
  0x3D, 0x8C, 0x80, 0x22, 0x25, 0x32, 0x80, 0x13,
  0x45, 0x80, 0xEA, 0x45, 0x84, 0x66, 0x2C, 0x22,
  0xC4, 0x80, 0xA5, 0xC0, 0x84, 0x93, 0x2C, 0x22,
  0xC3, 0xC3, 0x45, 0x93, 0x80, 0x22, 0x25, 0x32,
  0x80, 0xEA, 0x84, 0x80, 0x22, 0xA5, 0xB0, 0xC0,
  0xA5, 0x84, 0xC0, 0xC4, 0xC0, 0x80, 0x73, 0xA5,
  0xEA, 0x45, 0x80, 0x66, 0x84, 0x80, 0x25, 0x93,
  0x84, 0x25, 0xBC, 0x80, 0xEA, 0x45, 0x84, 0x32,
  0x93, 0xEA, 0x81, 0x13, 0x80, 0xC0, 0x80, 0x22,
  0x66, 0x81, 0x80, 0x45, 0x32, 0x80, 0x66, 0x22,
  0x84, 0x2C, 0x32, 0x80, 0x2C, 0x45, 0x80, 0xEA,
  0x45, 0x84, 0x32, 0x84, 0x27, 0xAB, 0x80, 0x32,
  0x25, 0xBD, 0x84, 0x33, 0x80, 0x22, 0x22, 0x2C,
  0x13, 0x80, 0x22, 0x25, 0x32, 0x80, 0x13, 0x45,
  0x80, 0x66, 0x32, 0x84, 0xC3, 0x84, 0xA5, 0x80,
  0x22, 0x25, 0x32, 0x80, 0x13, 0x45, 0x80, 0x22,
  0xEA, 0x45, 0x80, 0x66, 0x27, 0x22, 0x22, 0x93,
  0x6B, 0x22, 0x80, 0xC3, 0xC0, 0x2C, 0xBD, 0x45,
  0x2C, 0xCA, 0x80, 0x2C, 0x81, 0x45, 0xAF,
  };

        internal static byte[] LEMsg2 =
        {
  0xF5, 0x0D, 0xEA, 0x45, 0x84, 0x32, 0xC0, 0xC3,
  0x2C, 0x45, 0x13, 0xEA, 0x84, 0x80, 0x22, 0x2C,
  0x45, 0xC3, 0x80, 0x2C, 0x45, 0x13, 0x80, 0x85,
  0xC3, 0x45, 0x93, 0xF5, 0x2C, 0x22, 0xBD, 0xEA,
  0x84, 0xEA, 0x25, 0x45, 0xA5, 0xF5, 0xBC, 0xBC,
  0xBC, 0x85, 0x22, 0x22, 0x66, 0x0E, 0x80, 0xEA,
  0x45, 0x84, 0x32, 0x84, 0x27, 0x22, 0x80, 0xA5,
  0xC0, 0x84, 0x93, 0x2C, 0x22, 0xC3, 0xC3, 0x45,
  0x93, 0x80, 0x22, 0x25, 0x32, 0x80, 0x22, 0x66,
  0xC0, 0x25, 0x93, 0x2C, 0x81, 0xCA, 0x80, 0x45,
  0x32, 0x80, 0x22, 0x27, 0x84, 0x93, 0x22, 0x27,
  0x80, 0x81, 0x45, 0x73, 0x80, 0x13, 0x84, 0x80,
  0x73, 0xCA, 0xCA, 0xC0, 0x25, 0x80, 0x22, 0xB0,
  0x80, 0x27, 0xA5, 0x81, 0x45, 0xBC, 0x80, 0x22,
  0xBC, 0x80, 0xC8, 0x22, 0x66, 0xC0, 0x93, 0x80,
  0x73, 0xEA, 0xC0, 0x80, 0xEA, 0x51, 0x80, 0xF5,
  0x0D, 0x85, 0x66, 0x22, 0x2C, 0x81, 0x32, 0xC0,
  0x22, 0x2E, 0x80, 0x13, 0x45, 0x80, 0xEA, 0x45,
  0x66, 0x84, 0x2C, 0xC0, 0xCA, 0xC3, 0x45, 0x43,
  0x85, 0x80, 0x93, 0x84, 0xCA, 0x45, 0x32, 0x0E,
  0x80, 0x22, 0xA5, 0x84, 0x13, 0x80, 0xCA, 0xA5,
  0x22, 0x25, 0x80, 0x22, 0x25, 0x32, 0x80, 0x22,
  0x22, 0x66, 0x80, 0x22, 0x66, 0xC0, 0x22, 0xA5,
  0xCA, 0x80, 0xEA, 0x45, 0x84, 0x32, 0x84, 0x27,
  0xAB, 0x80, 0x32, 0x25, 0xBD, 0x84, 0x33, 0x80,
  0x22, 0x25, 0x32, 0x80, 0x13, 0x45, 0x80, 0x66,
  0xEA, 0x45, 0x84, 0x32, 0x93, 0x84, 0x2C, 0x32,
  0x66, 0x22, 0x2C, 0x80, 0x22, 0x25, 0x32, 0x80,
  0xEA, 0x45, 0x80, 0xEA, 0x45, 0x84, 0x32, 0xC0,
  0xC3, 0x2C, 0x45, 0x13, 0xEA, 0x84, 0x80, 0x22,
  0x2C, 0x45, 0xC3, 0x80, 0x2C, 0x45, 0x2E, 0x80,
  0xF5, 0x2B, 0x85,
 };
        /// <summary>
        /// The runtime runs this once, before the first access to a static member of the class.
        /// </summary>
        static SeldaNo()
        {

            Noop();
        }

        /// <summary>
        /// Moves each endpoint of (x1,y1)-(x2,y2) along the segment to the edge of a box centred on
        /// it, with half-width dx and half-height dy for that endpoint. Results return through the
        /// ref parameters, while the offsets are value copies, so the sign flips below never reach
        /// the caller. With non-negative offsets, both points move toward each other.
        /// </summary>
        internal static void ClipLineEndPointBox(ref int x1, ref int y1, ref int x2, ref int y2, int dx1, int dy1, int dx2, int dy2)
        {
            // After this flip, subtracting dx1 from x1 and dx2 from x2 moves each x toward the
            // other end: (0,y)-(10,y) with dx1=dx2=2 ends at x1=2, x2=8.
            if ((x2 - x1) > 0)
                dx1 = -dx1;
            else
                dx2 = -dx2;

            // Same inward aiming for y; when y2 equals y1, dy2 is the offset that gets negated.
            if ((y2 - y1) > 0)
                dy1 = -dy1;
            else
                dy2 = -dy2;

            // Vertical segments move only in y, avoiding any division, e.g. (5,0)-(5,10) with
            // dy1=dy2=3 gives y1=3, y2=7. Coincident endpoints also land here, where y1 drops by
            // dy1 and y2 rises by dy2.
            if (x2 == x1) 
            {
                y1 = y1 - dy1;
                y2 = y2 - dy2;
            }
            else
                if (y1 == y2)
                {
                    // Horizontal segments move only in x. Offsets that together exceed the gap
                    // carry the ends past each other: (0,0)-(4,0) with dx1=dx2=3 gives x1=3, x2=1.
                    x1 = x1 - dx1;
                    x2 = x2 - dx2;
                }
                else
                    if ((dx1 != 0) || (dy1 != 0) || (dx2 != 0) || (dy2 != 0)) 
                    {
                        // Here both coordinate differences are non-zero, so the first endpoint's
                        // slopes cannot divide by zero. When all four offsets are zero, the whole
                        // block is skipped.
                        double slope, intercept;
                        // Cross-multiplying compares the segment's steepness with the box's
                        // dy1/dx1 ratio without dividing. When the segment is no steeper, it exits
                        // through a vertical side and x takes the full offset; ties, meaning exits
                        // through a corner, also take this branch. For (0,0)-(10,5) with flipped
                        // dx1=dy1=-2, 20 >= 10 selects it.
                        if (((System.Math.Abs((dy1 * (x2 - x1)))) >= (System.Math.Abs((dx1 * (y2 - y1))))))
                        {
                            // Slope form y = slope*X + intercept, solved at the moved x. Example:
                            // (0,0)-(10,5) with dx1=-2 gives x1=2 and y1=1.
                            slope = (double)((y2 - y1)) / (double)((x2 - x1));
                            intercept = y1 - (slope * x1);
                            // y1 must be computed from x1 before the next line overwrites x1;
                            // swapping the two lines would apply dx1 twice. Math.Round rounds
                            // halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
                            y1 = (int)(System.Math.Round((slope * (x1 - dx1) + intercept)));
                            x1 = x1 - dx1;
                        }
                        else
                        {
                            // Inverse form X = slope*Y + intercept, used when the line leaves
                            // through the top or bottom edge.
                            slope = (double)((x2 - x1)) / (double)((y2 - y1));
                            intercept = x1 - (slope * y1);
                            // x1 is computed from the old y1 before y1 changes. Example:
                            // (0,0)-(2,10) with flipped dx1=dy1=-2 fails the test (4 < 20), so the
                            // slope is 0.2, x1 = round(0.4) = 0 and y1 = 2.
                            x1 = ((int)(System.Math.Round((slope * (y1 - dy1) + intercept))));
                            y1 = y1 - dy1;
                        }
                        // The second endpoint is tested against the already-moved x1,y1, so its
                        // slope comes from the shortened segment and can differ slightly from the
                        // original because of rounding.
                        if (((System.Math.Abs(((dy2 * (x2 - x1)))) >= System.Math.Abs((dx2 * (y2 - y1))))))
                        {
                            // If moving the first endpoint left x1 equal to x2, the second
                            // endpoint is left unchanged instead of being divided by zero.
                            if (x2 != x1)
                            {
                                slope = (double)((y2 - y1)) / (double)((x2 - x1));
                                intercept = (y2 - slope * x2);
                                // The intercept uses endpoint 2's own coordinates. Continuing
                                // (2,1)-(10,5) with dx2=dy2=2: 16 >= 8, the slope is 0.5 and the
                                // intercept 0, giving y2 = 4 and x2 = 8, so the final segment is
                                // (2,1)-(8,4).
                                y2 = ((int)(System.Math.Round((slope * (x2 - dx2) + intercept))));
                                x2 = x2 - dx2;
                            }
                        }
                        else
                            if (y2 != y1)
                            {
                                // This is the top/bottom case for the second endpoint; the guard
                                // above skips it when the moved y1 equals y2.
                                slope = (double)((x2 - x1)) / (double)((y2 - y1));
                                intercept = (x2 - slope * y2);
                                // x2 is computed from the old y2 before y2 is overwritten, just as
                                // in the first endpoint's case.
                                x2 = ((int)(System.Math.Round((slope * (y2 - dy2) + intercept))));
                                y2 = y2 - dy2;
                            }
                    }
        }

        /// <summary>
        /// The body is empty, so the call from the static constructor has no effect.
        /// </summary>
        public static void Noop()
        {
        }
    }
}
