using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;

namespace NorsaRen
{
	[TUnitName("NorsaRen")]
	public delegate void TCheckStateChangeEvent(object Sender, bool State, int Col, int Row);

	[TUnitName("NorsaRen")]
	public delegate void TRequestEditFormatEvent(object Sender, int Col, int Row, ref string Format);

	[TUnitName("NorsaRen")]
	public delegate void TRenderCellEvent(object Sender, int Col, int Row, ref TColor PenColor, ref TColor BrushColor, ref TColor TextColor, ref TFontStyles Style, ref string Text);

	[TUnitName("NorsaRen")]
	public delegate void TBeforeHTMLExportEvent(object Sender, ref string Text, int Col, int Row);

	/// <summary>
	/// The data of a report list: the cells (Strings) and, per column (1-based), its name,
	/// edit format and checkmark flag, plus the sort state, comment and data ID.
	/// </summary>
	[TUnitName("NorsaRen")]
	public class TRLData
	{
		public GalmeRix.TStringArray Strings;
		internal int FNrOfCols;
		internal int FNrOfRows;
		internal bool[] FColChecked = new bool[0];
		internal TNameStrType[] FColName = new TNameStrType[0];
		internal TColFmtString[] FColumnFormat = new TColFmtString[0];
		internal string FCommonHeader = "";
		internal string FComment = "";
		internal string FDataID = "";
		internal int FSortColumn = -1;
		internal int FSortColumnSec = -1;
		internal bool FSortOrder;
		internal bool FSortToggle;
		internal int FFeedbkNumCells = 1;
		internal int FFeedbkStep = 1;
		internal BelsaRel.TOnPercentDoneEvent FOnPercentDone;
		internal TBeforeHTMLExportEvent FOnBefHTMLExport;

		public TRLData(System.ComponentModel.Component AOwner)
		{
			Strings = new GalmeRix.TStringArray(AOwner);
		}

		public int NrOfColumns { get { return FNrOfCols; } }
		public int NrOfRows { get { return FNrOfRows; } }

		public void Free()
		{
			Strings.Free();
		}

		public void set_OnPercentDone(BelsaRel.TOnPercentDoneEvent Value) { FOnPercentDone = Value; }

		public void set_OnBeforeHTMLExport(TBeforeHTMLExportEvent Value) { FOnBefHTMLExport = Value; }

		/// <summary>New columns get an empty name and format and no checkmarks.</summary>
		public void SetNrCols(int NrCols)
		{
			NrCols = Math.Max(0, NrCols);
			Array.Resize(ref FColChecked, NrCols);
			Array.Resize(ref FColName, NrCols);
			Array.Resize(ref FColumnFormat, NrCols);
			for (int i = FNrOfCols; i < NrCols; i++)
			{
				FColName[i].Data = new byte[50 + 1];
				FColumnFormat[i].Data = new byte[80 + 1];
			}
			FNrOfCols = NrCols;
			Strings.Resize(FNrOfCols, FNrOfRows);
		}

		public void SetNrRows(int NrRows)
		{
			FNrOfRows = Math.Max(0, NrRows);
			Strings.Resize(FNrOfCols, FNrOfRows);
		}

		/// <summary>Empties the cells, names, formats and checkmark flags and drops the sort; the size stays.</summary>
		public void Clear()
		{
			for (int i = 0; i < FNrOfCols; i++)
			{
				FColName[i].Data = new byte[50 + 1];
				FColumnFormat[i].Data = new byte[80 + 1];
				FColChecked[i] = false;
			}
			FSortColumn = -1;
			FSortColumnSec = -1;
			Strings.Clear();
		}

		/// <summary>Sets every data cell to s.</summary>
		public void Fill(ShortString s)
		{
			for (int r = 1; r <= FNrOfRows; r++)
				for (int c = 1; c <= FNrOfCols; c++)
					Strings.set_Elem(c, r, s);
		}

