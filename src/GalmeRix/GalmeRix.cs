/*
 * Declares byte-sized enums, small record structs and a callback delegate; none of them carry
 * logic, so their meaning comes from the code that uses them.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;
namespace GalmeRix
{
	[Borland.Delphi.TUnitName("GalmeRix")]
	public enum TDecodeSt : byte
	{
		rlData,
		rlLeadin,
		rlCnt
	} //TDecodeSt
	
	[Borland.Delphi.TUnitName("GalmeRix")]
	public enum TLogicOp : byte
	{
		loAND,
		loOR,
		loXOR,
		loANDNot,
		loORNot,
		loXORNot
	} //TLogicOp
	
	[StructLayout(LayoutKind.Auto)]
	internal struct IndexRecord
	{
		public int Index;
		public ushort offset;
		public ShortString Text;
		public int Column;
		public int Row;
	} //IndexRecord
	
	[StructLayout(LayoutKind.Auto)]
	internal struct RangeCounter
	{
		public int MaxVal;
		public int Level;
	} //RangeCounter
	
	[StructLayout(LayoutKind.Auto)]
	internal struct LevelHolder
	{
		public int Level;
	} //LevelHolder
	
	[Borland.Delphi.TUnitName("GalmeRix")]
	public enum TCRC16Mode : byte
	{
		crcZModem,
		crcCCITT
	} //TCRC16Mode
	
	[Borland.Delphi.TUnitName("GalmeRix")]
	public delegate void TBeforeSortExchgEvent(object Sender, string InString
		, ref string OutString);
} //GalmeRix
