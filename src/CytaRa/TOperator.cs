/*
 * Declares TOperator, a byte-sized enumeration whose members name numbers, arithmetic, comparison
 * and logical operators, parentheses, signs, constants and functions.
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
using GARLETOR_misc;
using TorvaTia;
using RalleFen;
using QuameRa;

namespace CytaRa
{
    /// <summary>
    /// Values are implicit and assigned in declaration order from 0, so inserting or reordering
    /// members changes the numeric value stored for every later member.
    /// </summary>
    [TUnitName("CytaRa")]
    public enum TOperator : Byte
    {
        /// <summary>
        /// opNone comes first, so it has value 0 and is the default of an uninitialised TOperator
        /// field.
        /// </summary>
        opNone,
        opNumber,
        opAdd,
        opSubtract,
        opMultiply,
        opDivide,
        opMod,
        opPower,
        opGT,
        opGE,
        opLT,
        opLE,
        opEQ,
        opNE,
        opOpenParanth,
        opClosedParanth,
        opMinusSign,
        opPlusSign,
        opSine,
        opCosine,
        opTangens,
        opArcSin,
        opArcCos,
        opArcTan,
        opAbs,
        opSign,
        opSqrt,
        opSqr,
        opRound,
        opNDInt,
        opNDQuant,
        opNDDens,
        opPi,
        opTrue,
        opFalse,
        opExp,
        opLn,
        opLg,
        opGauss,
        opRand,
        opFrac,
        opInt,
        opAnd,
        opNot,
        opOr,
        opXor
    }

}