		public void Assign(TRLData Source)
		{
			FNrOfCols = Source.FNrOfCols;
			FNrOfRows = Source.FNrOfRows;
			FColChecked = (bool[]) Source.FColChecked.Clone();
			FColName = Source.FColName.Select(n => new TNameStrType((byte[]) n.Data.Clone())).ToArray();
			FColumnFormat = Source.FColumnFormat.Select(f => new TColFmtString((byte[]) f.Data.Clone())).ToArray();
			FCommonHeader = Source.FCommonHeader;
			FComment = Source.FComment;
			FDataID = Source.FDataID;
			FSortColumn = Source.FSortColumn;
			FSortColumnSec = Source.FSortColumnSec;
			FSortOrder = Source.FSortOrder;
			FSortToggle = Source.FSortToggle;
			FFeedbkNumCells = Source.FFeedbkNumCells;
			FFeedbkStep = Source.FFeedbkStep;
			Strings.Assign(Source.Strings);
		}

		public ShortString GetElem(int ACol, int ARow) { return Strings.get_Elem(ACol, ARow); }

		public void SetElem(int ACol, int ARow, ShortString Value) { Strings.set_Elem(ACol, ARow, Value); }

		public TNameStrType GetColName(int ColNr) { return FColName[ColNr - 1]; }

		public void SetColName(int ColNr, TNameStrType Name) { FColName[ColNr - 1] = Name; }

		public TColFmtString GetColumnFormat(int ColNr) { return FColumnFormat[ColNr - 1]; }

		public bool GetCheckedCol(int ColNr) { return ColNr >= 1 && ColNr <= FNrOfCols && FColChecked[ColNr - 1]; }

		public void SetCheckedCol(int ColNr, bool Value)
		{
			if (ColNr >= 1 && ColNr <= FNrOfCols)
				FColChecked[ColNr - 1] = Value;
		}

		string Cell(int ACol, int ARow) { return Borland.Delphi.Units.System.ShortStringToString(Strings.get_Elem(ACol, ARow).Data); }

		bool Checked(int ACol, int ARow)
		{
			string s = Cell(ACol, ARow);
			return GetCheckedCol(ACol) && s.Length > 0 && s[0] != ' ';
		}

		public int CountCheckedElemsInCol(int Column)
		{
			return Enumerable.Range(1, FNrOfRows).Count(r => Checked(Column, r));
		}

		public int CountCheckedElemsInRow(int Row)
		{
			return Enumerable.Range(1, FNrOfCols).Count(c => Checked(c, Row));
		}

		/// <summary>The first column whose name is Head, or contains it with PartialMatch (case ignored); 0 if none.</summary>
		public int ColumnIndex(string Head, bool PartialMatch)
		{
			for (int c = 1; c <= FNrOfCols; c++)
			{
				string n = GetColName(c).ToString();
				if (PartialMatch ? n.IndexOf(Head, StringComparison.OrdinalIgnoreCase) >= 0 : string.Equals(n, Head, StringComparison.OrdinalIgnoreCase))
					return c;
			}
			return 0;
		}

