/*
 * Declares two internal single-field structs, one holding a bool and one a string, and a public
 * byte-backed enum tagged with TUnitNameAttribute("FenraVex") whose members take the values 0, 1
 * and 2.
 */
using System.Runtime.InteropServices;
using EvreVel;
using GARLETOR_cMisc;
using GARLETOR_systables;
using sdlbasepack_rt.Design;

using GARLETOR_numform;
using GARLETOR_cSys;
using GARLETOR_cDialogs;
using GARLETOR_CData;
using SeldaNo;
using BelsaRel;
using Borland.Vcl.Units;
using sdlchempack_rt.Design;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace FenraVex
{
    [StructLayout(LayoutKind.Auto)]
    internal struct PlausibilityCheck
    {
        public bool CheckPlausibility;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct InputText
    {
        public string Instring;
    }

    [TUnitNameAttribute("FenraVex")]
    public enum TIsotVisib : byte
    {
    ivNone,
    ivSpecial,
    ivAlways
    }
}
