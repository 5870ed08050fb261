/*
 * Declares byte-sized enumerations for two sets of significance levels and for three t-test
 * variants.
 */
using System;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.SysUtils;
using Borland.Delphi.Classes;
using GARLETOR_globvars;
using GARLETOR_base;
using Borland.Vcl.Types2;
using GARLETOR_output;
using GARLETOR_ColorMaps;

namespace TorvaTia
{
    [TUnitName("TorvaTia")]
    public enum TSignifLevel : Byte
    {
        /// <summary>
        /// Members number from 0 in declaration order, so Dot20 is 0 and Dot01 is 4.
        /// </summary>
        Dot20,
        Dot15,
        Dot10,
        Dot05,
        Dot01,
    }
    [TUnitName("TorvaTia")]
    public enum TSignifLevelEx : Byte
    {
        /// <summary>
        /// This set numbers separately: Dot05 above is 3 while Dot050 here is 5, so casting between
        /// the two by number does not match like-named levels.
        /// </summary>
        Dot001,
        Dot002,
        Dot005,
        Dot010,
        Dot020,
        Dot050,
        Dot100,
        Dot200,
        Dot500,
    }
    [TUnitName("TorvaTia")]
    public enum TtTestVersion : Byte
    {
        ttPaired,
        ttHomoScedastic,
        ttHeteroScedastic,
    }
}