		/// <summary>
		/// The value an empty cell takes from its column format "[type][width]rest": rest, with
		/// "rix" giving the row number and "$pwd$n" a new password of n characters, as the row
		/// editor shows them; for a combo type the first item of rest.
		/// </summary>
		public string GetCellDefaultValue(int ACol, int ARow)
		{
			string s = GetColumnFormat(ACol).ToString(), type = "s";
			for (int k = 0; k < 2 && s.StartsWith("["); k++)
			{
				int e = s.IndexOf(']');
				if (e < 0)
					break;
				if (k == 0)
					type = s.Substring(1, e - 1).TrimStart('#') + "s"; // an empty type is "s"
				s = s.Substring(e + 1);
			}
			int p = 4, n = Units.NorsaRen.ScanDecimal(s, ref p);
			if ("ihfe".IndexOf(type[0]) >= 0 && s.IndexOf("rix", StringComparison.OrdinalIgnoreCase) >= 0)
				return type[0] == 'i' ? Units.NorsaRen.Decimal(ARow, (byte) n) : type[0] == 'h' ? Units.NorsaRen.Hex(ARow, (byte) n) : EvraNix.Units.EvraNix.strff(ARow, 1, n);
			if (type[0] == 's' && s.IndexOf("$pwd$", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				p = 6;
				return SyriTia.Units.SyriTia.InventPassword(Units.NorsaRen.ScanDecimal(s, ref p));
			}
			return "cl".IndexOf(type[0]) >= 0 ? s.Split('|')[0] : s;
		}

		IEnumerable<int> Range(int Lo, int Hi) { return Enumerable.Range(Lo, Math.Max(0, Hi - Lo + 1)); }

		/// <summary>
		/// Puts the cells of columns LeftCol..RightCol and rows TopRow..BottomRow, with the
		/// column names first if AddHeader, on the clipboard, one line per row: separated by tabs,
		/// or else padded with blanks into aligned columns.
		/// </summary>
		public void CopyToClipBoard(int LeftCol, int TopRow, int RightCol, int BottomRow, bool AddHeader, bool UseTabs)
		{
			if (UseTabs)
			{
				CopyToClipBoard(LeftCol, TopRow, RightCol, BottomRow, AddHeader, "\t");
				return;
			}
			var lines = Lines(LeftCol, TopRow, RightCol, BottomRow, AddHeader);
			var widths = Range(0, RightCol - LeftCol).Select(i => lines.Max(l => l[i].Length)).ToArray();
			SetClipboard(lines.Select(l => string.Concat(l.Select((t, i) => t.PadRight(widths[i] + 1))).TrimEnd()));
		}

		public void CopyToClipBoard(int LeftCol, int TopRow, int RightCol, int BottomRow, bool AddHeader, string Separator)
		{
			SetClipboard(Lines(LeftCol, TopRow, RightCol, BottomRow, AddHeader).Select(l => string.Join(Separator, l)));
		}

		List<string[]> Lines(int LeftCol, int TopRow, int RightCol, int BottomRow, bool AddHeader)
		{
			var cols = Range(LeftCol, RightCol).ToArray();
			var lines = Range(TopRow, BottomRow).Select(r => cols.Select(c => Cell(c, r)).ToArray()).ToList();
			if (AddHeader)
				lines.Insert(0, cols.Select(c => GetColName(c).ToString()).ToArray());
			return lines;
		}

		static void SetClipboard(IEnumerable<string> Lines)
		{
			Borland.Vcl.Units.Clipbrd.Clipboard().AsText = string.Join("\r\n", Lines) + "\r\n";
		}

		/// <summary>
		/// Writes the cells of rows LoR..HiR as an HTML table to file FName: the columns listed in
		/// ColumnSelection, or LoC..HiC when it is null, with the column names as a first row if
		/// IncludeHeader. Empty class names are left out. Each text passes BeforeHTMLExport
		/// (row 0 for the header) before it is escaped; progress goes to OnPercentDone.
		/// </summary>
		public void ExportHTMLTable(string FName, int LoC, int LoR, int HiC, int HiR, int[] ColumnSelection, int Border, int CellSpacing, int CellPadding, bool IncludeHeader, string HeadClass, string CellClass, string TableClass)
		{
			int[] cols = ColumnSelection ?? Range(LoC, HiC).ToArray();
			var html = new StringBuilder();
			html.AppendFormat("<table border=\"{0}\" cellspacing=\"{1}\" cellpadding=\"{2}\"{3}>\r\n", Border, CellSpacing, CellPadding, Class(TableClass));
			if (IncludeHeader)
				html.Append(HtmlRow("th", HeadClass, cols, 0, c => GetColName(c).ToString()));
			foreach (int r in Range(LoR, HiR))
			{
				html.Append(HtmlRow("td", CellClass, cols, r, c => Cell(c, r)));
				if (FOnPercentDone != null && ((r - LoR + 1) % FFeedbkStep == 0 || r == HiR))
					FOnPercentDone(this, (r - LoR + 1) * 100 / (HiR - LoR + 1));
			}
			File.WriteAllText(FName, html.Append("</table>\r\n").ToString());
		}

		static string Class(string Name) { return string.IsNullOrEmpty(Name) ? "" : " class=\"" + Name + "\""; }

		string HtmlRow(string Tag, string CssClass, int[] Cols, int Row, Func<int, string> Text)
		{
			var line = new StringBuilder("<tr>");
			foreach (int c in Cols)
			{
				string t = Text(c);
				if (FOnBefHTMLExport != null)
					FOnBefHTMLExport(this, ref t, c, Row);
				t = System.Net.WebUtility.HtmlEncode(t);
				line.AppendFormat("<{0}{1}>{2}</{0}>", Tag, Class(CssClass), t.Length > 0 ? t : "&nbsp;");
			}
			return line.Append("</tr>\r\n").ToString();
		}
	}
}
