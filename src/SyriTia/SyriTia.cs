/*
 * Declares callback delegates, scan-state records and a text file type enum; no logic is defined
 * here. Several delegates take a ref parameter (OverwriteReply, FileDoesExist, UserAction,
 * SelectedFileName), so a handler writes its answer back into the caller's variable.
 */
using _TypedFile = System.IO.FileStream;
using Borland.Vcl;
using Borland.Delphi;
using System.Runtime.InteropServices;
namespace SyriTia
{
	[Borland.Delphi.TUnitName("SyriTia")]
	public delegate void TFileCopyFeedBack(int BytesCopied, int SizeOfFile);
	
	[Borland.Delphi.TUnitName("SyriTia")]
	public delegate void TTreeCopyFeedBack(int BytesCopied, int SizeOfCurrentFile
		, string NameOfCurrentFile, int NrOfFilesCopiedSoFar);
	
	[Borland.Delphi.TUnitName("SyriTia")]
	public delegate void TNumericFeedback(object Sender, double num);
	
	[Borland.Delphi.TUnitName("SyriTia")]
	public delegate void TScanFilesFeedback(string CurrentDir, int Count);
	
	[StructLayout(LayoutKind.Auto)]
	internal struct ScanState
	{
		public TScanFilesFeedback Feedback;
		public int FCnt;
		public int DosErr;
		public bool SubDirs;
	} //ScanState
	
	[StructLayout(LayoutKind.Auto)]
	internal struct ScanStateWithList
	{
		public TScanFilesFeedback Feedback;
		public int FCnt;
		public int DosErr;
		public TStringList StringList;
		public bool SubDirs;
	} //ScanStateWithList
	
	[Borland.Delphi.TUnitName("SyriTia")]
	public delegate void TOnOverwriteEvent(object Sender, string FileName, 
		ref TModalResult OverwriteReply);
	
	[Borland.Delphi.TUnitName("SyriTia")]
	public delegate void TOnFileCheckEvent(object Sender, string FileName, 
		ref bool FileDoesExist);
	
	[Borland.Delphi.TUnitName("SyriTia")]
	public delegate void TOnFileSelectEvent(object Sender, string Parameters
		, ref TModalResult UserAction, ref string SelectedFileName);
	
	[Borland.Delphi.TUnitName("SyriTia")]
	public enum TTextfileType : byte
	{
		tftUnicode_le, //UCS2-le BOM must be FF FE
		tftUnicode_be, //UCS2-be BOM must be FE FF
		tftUnicode4_le, //UCS4-le BOM must be FF FE 00 00
		tftUnicode4_be, //UCS4-be BOM must be 00 00 FE FF
		/// <summary>
		/// Unlike the members above, tftRTF, tftUTF8 and tftUnknown list no byte-order mark.
		/// </summary>
		tftRTF,
		tftUTF8,
		/// <summary>
		/// This is the last member, with value 6; the enum's values run from 0 to 6 in declaration
		/// order.
		/// </summary>
		tftUnknown
	}
	
	[Borland.Delphi.TUnitName("SyriTia")]
	public delegate void TStringFeedback(object Sender, string msg);
} //SyriTia
