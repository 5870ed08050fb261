/*
 * Holds a length and three 20-byte arrays; a default value leaves the arrays null, so
 * __Initialize__ must run before CloneArrays or element access.
 */
namespace FenraVex
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
    [Borland.Delphi.TUnitNameAttribute(@"FenraVex")]
    public struct TFormulaRec
    {
        public int FLeng;
        public byte[] AtNum; // 20
        public byte[] AtomWeights; // 20
        public byte[] AtCnt; // 20
        public void __Initialize__()
        {
            AtNum = new byte[20];
            AtomWeights = new byte[20];
            AtCnt = new byte[20];
        }
        public void CloneArrays()
        {
            // Assigning the struct copies only array references, so re-cloning here stops the copy
            // sharing bytes with its source.
            AtNum = (byte[])AtNum.Clone();
            AtomWeights = (byte[])AtomWeights.Clone();
            AtCnt = (byte[])AtCnt.Clone();
        }
    // static constructor 
        static TFormulaRec()
        {
            // Ensures the FenraVex unit type's static constructor has run before this struct is
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FenraVex.Units.FenraVex).TypeHandle);
        }
    }
}
