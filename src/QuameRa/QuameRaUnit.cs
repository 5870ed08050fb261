/*
 * Declares shared types: an internal struct grouping permutation, row-scaling, bias and matrix
 * arrays, a distance-mode enumeration, an enumeration of XML tags for matrix data, and a callback
 * delegate for a distance between two rows.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.SysUtils;
using Borland.Delphi.Classes;
using GARLETOR_globvars;
using GARLETOR_base;
using Borland.Vcl.Types2;
using GARLETOR_output;
using GARLETOR_ColorMaps;
using GARLETOR_misc;
using TorvaTia;

namespace QuameRa
{
    /// <summary>
    /// The arrays start as null in a default instance and must be allocated before use.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct PermutedMatrixState
    {
        public int[] PermIX;
        public double[] RowScal;
        public double[] Bias;
        public double[][] DummyMat;
    }
    [TUnitName("QuameRa")]
    public enum TDistMode : Byte
    {
        dmJaccard,
        dmManhattan,
        dmEuclid,
        dmEuclidSqr,
        dmDice,
        dmUserDef
    }
    [TUnitName("QuameRa")]
    public enum TMatXmlTag : Byte
    {
        /// <summary>
        /// xmlInvalid is last and so has the highest value, 6.
        /// </summary>
        xmlMatNumCols = 0,
        xmlMatNumRows,
        xmlMatNumPlanes,
        xmlMatCell,
        xmlMatBegin,
        xmlMatEnd,
        xmlInvalid
    }
    /// <summary>
    /// Distance is passed by ref so a handler can overwrite the value the caller provided.
    /// </summary>
    [TUnitName("QuameRa")]
    public delegate void TOnCalcDistanceEvent(System.Object Sender, Int32 Row1, Int32 Row2, ref Double Distance);
}
