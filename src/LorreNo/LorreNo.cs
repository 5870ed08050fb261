using System;
using _TypedFile = System.IO.FileStream;
using _Text = System.IO.TextReader;
using Borland.Vcl;
using Borland.Delphi;
using System.Runtime.InteropServices;
namespace LorreNo
{
	[Borland.Delphi.TUnitName("LorreNo")]
	public delegate void TSRUnknownModifierEvent(string Command, ref string Substring);
	
	[StructLayout(LayoutKind.Auto)]
	internal struct StreamAttributeHolder
	{
		public System.String Attributes;
	} //StreamAttributeHolder
	/// <summary>
	/// Mirrors AssignTokenKind in BelsaRel; keep the two member orders matching if values are
	/// exchanged.
	/// </summary>
	internal enum StreamAssignTokenKind : byte
	{
		asID,
		asAsgn,
		asVal,
		asValNoQ,
		asEnd,
		asError
	}
	
	[StructLayout(LayoutKind.Auto)]
	internal struct TagListHolder
	{
		public String[] TagList;
	} //TagListHolder
	
	[StructLayout(LayoutKind.Auto)]
	internal struct TagListBuffer
	{
		public String[] TagList;
	} //TagListBuffer
} //LorreNo
