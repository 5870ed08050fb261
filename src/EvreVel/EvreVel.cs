/*
 * Declares data types only, with no behavior: two internal structs of plain fields and three
 * public byte-backed enums, each enum tagged with TUnitNameAttribute("EvreVel"). The structs use
 * LayoutKind.Auto, so the runtime may reorder their fields and they cannot be marshaled to
 * unmanaged code.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using GARLETOR_cSys;
using GARLETOR_cMath;
using GarveVan;
using sdlchempack_rt.Design;
using SeldaNo;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using BelsaRel;




namespace EvreVel
{
    [StructLayout(LayoutKind.Auto)]
    internal struct SearchResult
    {
        public ShortString reslt;
        public int MaxPleng;
        public ushort FirstAtom;
        public RingType Ring;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ComparisonContext
    {
        public bool CompareBonds;
        public byte[] AtomUsedSmall;
        public AtListType ResultSmall;
        public AtListType ResultLarge;
        public int Level;
        public byte[] AtomUsedLarge;
    }

    #region Unit-relevant constants

    [TUnitNameAttribute("EvreVel")]
    public enum SSSMode : byte 
    {
    smSkeleton,
    smAtoms,
    smBonds,
    smAtomAndBonds
    }

    /// <summary>
    /// Values follow declaration order, so NSglBnd is 0 and NNH2 is 28; inserting a member
    /// renumbers every member after it.
    /// </summary>
    [TUnitNameAttribute("EvreVel")]
    public enum FrgType : byte 
    {
    NSglBnd,
    NCCSgl,
    NDblBnd,
    NCCDbl,
    NTrplBnd,
    NCCTrpl,
    NAroBnd,
    NBranch,
    XCnt,
    COOH,
    COO,
    NO2,
    AnyCO,
    AroCl,
    AroBr,
    AnyOH,
    PhOH,
    NH2,
    NHR,
    NR2,
    NCON,
    CN,
    CONR2,
    CHO,
    COX,
    AnySO,
    OCH3,
    NO,
    NNH2
    }

    [TUnitNameAttribute("EvreVel")]
    public enum CoordUnitType : byte
    {
    cuUnknown,
    cuPixel,
    cuNanoM,
    cuPicoM,
    cuAngstrom
    }

   

    #endregion
}
