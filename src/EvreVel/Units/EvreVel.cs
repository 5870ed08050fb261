/*
 * Defines limits, flag values and lookup tables for atom and ring records, plus static helpers
 * that work on them. The static constructor fills the tables and then forces the static setup of a
 * fixed list of other units before the class is used. FragmentStr unpacks a bit-packed fragment
 * code into text through FrgCodeSymb and SubscriptDigits. ClearCTElem resets one atom record, and
 * RingInRingList compares rings as sets of atom numbers. NextCombination, helped by
 * IsDistinctPosition, steps an array through ordered picks of distinct values, and GetLightEdMsg
 * builds a message by mapping two byte arrays through CodeTable around a caller-supplied name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace EvreVel.Units
{
    public sealed class EvreVel
    {
        public const string GARLETORVersionInfo = "cstruct_r970_lighted";
        public const bool IsLightEd = true;
        public const ushort release = 970;

        /// <summary>
        /// The value 63 matches the size of the RingPresent array in RingInRingList, so atom
        /// numbers used there must fall in 1..63.
        /// </summary>
        public const byte MaxLengCTab = 63;
        /// <summary>
        /// The value 10 matches the number of ConnTo and TypConn slots that ClearCTElem clears.
        /// </summary>
        public const byte MaxConn = 10;
        public const byte MaxConnOld = 8;
        public const byte MaxRings = 100;
        public const byte MaxRingSize = 64;
        public const byte MaxDim = 3;

        /* Search modes for substructure search */
        public const byte AttribLin = 1;
        /// <summary>
        /// Each Attrib value from 1 to 128 occupies its own bit, so several can be combined with a
        /// bitwise OR into one byte, and AttribNone (0) means no bit is set.
        /// </summary>
        public const byte Attrib347R = 2;
        public const byte Attrib5R = 4;
        public const byte Attrib6R = 8;
        public const byte AttribBranch = 16;
        public const byte AttribAnyR = 32;
        public const byte AttribTerm = 64;
        public const byte AttribCondR = 128;
        public const byte AttribNone = 0;

        /* Bondtypes */
        public const byte btNoBond = 0;
        /// <summary>
        /// Bond types are plain ordinal codes from 0 to 4 rather than bit flags, so only one of
        /// them describes a bond at a time.
        /// </summary>
        public const byte btSingle = 1;
        public const byte btDouble = 2;
        public const byte btTriple = 3;
        public const byte btAromatic = 4;
        public const byte MaxProps = 20;

        /// <summary>
        /// Only column 0 is read in the shown code: GetLightEdMsg uses each LEMsg byte as a row
        /// index and turns the value in column 0 into a character.
        /// </summary>
        internal static byte[,] CodeTable;
        internal static byte[] LEMsg1;
        internal static byte[] LEMsg2;
        /// <summary>
        /// FrgCodeAtoms and FrgCodeSymb hold 15 entries each, which is exactly the range a 4-bit
        /// field from 1 to 15 can select as a one-based index.
        /// </summary>
        internal static int[] FrgCodeAtoms;
        /// <summary>
        /// Each entry is length-prefixed: byte 0 gives the number of ASCII bytes that SymbolStr
        /// reads, starting at byte 1. Any trailing padding byte is ignored.
        /// </summary>
        internal static byte[][] FrgCodeSymb;
        internal static byte[,] MissingH;
        /// <summary>
        /// This array is indexed by a 2-bit count from 0 to 3. Index 0 yields '4', so a count field
        /// of 0 is printed as four.
        /// </summary>
        internal static char[] SubscriptDigits;

        static EvreVel()
        {
            RuntimeHelpers.RunClassConstructor(typeof(EvreVel).TypeHandle);
            
            CodeTable = new byte[,] {{0, 137}, {134, 141}, {226, 37}, {42, 171}, {123, 211}, {195, 179}, {241, 191}, {54, 89}, {188, 188}, {218, 86}, {210, 224}, {118, 211}, {37, 135}, {35, 225}, {197, 53}, {157, 245}, {253, 218}, {196, 37}, {135, 84}, {115, 22}, {19, 29}, {26, 83}, {227, 158}, {71, 15}, {48, 246}, {103, 136}, {8, 249}, {208, 129}, {63, 39}, {151, 112}, {206, 202}, {240, 131}, {212, 104}, {155, 168}, {110, 236}, {47, 19}, {247, 1}, {119, 235}, {187, 129}, {64, 225}, {74, 47}, {77, 70}, {30, 209}, {109, 79}, {192, 163}, {100, 193}, {190, 155}, {116, 203}, {225, 168}, {83, 72}, {172, 144}, {146, 214}, {132, 184}, {75, 206}, {85, 218}, {53, 88}, {92, 146}, {138, 212}, {46, 222}, {149, 27}, {201, 19}, {65, 242}, {216, 165}, {150, 143}, {168, 104}, {166, 249}, {137, 152}, {67, 36}, {9, 99}, {33, 197}, {91, 127}, {231, 237}, {213, 254}, {36, 238}, {15, 232}, {3, 82}, {111, 75}, {209, 216}, {158, 98}, {200, 252}, {193, 127}, {243, 220}, {230, 68}, {5, 74}, {131, 183}, {11, 137}, {176, 218}, {145, 251}, {44, 174}, {235, 55}, {57, 51}, {222, 219}, {39, 142}, {223, 103}, {55, 248}, {93, 150}, {106, 126}, {88, 174}, {59, 235}, {140, 7}, {229, 174}, {73, 39}, {214, 21}, {161, 172}, {51, 244}, {4, 165}, {32, 181}, {211, 10}, {29, 59}, {215, 38}, {117, 101}, {152, 41}, {181, 95}, {174, 62}, {180, 43}, {143, 127}, {130, 56}, {244, 124}, {205, 83}, {41, 234}, {220, 223}, {224, 248}, {171, 65}, {198, 142}, {89, 125}, {124, 159}, {228, 182}, {242, 185}, {202, 53}, {189, 216}, {252, 27}, {251, 43}, {78, 234}, {70, 154}, {98, 212}, {24, 81}, {80, 240}, {58, 36}, {245, 187}, {183, 100}, {204, 254}, {219, 205}, {203, 49}, {25, 117}, {177, 221}, {38, 180}, {22, 118}, {27, 198}, {147, 174}, {148, 66}, {248, 48}, {6, 27}, {238, 204}, {16, 197}, {186, 68}, {102, 197}, {141, 149}, {170, 143}, {10, 135}, {62, 160}, {154, 171}, {185, 107}, {136, 210}, {159, 66}, {113, 115}, {23, 76}, {237, 128}, {72, 19}, {199, 230}, {163, 138}, {60, 112}, {125, 22}, {184, 247}, {108, 21}, {169, 7}, {144, 136}, {234, 31}, {127, 99}, {14, 201}, {105, 179}, {221, 222}, {97, 28}, {239, 144}, {207, 133}, {142, 51}, {95, 173}, {162, 111}, {120, 214}, {114, 99}, {101, 80}, {20, 199}, {112, 115}, {45, 145}, {128, 65}, {52, 47}, {178, 67}, {236, 249}, {28, 15}, {69, 17}, {164, 45}, {165, 219}, {233, 89}, {43, 64}, {56, 149}, {18, 90}, {13, 103}, {87, 221}, {81, 143}, {107, 226}, {175, 87}, {82, 60}, {40, 31}, {255, 228}, {173, 237}, {129, 198}, {86, 38}, {90, 230}, {96, 36}, {250, 229}, {76, 219}, {249, 70}, {21, 31}, {217, 134}, {61, 226}, {84, 45}, {156, 23}, {2, 195}, {160, 104}, {191, 130}, {34, 88}, {194, 181}, {17, 221}, {50, 236}, {68, 119}, {49, 139}, {153, 30}, {246, 49}, {126, 82}, {182, 92}, {1, 57}, {254, 118}, {139, 128}, {179, 91}, {133, 38}, {94, 45}, {31, 60}, {121, 88}, {99, 255}, {7, 200}, {232, 3}, {104, 192}, {66, 176}, {122, 114}, {79, 92}, {167, 134}, {12, 28}};

            LEMsg1 = new byte[] {229, 106, 137, 43, 189, 173, 134, 76, 188, 191, 106, 88, 229, 224, 67, 54, 210, 224, 49, 67, 229, 106, 137, 47, 179, 34, 110, 70, 106, 189, 47, 179, 110, 49, 106, 47, 34, 189, 34, 76, 191, 43, 76, 67, 106, 219, 233, 49, 106, 189, 250, 47, 106, 155, 76, 106, 34, 76, 179, 19, 188, 189, 11, 106, 173, 181, 179, 247, 188, 189, 43, 43, 76, 247, 106, 189, 250, 47, 106, 34, 179, 106, 189, 173, 134, 181, 173, 179, 181, 11, 181, 106, 246, 173, 34, 76, 106, 19, 179, 106, 250, 247, 179, 250, 37, 106, 34, 76, 179, 47, 247, 34, 110, 155, 106, 181, 106, 189, 19, 110, 106, 76, 47, 106, 19, 189, 179, 188, 47, 106, 188, 76, 106, 34, 76, 179, 47, 179, 45, 198, 106, 47, 250, 25, 179, 219, 106, 189, 189, 188, 155, 106, 189, 250, 47, 106, 155, 76, 106, 19, 47, 179, 43, 179, 173, 106, 189, 250, 47, 106, 155, 76, 106, 189, 34, 76, 106, 19, 45, 189, 189, 247, 187, 189, 106, 43, 181, 188, 25, 76, 188, 191, 106, 188, 110, 76, 124};

            LEMsg2 = new byte[] {58, 119, 34, 76, 179, 47, 181, 43, 188, 76, 155, 34, 179, 106, 189, 188, 76, 43, 106, 188, 76, 155, 106, 229, 43, 76, 247, 58, 188, 189, 25, 34, 179, 34, 250, 76, 173, 58, 37, 37, 37, 229, 189, 189, 19, 211, 106, 34, 76, 179, 47, 179, 45, 189, 106, 173, 181, 179, 247, 188, 189, 43, 43, 76, 247, 106, 189, 250, 47, 106, 189, 19, 181, 250, 247, 188, 110, 191, 106, 76, 47, 106, 189, 45, 179, 247, 189, 45, 106, 110, 76, 246, 106, 155, 179, 106, 246, 191, 191, 181, 250, 106, 189, 134, 106, 45, 173, 110, 76, 37, 106, 189, 37, 106, 88, 189, 19, 181, 247, 106, 246, 34, 181, 106, 34, 101, 106, 58, 119, 229, 19, 189, 188, 110, 47, 181, 189, 133, 106, 155, 76, 106, 34, 76, 19, 179, 188, 181, 191, 43, 76, 67, 229, 106, 247, 179, 191, 76, 47, 211, 106, 189, 173, 179, 155, 106, 191, 173, 189, 250, 106, 189, 250, 47, 106, 189, 189, 19, 106, 189, 19, 181, 189, 173, 191, 106, 34, 76, 179, 47, 179, 45, 198, 106, 47, 250, 25, 179, 219, 106, 189, 250, 47, 106, 155, 76, 106, 19, 34, 76, 179, 47, 247, 179, 188, 47, 19, 189, 188, 106, 189, 250, 47, 106, 34, 76, 106, 34, 76, 179, 47, 181, 43, 188, 76, 155, 34, 179, 106, 189, 188, 76, 43, 106, 188, 76, 133, 106, 58, 95, 229};

            FrgCodeAtoms = new int[] {1, 5, 6, 7, 8, 9, 14, 15, 16, 17, 33, 35, 50, 53, 0};

            FrgCodeSymb = new byte[][] {new byte[] {1, 72, 0}, new byte[] {1, 66, 0}, new byte[] {1, 67, 0}, new byte[] {1, 78, 0}, new byte[] {1, 79, 0}, new byte[] {1, 70, 0}, new byte[] {2, 83, 105}, new byte[] {1, 80, 0}, new byte[] {1, 83, 0}, new byte[] {2, 67, 108}, new byte[] {2, 65, 115}, new byte[] {2, 66, 114}, new byte[] {2, 83, 110}, new byte[] {1, 73, 0}, new byte[] {2, 82, 82}};

            MissingH = new byte[,] {{1, 1}, {5, 3}, {6, 4}, {7, 3}, {8, 2}, {9, 1}, {14, 4}, {15, 3}, {16, 2}, {17, 1}, {32, 4}, {35, 1}, {53, 1}};

            SubscriptDigits = new char[] {'4', '1', '2', '3'};
            // These calls force the static constructors of the listed units to run, in this order,
            // after the tables above have been filled and before EmptyInitializer runs.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GARLETOR_CData.Units.GARLETOR_CData).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FenraVex.Units.FenraVex).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(QuameRa.Units.QuameRa).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SyriTia.Units.SyriTia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BelsaRel.Units.BelsaRel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GARLETOR_univconst.Units.GARLETOR_univconst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GarveVan.Units.GarveVan).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CytaRa.Units.CytaRa).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EvraNix.Units.EvraNix).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(LorreNo.Units.LorreNo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZenlaVex.Units.ZenlaVex).TypeHandle);
            EmptyInitializer();
        }

        /// <summary>
        /// Builds the text in three parts. It first walks LEMsg1 backwards from index 196 down to
        /// 0, then appends RName, then walks LEMsg2 backwards from index 250 down to 0. Each byte
        /// is mapped through column 0 of CodeTable into one character. LEMsg1 and LEMsg2 must
        /// therefore hold at least 197 and 251 entries.
        /// </summary>
        internal static string GetLightEdMsg(string RName)
        {
            int x;
            string y;

            string GetLightEdMsg_result;
            y = "";

            // Because the index x - 1 runs down from 196 to 0, the stored bytes are emitted
            // last-to-first.
            x = 197;
            do {
                y += System.Char.ConvertFromUtf32(CodeTable[LEMsg1[x - 1], 0]);
                x--;
            } while (!(x == 0));

            y += RName;

            x = 251;
            do {
                y += System.Char.ConvertFromUtf32(CodeTable[LEMsg2[x - 1], 0]);
                x--;
            } while (!(x == 0));

            GetLightEdMsg_result = y;
            return GetLightEdMsg_result;
        }

        // Converts a length-prefixed symbol entry into a string
        private static string SymbolStr(byte[] Symb)
        {
            // Reads Symb[0] bytes starting at index 1, so entries that are shorter than their
            // declared length cannot be read.
            return Encoding.ASCII.GetString(Symb, 1, Symb[0]);
        }
        
        // Breaks down a fragment code into textual form.
        public static string FragmentStr(int InCode)
        {
            int x, symbol, count;
            string RStr;

            // Negative codes are reported as the text "ERROR" instead of being unpacked.
            if (InCode < 0)
                RStr = "ERROR";
            else
            {
                RStr = SymbolStr(FrgCodeSymb[(InCode & 15) - 1]);
                // The unsigned shift fills with zeros from the left, so the remaining groups are
                // consumed from the low end.
                InCode = (int)((uint)InCode >> 4);
                for (x = 1; x <= 4; x++)
                {
                    // Groups stop adding text as soon as no set bits remain. A code with fewer
                    // than four groups therefore yields a shorter string, and the count digit is
                    // always written before its symbol.
                    if (InCode != 0)
                    {
                        count = (InCode & 3);
                        InCode = (int)((uint)InCode >> 2);
                        symbol = (InCode & 15);
                        InCode = (int)((uint)InCode >> 4);
                        RStr = RStr + System.Char.ConvertFromUtf32(SubscriptDigits[count]) + SymbolStr(FrgCodeSymb[symbol - 1]);
                    };
                }
            }
            return RStr;

        }

        /// <summary>
        /// Resets every field to zero, including all three coordinates and the first ten ConnTo and
        /// TypConn slots. The exception is AtDispAtb, which is set to int.MinValue. The caller's
        /// record must already have arrays with at least three Coords and ten connection entries.
        /// </summary>
        public static void ClearCTElem(ref CTElem AtomRec)
        {
            AtomRec.AtNum = 0;
            AtomRec.AtFlag = 0;
            AtomRec.AtWeight = 0;
            AtomRec.Attrib = 0;
            AtomRec.Charge = 0;
            AtomRec.Coords[0] = 0;
            AtomRec.Coords[1] = 0;
            AtomRec.Coords[2] = 0;
            for (int i1 = 1; i1 < 11; i1++)
            {
                AtomRec.ConnTo[i1 - 1] = 0;
                AtomRec.TypConn[i1 - 1] = 0;
            }
            AtomRec.AtDispAtb = int.MinValue;
        }

        // Check whether a given ring (in any atom order) is contained in a ring list
        public static bool RingInRingList(RingType Ring, RingListType RingList) 
        {
            int i1, i2, i;
            bool[] RingPresent = new bool[63];
            bool result;
            RingList.CopyArrays();
            Ring.CopyArrays(); 
            result = false;
            if (RingList.NrOfRings > 0)
            {
                i = 1;
                do
                {
                    // The membership flags are cleared again for each list ring, so atoms marked
                    // for an earlier ring cannot produce a match.
                    for (i1 = 1; i1 < 64; i1++)
                        RingPresent[i1 - 1] = false;
                    for (i1 = 1; i1 <= RingList.RList[i - 1].RingSize; i1++)
                        RingPresent[RingList.RList[i - 1].AtList[i1 - 1] - 1] = true; 
                    result = true;
                    for (i2 = 1; i2 <= Ring.RingSize; i2++)
                        result = RingPresent[Ring.AtList[i2 - 1] - 1] & result;
                    i++;
                } while (!((i > RingList.NrOfRings) | result));
            }
            return result;
        }

        /* Private routines */
        internal static bool IsDistinctPosition([System.Runtime.InteropServices.In] ref byte[] ByteArray, int Ism)
        {
            int x, y;
            bool result = true;
            for (x = (Ism - 1), y = 1; y <= x; y++)
            {
                if (ByteArray[y - 1] == ByteArray[Ism - 1])
                    result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Advances the first iSm positions to the next ordered selection of distinct values from 1
        /// to iLg, raising the last position first. For example, with iLg 3 and [1,3], position 2
        /// goes past 3, so it resets to 1. Position 1 then steps to 2, and position 2 climbs to the
        /// first value not already used, giving [2,1].
        /// </summary>
        internal static void NextCombination(ref byte[] ByteArray, int iSm, int iLg)
        {
            if (iSm > 0)
            {
                do
                {
                    // The loop keeps incrementing until the value differs from all earlier
                    // positions, which can skip several values in one call.
                    ++ByteArray[iSm - 1];
                } while (!(IsDistinctPosition(ref ByteArray, iSm)));
                // When the position runs past iLg, it restarts at 1 and the recursion carries the
                // change into the position before it. The loop that follows then re-skips any
                // value that the new prefix now uses. When iSm reaches 0 the recursion stops, so
                // overflowing the first position just wraps it back to 1.
                if (ByteArray[iSm - 1] > iLg)
                {
                    ByteArray[iSm - 1] = 1;
                    NextCombination(ref ByteArray, iSm - 1, iLg);
                    while (!(IsDistinctPosition(ref ByteArray, iSm)))
                        ++ByteArray[iSm - 1];
                } 
            }
        }

        /// <summary>
        /// Has an empty body. It is called last by the static constructor.
        /// </summary>
        public static void EmptyInitializer() {}
    }
}
