/*
 * Declares two byte-sized enums and a struct that holds one string field; no logic is defined
 * here.
 */
using _TypedFile = System.IO.FileStream;
using Borland.Vcl;
using Borland.Delphi;
using System.Text; using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
namespace EvraNix
{
	[Borland.Delphi.TUnitName("EvraNix")]
	public enum TQuotedStrState : byte
	{
		vsStart,
		vs1stQuote,
		vsQuote,
		vsNormal,
		vsEnd
	} //TQuotedStrState
	
	[StructLayout(LayoutKind.Auto)]
	internal struct InputStringHolder
	{
		public string Instring;
	} //InputStringHolder
	
	[Borland.Delphi.TUnitName("EvraNix")]
	public enum TGrepTokenAct : byte
	{
		taNormal, taAnyByte, taEol, taBol, taSet, taMult0, taMult1, taOpti
	} //TGrepTokenAct
} //EvraNix
