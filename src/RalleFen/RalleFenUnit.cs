/*
 * Declares two byte-sized enumerations, one for signal extension modes and one for wavelet
 * families.
 */
using System;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.SysUtils;
using Borland.Delphi.Classes;
using GARLETOR_base;
using Borland.Vcl.Types2;
using GARLETOR_hyperslabs;
using QuameRa;
using CytaRa;
using GARLETOR_ScalingMethods;

namespace RalleFen
{
    [TUnitName("RalleFen")]
    public enum TWLSigExtMode : Byte
    {
        wseWrap,
        wseZeroPad,
        wseSymmetric
    }
    [TUnitName("RalleFen")]
    public enum TWaveletFamily : Byte
    {
        /// <summary>
        /// As the only member it has value 0, which is also the default.
        /// </summary>
        wlfDaubechies
    }
}
