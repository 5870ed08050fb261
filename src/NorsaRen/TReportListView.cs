/*
 * Shows a table held in FRLData as a self-drawn grid. It keeps the grid's rows and columns in step
 * with the data, paints every cell in DrawCell and adds overlays in Paint, and turns mouse and key
 * input into row marks, checkmark toggles, header sorting and cell edits. Grid columns are
 * 0-based, while data columns and rows are 1-based, and data rows start below the zero to two
 * header rows counted by CountHeadRows. A row or column mark is bit 128 of its attribute byte, and
 * a checkmark cell's state is its first character. Most setters store a value, repaint and raise
 * OnChange, OnChangeSetup or OnSelectedChange, and FSuppressPaint lets batch updates defer
 * painting.
 */
namespace NorsaRen {
	using System;
	
	using System.Collections.Generic;
	
	using System.Linq;
	
	
	using System.Reflection;
	
	
	using Borland.Vcl;
	
	[Borland.Delphi.TUnitNameAttribute("NorsaRen")]
	public partial class TReportListView : Borland.Vcl.TCustomDrawGrid {
		
		/// <summary>
		/// When true, KeyPress turns Enter or a zero character into a synthetic down-arrow KeyDown,
		/// so confirming a cell moves to the next row and updates the row mark.
		/// </summary>
		internal bool FAutoAdvance;
		
		/// <summary>
		/// Last mouse position recorded by MouseMove. DblClick receives no coordinates, so it reads
		/// the point from these two fields.
		/// </summary>
		internal int FLastMousePosX;
		
		internal int FLastMousePosY;
		
		/// <summary>
		/// Raised by Changed(). The content and layout setters use it: header text, column names,
		/// alignment, checkmark columns, password columns and the header visibility switches.
		/// </summary>
		internal Borland.Vcl.TNotifyEvent FOnChange;
		
		/// <summary>
		/// Raised by ChangedSetup(). Colour, size, pattern and row-count setters use it, as do
		/// SetColWidths, ExpandColWidth and RemoveRow.
		/// </summary>
		internal Borland.Vcl.TNotifyEvent FOnChangeSetup;
		
		/// <summary>
		/// Raised by ChangedSelection() whenever row or column marks may have changed, whether by
		/// mouse, keys, the select/deselect helpers or SetRowSelectMode.
		/// </summary>
		internal Borland.Vcl.TNotifyEvent FOnSelectedChange;
		
		/// <summary>
		/// One byte per column, indexed by grid column (data column - 1), holding a TAlignment
		/// value. DrawCell reads it for both data cells and column headers. SetNrCols, the
		/// constructor and Assign resize it to the column count.
		/// </summary>
		internal byte[] FColAlignment;
		
		/// <summary>
		/// Alignment of the common header text only. Column headers follow FColAlignment instead.
		/// </summary>
		internal Borland.Vcl.TAlignment FHeaderAlignment;
		
		/// <summary>
		/// Text that Paint centres in the area below the header rows while there are no data rows.
		/// An empty string draws nothing but the background.
		/// </summary>
		internal string FEmptyMsg;
		
		/// <summary>
		/// Per-column flag, indexed by grid column. SelectCell and MouseDown switch the grid's
		/// goEditing option from it on every selection or click.
		/// </summary>
		internal bool[] FColumnEditable;
		
		/// <summary>
		/// Per-column flag, indexed by grid column. DrawCell replaces the text of such cells with
		/// six asterisks, whatever their length.
		/// </summary>
		internal bool[] FColumnIsPwd;
		
		/// <summary>
		/// Shows the common header as grid row 0. Together with FColHdVis it sets the count that
		/// CountHeadRows returns.
		/// </summary>
		internal bool FComHdVis;
		
		internal Borland.Vcl.TColor FComHdColor;
		
		internal Borland.Vcl.TColor FComHdTxtColor;
		
		/// <summary>
		/// Shows the column-name row. It is grid row 1 while the common header is shown and grid
		/// row 0 otherwise, which DrawCell, DblClick and MouseDown all check.
		/// </summary>
		internal bool FColHdVis;
		
		internal Borland.Vcl.TColor FColHdColor;
		
		internal Borland.Vcl.TColor FColHdTxtColor;
		
		internal Borland.Vcl.TColor FColorEmptyMsg;
		
		/// <summary>
		/// Mirrors Enabled. While false, DrawCell skips mark and highlight colours, paints text in
		/// clInactiveCaption and greys the checkbox pens.
		/// </summary>
		internal bool FEnabled;
		
		/// <summary>
		/// Data row (1-based) where the last click without Shift landed in row-select mode 2. A
		/// Shift-click marks every row from here to the clicked row.
		/// </summary>
		internal int FSelectAnchor;
		
		/// <summary>
		/// Row marking mode, clamped to 0..2 by SetRowSelectMode. With 1, a click marks just the
		/// clicked row. With 2, rows are multi-selected with Shift and Ctrl. With 0, MouseDown
		/// marks nothing, but arrow keys still do through KeyDown.
		/// </summary>
		internal int FRowSelectMode;
		
		/// <summary>
		/// In mode 2, when true a plain click marks only the clicked row and Ctrl-click toggles a
		/// row. When false, every click toggles the clicked row and keeps the others.
		/// </summary>
		internal bool FCtrlForMultiSel;
		
		/// <summary>
		/// Lets a click on a column header, away from its borders, sort the data by that column.
		/// </summary>
		internal bool FSortEnabled;
		
		/// <summary>
		/// Handler that CheckStateHasChanged calls after a mouse click has flipped a checkmark.
		/// </summary>
		internal TCheckStateChangeEvent FOnChkStChange;
		
		/// <summary>
		/// Lets a handler replace the column format string used to build each input in
		/// EditRowEntriesIntern, per column and row.
		/// </summary>
		internal TRequestEditFormatEvent FOnRequestEdFmt;
		
		/// <summary>
		/// Called from GetEditText with the grid column and data row. It may change the text the
		/// in-place editor starts with.
		/// </summary>
		internal Borland.Vcl.TGetEditEvent FOnGetEditText;
		
		/// <summary>
		/// Called at the end of SetEditText, after the value is stored, with the grid column and
		/// data row.
		/// </summary>
		internal Borland.Vcl.TSetEditEvent FOnSetEditText;
		
		/// <summary>
		/// Background and text colours for marked cells. DrawCell uses the Both pair when the row
		/// and column are both marked, then the column pair, then the row pair.
		/// </summary>
		internal Borland.Vcl.TColor FSelRowColor;
		
		internal Borland.Vcl.TColor FSelRowTextColor;
		
		internal Borland.Vcl.TColor FSelColColor;
		
		internal Borland.Vcl.TColor FSelColTextColor;
		
		internal Borland.Vcl.TColor FSelBothColor;
		
		internal Borland.Vcl.TColor FSelBothTextColor;
		
		/// <summary>
		/// When true, checkmark cells that are empty still get a checkbox drawn and can be toggled
		/// by click. When false, an empty checkmark cell shows only its background.
		/// </summary>
		internal bool FShowEmptyCBx;
		
		/// <summary>
		/// Read-only checkmarks: DrawCell draws no box frame and MouseDown ignores clicks in the
		/// checkbox area. The check mark itself is still drawn.
		/// </summary>
		internal bool FROCheckMarks;
		
		/// <summary>
		/// Highlight colours and bold flag. DrawCell applies them to the row FHiLgtRow or the
		/// column FHiLgtColumn, on top of the mark colours.
		/// </summary>
		internal Borland.Vcl.TColor FHiLgtColor;
		
		internal Borland.Vcl.TColor FHiLgtTextColor;
		
		internal bool FHiLgtBold;
		
		/// <summary>
		/// Highlighted data row, 1-based. Data rows start at 1, so 0 highlights no row.
		/// </summary>
		internal int FHiLgtRow;
		
		/// <summary>
		/// Highlighted data column, 1-based. DrawCell compares it with ACol + 1, so 0 highlights no
		/// column.
		/// </summary>
		internal int FHiLgtColumn;
		
		/// <summary>
		/// Receives progress percentages forwarded by RepListPercDone from the data object and its
		/// string array.
		/// </summary>
		internal BelsaRel.TOnPercentDoneEvent FOnPercentDone;
		
		/// <summary>
		/// Called for each data cell just before it is drawn. It may change pen and brush colours,
		/// text colour, font style and the text itself.
		/// </summary>
		internal TRenderCellEvent FOnBefRenderCell;
		
		/// <summary>
		/// Forwarded by BeforeSortExchange from the string array's sort.
		/// </summary>
		internal GalmeRix.TBeforeSortExchgEvent FOnBefSortExc;
		
		/// <summary>
		/// Forwarded by BeforeHTMLExport from the data object's HTML export.
		/// </summary>
		internal TBeforeHTMLExportEvent FOnBefHTMLExport;
		
		/// <summary>
		/// While true, Paint does nothing. Batch operations set the field directly to skip
		/// painting, then restore it through the SuppressPaint property, which repaints once if it
		/// turns false.
		/// </summary>
		internal bool FSuppressPaint;
		
		/// <summary>
		/// Default text colour of data cells, published as ColorText.
		/// </summary>
		internal Borland.Vcl.TColor FColorNormal;
		
		/// <summary>
		/// Background of unshaded rows. FRColorShaded is the alternate band colour. FRowColPattern
		/// decides which rows get which.
		/// </summary>
		internal Borland.Vcl.TColor FRColorNormal;
		
		internal Borland.Vcl.TColor FRColorShaded;
		
		/// <summary>
		/// Height of each background band in rows. Zero or less turns banding off and all rows use
		/// FRColorNormal.
		/// </summary>
		internal int FRowColPattern;
		
		/// <summary>
		/// Data row (1-based) above which Paint draws a horizontal line. NrOfRows + 1 puts the line
		/// below the last row, and 0 turns the line off.
		/// </summary>
		internal int FInterRowIndi;
		
		internal Borland.Vcl.TColor FInterRowColor;
		
		internal int FInterRowWidth;
		
		/// <summary>
		/// Backs FixedFirstColumn. When true the grid has one fixed column, which DrawCell paints
		/// silver with a raised bevel.
		/// </summary>
		internal bool FFixedColOne;
		
		/// <summary>
		/// Form shown modally by EditRowEntriesIntern. The OK, Cancel and Enter handlers close it
		/// through this field.
		/// </summary>
		internal Borland.Vcl.TForm FContainerForm;
		
		/// <summary>
		/// Cancel button created only when EditRowEntriesIntern builds its own form. The form owns
		/// it and frees it with itself.
		/// </summary>
		internal Borland.Vcl.TSpeedButton FSBERCancel;
		
		internal double GetAsNumber(int ACol, int ARow) {
			// Column and row are passed to the string array unchanged, so they are data
			// coordinates (1-based).
			return FRLData.Strings.get_AsNumber(ACol, ARow);
		}
		
		internal TNameStrType GetColName(int ColNr) {
			TNameStrType colName = default(TNameStrType);
			// Copies the stored name into a new 51-byte short string buffer, a length byte plus at
			// most 50 characters, so the caller gets its own array.
			colName.Data = new byte [50 + 1];
			Borland.Delphi.Units.System.AssignShortString(ref colName.Data, FRLData.GetColName(ColNr).Data, 50);
			return colName;
		}
		
		internal bool GetCheckedCol(int ColNr) {
			return FRLData.GetCheckedCol(ColNr);
		}
		
		internal int GetColWidths(int Index) {
			// Index is a 1-based data column, mapped to grid column Index - 1. For example,
			// get_ColWidths(1) reads grid column 0. Zero or negative gives 0.
			if (Index > 0) {
				return base.get_ColWidths(Index - 1);
			} else {
				return 0;
			}
		}
		
		internal int GetDefColWidth() {
			return base.DefaultColWidth;
		}
		
		internal int GetDefRowHeight() {
			return base.DefaultRowHeight;
		}
		
		internal TColFmtString GetColumnFormat(int ColNr) {
			TColFmtString colFmt = default(TColFmtString);
			// Column formats are kept as short strings of at most 80 characters. The result is a
			// new 81-byte buffer.
			colFmt.Data = new byte [80 + 1];
			Borland.Delphi.Units.System.AssignShortString(ref colFmt.Data, FRLData.GetColumnFormat(ColNr).Data, 80);
			return colFmt;
		}
		
		internal string GetCommonHeader() {
			return FRLData.FCommonHeader;
		}
		
		internal string GetDataID() {
			return FRLData.FDataID;
		}
		
		internal Borland.Delphi.ShortString GetElem(int ACol, int ARow) {
			Borland.Delphi.ShortString elem = default(Borland.Delphi.ShortString);
			// A full 256-byte short string buffer: a length byte and up to 255 characters.
			elem.Data = new byte [255 + 1];
			Borland.Delphi.Units.System.AssignShortString(ref elem.Data, FRLData.GetElem(ACol, ARow).Data);
			return elem;
		}
		
		internal bool GetElemChecked(int ACol, int ARow) {
			// True only in a checkmark column whose cell text is non-empty and starts with
			// something other than a space. For example, "Xabc" is checked, while " abc" and ""
			// are not. ACol is 1-based, hence FColChecked[ACol - 1].
			bool Result;
			Result = false;
			if (FRLData.FColChecked[ACol - 1]) {
				string cellText = default(string);
				cellText = Borland.Delphi.Units.System.ShortStringToString(FRLData.Strings.get_Elem(ACol, ARow).Data);
				if (((cellText != null) ? (cellText.Length) : (0)) > 0 && cellText[0] != ' ') {
					Result = true;
				}
			}
			return Result;
		}
		
		internal bool GetColumnEditable(int ColNr) {
			// Column numbers outside 1..NrOfCols read as not editable rather than indexing past
			// the array.
			if (ColNr >= 1 && ColNr <= FRLData.FNrOfCols) {
				return FColumnEditable[ColNr - 1];
			} else {
				return false;
			}
		}
		
		internal bool GetColumnIsPwd(int ColNr) {
			// Same guard as GetColumnEditable: column numbers outside the range read as false.
			if (ColNr >= 1 && ColNr <= FRLData.FNrOfCols) {
				return FColumnIsPwd[ColNr - 1];
			} else {
				return false;
			}
		}
		
		internal bool GetColSelect(int c) {
			// Bit 128 of the column's attribute byte is its mark. Other bits of the byte are left
			// to the string array.
			if (c >= 1 && c <= FRLData.FNrOfCols) {
				return (FRLData.Strings.get_ColAttrib(c) & 128) == 128;
			} else {
				return false;
			}
		}
		
		internal Borland.Vcl.TAlignment GetColAlignment(int ColNr) {
			// Out-of-range columns read as left-justified, the value a reset entry of
			// FColAlignment also holds.
			if (ColNr >= 1 && ColNr <= FRLData.FNrOfCols) {
				return (Borland.Vcl.TAlignment) (FColAlignment[ColNr - 1]);
			} else {
				return Borland.Vcl.TAlignment.taLeftJustify;
			}
		}
		
		internal bool GetRowSelect(int r) {
			// Row marks are bit 128 of the row attribute byte. Rows outside 1..NrOfRows read as
			// unmarked.
			if (r >= 1 && r <= FRLData.FNrOfRows) {
				return (FRLData.Strings.get_RowAttrib(r) & 128) == 128;
			} else {
				return false;
			}
		}
		
		internal int GetSortColumn() {
			return FRLData.FSortColumn;
		}
		
		internal bool GetSortOrder() {
			return FRLData.FSortOrder;
		}
		
		internal int GetNrRows() {
			return FRLData.FNrOfRows;
		}
		
		internal int GetNrCols() {
			return FRLData.FNrOfCols;
		}
		
		internal int GetTopRow() {
			// Unlike LeftCol, this is the raw grid row index, header rows included.
			return base.TopRow;
		}
		
		internal int GetLeftCol() {
			// Converts the grid's 0-based left column to a 1-based column number. For example,
			// base 0 gives 1.
			return base.LeftCol + 1;
		}
		
		internal string GetComment() {
			return FRLData.FComment;
		}
		
		internal string GetCellDefaultValue(int ACol, int ARow) {
			return FRLData.GetCellDefaultValue(ACol, ARow);
		}
		
		internal int GetSortColumnSec() {
			return FRLData.FSortColumnSec;
		}
		
		internal void StringsHasChanged(object Sender) {
			// Attached to the string array's OnChange in the constructor and in Assign, so any
			// data change raises OnChange and repaints.
			Changed();
			Paint();
		}
		
		internal void RepListPercDone(object Sender, int Percent) {
			// Forwarded with this control as sender, so handlers see the grid rather than the data
			// object.
			if (FOnPercentDone != null) {
				FOnPercentDone(this, Percent);
			}
		}
		
		internal void SetSuppressPaint(bool supp) {
			// Only a real change does anything. Turning suppression off repaints once to catch up
			// on skipped updates. Turning it on never paints.
			if (FSuppressPaint != supp) {
				FSuppressPaint = supp;
				if (!FSuppressPaint) {
					Paint();
				}
			}
		}
		
		internal void SetColName(int ColNr, TNameStrType HLine) {
			// The array is cloned, so later changes to the caller's buffer cannot reach the stored
			// name.
			HLine.Data = (byte[]) (HLine.Data.Clone());
			// Column numbers outside 1..NrOfCols are ignored without raising OnChange.
			if (ColNr >= 1 && ColNr <= FRLData.FNrOfCols) {
				FRLData.SetColName(ColNr, HLine);
				Changed();
				Paint();
			}
		}
		
		internal void SetCheckedCol(int ColNr, bool Value) {
			// No range check here: the column number goes straight to the data object, and
			// OnChange and a repaint follow every call.
			FRLData.SetCheckedCol(ColNr, Value);
			Changed();
			Paint();
		}
		
		internal void SetColAlignment(int ColNr, Borland.Vcl.TAlignment Value) {
			// Stores the value only for a valid column whose alignment differs, so repeating the
			// same value raises no OnChange.
			if (ColNr >= 1 && ColNr <= FRLData.FNrOfCols && FColAlignment[ColNr - 1] != ((int) Value)) {
				FColAlignment[ColNr - 1] = ((byte) Convert.ToSByte(Value));
				Changed();
				Paint();
			}
		}
		
		internal void SetHdAlign(Borland.Vcl.TAlignment value) {
			// Compared first, so setting the same alignment again neither repaints nor raises
			// OnChange.
			if (FHeaderAlignment != value) {
				FHeaderAlignment = value;
				Changed();
				Paint();
			}
		}
		
		internal void SetColorNormal(Borland.Vcl.TColor color) {
			// Like the other colour setters below, this repaints and raises OnChangeSetup on every
			// call, even when the colour is unchanged.
			FColorNormal = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetColWidths(int Index, int Value) {
			// Index is 1-based, as in GetColWidths. An out-of-range index changes no width, but
			// OnChangeSetup is still raised.
			if (Index > 0 && Index <= FRLData.FNrOfCols) {
				base.set_ColWidths(Index - 1, Value);
			}
			ChangedSetup();
		}
		
		internal void SetDefColWidth(int DefW) {
			base.DefaultColWidth = DefW;
			Paint();
			ChangedSetup();
		}
		
		internal void SetDefRowHeight(int DefH) {
			// Setting the base default resizes every row, so the header rows are then set back to
			// text height plus 6 pixels, measured with "gM" to cover ascenders and descenders.
			base.DefaultRowHeight = DefH;
			int HeadRows = 0;
			HeadRows = CountHeadRows();
			if (HeadRows > 0) {
				// Walks header rows from HeadRows - 1 down to 0. For example, with two header rows
				// it sets rows 1 and 0.
				do {
					base.set_RowHeights(HeadRows - 1, 6 + base.Canvas.TextHeight("gM"));
					HeadRows--;
				} while (!(HeadRows == 0));
			}
			Paint();
			ChangedSetup();
		}
		
		internal void SetComHdVis(bool val) {
			// Showing or hiding the common header changes how many grid rows are headers, so
			// RowCount and FixedRows are recomputed from the data row count.
			if (val != FComHdVis) {
				FComHdVis = val;
				int HeadRows = 0;
				HeadRows = CountHeadRows();
				// EnsureMinRowCount receives the total (data rows plus header rows) and the header
				// count.
				base.RowCount = NorsaRen.Units.NorsaRen.EnsureMinRowCount(FRLData.FNrOfRows + HeadRows, HeadRows);
				base.FixedRows = HeadRows;
				// Rows 0 and 1 go back to the default height first, because a row that was a
				// header may now be a data row. For example, hiding the common header with column
				// headers shown turns grid row 1 into the first data row.
				base.set_RowHeights(0, DefaultRowHeight);
				if (base.RowCount > 1) {
					base.set_RowHeights(1, DefaultRowHeight);
				}
				// The rows that are headers after the switch get the text-based header height
				// again.
				if (HeadRows > 0) {
					do {
						base.set_RowHeights(HeadRows - 1, 6 + base.Canvas.TextHeight("gM"));
						HeadRows--;
					} while (!(HeadRows == 0));
				}
				Changed();
				Paint();
			}
		}
		
		internal void SetColHdVis(bool val) {
			// Same sequence as SetComHdVis, for the column-name row: recompute row counts, reset
			// rows 0 and 1, then size the header rows.
			if (val != FColHdVis) {
				FColHdVis = val;
				int HeadRows = 0;
				HeadRows = CountHeadRows();
				base.RowCount = NorsaRen.Units.NorsaRen.EnsureMinRowCount(FRLData.FNrOfRows + HeadRows, HeadRows);
				base.FixedRows = HeadRows;
				base.set_RowHeights(0, DefaultRowHeight);
				if (base.RowCount > 1) {
					base.set_RowHeights(1, DefaultRowHeight);
				}
				if (HeadRows > 0) {
					do {
						base.set_RowHeights(HeadRows - 1, 6 + base.Canvas.TextHeight("gM"));
						HeadRows--;
					} while (!(HeadRows == 0));
				}
				Changed();
				Paint();
			}
		}
		
		internal void SetColPattern(int colpat) {
			FRowColPattern = colpat;
			Paint();
			ChangedSetup();
		}
		
		internal void SetCommonHeader(string val) {
			// CompareStr is an exact, case-sensitive comparison. Only a differing text is stored
			// and raises OnChange.
			if (Borland.Delphi.Units.System.CompareStr(val, FRLData.FCommonHeader) != 0) {
				FRLData.FCommonHeader = val;
				Changed();
				Paint();
			}
		}
		
		internal void SetDataID(string ID) {
			// Stored only. No repaint and no event.
			FRLData.FDataID = ID;
		}
		
		internal void SetElem(int ACol, int ARow, [System.Runtime.InteropServices.In()] Borland.Delphi.ShortString Value) {
			// Passed straight to the data object. Repainting is left to the string array's change
			// notification, if it gives one.
			FRLData.SetElem(ACol, ARow, Value);
		}
		
		internal void SetElemChecked(int ACol, int ARow, [System.Runtime.InteropServices.In()] bool Value) {
			// Only checkmark columns are touched. ACol is 1-based, and any other column leaves the
			// cell unchanged.
			if (FRLData.FColChecked[ACol - 1]) {
				string cellText = default(string);
				Borland.Delphi.ShortString elem = default(Borland.Delphi.ShortString);
				elem = FRLData.Strings.get_Elem(ACol, ARow);
				cellText = Borland.Delphi.Units.System.ShortStringToString(elem.Data);
				// Only the first character, the check flag, is rewritten, and the rest of the text
				// is kept. For example, "Xabc" set to false becomes " abc". An empty cell becomes
				// just "X" or " ".
				if (Value) {
					if (((cellText != null) ? (cellText.Length) : (0)) == 0) {
						cellText = "X";
					} else {
						Borland.Delphi.Units.System.SetChar(ref cellText, 0, 'X');
					}
				} else {
					if (((cellText != null) ? (cellText.Length) : (0)) == 0) {
						cellText = " ";
					} else {
						Borland.Delphi.Units.System.SetChar(ref cellText, 0, ' ');
					}
				}
				Borland.Delphi.ShortString newElem = default(Borland.Delphi.ShortString);
				byte[] newElemData = new byte [255 + 1];
				// The result is stored as a short string of at most 255 characters.
				Borland.Delphi.Units.System.StringToShortString(ref newElemData, 255, cellText);
				newElem.Data = newElemData;
				FRLData.Strings.set_Elem(ACol, ARow, newElem);
			}
		}
		
		internal void SetEmptyMsg(string value) {
			// Only a differing message is stored, repainted and reported through OnChangeSetup.
			if (Borland.Delphi.Units.System.CompareStr(value, FEmptyMsg) != 0) {
				FEmptyMsg = value;
				Paint();
				ChangedSetup();
			}
		}
		
		/// <summary>
		/// The last column's width is read before ColCount changes, because shrinking the grid
		/// would drop that column. The new columns are then set to that width. The per-column arrays
		/// are resized to the new count (new entries reset), and a failure raises ENorsaRenError
		/// naming the component.
		/// </summary>
		internal void SetNrCols(int NrCols) {
			int lastColWid = 0;
			// Read while ColCount is still the old count, so this is the width of the old last
			// column.
			lastColWid = base.get_ColWidths(base.ColCount - 1);
			int oldNrCols = FRLData.FNrOfCols;
			FRLData.SetNrCols(NrCols);
			base.ColCount = NrCols;
			// Clamped to 1 so the width loop starts at grid column 0 when there were no columns
			// before.
			if (oldNrCols < 1) {
				oldNrCols = 1;
			}
			int index = 0;
			index = oldNrCols;
			// Gives grid columns oldNrCols - 1 through NrOfCols - 1 the saved width. For example,
			// growing from 3 to 5 sets grid columns 2, 3 and 4. When shrinking, the range is empty
			// and nothing runs.
			if ((FRLData.FNrOfCols - index) >= 0) {
				do {
					base.set_ColWidths(index - 1, lastColWid);
					index++;
				} while (!(index == (FRLData.FNrOfCols + 1)));
			}
			try {
				Array.Resize(ref FColAlignment, System.Math.Max(0, FRLData.FNrOfCols));
				// keptCols is the smaller of the old and new counts. Entries after it are the new
				// ones and are reset to left alignment. For example, 2 to 4 resets entries 2 and
				// 3.
				int keptCols = 0;
				keptCols = FRLData.FNrOfCols;
				if (oldNrCols < keptCols) {
					keptCols = oldNrCols;
				}
				index = keptCols + 1;
				if ((FRLData.FNrOfCols - index) >= 0) {
					do {
						FColAlignment[index - 1] = 0;
						index++;
					} while (!(index == (FRLData.FNrOfCols + 1)));
				}
			} catch (System.Exception e) {
				// A non-CLS exception arrives wrapped, so the wrapped object is unwrapped and
				// stored in ExceptObject before ENorsaRenError replaces it.
				System.Object EL = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Object) ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : (System.Object) e;
				Borland.Delphi.Units.System.ExceptObject = EL;
				throw new ENorsaRenError("Component \"" + Name + "\": not enough memory on heap");
			}
			try {
				// Same resize and reset as above, for the password flags. New columns start as not
				// password.
				Array.Resize(ref FColumnIsPwd, System.Math.Max(0, FRLData.FNrOfCols));
				int keptCols = 0;
				keptCols = FRLData.FNrOfCols;
				if (oldNrCols < keptCols) {
					keptCols = oldNrCols;
				}
				index = keptCols + 1;
				if ((FRLData.FNrOfCols - index) >= 0) {
					do {
						FColumnIsPwd[index - 1] = false;
						index++;
					} while (!(index == (FRLData.FNrOfCols + 1)));
				}
			} catch (System.Exception e) {
				System.Object EL = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Object) ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : (System.Object) e;
				Borland.Delphi.Units.System.ExceptObject = EL;
				throw new ENorsaRenError("Component \"" + Name + "\": not enough memory on heap");
			}
			try {
				// Same resize and reset for the editable flags. New columns start read-only until
				// SetColumnEditable is called.
				Array.Resize(ref FColumnEditable, System.Math.Max(0, FRLData.FNrOfCols));
				int keptCols = 0;
				keptCols = FRLData.FNrOfCols;
				if (oldNrCols < keptCols) {
					keptCols = oldNrCols;
				}
				index = keptCols + 1;
				if ((FRLData.FNrOfCols - index) >= 0) {
					do {
						FColumnEditable[index - 1] = false;
						index++;
					} while (!(index == (FRLData.FNrOfCols + 1)));
				}
			} catch (System.Exception e) {
				System.Object EL = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Object) ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : (System.Object) e;
				Borland.Delphi.Units.System.ExceptObject = EL;
				throw new ENorsaRenError("Component \"" + Name + "\": not enough memory on heap");
			}
			Paint();
			ChangedSetup();
		}
		
		internal void SetNrRows(int NrRows) {
			int HeadRows = 0;
			// The data object is resized first, so FNrOfRows below already holds the new count.
			FRLData.SetNrRows(NrRows);
			Borland.Vcl.TRect newSel = default(Borland.Vcl.TRect);
			newSel.Left = 0;
			newSel.Top = 0;
			newSel.Right = 0;
			newSel.Bottom = 0;
			// The grid selection moves to cell (0,0) before RowCount changes, so it is not left on
			// a row the shrink removes.
			Selection = newSel;
			HeadRows = CountHeadRows();
			// RowCount covers header rows plus data rows, and FixedRows is set to the header
			// count.
			base.RowCount = NorsaRen.Units.NorsaRen.EnsureMinRowCount(FRLData.FNrOfRows + HeadRows, HeadRows);
			base.FixedRows = HeadRows;
			if (HeadRows > 0) {
				do {
					// Header rows get text height plus 6 pixels, as in SetDefRowHeight, because
					// changing RowCount may bring in rows of default height.
					base.set_RowHeights(HeadRows - 1, 6 + base.Canvas.TextHeight("gM"));
					HeadRows--;
				} while (!(HeadRows == 0));
			}
			Paint();
			ChangedSetup();
		}
		
		internal void SetRColorNormal(Borland.Vcl.TColor color) {
			FRColorNormal = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetRColorShaded(Borland.Vcl.TColor color) {
			FRColorShaded = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetColumnEditable(int ColNr, bool Value) {
			// Stored silently: no repaint and no event. The flag takes effect at the next
			// SelectCell or MouseDown, which switch goEditing from it.
			if (ColNr >= 1 && ColNr <= FRLData.FNrOfCols && FColumnEditable[ColNr - 1] != Value) {
				FColumnEditable[ColNr - 1] = Value;
			}
		}
		
		internal void SetColumnIsPwd(int ColNr, bool Value) {
			// Unlike the editable flag, a change here raises OnChange and repaints, because
			// DrawCell masks the column's text.
			if (ColNr >= 1 && ColNr <= FRLData.FNrOfCols && FColumnIsPwd[ColNr - 1] != Value) {
				FColumnIsPwd[ColNr - 1] = Value;
				Changed();
				Paint();
			}
		}
		
		internal void SetColSelect(int c, bool value) {
			// Sets or clears bit 128 of the column attribute. OnSelectedChange fires even when the
			// bit already had the requested value.
			if (c >= 1 && c <= FRLData.FNrOfCols) {
				if (value) {
					FRLData.Strings.set_ColAttrib(c, ((byte) ((FRLData.Strings.get_ColAttrib(c) | 128))));
				} else {
					FRLData.Strings.set_ColAttrib(c, ((byte) ((FRLData.Strings.get_ColAttrib(c) & ~128))));
				}
				ChangedSelection();
				Paint();
			}
		}
		
		internal void SetInterRowIndi(int r) {
			// Only a change repaints. No OnChangeSetup is raised for the indicator position.
			if (r != FInterRowIndi) {
				FInterRowIndi = r;
				Paint();
			}
		}
		
		internal void SetLeftCol(int lc) {
			// Clamps the 1-based column to 1..NrOfCols and converts it to the grid's 0-based
			// LeftCol. For example, 0 becomes 1 and maps to base 0. With no columns the result is
			// also 1.
			if (lc > FRLData.FNrOfCols) {
				lc = FRLData.FNrOfCols;
			}
			if (lc < 1) {
				lc = 1;
			}
			base.LeftCol = lc - 1;
		}
		
		internal void SetTopRow(int tr) {
			int HeadRows = 0;
			HeadRows = CountHeadRows();
			// tr is a grid row, clamped between the header count and data rows plus headers. For
			// example, with 2 header rows and 10 data rows, 50 becomes 12 and 0 becomes 2.
			if (tr >= (FRLData.FNrOfRows + HeadRows)) {
				tr = FRLData.FNrOfRows + HeadRows;
			}
			if (tr < HeadRows) {
				tr = HeadRows;
			}
			base.TopRow = tr;
		}
		
		internal void SetRowSelect(int r, bool value) {
			if (r >= 1 && r <= FRLData.FNrOfRows) {
				if (value) {
					FRLData.Strings.set_RowAttrib(r, ((byte) ((FRLData.Strings.get_RowAttrib(r) | 128))));
				} else {
					FRLData.Strings.set_RowAttrib(r, ((byte) ((FRLData.Strings.get_RowAttrib(r) & ~128))));
				}
				ChangedSelection();
				Paint();
			}
		}
		
		internal void SetRowSelectMode(int mode) {
			// Out-of-range modes are clamped, so -5 becomes 0 and 7 becomes 2.
			if (mode < 0) {
				mode = 0;
			}
			if (mode > 2) {
				mode = 2;
			}
			FRowSelectMode = mode;
			// Modes 0 and 1 clear every row mark. Mode 2 keeps the current marks.
			if (mode != 2) {
				bool wasSuppressed = false;
				int index = 0;
				wasSuppressed = FSuppressPaint;
				// Painting is skipped while rows are cleared one by one. Restoring through
				// SuppressPaint repaints once if painting was on before.
				FSuppressPaint = true;
				index = 1;
				if ((FRLData.FNrOfRows - index) >= 0) {
					do {
						FRLData.Strings.set_RowAttrib(index, ((byte) ((FRLData.Strings.get_RowAttrib(index) & ~128))));
						index++;
					} while (!(index == (FRLData.FNrOfRows + 1)));
				}
				// In mode 0 the selection moves to the cell one past the last data column and row,
				// so no data cell shows the grid's own selection.
				if (mode == 0) {
					Borland.Vcl.TRect newSel = default(Borland.Vcl.TRect);
					newSel.Left = FRLData.FNrOfCols + 1;
					newSel.Top = FRLData.FNrOfRows + 1;
					newSel.Bottom = FRLData.FNrOfRows + 1;
					newSel.Right = FRLData.FNrOfCols + 1;
					Selection = newSel;
				}
				SuppressPaint = wasSuppressed;
				ChangedSelection();
			}
		}
		
		internal void SetShowEmptyCBx(bool value) {
			// Only a change repaints. No setup event is raised for this flag.
			if (FShowEmptyCBx != value) {
				FShowEmptyCBx = value;
				Paint();
			}
		}
		
		/// <summary>
		/// The six mark colour setters each store the colour, repaint and raise OnChangeSetup
		/// unconditionally. DrawCell picks among them by which marks a cell carries.
		/// </summary>
		internal void SetColorSelectedRow(Borland.Vcl.TColor color) {
			FSelRowColor = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetColorSelectedRowText(Borland.Vcl.TColor color) {
			FSelRowTextColor = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetColorSelectedCol(Borland.Vcl.TColor color) {
			FSelColColor = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetColorSelectedColText(Borland.Vcl.TColor color) {
			FSelColTextColor = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetColorSelectedBoth(Borland.Vcl.TColor color) {
			FSelBothColor = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetColorSelectedBothText(Borland.Vcl.TColor color) {
			FSelBothTextColor = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetColorEmptyMsg(Borland.Vcl.TColor color) {
			// Compared first, so only a differing colour repaints and raises OnChangeSetup.
			if (color != FColorEmptyMsg) {
				FColorEmptyMsg = color;
				Paint();
				ChangedSetup();
			}
		}
		
		internal void SetColumnFormat(int ColNr, TColFmtString DefValue) {
			// The caller's array is cloned before use.
			DefValue.Data = (byte[]) (DefValue.Data.Clone());
			if (ColNr >= 1 && ColNr <= FRLData.FNrOfCols) {
				// Writes directly into the data object's format table, truncated to 80 characters.
				// Out-of-range columns are ignored without an event.
				Borland.Delphi.Units.System.AssignShortString(ref FRLData.FColumnFormat[ColNr - 1].Data, DefValue.Data, 80);
				Changed();
				Paint();
			}
		}
		
		internal void SetInterRowColor(Borland.Vcl.TColor Color) {
			FInterRowColor = Color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetInterRowWidth(int Width) {
			// No range check. Paint uses this value as the pen width of the inter-row line.
			FInterRowWidth = Width;
			Paint();
			ChangedSetup();
		}
		
		internal void SetColorHi(Borland.Vcl.TColor color) {
			FHiLgtColor = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetColorHiText(Borland.Vcl.TColor color) {
			FHiLgtTextColor = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetColHdColor(Borland.Vcl.TColor color) {
			FColHdColor = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetComHdColor(Borland.Vcl.TColor color) {
			FComHdColor = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetColHdTxtColor(Borland.Vcl.TColor color) {
			FColHdTxtColor = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetComHdTxtColor(Borland.Vcl.TColor color) {
			FComHdTxtColor = color;
			Paint();
			ChangedSetup();
		}
		
		internal void SetFixedColOne(bool visible) {
			// The flag becomes one or zero fixed grid columns. DrawCell paints fixed columns
			// silver with a bevel.
			FFixedColOne = visible;
			if (visible) {
				base.FixedCols = 1;
			} else {
				base.FixedCols = 0;
			}
			Changed();
			Paint();
		}
		
		internal void SetHighLightBold(bool Bold) {
			FHiLgtBold = Bold;
			Paint();
			ChangedSetup();
		}
		
		internal void SetHighLightRow(int ARow) {
			// No range check. A row outside the data rows highlights nothing, because DrawCell
			// compares with each drawn row.
			FHiLgtRow = ARow;
			Paint();
			ChangedSetup();
		}
		
		internal void SetHighLightColumn(int ACol) {
			// Compared with ACol + 1 in DrawCell, so this is a 1-based column number.
			FHiLgtColumn = ACol;
			Paint();
			ChangedSetup();
		}
		
		internal void SetROCheckmarks(bool value) {
			// Only a change repaints. MouseDown reads the flag on each click, so no event is
			// needed.
			if (FROCheckMarks != value) {
				FROCheckMarks = value;
				Paint();
			}
		}
		
		internal void SetSortColumnSec(int sc) {
			// Accepts -1, which InsertRow and UnSort use as "no secondary column", up to the
			// column count. Other values are ignored silently.
			if (sc >= -1 && sc <= FRLData.NrOfColumns) {
				FRLData.FSortColumnSec = sc;
				ChangedSetup();
			}
		}
		
		internal void SetComment(string comment) {
			// Stored only, with no repaint or event.
			FRLData.FComment = comment;
		}
		
		internal void EdRowCancelClick(object Sender) {
			// ShowModal in EditRowEntriesIntern returns the modal result set here, so Cancel
			// yields mrCancel.
			FContainerForm.Close();
			FContainerForm.ModalResult = TModalResult.mrCancel;
		}
		
		internal void EdRowOKClick(object Sender) {
			// Sets mrOk, the only result for which EditRowEntriesIntern writes the inputs back
			// into the row.
			FContainerForm.Close();
			FContainerForm.ModalResult = TModalResult.mrOk;
		}
		
		internal void EdRowKeyPress(object Sender, ref char Key) {
			// Enter (#13) in any input that is not read-only confirms the dialog like the OK
			// button.
			if (Key == '\r') {
				FContainerForm.Close();
				FContainerForm.ModalResult = TModalResult.mrOk;
			}
		}
		
		internal int EditRowEntriesIntern(int Row, Borland.Vcl.TForm ContainerForm, int PosLeft, int PosTop, string FormCaption, string ButOKCaption, string ButCancelCaption) {
			// Builds a dialog for one data row, with a right-aligned label and one typed input per
			// column, shows it modally and, on OK, writes each input's text back into the row. It
			// returns the modal result.
			int i = 0;
			Borland.Vcl.TLabel ColLabel = default(Borland.Vcl.TLabel);
			int yoffset = 0;
			int LHSpace = 0;
			int WSizeForm = 0;
			int HSizeForm = 0;
			int RWid = 0;
			int newWid = 0;
			bool FreeContForm = default(bool);
			string s = default(string);
			string t = default(string);
			string w = default(string);
			string tf = default(string);
			int DefaultLayoutWid = 0;
			FreeContForm = false;
			int res = 0;
			// With no form given, a temporary one is created at PosLeft/PosTop. The positions are
			// then zeroed because they also offset the controls, and yoffset 45 leaves room for
			// the buttons placed at the top.
			if (ContainerForm == null) {
				FreeContForm = true;
				ContainerForm = new Borland.Vcl.TForm(this);
				ContainerForm.Left = PosLeft;
				PosLeft = 0;
				ContainerForm.Top = PosTop;
				PosTop = 0;
				yoffset = 45;
			}
			// Saved so that the OK, Cancel and Enter handlers can close whichever form is in use.
			FContainerForm = ContainerForm;
			LHSpace = 0;
			// The label column is as wide as the widest column name plus 8 pixels, so all inputs
			// start at one x position.
			for (i = 1; i <= FRLData.FNrOfCols; i++) {
				int nameWid = 0;
				nameWid = ContainerForm.Canvas.TextWidth(Borland.Delphi.Units.System.ShortStringToString(GetColName(i).Data));
				if (nameWid > LHSpace) {
					LHSpace = nameWid;
				}
			}
			LHSpace = LHSpace + 8;
			for (i = 1; i <= FRLData.FNrOfCols; i++) {
				bool ReadOnly = default(bool);
				string giventype = default(string);
				ReadOnly = false;
				giventype = "s";
				// The format holds a type in the first brackets, a width in the second, then
				// type-specific text. For example, "[c:5][150]a|b|c" yields type "c:5", width text
				// "150" and remainder "a|b|c".
				s = Borland.Delphi.Units.System.ShortStringToString(GetColumnFormat(i).Data);
				if (FOnRequestEdFmt != null) {
					FOnRequestEdFmt(this, i, Row, ref s);
				}
				{
					int pos;
					int closePos;
					pos = Borland.Delphi.Units.System.Pos("[", s);
					closePos = Borland.Delphi.Units.System.Pos("]", s);
					// Without a closing bracket after the opening one, the type stays "s", a plain
					// edit box.
					if (closePos > pos) {
						giventype = Borland.Delphi.Units.System.Copy(s, pos + 1, closePos - pos - 1);
					}
					// A leading '#' marks the input read-only. It is removed, and the control is
					// later disabled and greyed.
					if (giventype[0] == '#') {
						ReadOnly = true;
						Borland.Delphi.Units.System.Delete(ref giventype, 1, 1);
					}
					Borland.Delphi.Units.System.Delete(ref s, 1, closePos);
					pos = Borland.Delphi.Units.System.Pos("[", s);
					closePos = Borland.Delphi.Units.System.Pos("]", s);
					// The second bracket pair holds the input width. The text after it is the
					// list, default or generator spec, depending on the type.
					tf = Borland.Delphi.Units.System.Copy(s, pos + 1, closePos - pos - 1);
					Borland.Delphi.Units.System.Delete(ref s, 1, closePos);
					pos = 1;
					RWid = NorsaRen.Units.NorsaRen.ScanDecimal(tf, ref pos);
					// A zero or negative width falls back to 200 pixels.
					if (RWid <= 0) {
						RWid = 200;
					}
				}
				// newWid tracks the widest input and decides the dialog width.
				if (RWid > newWid) {
					newWid = RWid;
				}
				ColLabel = new Borland.Vcl.TLabel(ContainerForm);
				ColLabel.Parent = ContainerForm;
				ColLabel.Left = 8 + PosLeft;
				// Rows are 25 pixels apart. Labels sit 3 pixels lower than their inputs to line up
				// with the input text.
				ColLabel.Top = 3 + yoffset + 25 * (i - 1) + PosTop;
				// The "runtime_rlre_" name prefix is how the OK pass finds the inputs and how
				// cleanup removes every created control. Each input's Tag holds its 1-based column
				// number.
				ColLabel.Name = "runtime_rlre_Label" + Borland.Vcl.Units.SysUtils.IntToStr(i);
				ColLabel.Caption = Borland.Delphi.Units.System.ShortStringToString(GetColName(i).Data) + ":";
				ColLabel.AutoSize = false;
				ColLabel.Width = LHSpace;
				ColLabel.Alignment = TAlignment.taRightJustify;
				// 'c' and 'l' build a combo box, 'd' a date picker, 'i', 'h', 'f' and 'e' a
				// numeric input, and 's' an edit box. Any other letter gets only a label.
				switch (giventype[0]) {
				case 'c':
				case 'l':
				{
					Borland.Vcl.TComboBox cb = default(Borland.Vcl.TComboBox);
					cb = new Borland.Vcl.TComboBox(ContainerForm);
					cb.Parent = ContainerForm;
					cb.Tag = i;
					cb.Left = LHSpace + 12 + PosLeft;
					cb.Top = yoffset + 25 * (i - 1) + PosTop;
					cb.Width = RWid;
					cb.Name = "runtime_rlre_CBox" + Borland.Vcl.Units.SysUtils.IntToStr(i);
					// 'c' allows free text in the combo box, and 'l' restricts it to the list.
					switch (giventype[0]) {
					case 'c':
					{
						cb.Style = Borland.Vcl.TComboBoxStyle.csDropDown;
					}
					break;
					case 'l':
					{
						cb.Style = Borland.Vcl.TComboBoxStyle.csDropDownList;
					}
					break;
					}
					// The remainder is split at '|' into list items. The trailing '|' is added
					// first, so the last item is taken too.
					s = EvraNix.Units.EvraNix.EnsureTrailingChar('|', s);
					while ((s) != null && (s).Length > 0) {
						int sepPos = 0;
						sepPos = Borland.Delphi.Units.System.Pos("|", s);
						cb.Items.Add(Borland.Delphi.Units.System.Copy(s, 1, sepPos - 1));
						Borland.Delphi.Units.System.Delete(ref s, 1, sepPos);
					}
					int colonPos = 0;
					colonPos = Borland.Delphi.Units.System.Pos(":", giventype);
					// A ":n" suffix on the type sets how many items the drop-down shows, read by
					// ScanDecimal from just after the colon.
					if (colonPos > 0) {
						colonPos = colonPos + 1;
						cb.DropDownCount = NorsaRen.Units.NorsaRen.ScanDecimal(giventype, ref colonPos);
					}
					// 'c' shows the cell text as is. 'l' selects the list item equal to it, and
					// with no match IndexOf gives -1 and nothing is selected.
					switch (giventype[0]) {
					case 'c':
					{
						cb.Text = Borland.Delphi.Units.System.ShortStringToString(GetElem(i, Row).Data);
					}
					break;
					case 'l':
					{
						cb.ItemIndex = cb.Items.IndexOf(Borland.Delphi.Units.System.ShortStringToString(GetElem(i, Row).Data));
					}
					break;
					}
					// Read-only inputs are disabled and greyed. Only editable ones get
					// EdRowKeyPress, so only they confirm on Enter.
					if (ReadOnly) {
						cb.Enabled = false;
						cb.Color = ((Borland.Vcl.TColor) (14737632));
						cb.Font.Color = Borland.Vcl.TColor.clGray;
					} else {
						cb.OnKeyPress = EdRowKeyPress;
					}
				}
				break;
				case 'd':
				{
					Borland.Vcl.TDateTimePicker datePick = default(Borland.Vcl.TDateTimePicker);
					datePick = new Borland.Vcl.TDateTimePicker(ContainerForm);
					datePick.Parent = ContainerForm;
					datePick.Tag = i;
					datePick.Left = LHSpace + 12 + PosLeft;
					datePick.Top = yoffset + 25 * (i - 1) + PosTop;
					datePick.Width = RWid;
					datePick.Name = "runtime_rlre_DtPick" + Borland.Vcl.Units.SysUtils.IntToStr(i);
					// For dates, everything after the "d" in the type is the display format. The
					// cell value, or the default when the cell is empty, is parsed with that
					// format and lgGerman, and res receives the parse status. An empty cell with no
					// default leaves the picker at its initial value.
					t = Borland.Delphi.Units.System.Copy(giventype, 2, 255);
					w = Borland.Delphi.Units.System.ShortStringToString(GetElem(i, Row).Data);
					if (Borland.Delphi.Units.System.CompareStr(w, "") != 0) {
						datePick.DateTime = NorsaRen.Units.NorsaRen.ScanDateTime(w, t, BelsaRel.TLanguage.lgGerman, ref res);
					} else {
						if (((s != null) ? (s.Length) : (0)) > 0) {
							datePick.DateTime = NorsaRen.Units.NorsaRen.ScanDateTime(s, t, BelsaRel.TLanguage.lgGerman, ref res);
						}
					}
					// The display format is set after parsing, and it is also the pattern the OK
					// pass uses to write the date back.
					datePick.Format = t;
					if (ReadOnly) {
						datePick.Enabled = false;
						datePick.Color = ((Borland.Vcl.TColor) (14737632));
						datePick.Font.Color = Borland.Vcl.TColor.clGray;
					} else {
						datePick.OnKeyPress = EdRowKeyPress;
					}
				}
				break;
				case 'i':
				case 'h':
				case 'f':
				case 'e':
				{
					ZaldeVia.TNumIO ni = default(ZaldeVia.TNumIO);
					ni = new ZaldeVia.TNumIO(ContainerForm);
					ni.Parent = ContainerForm;
					ni.Tag = i;
					ni.Left = LHSpace + 12 + PosLeft;
					ni.Top = yoffset + 25 * (i - 1) + PosTop;
					ni.Width = RWid;
					ni.Name = "runtime_rlre_NumIO" + Borland.Vcl.Units.SysUtils.IntToStr(i);
					// Limits span nearly the whole double range, so the numeric input imposes no
					// practical bounds.
					ni.RangeLow = -1.7e+308;
					ni.RangeHigh = 1.7e+308;
					// The type letter picks the input format: 'e' dynamic, 'f' float, 'h' hex and
					// 'i' integer.
					switch (giventype[0]) {
					case 'e':
					{
						ni.InputFormat = ZaldeVia.TInFormat.itDynamic;
					}
					break;
					case 'f':
					{
						ni.InputFormat = ZaldeVia.TInFormat.itFloat;
					}
					break;
					case 'h':
					{
						ni.InputFormat = ZaldeVia.TInFormat.itHex;
					}
					break;
					case 'i':
					{
						ni.InputFormat = ZaldeVia.TInFormat.itInt;
					}
					break;
					}
					w = Borland.Delphi.Units.System.ShortStringToString(GetElem(i, Row).Data);
					// An empty cell takes its start value from the remainder. If that contains
					// "rix" in any case, the row number is formatted instead, with a digit count
					// scanned from character 4.
					if (Borland.Delphi.Units.System.CompareStr(w, "") == 0) {
						int scanPos = 4;
						// RWid is reused here as that digit count. The input width was already
						// applied and counted in newWid. For example, remainder "rix3" reads 3
						// from position 4.
						RWid = NorsaRen.Units.NorsaRen.ScanDecimal(s, ref scanPos);
						if (Borland.Delphi.Units.System.Pos("rix", Borland.Vcl.Units.SysUtils.LowerCase(s)) > 0) {
							switch (giventype[0]) {
							case 'e':
							{
								ni.Text = EvraNix.Units.EvraNix.strff((double) Row, 1, RWid);
							}
							break;
							case 'f':
							{
								ni.Text = EvraNix.Units.EvraNix.strff((double) Row, 1, RWid);
							}
							break;
							case 'h':
							{
								ni.Text = NorsaRen.Units.NorsaRen.Hex(Row, ((byte) (RWid)));
							}
							break;
							case 'i':
							{
								ni.Text = NorsaRen.Units.NorsaRen.Decimal(Row, ((byte) (RWid)));
							}
							break;
							}
						} else {
							// Without "rix", the remainder text itself is the default shown in the
							// numeric input.
							ni.Text = s;
						}
					} else {
						ni.Text = w;
					}
					if (ReadOnly) {
						ni.Enabled = false;
						ni.Color = ((Borland.Vcl.TColor) (14737632));
						ni.Font.Color = Borland.Vcl.TColor.clGray;
					} else {
						ni.set_OnKeyPress(EdRowKeyPress);
					}
				}
				break;
				case 's':
				{
					Borland.Vcl.TEdit ed = default(Borland.Vcl.TEdit);
					ed = new Borland.Vcl.TEdit(ContainerForm);
					ed.Parent = ContainerForm;
					ed.Tag = i;
					ed.Left = LHSpace + 12 + PosLeft;
					ed.Top = yoffset + 25 * (i - 1) + PosTop;
					ed.Width = RWid;
					ed.Name = "runtime_rlre_Edit" + Borland.Vcl.Units.SysUtils.IntToStr(i);
					w = Borland.Delphi.Units.System.ShortStringToString(GetElem(i, Row).Data);
					if (Borland.Delphi.Units.System.CompareStr(w, "") == 0) {
						// For an empty cell, a default containing "$pwd$" calls InventPassword
						// with the length scanned from character 6. For example, "$pwd$8" passes
						// 8. Any other default is shown as is.
						if (Borland.Delphi.Units.System.Pos("$pwd$", Borland.Vcl.Units.SysUtils.LowerCase(s)) > 0) {
							int scanPos = 6;
							RWid = NorsaRen.Units.NorsaRen.ScanDecimal(s, ref scanPos);
							ed.Text = SyriTia.Units.SyriTia.InventPassword(RWid);
						} else {
							ed.Text = s;
						}
					} else {
						// A non-empty cell shows its stored text, ignoring any default.
						ed.Text = Borland.Delphi.Units.System.ShortStringToString(GetElem(i, Row).Data);
					}
					if (ReadOnly) {
						ed.Enabled = false;
						ed.Color = ((Borland.Vcl.TColor) (14737632));
						ed.Font.Color = Borland.Vcl.TColor.clGray;
					} else {
						ed.OnKeyPress = EdRowKeyPress;
					}
				}
				break;
				}
			}
			// Width is the widest input plus the label column, the 12-pixel gap and a 16-pixel
			// margin. Height is the button area plus 25 pixels per column plus 38.
			DefaultLayoutWid = newWid + LHSpace + 12 + 16;
			WSizeForm = DefaultLayoutWid;
			HSizeForm = yoffset + 25 * FRLData.FNrOfCols + 38;
			// Only a form built here is sized exactly, given a dialog border and two 81x29 buttons
			// at the top right. Cancel ends at the widest input's right edge, and OK sits 4 pixels
			// to its left.
			if (FreeContForm) {
				ContainerForm.Width = WSizeForm;
				ContainerForm.Height = HSizeForm;
				ContainerForm.BorderStyle = Borland.Vcl.TFormBorderStyle.bsDialog;
				FSBERCancel = new Borland.Vcl.TSpeedButton(ContainerForm);
				Borland.Vcl.TSpeedButton OKButton = default(Borland.Vcl.TSpeedButton);
				FSBERCancel.Parent = ContainerForm;
				FSBERCancel.Height = 29;
				FSBERCancel.Width = 81;
				FSBERCancel.Caption = ButCancelCaption;
				FSBERCancel.Left = newWid + LHSpace + 12 - 81;
				FSBERCancel.Top = 4;
				FSBERCancel.OnClick = EdRowCancelClick;
				OKButton = new Borland.Vcl.TSpeedButton(ContainerForm);
				OKButton.Parent = ContainerForm;
				OKButton.Height = 29;
				OKButton.Width = 81;
				OKButton.Caption = ButOKCaption;
				OKButton.Left = newWid + LHSpace + 12 - 162 - 4;
				OKButton.Top = 4;
				OKButton.OnClick = EdRowOKClick;
			} else {
				// A caller's form is only ever enlarged to fit the inputs, never shrunk.
				if (WSizeForm > ContainerForm.Width) {
					ContainerForm.Width = WSizeForm;
				}
				if (HSizeForm > ContainerForm.Height) {
					ContainerForm.Height = HSizeForm;
				}
			}
			// Set for both kinds of form, so the three-argument overload with a caller's form sets
			// an empty caption.
			ContainerForm.Caption = FormCaption;
			// Blocks until a handler sets ModalResult or the form is closed. res, used above as
			// the date parse status, now holds the modal result.
			res = ContainerForm.ShowModal();
			if (res == ((int) TModalResult.mrOk)) {
				// Painting is suppressed while each column is written back, and the closing
				// SuppressPaint = false repaints once.
				SuppressPaint = true;
				int compCount = Borland.Vcl.TComponentHelper.get_ComponentCount(ContainerForm);
				for (i = 1; i <= compCount; i++) {
					var comp = Borland.Vcl.TComponentHelper.get_Components(ContainerForm, i - 1);
					string compName = Borland.Vcl.TComponentHelper.get_Name(comp);
					bool found = false;
					string newText = "";
					// Inputs are recognised by name substring. Each type is read as text, and the
					// Tag gives the column to write.
					if (Borland.Delphi.Units.System.Pos("runtime_rlre_Edit", compName) > 0) {
						newText = (comp as Borland.Vcl.TEdit).Text;
						found = true;
					}
					if (Borland.Delphi.Units.System.Pos("runtime_rlre_NumIO", compName) > 0) {
						newText = (comp as ZaldeVia.TNumIO).Text;
						found = true;
					}
					if (Borland.Delphi.Units.System.Pos("runtime_rlre_CBox", compName) > 0) {
						newText = (comp as Borland.Vcl.TComboBox).Text;
						found = true;
					}
					if (Borland.Delphi.Units.System.Pos("runtime_rlre_DtPick", compName) > 0) {
						Borland.Vcl.TDateTimePicker dtp = comp as Borland.Vcl.TDateTimePicker;
						// Dates are written with the picker's own Format, the same pattern the
						// cell was parsed with.
						newText = Borland.Vcl.Units.SysUtils.FormatDateTime(dtp.Format, dtp.DateTime);
						found = true;
					}
					if (found) {
						Borland.Delphi.ShortString newElem = default(Borland.Delphi.ShortString);
						byte[] newElemData = new byte [255 + 1];
						// Each value is stored as a short string of at most 255 characters through
						// SetElem.
						Borland.Delphi.Units.System.StringToShortString(ref newElemData, 255, newText);
						newElem.Data = newElemData;
						SetElem(Convert.ToInt32(Borland.Vcl.TComponentHelper.get_Tag(comp)), Row, newElem);
					}
				}
				SuppressPaint = false;
			}
			// Runs backwards because freeing a component removes it from Components and shifts
			// later indices. Labels and inputs are freed, so a caller's form can be reused. The
			// unnamed buttons go with the built form.
			for (i = Borland.Vcl.TComponentHelper.get_ComponentCount(ContainerForm) - 1; i >= 0; i--) {
				var comp = Borland.Vcl.TComponentHelper.get_Components(ContainerForm, i);
				if (Borland.Delphi.Units.System.Pos("runtime_rlre_", Borland.Vcl.TComponentHelper.get_Name(comp)) > 0) {
					Borland.Delphi.TObjectHelper.Free(comp);
				}
			}
			// Only a form this method created is freed. A caller's form stays alive with just the
			// created controls removed.
			if (FreeContForm) {
				ContainerForm.Free();
			}
			return res;
		}
		
		protected internal override void AssignTo(System.MarshalByRefObject Dest) {
			// If this control is an instance of Dest's class (Dest is this class or an ancestor),
			// the copy runs as Dest.Assign(this). Otherwise the inherited handling applies.
			if (Borland.Delphi.TObjectHelper.ClassType(Dest).InstanceType().IsInstanceOfType(this)) {
				Borland.Vcl.IPersistent destPersistent = default(Borland.Vcl.IPersistent);
				destPersistent = Borland.Delphi.Units.System.AsHelper(Dest, typeof(Borland.Vcl.TPersistentHelper)) as Borland.Vcl.IPersistent;
				destPersistent.Assign(this);
			} else {
				base.AssignTo(Dest);
			}
		}
		
		protected internal override void Paint() {
			// Base painting runs first, and the two overlays are drawn over it: the empty-table
			// fill with its message, and the inter-row line.
			if (!FSuppressPaint) {
				int rowht = 0;
				int RowSum = 0;
				int i = 0;
				int j = 0;
				int k = 0;
				base.Paint();
				int TopNRows = CountHeadRows();
				// With no data rows, the header heights are summed, plus one pixel of grid line
				// each, to find where the empty area starts. For example, two 20-pixel headers
				// give 42.
				if (FRLData.FNrOfRows == 0) {
					rowht = 0;
					if (TopNRows > 0) {
						do {
							rowht = rowht + base.get_RowHeights(TopNRows - 1) + 1;
							TopNRows--;
						} while (!(TopNRows == 0));
					}
					base.Canvas.Pen.Color = Color;
					base.Canvas.Brush.Color = Color;
					// The area below the headers is filled with the control colour, covering
					// whatever the base painted there.
					base.Canvas.Rectangle(0, rowht, base.Width, base.Height);
					if (Borland.Delphi.Units.System.CompareStr(FEmptyMsg, "") != 0) {
						Borland.Vcl.TRect r = default(Borland.Vcl.TRect);
						r.Left = 0;
						r.Top = rowht;
						r.Right = base.Width;
						r.Bottom = base.Height;
						int tw = base.Canvas.TextWidth(FEmptyMsg);
						int th = base.Canvas.TextHeight(FEmptyMsg);
						base.Canvas.Font.Color = FColorEmptyMsg;
						// The message is centred horizontally, and vertically in the area below
						// the headers, 2 pixels up. For example, Height 200, rowht 21 and text
						// height 13 give y = 19 + 83 = 102.
						base.Canvas.TextRect(r, (base.Width - tw) / 2, rowht - 2 + (base.Height - rowht - th) / 2, FEmptyMsg);
					}
				}
				TopNRows = CountHeadRows();
				// The line is drawn only when it is enabled, not above the first visible data row,
				// and at most one row past the last data row.
				if (FInterRowIndi != 0 && FInterRowIndi >= (base.TopRow - TopNRows + 1) && FInterRowIndi <= FRLData.FNrOfRows + 1) {
					base.Canvas.Pen.Color = FInterRowColor;
					base.Canvas.Pen.Width = FInterRowWidth;
					RowSum = 0;
					// This loop sums the heights of header rows 0 through TopNRows - 1 into
					// RowSum.
					i = 1;
					j = TopNRows;
					k = i;
					if (j >= k) {
						j = j + 1;
						do {
							RowSum = base.get_RowHeights(k - 1) + RowSum;
							k = k + 1;
						} while (!(k == j));
					}
					// y is the header height plus, for each visible data row above the target, the
					// default row height and a 1-pixel line. For example, with 1 header row,
					// TopRow 1 and indicator 3, that is two rows down. Data rows are assumed to
					// have the default height.
					base.Canvas.MoveTo(0, RowSum + (FInterRowIndi + TopNRows - 1 - base.TopRow) * (1 + GetDefRowHeight()));
					base.Canvas.LineTo(base.Width, RowSum + (FInterRowIndi + TopNRows - 1 - base.TopRow) * (1 + GetDefRowHeight()));
				}
			}
		}
		
		protected internal override void KeyPress(ref char Key) {
			// The base handles the key first. Then, with AutoAdvance on, Enter or a zero character
			// is followed by a down-arrow KeyDown (virtual key 40).
			base.KeyPress(ref Key);
			if (FAutoAdvance) {
				if (Key == 0 || Key == '\r') {
					ushort downKey = 40;
					KeyDown(ref downKey, 0);
				}
			}
		}
		
		protected internal override void KeyDown(ref ushort Key, Borland.Vcl.TShiftState Shift) {
			base.KeyDown(ref Key, Shift);
			// Keys 33 to 40 are the virtual-key codes for Page Up/Down, End, Home and the four
			// arrows. Only these keys re-mark rows, after the base has moved the selection.
			if (Key == 40 || Key == 38 || Key == 39 || Key == 37 || Key == 35 || Key == 36 || Key == 34 || Key == 33) {
				bool wasSuppressed = false;
				int index = 0;
				wasSuppressed = FSuppressPaint;
				// Every row mark is cleared and only the row holding the selection is marked, in
				// every RowSelectMode. Painting is suppressed meanwhile and restored afterwards.
				FSuppressPaint = true;
				index = 1;
				if ((FRLData.FNrOfRows - index) >= 0) {
					do {
						FRLData.Strings.set_RowAttrib(index, ((byte) ((FRLData.Strings.get_RowAttrib(index) & ~128))));
						index++;
					} while (!(index == (FRLData.FNrOfRows + 1)));
				}
				// Selection.Top is a grid row, and -FixedRows + 1 turns it into a data row. For
				// example, with FixedRows 2, grid row 5 is data row 4.
				FRLData.Strings.set_RowAttrib(Selection.Top - FixedRows + 1, ((byte) ((FRLData.Strings.get_RowAttrib(Selection.Top - FixedRows + 1) | 128))));
				SuppressPaint = wasSuppressed;
				ChangedSelection();
			}
		}
		
		protected internal override string GetEditText(int ACol, int ARow) {
			string editText;
			// The grid column and row become data coordinates before reading: column ACol + 1 and
			// row ARow - FixedRows + 1.
			editText = Borland.Delphi.Units.System.ShortStringToString(FRLData.Strings.get_Elem(ACol + 1, ARow - base.FixedRows + 1).Data);
			// In a checkmark column the first character, the check flag, is cut off, so the editor
			// shows and edits only the text.
			if (FRLData.FColChecked[ACol]) {
				if (((editText != null) ? (editText.Length) : (0)) > 0) {
					Borland.Delphi.Units.System.Delete(ref editText, 1, 1);
				}
			}
			if (FOnGetEditText != null) {
				// The handler gets the grid column but the data row. A handler's change becomes
				// the editor's starting text.
				FOnGetEditText(this, ACol, ARow - base.FixedRows + 1, ref editText);
			}
			return editText;
		}
		
		/// <summary>
		/// The edited text is stored behind the cell's existing check flag. Data[1] is the first
		/// character after the short string's length byte. An empty cell or a space keeps the cell
		/// unchecked; anything else stores it as checked with "X".
		/// </summary>
		protected internal override void SetEditText(int ACol, int ARow, [System.Runtime.InteropServices.In()] string Value) {
			if (FRLData.FColChecked[ACol]) {
				// Data[0] is the short string's length byte, so 0 means an empty cell. An
				// unchecked flag, or no cell content at all, keeps the space prefix.
				if (FRLData.Strings.get_Elem(ACol + 1, ARow - base.FixedRows + 1).Data[0] == 0 || FRLData.Strings.get_Elem(ACol + 1, ARow - base.FixedRows + 1).Data[1] == 32) {
					Borland.Delphi.ShortString newElem = default(Borland.Delphi.ShortString);
					byte[] newElemData = new byte [255 + 1];
					Borland.Delphi.Units.System.StringToShortString(ref newElemData, 255, " " + Value);
					newElem.Data = newElemData;
					FRLData.Strings.set_Elem(ACol + 1, ARow - base.FixedRows + 1, newElem);
				} else {
					Borland.Delphi.ShortString newElem = default(Borland.Delphi.ShortString);
					byte[] newElemData = new byte [255 + 1];
					Borland.Delphi.Units.System.StringToShortString(ref newElemData, 255, "X" + Value);
					newElem.Data = newElemData;
					FRLData.Strings.set_Elem(ACol + 1, ARow - base.FixedRows + 1, newElem);
				}
			} else {
				Borland.Delphi.ShortString newElem = default(Borland.Delphi.ShortString);
				byte[] newElemData = new byte [255 + 1];
				Borland.Delphi.Units.System.StringToShortString(ref newElemData, 255, Value);
				newElem.Data = newElemData;
				FRLData.Strings.set_Elem(ACol + 1, ARow - base.FixedRows + 1, newElem);
			}
			// The base receives the data coordinates (column ACol + 1 and the data row) rather
			// than grid ones.
			base.SetEditText(ACol + 1, ARow - base.FixedRows + 1, Value);
			// The handler runs after storage, with the grid column and the data row.
			if (FOnSetEditText != null) {
				FOnSetEditText(this, ACol, ARow - base.FixedRows + 1, Value);
			}
		}
		
		protected internal override void MouseMove(Borland.Vcl.TShiftState Shift, int X, int Y) {
			// Remembered for DblClick, which has no mouse coordinates of its own.
			FLastMousePosX = X;
			FLastMousePosY = Y;
			base.MouseMove(Shift, X, Y);
		}
		
		protected internal void CheckStateHasChanged(bool State, int col, int row) {
			// col and row are 1-based data coordinates. State is the new check state after the
			// toggle.
			if (FOnChkStChange != null) {
				FOnChkStChange(this, State, col, row);
			}
		}
		
		protected internal override void DblClick() {
			Borland.Vcl.TGridCoord Coord = default(Borland.Vcl.TGridCoord);
			bool handled = default(bool);
			handled = false;
			// Only double-clicks above the bottom of the drawn grid, with column headers shown,
			// can resize a column.
			if (FLastMousePosY < base.GridHeight && FColHdVis) {
				int nw = 0;
				Coord = base.MouseCoord(FLastMousePosX, FLastMousePosY);
				// The column-name row is grid row 1 while the common header is shown and row 0
				// otherwise.
				if (FComHdVis && Coord.Y == 1 || !FComHdVis && Coord.Y == 0) {
					Borland.Vcl.TRect cr = default(Borland.Vcl.TRect);
					cr = base.CellRect(Coord.X, Coord.Y);
					// Within 4 pixels of either border of the header cell, the column to the left
					// of that border is auto-sized. For example, a click near the left border of
					// grid column 3 picks data column 3, which is grid column 2.
					if (System.Math.Abs(FLastMousePosX - cr.Left) <= 4 || System.Math.Abs(FLastMousePosX - cr.Right) <= 4) {
						nw = Coord.X + 1;
						if (System.Math.Abs(FLastMousePosX) < (cr.Right + cr.Left) / 2) {
							nw = nw - 1;
						}
						// Zero-width columns are skipped leftwards, stopping at column 1.
						// get_ColWidths here is this class's 1-based accessor.
						while (!(get_ColWidths(nw) > 0 || nw <= 1)) {
							nw--;
						}
						AutoColWidth(nw, true, 0);
					}
					// Any double-click on the column-name row counts as handled, even away from a
					// border, so the inherited double-click handling is not run for it.
					handled = true;
				}
			}
			if (!handled) {
				base.DblClick();
			}
		}
		
		/// <summary>
		/// goEditing is switched on every selection: off in the header rows, and otherwise on only
		/// for columns marked editable. OnSelectCell is called directly and may veto the selection,
		/// which is allowed by default.
		/// </summary>
		protected internal override bool SelectCell(int ACol, int ARow) {
			if (ARow < base.FixedRows) {
				Options = (Borland.Vcl.TGridOptions) ((int) Options & ~(1 << (int) Borland.Vcl.TGridOption.goEditing));
			} else {
				// FColumnEditable is indexed by grid column, which matches ACol here. Header rows
				// never allow editing.
				if (FColumnEditable[ACol]) {
					Options = (Borland.Vcl.TGridOptions) ((int) Options | (1 << (int) Borland.Vcl.TGridOption.goEditing));
				} else {
					Options = (Borland.Vcl.TGridOptions) ((int) Options & ~(1 << (int) Borland.Vcl.TGridOption.goEditing));
				}
			}
			bool Result;
			Result = true;
			if (OnSelectCell != null) {
				OnSelectCell(this, ACol, ARow, ref Result);
			}
			return Result;
		}
		
		protected internal override void MouseUp(Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y) {
			base.MouseUp(Button, Shift, X, Y);
			// A release right of the last column, or a left-button release below the last row,
			// counts as a click on empty space.
			if (X > base.GridWidth || (Y > base.GridHeight && Button == TMouseButton.mbLeft)) {
				// Only in multi-select mode 2 does such a release clear all row marks.
				// OnSelectedChange is raised before painting resumes.
				if (FRowSelectMode == 2) {
					bool wasSuppressed = false;
					int index = 0;
					wasSuppressed = FSuppressPaint;
					FSuppressPaint = true;
					index = 1;
					if ((FRLData.FNrOfRows - index) >= 0) {
						do {
							FRLData.Strings.set_RowAttrib(index, ((byte) ((FRLData.Strings.get_RowAttrib(index) & ~128))));
							index++;
						} while (!(index == (FRLData.FNrOfRows + 1)));
					}
					ChangedSelection();
					SuppressPaint = wasSuppressed;
				}
			}
		}
		
		/// <summary>
		/// Only left clicks inside the painted grid area are handled here. They are handled after
		/// base processing has updated Selection; the clicked cell is taken before it, as base
		/// processing scrolls a partly visible cell into view.
		/// </summary>
		protected internal override void MouseDown(Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y) {
			// Hit cell and rectangle are taken before the base call, as the inherited doc says.
			// The base call then moves the selection.
			Borland.Vcl.TGridCoord hit = base.MouseCoord(X, Y);
			Borland.Vcl.TRect hitRect = base.CellRect(hit.X, hit.Y);
			base.MouseDown(Button, Shift, X, Y);
			if (X > 0 && Y > 0 && X < base.GridWidth && Y < base.GridHeight && Button == TMouseButton.mbLeft) {
				int index = 0;
				int j = 0;
				bool hasrowsel = default(bool);
				bool wasSuppressed = false;
				Borland.Vcl.TGridCoord Coord2 = default(Borland.Vcl.TGridCoord);
				Borland.Vcl.TRect cellp = default(Borland.Vcl.TRect);
				Borland.Vcl.TRect newSel = default(Borland.Vcl.TRect);
				int n = 0;
				Borland.Vcl.TCursor old_cursor = default(Borland.Vcl.TCursor);
				int tmpColSortOrder = 0;
				string ts = default(string);
				Coord2 = hit;
				// Clicks on the column-name row sort. This is row 0 with only column headers
				// shown, or row 1 with both header rows shown.
				if (Coord2.Y == 0 && FColHdVis && !FComHdVis || Coord2.Y == 1 && FColHdVis && FComHdVis) {
					if (FSortEnabled) {
						cellp = base.CellRect(Coord2.X, Coord2.Y);
						// Clicks within 4 pixels of a border are left to column resizing and do
						// not sort.
						if (System.Math.Abs(X - cellp.Left) > 4 && System.Math.Abs(X - cellp.Right) > 4) {
							old_cursor = Borland.Vcl.Units.Forms.Screen.Cursor;
							Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crHourGlass;
							newSel = Selection;
							// The selected row's sort-order value is read before the sort, so the
							// same row can be found and selected again once rows have moved.
							tmpColSortOrder = FRLData.Strings.get_SortOrder(Selection.Top - FixedRows + 1);
							// Each sorting click flips the shared toggle, so successive clicks
							// alternate direction, even across different columns. The secondary
							// column stays as set.
							FRLData.FSortToggle = !FRLData.FSortToggle;
							Sort(Coord2.X + 1, FRLData.FSortColumnSec, FRLData.FSortToggle);
							n = 0;
							hasrowsel = false;
							// Scans data rows for the saved value. The first match becomes the
							// selected grid row. With no match, the old selection rows are kept.
							while (n < FRLData.FNrOfRows && !hasrowsel) {
								n = n + 1;
								if (FRLData.Strings.get_SortOrder(n) == tmpColSortOrder) {
									newSel.Top = n + FixedRows - 1;
									newSel.Bottom = n + FixedRows - 1;
									hasrowsel = true;
								}
							}
							Selection = newSel;
							Borland.Vcl.Units.Forms.Screen.Cursor = old_cursor;
						}
					}
				} else {
					// A data-cell click: painting is suppressed while goEditing, checkmarks and
					// row marks are updated, then restored once at the end.
					wasSuppressed = FSuppressPaint;
					FSuppressPaint = true;
					// As in SelectCell, the clicked column's editable flag decides whether the
					// in-place editor may open.
					if (FColumnEditable[Coord2.X]) {
						Options = (Borland.Vcl.TGridOptions) ((int) Options | (1 << (int) Borland.Vcl.TGridOption.goEditing));
					} else {
						Options = (Borland.Vcl.TGridOptions) ((int) Options & ~(1 << (int) Borland.Vcl.TGridOption.goEditing));
					}
					cellp = hitRect;
					// A click within 18 pixels of the cell's left edge in a checkmark column
					// toggles the flag, unless checkmarks are read-only. Empty cells toggle only
					// when empty checkboxes are shown.
					if (FRLData.FColChecked[Coord2.X] && X - cellp.Left < 18 && !FROCheckMarks) {
						ts = Borland.Delphi.Units.System.ShortStringToString(FRLData.Strings.get_Elem(Coord2.X + 1, Coord2.Y - FixedRows + 1).Data);
						if (Borland.Delphi.Units.System.CompareStr(ts, "") != 0 || FShowEmptyCBx) {
							// hasrowsel is reused here to mean "was checked": a non-empty text
							// whose first character is not a space.
							hasrowsel = false;
							if (((ts != null) ? (ts.Length) : (0)) > 0 && ts[0] != ' ') {
								hasrowsel = true;
							}
							// Only the first character changes. A checked "Xabc" becomes " abc",
							// an unchecked " abc" becomes "Xabc", and an empty cell becomes "X".
							if (hasrowsel) {
								Borland.Delphi.Units.System.SetChar(ref ts, 0, ' ');
							} else {
								if (((ts != null) ? (ts.Length) : (0)) == 0) {
									ts = "X";
								} else {
									Borland.Delphi.Units.System.SetChar(ref ts, 0, 'X');
								}
							}
							Borland.Delphi.ShortString newElem = default(Borland.Delphi.ShortString);
							byte[] newElemData = new byte [255 + 1];
							Borland.Delphi.Units.System.StringToShortString(ref newElemData, 255, ts);
							newElem.Data = newElemData;
							FRLData.Strings.set_Elem(Coord2.X + 1, Coord2.Y - FixedRows + 1, newElem);
							// The handler gets the new state, the opposite of the old one, with
							// 1-based data coordinates.
							CheckStateHasChanged(!(hasrowsel), Coord2.X + 1, Coord2.Y - FixedRows + 1);
						}
					}
					// After the base call the selection holds the clicked cell, so row marking
					// uses the selection and not the saved hit.
					Coord2.X = Selection.Left;
					Coord2.Y = Selection.Top;
					switch (FRowSelectMode) {
					// Mode 1: clear every row mark, then mark only the selected row.
					case 1:
					{
						index = 1;
						if ((FRLData.FNrOfRows - index) >= 0) {
							do {
								FRLData.Strings.set_RowAttrib(index, ((byte) ((FRLData.Strings.get_RowAttrib(index) & ~128))));
								index++;
							} while (!(index == (FRLData.FNrOfRows + 1)));
						}
						FRLData.Strings.set_RowAttrib(Coord2.Y - FixedRows + 1, ((byte) ((FRLData.Strings.get_RowAttrib(Coord2.Y - FixedRows + 1) | 128))));
						ChangedSelection();
					}
					break;
					case 2:
					{
						// Mode 2 with Shift (bit 0 of the shift state): mark every row between the
						// anchor and the clicked row, inclusive, keeping other marks and the
						// anchor. For example, anchor 3 and click on row 7 mark rows 3 to 7.
						if (((int) Shift & 1) != 0) {
							if (FSelectAnchor > Coord2.Y - FixedRows + 1) {
								for (j = Coord2.Y - FixedRows + 1; j <= FSelectAnchor; j++) {
									FRLData.Strings.set_RowAttrib(j, ((byte) ((FRLData.Strings.get_RowAttrib(j) | 128))));
								}
							} else {
								for (j = FSelectAnchor; j <= Coord2.Y - FixedRows + 1; j++) {
									FRLData.Strings.set_RowAttrib(j, ((byte) ((FRLData.Strings.get_RowAttrib(j) | 128))));
								}
							}
						} else {
							// Without Shift the clicked row becomes the new anchor for later
							// Shift-clicks.
							FSelectAnchor = Coord2.Y - FixedRows + 1;
							// Ctrl (bit 2 of the shift state), or UseCtrlForMultiSel turned off,
							// toggles just the clicked row with XOR. A plain click with the option
							// on clears every mark and marks that row.
							if (((int) Shift & 4) != 0 || !FCtrlForMultiSel) {
								FRLData.Strings.set_RowAttrib(Coord2.Y - FixedRows + 1, ((byte) ((FRLData.Strings.get_RowAttrib(Coord2.Y - FixedRows + 1) ^ 128))));
							} else {
								index = 1;
								if ((FRLData.FNrOfRows - index) >= 0) {
									do {
										FRLData.Strings.set_RowAttrib(index, ((byte) ((FRLData.Strings.get_RowAttrib(index) & ~128))));
										index++;
									} while (!(index == (FRLData.FNrOfRows + 1)));
								}
								FRLData.Strings.set_RowAttrib(Coord2.Y - FixedRows + 1, ((byte) ((FRLData.Strings.get_RowAttrib(Coord2.Y - FixedRows + 1) | 128))));
							}
						}
						ChangedSelection();
					}
					break;
					}
					SuppressPaint = wasSuppressed;
				}
			}
		}
		
		protected internal override void DrawCell(int ACol, int ARow, Borland.Vcl.TRect ARect, Borland.Vcl.TGridDrawState AState) {
			// Paints every cell itself, with data cells and header cells in separate branches,
			// then hands over to the base, which can run OnDrawCell over the result.
			int col = 0;
			Borland.Vcl.TColor CellColor = default(Borland.Vcl.TColor);
			Borland.Vcl.TColor CellColor2 = default(Borland.Vcl.TColor);
			Borland.Vcl.TColor CellTextColor = default(Borland.Vcl.TColor);
			int w = 0;
			int rowi = 0;
			int j = 0;
			int ColW = 0;
			int SortInd = 0;
			int TopHi = 0;
			bool isChecked = false;
			Borland.Vcl.TColor TextColor = default(Borland.Vcl.TColor);
			Borland.Vcl.TFontStyles FStyle = ((Borland.Vcl.TFontStyles) (0));
			string s = default(string);
			Borland.Vcl.TRect fillr = default(Borland.Vcl.TRect);
			Borland.Vcl.TRect r = default(Borland.Vcl.TRect);
			// fillr is the full cell, for the background. It grows by one pixel where grid lines
			// are off, so neighbouring fills meet.
			fillr = ARect;
			if (((int) Options & (1 << (int) Borland.Vcl.TGridOption.goVertLine)) == 0 && ACol >= base.FixedCols && ARow >= base.FixedRows) {
				fillr.Right = fillr.Right + 1;
			}
			if (((int) Options & (1 << (int) Borland.Vcl.TGridOption.goHorzLine)) == 0 && ACol >= base.FixedCols && ARow >= base.FixedRows) {
				fillr.Bottom = fillr.Bottom + 1;
			}
			// ARect becomes the text area: 4 pixels in from the left, 5 from the right and 2 from
			// the top. AutoColWidth's 9-pixel addition matches this.
			ARect.Right = ARect.Right - 5;
			ARect.Left = ARect.Left + 4;
			ARect.Top = ARect.Top + 2;
			base.Canvas.Font = Font;
			// Rows at or below FixedRows are data rows. The header branch starts at the else
			// below.
			if (ACol >= 0 && ARow >= base.FixedRows) {
				s = Borland.Delphi.Units.System.ShortStringToString(FRLData.Strings.get_Elem(ACol + 1, ARow - base.FixedRows + 1).Data);
				if (FColumnIsPwd[ACol]) {
					s = "******";
				}
				CellTextColor = FColorNormal;
				// Background bands are FRowColPattern rows high, and the first band is shaded. For
				// example, with pattern 2, data rows 1 and 2 are shaded and rows 3 and 4 normal.
				if (FRowColPattern <= 0) {
					CellColor = FRColorNormal;
					CellColor2 = FRColorNormal;
				} else if ((ARow - base.FixedRows) / FRowColPattern % 2 == 1) {
					CellColor = FRColorNormal;
					CellColor2 = FRColorNormal;
				} else {
					CellColor = FRColorShaded;
					CellColor2 = FRColorShaded;
				}
				// Only while enabled: a cell marked in both row and column wins over a marked
				// column, which wins over a marked row. Highlighting then overrides all three.
				if (FEnabled) {
					if ((FRLData.Strings.get_ColAttrib(ACol + 1) & 128) != 0 && (FRLData.Strings.get_RowAttrib(ARow - base.FixedRows + 1) & 128) != 0) {
						CellColor = FSelBothColor;
						CellColor2 = FSelBothColor;
						CellTextColor = FSelBothTextColor;
					} else {
						if ((FRLData.Strings.get_ColAttrib(ACol + 1) & 128) != 0) {
							CellColor = FSelColColor;
							CellColor2 = FSelColColor;
							CellTextColor = FSelColTextColor;
						} else if ((FRLData.Strings.get_RowAttrib(ARow - base.FixedRows + 1) & 128) != 0) {
							CellColor = FSelRowColor;
							CellColor2 = FSelRowColor;
							CellTextColor = FSelRowTextColor;
						}
					}
					// The highlighted row takes precedence over the highlighted column. Bold is
					// applied only to highlighted cells.
					if (FHiLgtRow == ARow - base.FixedRows + 1) {
						CellColor = FHiLgtColor;
						CellColor2 = FHiLgtColor;
						CellTextColor = FHiLgtTextColor;
						if (FHiLgtBold) {
							FStyle = (Borland.Vcl.TFontStyles) (1 << (int) Borland.Vcl.TFontStyle.fsBold);
						}
					} else {
						if (FHiLgtColumn == ACol + 1) {
							CellColor = FHiLgtColor;
							CellColor2 = FHiLgtColor;
							CellTextColor = FHiLgtTextColor;
							if (FHiLgtBold) {
								FStyle = (Borland.Vcl.TFontStyles) (1 << (int) Borland.Vcl.TFontStyle.fsBold);
							}
						}
					}
				}
				// Fixed columns always get a silver background, even over highlights, while the
				// text colour stays as chosen.
				if (ACol < base.FixedCols) {
					CellColor = Borland.Vcl.TColor.clSilver;
					CellColor2 = Borland.Vcl.TColor.clSilver;
				}
				if (!FEnabled) {
					CellTextColor = Borland.Vcl.TColor.clInactiveCaption;
				}
				if (FOnBefRenderCell != null) {
					// The handler gets 1-based data coordinates and the final say. Note the order:
					// pen colour (CellColor2) comes before brush colour (CellColor).
					FOnBefRenderCell(this, ACol + 1, ARow - base.FixedRows + 1, ref CellColor2, ref CellColor, ref CellTextColor, ref FStyle, ref s);
				}
				TextColor = CellTextColor;
				base.Canvas.Font.Style = FStyle;
				base.Canvas.Font.Color = CellTextColor;
				base.Canvas.Brush.Color = CellColor;
				base.Canvas.Pen.Color = CellColor2;
				ColW = 0;
				// Checkmark columns reserve 16 pixels for the box when deciding whether the text
				// fits.
				if (FRLData.FColChecked[ACol]) {
					ColW = 16;
				}
				// The fit test measures the text after its first character, the check flag
				// position.
				w = base.Canvas.TextWidth(Borland.Delphi.Units.System.Copy(s, 2, ((s != null) ? (s.Length) : (0))));
				if (w > get_ColWidths(ACol + 1) - 4 - 5 - ColW && w > 0) {
					// j estimates how many characters fit, from the ratio of room to width, minus
					// 4 for the ellipsis. For example, room 91, width 200 and length 40 give j =
					// round(18.2 - 4) = 14.
					j = (int) System.Math.Round((double) (get_ColWidths(ACol + 1) - 4 - 5 - ColW) / (double) w * ((s != null) ? (s.Length) : (0)) - 4d);
					if (j < 1) {
						j = 1;
					}
					// A right-aligned column keeps the tail of the text, so the visible end stays
					// flush right. Other alignments keep the head. In checkmark columns the
					// leading character, the check flag, is kept in front, as it is still read
					// further down.
					if (FColAlignment[ACol] == 1) {
						s = (FRLData.FColChecked[ACol] ? Borland.Delphi.Units.System.CharToStr(s[0]) : "") + "..." + Borland.Delphi.Units.System.Copy(s, ((s != null) ? (s.Length) : (0)) - j + 1, j);
					} else {
						s = Borland.Delphi.Units.System.Copy(s, 1, j) + "...";
					}
				}
				// The background is filled with a rectangle in the cell colours before any text.
				base.Canvas.Pen.Width = 1;
				base.Canvas.Rectangle(fillr.Left, fillr.Top, fillr.Right, fillr.Bottom);
				if (FRLData.FColChecked[ACol]) {
					// An empty checkmark cell gets a box only if empty checkboxes are shown.
					// Otherwise only the background is drawn.
					if (Borland.Delphi.Units.System.CompareStr(s, "") != 0 || FShowEmptyCBx) {
						ARect.Left = ARect.Left + 16;
						isChecked = false;
						if (((s != null) ? (s.Length) : (0)) > 0 && s[0] != ' ') {
							isChecked = true;
						}
						// The flag character is dropped before drawing, so only the text after it
						// is shown, 16 pixels right of the box.
						Borland.Delphi.Units.System.Delete(ref s, 1, 1);
						w = base.Canvas.TextWidth(s);
						// Italic text counts 2 pixels wider, moving right- and centre-aligned text
						// slightly left.
						if (((int) Font.Style & (1 << (int) Borland.Vcl.TFontStyle.fsItalic)) != 0) {
							w = w + 2;
						}
						switch ((TAlignment) FColAlignment[ACol]) {
						case Borland.Vcl.TAlignment.taLeftJustify:
						{
							base.Canvas.TextRect(ARect, ARect.Left, ARect.Top - 1, s);
						}
						break;
						case Borland.Vcl.TAlignment.taRightJustify:
						{
							base.Canvas.TextRect(ARect, ARect.Right - w, ARect.Top - 1, s);
						}
						break;
						case Borland.Vcl.TAlignment.taCenter:
						{
							base.Canvas.TextRect(ARect, (ARect.Left + ARect.Right) / 2 - w / 2, ARect.Top - 1, s);
						}
						break;
						}
						// Read-only checkmarks get no box frame. The mark is still drawn when
						// checked.
						if (!FROCheckMarks) {
							base.Canvas.Pen.Color = Borland.Vcl.TColor.clBtnShadow;
							if (!FEnabled) {
								base.Canvas.Pen.Color = Borland.Vcl.TColor.clInactiveCaption;
							}
							base.Canvas.Rectangle(fillr.Left + 4, fillr.Top + 4, fillr.Left + 15, fillr.Top + 15);
						}
						base.Canvas.Pen.Color = TextColor;
						if (!FEnabled) {
							base.Canvas.Pen.Color = Borland.Vcl.TColor.clInactiveCaption;
						}
						// The check mark is two 3-pixel-thick strokes: one down-right from (6,8)
						// to (9,11), then one up-right from (8,10) to (13,5), offset from the cell
						// corner.
						if (isChecked) {
							rowi = 0;
							do {
								base.Canvas.MoveTo(fillr.Left + 6, fillr.Top + 8 + rowi);
								base.Canvas.LineTo(fillr.Left + 9, fillr.Top + 11 + rowi);
								rowi = rowi + 1;
							} while (!(rowi == 3));
							rowi = 0;
							do {
								base.Canvas.MoveTo(fillr.Left + 8, fillr.Top + 10 + rowi);
								base.Canvas.LineTo(fillr.Left + 13, fillr.Top + 5 + rowi);
								rowi = rowi + 1;
							} while (!(rowi == 3));
						}
					}
				} else {
					// Ordinary columns draw the whole text with the column's alignment. Values
					// outside the three alignments draw nothing.
					w = base.Canvas.TextWidth(s);
					if (((int) Font.Style & (1 << (int) Borland.Vcl.TFontStyle.fsItalic)) != 0) {
						w = w + 2;
					}
					switch ((TAlignment) FColAlignment[ACol]) {
					case Borland.Vcl.TAlignment.taLeftJustify:
					{
						base.Canvas.TextRect(ARect, ARect.Left, ARect.Top - 1, s);
					}
					break;
					case Borland.Vcl.TAlignment.taRightJustify:
					{
						base.Canvas.TextRect(ARect, ARect.Right - w, ARect.Top - 1, s);
					}
					break;
					case Borland.Vcl.TAlignment.taCenter:
					{
						base.Canvas.TextRect(ARect, (ARect.Left + ARect.Right) / 2 - w / 2, ARect.Top - 1, s);
					}
					break;
					}
				}
				// Fixed columns get a raised bevel: white on the top and left, grey on the bottom
				// and right.
				if (ACol < base.FixedCols) {
					col = fillr.Right;
					base.Canvas.Pen.Color = Borland.Vcl.TColor.clWhite;
					base.Canvas.MoveTo(fillr.Left, fillr.Bottom - 1);
					base.Canvas.LineTo(fillr.Left, fillr.Top);
					base.Canvas.LineTo(col, fillr.Top);
					base.Canvas.Pen.Color = Borland.Vcl.TColor.clGray;
					base.Canvas.MoveTo(fillr.Left + 1, fillr.Bottom - 1);
					base.Canvas.LineTo(col - 1, fillr.Bottom - 1);
					base.Canvas.LineTo(col - 1, fillr.Top);
				}
			} else {
				// Walks right from the first visible column while CellRect returns a non-empty
				// rectangle. col ends at the right edge of the last visible data column.
				w = base.LeftCol;
				r = base.CellRect(w, 0);
				col = r.Right;
				while ((r.Left != 0 || r.Right != 0) && w < FRLData.FNrOfCols) {
					col = r.Right;
					w = w + 1;
					r = base.CellRect(w, 0);
				}
				// The common header spans from x = 0 to that edge, whichever row-0 cell is being
				// drawn, so it reads as one wide cell.
				if (FComHdVis && ARow == 0) {
					fillr.Right = col;
					fillr.Left = 0;
					base.Canvas.Font.Color = FComHdTxtColor;
					base.Canvas.Brush.Color = FComHdColor;
					w = base.Canvas.TextWidth(FRLData.FCommonHeader);
					switch (FHeaderAlignment) {
					case Borland.Vcl.TAlignment.taLeftJustify:
					{
						base.Canvas.TextRect(fillr, fillr.Left + 4, ARect.Top, FRLData.FCommonHeader);
					}
					break;
					case Borland.Vcl.TAlignment.taCenter:
					{
						base.Canvas.TextRect(fillr, (fillr.Left + col) / 2 - w / 2, ARect.Top, FRLData.FCommonHeader);
					}
					break;
					case Borland.Vcl.TAlignment.taRightJustify:
					{
						base.Canvas.TextRect(fillr, col - w - 5, ARect.Top, FRLData.FCommonHeader);
					}
					break;
					}
					base.Canvas.Pen.Color = Borland.Vcl.TColor.clWhite;
					base.Canvas.MoveTo(fillr.Left, fillr.Bottom - 1);
					base.Canvas.LineTo(fillr.Left, fillr.Top);
					base.Canvas.LineTo(col, fillr.Top);
					base.Canvas.Pen.Color = Borland.Vcl.TColor.clGray;
					base.Canvas.MoveTo(fillr.Left + 1, fillr.Bottom - 1);
					base.Canvas.LineTo(col - 1, fillr.Bottom - 1);
					base.Canvas.LineTo(col - 1, fillr.Top);
					base.Canvas.Pen.Color = Borland.Vcl.TColor.clGray;
					base.Canvas.MoveTo(col - 1, fillr.Bottom - 1);
					base.Canvas.LineTo(col - 1, fillr.Top);
					// A black line at the right edge closes the common header against the area
					// past the last column.
					base.Canvas.Pen.Color = Borland.Vcl.TColor.clBlack;
					base.Canvas.MoveTo(col, fillr.Bottom - 1);
					base.Canvas.LineTo(col, fillr.Top - 1);
				}
				if (FColHdVis) {
					// The column-name row is row 1 with the common header shown, otherwise row 0.
					if (ARow == 1 || (!FComHdVis && ARow == 0)) {
						base.Canvas.Brush.Color = FColHdColor;
						base.Canvas.Font.Color = FColHdTxtColor;
						s = Borland.Delphi.Units.System.ShortStringToString(FRLData.FColName[ACol].Data);
						ColW = 0;
						// The current sort column reserves 13 pixels for the arrow when testing
						// whether the name fits.
						if (FRLData.FSortColumn - 1 == ACol) {
							ColW = 13;
						}
						w = base.Canvas.TextWidth(s);
						if (w > get_ColWidths(ACol + 1) - 4 - 5 - ColW) {
							// Header truncation uses the same estimate as data cells, minus 3
							// instead of 4, and keeps the start of the name.
							j = (int) System.Math.Round((double) (get_ColWidths(ACol + 1) - 4 - 5 - ColW) / (double) w * ((s != null) ? (s.Length) : (0)) - 3d);
							if (j < 1) {
								j = 1;
							}
							s = Borland.Delphi.Units.System.Copy(s, 1, j) + "...";
							w = base.Canvas.TextWidth(s);
						}
						if (((int) Font.Style & (1 << (int) Borland.Vcl.TFontStyle.fsItalic)) != 0) {
							w = w + 2;
						}
						// Header text follows the column's alignment. SortInd is the arrow's x
						// offset from ARect.Left, just past the text. For example, left-aligned
						// text of width 50 puts it at 60.
						switch ((TAlignment) FColAlignment[ACol]) {
						case Borland.Vcl.TAlignment.taLeftJustify:
						{
							base.Canvas.TextRect(fillr, ARect.Left, ARect.Top, s);
							SortInd = 4 + w + 6;
						}
						break;
						case Borland.Vcl.TAlignment.taRightJustify:
						{
							base.Canvas.TextRect(fillr, ARect.Right - w, ARect.Top, s);
							SortInd = ARect.Right - ARect.Left - 5 - w - 6;
						}
						break;
						case Borland.Vcl.TAlignment.taCenter:
						{
							base.Canvas.TextRect(fillr, (ARect.Left + ARect.Right) / 2 - w / 2, ARect.Top, s);
							SortInd = (ARect.Right - ARect.Left) / 2 + 4 + w / 2 + 6;
						}
						break;
						default:
						{
							SortInd = 0;
						}
						break;
						}
						if (FRLData.FSortColumn - 1 == ACol) {
							// The arrow is kept inside the column, at most 11 pixels from its
							// right edge.
							if (SortInd > get_ColWidths(ACol + 1) - 5 - 6) {
								SortInd = get_ColWidths(ACol + 1) - 5 - 6;
							}
							TopHi = (ARect.Bottom - ARect.Top) / 2;
							// A descending order draws a triangle pointing down. An ascending one
							// draws it pointing up, each with white and grey edges for a raised
							// look.
							if (!FRLData.FSortOrder) {
								base.Canvas.Pen.Color = Borland.Vcl.TColor.clWhite;
								base.Canvas.MoveTo(ARect.Left + SortInd + 4, ARect.Top + TopHi - 3);
								base.Canvas.LineTo(ARect.Left + SortInd, ARect.Top + TopHi + 3);
								base.Canvas.Pen.Color = Borland.Vcl.TColor.clGray;
								base.Canvas.LineTo(ARect.Left + SortInd - 4, ARect.Top + TopHi - 3);
								base.Canvas.LineTo(ARect.Left + SortInd + 4, ARect.Top + TopHi - 3);
							} else {
								base.Canvas.Pen.Color = Borland.Vcl.TColor.clGray;
								base.Canvas.MoveTo(ARect.Left + SortInd - 4, ARect.Top + TopHi + 3);
								base.Canvas.LineTo(ARect.Left + SortInd, ARect.Top + TopHi - 3);
								base.Canvas.Pen.Color = Borland.Vcl.TColor.clWhite;
								base.Canvas.LineTo(ARect.Left + SortInd + 4, ARect.Top + TopHi + 3);
								base.Canvas.LineTo(ARect.Left + SortInd - 4, ARect.Top + TopHi + 3);
							}
						}
						base.Canvas.Pen.Color = Borland.Vcl.TColor.clWhite;
						base.Canvas.MoveTo(fillr.Left, fillr.Bottom - 1);
						base.Canvas.LineTo(fillr.Left, fillr.Top);
						base.Canvas.LineTo(col, fillr.Top);
						base.Canvas.Pen.Color = Borland.Vcl.TColor.clGray;
						base.Canvas.MoveTo(fillr.Left + 1, fillr.Bottom - 1);
						base.Canvas.LineTo(col - 1, fillr.Bottom - 1);
						base.Canvas.LineTo(col - 1, fillr.Top);
					}
				}
			}
			// The base call comes last and receives the inset text rectangle, so an OnDrawCell
			// handler can draw over this control's painting.
			base.DrawCell(ACol, ARow, ARect, AState);
		}
		
		protected internal override void TopLeftChanged() {
			// Scrolling moves the full-width common header and the Paint overlays, so the whole
			// grid is invalidated rather than only the newly exposed cells.
			base.InvalidateGrid();
			base.TopLeftChanged();
		}
		
		protected internal void BeforeSortExchange(object Sender, string InString, ref string OutString) {
			// Forwards the string array's event with this control as sender.
			if (FOnBefSortExc != null) {
				FOnBefSortExc(this, InString, ref OutString);
			}
		}
		
		protected internal void BeforeHTMLExport(object Sender, ref string Text, int Col, int Row) {
			// Forwards the data object's event with this control as sender. The handler may
			// rewrite the cell text being exported.
			if (FOnBefHTMLExport != null) {
				FOnBefHTMLExport(this, ref Text, Col, Row);
			}
		}
		
		protected internal override void SetEnabled(bool value) {
			// FEnabled is what DrawCell reads. Refresh redraws at once, so the greyed or normal
			// colours appear immediately.
			FEnabled = value;
			base.SetEnabled(value);
			base.Refresh();
		}
		
		public TReportListView(System.ComponentModel.Component AOwner) : base(AOwner) {
			bool Success = default(bool);
			int index = 0;
			// Painting stays off while the control is half built. It is turned back on at the end,
			// directly through the field.
			FSuppressPaint = true;
			FRLData = new TRLData(null);
			VirtualView = true;
			DefaultDrawing = false;
			base.FixedCols = 0;
			base.FixedRows = 1;
			FEmptyMsg = "";
			FComHdVis = false;
			FColHdVis = true;
			FROCheckMarks = false;
			// The data is sized from the base grid's default column count and its rows minus the
			// one fixed header row.
			FRLData.SetNrCols(base.ColCount);
			FRLData.SetNrRows(base.RowCount - 1);
			FColorNormal = (Borland.Vcl.TColor) 8192;
			FRColorNormal = Borland.Vcl.TColor.clWhite;
			FRColorShaded = (Borland.Vcl.TColor) 15786192;
			FRowColPattern = 1;
			FCtrlForMultiSel = true;
			FHiLgtColor = (Borland.Vcl.TColor) 13408614;
			FHiLgtTextColor = Borland.Vcl.TColor.clWhite;
			FHiLgtBold = false;
			FHiLgtRow = 0;
			FHiLgtColumn = 0;
			FSelRowColor = (Borland.Vcl.TColor) 9747181;
			FSelRowTextColor = Borland.Vcl.TColor.clNavy;
			FSelColColor = (Borland.Vcl.TColor) 9747181;
			FSelColTextColor = Borland.Vcl.TColor.clNavy;
			FSelBothColor = (Borland.Vcl.TColor) 9747181;
			FSelBothTextColor = Borland.Vcl.TColor.clNavy;
			FAutoAdvance = false;
			FOnBefSortExc = null;
			FOnBefHTMLExport = null;
			FInterRowIndi = 0;
			FInterRowColor = Borland.Vcl.TColor.clRed;
			FInterRowWidth = 3;
			FRowSelectMode = 1;
			FEnabled = true;
			FSortEnabled = true;
			FSelectAnchor = 1;
			FShowEmptyCBx = true;
			FHeaderAlignment = TAlignment.taCenter;
			FComHdColor = Borland.Vcl.TColor.clBtnFace;
			FComHdTxtColor = Borland.Vcl.TColor.clBlack;
			FColHdColor = Borland.Vcl.TColor.clBtnFace;
			FColHdTxtColor = Borland.Vcl.TColor.clBlack;
			// Feedback cells total columns times data rows, at least 1, and the step is 1 + cells
			// / 100. For example, 20 cells give step 1, and 1000 give 11.
			FRLData.FFeedbkNumCells = base.ColCount * (base.RowCount - 1);
			if (FRLData.FFeedbkNumCells == 0) {
				FRLData.FFeedbkNumCells = 1;
			}
			FRLData.FFeedbkStep = 1 + FRLData.FFeedbkNumCells / 100;
			Success = false;
			// The per-column arrays are sized to the column count. If any of them fails, the
			// constructor raises ENorsaRenError rather than leaving a partly built control.
			if (FRLData.Strings != null) {
				Success = true;
				FRLData.Strings.Clear();
				try {
					Array.Resize(ref FColAlignment, System.Math.Max(0, FRLData.FNrOfCols));
					index = 1;
					if ((FRLData.FNrOfCols - index) >= 0) {
						do {
							FColAlignment[index - 1] = 0;
							index++;
						} while (!(index == (FRLData.FNrOfCols + 1)));
					}
				} catch (System.Exception e) {
					System.Object EL = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Object) ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : (System.Object) e;
					Borland.Delphi.Units.System.ExceptObject = EL;
					Success = false;
					Borland.Delphi.Units.System.ExceptObject = null;
				}
				try {
					Array.Resize(ref FColumnEditable, System.Math.Max(0, FRLData.FNrOfCols));
					index = 1;
					if ((FRLData.FNrOfCols - index) >= 0) {
						do {
							FColumnEditable[index - 1] = false;
							index++;
						} while (!(index == (FRLData.FNrOfCols + 1)));
					}
				} catch (System.Exception e) {
					System.Object EL = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Object) ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : (System.Object) e;
					Borland.Delphi.Units.System.ExceptObject = EL;
					Success = false;
					Borland.Delphi.Units.System.ExceptObject = null;
				}
				try {
					Array.Resize(ref FColumnIsPwd, System.Math.Max(0, FRLData.FNrOfCols));
					index = 1;
					if ((FRLData.FNrOfCols - index) >= 0) {
						do {
							FColumnIsPwd[index - 1] = false;
							index++;
						} while (!(index == (FRLData.FNrOfCols + 1)));
					}
				} catch (System.Exception e) {
					System.Object EL = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Object) ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : (System.Object) e;
					Borland.Delphi.Units.System.ExceptObject = EL;
					Success = false;
					Borland.Delphi.Units.System.ExceptObject = null;
				}
			}
			if (!(Success)) {
				throw new ENorsaRenError("Component \"" + Name + "\": failed to initialize table editor (out of memory)");
			}
			// Data events are routed through this control, so data changes repaint and raise
			// OnChange, and progress, sort and export events reach the published handlers.
			FRLData.Strings.OnChange = StringsHasChanged;
			FRLData.Strings.OnPercentDone = RepListPercDone;
			FRLData.set_OnPercentDone(RepListPercDone);
			FRLData.Strings.OnBeforeSortExchange = BeforeSortExchange;
			FRLData.set_OnBeforeHTMLExport(BeforeHTMLExport);
			// The starting options have no goEditing. SelectCell and MouseDown turn it on per
			// column from FColumnEditable.
			Options = (Borland.Vcl.TGridOptions) ((1 << (int) Borland.Vcl.TGridOption.goFixedVertLine) | (1 << (int) Borland.Vcl.TGridOption.goFixedHorzLine) | (1 << (int) Borland.Vcl.TGridOption.goColSizing) | (1 << (int) Borland.Vcl.TGridOption.goRowSelect) | (1 << (int) Borland.Vcl.TGridOption.goThumbTracking));
			// Goes through SetTopRow, which clamps to the first data row.
			TopRow = 1;
			base.DoubleBuffered = true;
			FSuppressPaint = false;
		}
		
		public override void Destroy() {
			// Disposed_ makes repeated calls do nothing. The data object is freed and the
			// reference cleared before base destruction.
			if (!(Disposed_)) {
				if (FRLData != null) {
					FRLData.Free();
				}
				FRLData = null;
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		public int AddRow() {
			// The returned count is also the 1-based index of the new, last row.
			SetNrRows(FRLData.FNrOfRows + 1);
			return FRLData.FNrOfRows;
		}
		
		/// <summary>
		/// Read-only numeric view of a cell. Both indices are data coordinates passed to
		/// GetAsNumber.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("AsNumber")]
		[System.ComponentModel.Browsable(false)]
		public double this[int ACol, int ARow] {
			#region Get
			get {
				return GetAsNumber(ACol, ARow);
			}
			#endregion
			
		}
		
		public override void Assign(System.MarshalByRefObject Source) {
			int index = 0;
			// Only another TReportListView is copied field by field. Any other source goes to the
			// inherited Assign.
			if (Source is TReportListView) {
				if (FRLData.Strings != null) {
					// The old string array is freed first. A fresh one is created below and filled
					// by FRLData.Assign.
					FRLData.Strings.Free();
				}
				FAutoAdvance = (Source as TReportListView).FAutoAdvance;
				FLastMousePosX = (Source as TReportListView).FLastMousePosX;
				FLastMousePosY = (Source as TReportListView).FLastMousePosY;
				// Event handlers are copied too, so both controls then call the same handler
				// instances.
				FOnChange = (Source as TReportListView).FOnChange;
				FOnChangeSetup = (Source as TReportListView).FOnChangeSetup;
				FOnSelectedChange = (Source as TReportListView).FOnSelectedChange;
				FSelectAnchor = (Source as TReportListView).FSelectAnchor;
				FRowSelectMode = (Source as TReportListView).FRowSelectMode;
				FSortEnabled = (Source as TReportListView).FSortEnabled;
				FEnabled = (Source as TReportListView).FEnabled;
				FOnChkStChange = (Source as TReportListView).FOnChkStChange;
				FOnGetEditText = (Source as TReportListView).FOnGetEditText;
				FOnSetEditText = (Source as TReportListView).FOnSetEditText;
				FSelRowColor = (Source as TReportListView).FSelRowColor;
				FSelRowTextColor = (Source as TReportListView).FSelRowTextColor;
				FSelColColor = (Source as TReportListView).FSelColColor;
				FSelColTextColor = (Source as TReportListView).FSelColTextColor;
				FSelBothColor = (Source as TReportListView).FSelBothColor;
				FSelBothTextColor = (Source as TReportListView).FSelBothTextColor;
				FHiLgtColor = (Source as TReportListView).FHiLgtColor;
				FHiLgtTextColor = (Source as TReportListView).FHiLgtTextColor;
				FHiLgtBold = (Source as TReportListView).FHiLgtBold;
				FHiLgtRow = (Source as TReportListView).FHiLgtRow;
				FHiLgtColumn = (Source as TReportListView).FHiLgtColumn;
				FSuppressPaint = (Source as TReportListView).FSuppressPaint;
				FColorNormal = (Source as TReportListView).FColorNormal;
				FRColorNormal = (Source as TReportListView).FRColorNormal;
				FRColorShaded = (Source as TReportListView).FRColorShaded;
				FRowColPattern = (Source as TReportListView).FRowColPattern;
				FHeaderAlignment = (Source as TReportListView).FHeaderAlignment;
				FComHdVis = (Source as TReportListView).FComHdVis;
				FComHdColor = (Source as TReportListView).FComHdColor;
				FComHdTxtColor = (Source as TReportListView).FComHdTxtColor;
				FColHdVis = (Source as TReportListView).FColHdVis;
				FColHdColor = (Source as TReportListView).FColHdColor;
				FColHdTxtColor = (Source as TReportListView).FColHdTxtColor;
				FOnRequestEdFmt = (Source as TReportListView).FOnRequestEdFmt;
				FShowEmptyCBx = (Source as TReportListView).FShowEmptyCBx;
				FOnPercentDone = (Source as TReportListView).FOnPercentDone;
				FOnBefRenderCell = (Source as TReportListView).FOnBefRenderCell;
				FOnBefSortExc = (Source as TReportListView).FOnBefSortExc;
				FOnBefHTMLExport = (Source as TReportListView).FOnBefHTMLExport;
				FInterRowIndi = (Source as TReportListView).FInterRowIndi;
				FInterRowColor = (Source as TReportListView).FInterRowColor;
				FInterRowWidth = (Source as TReportListView).FInterRowWidth;
				FFixedColOne = (Source as TReportListView).FFixedColOne;
				// The fixed-column flag is copied as a field, so the grid's FixedCols is set here
				// by hand.
				if (FFixedColOne) {
					base.FixedCols = 1;
				} else {
					base.FixedCols = 0;
				}
				FRLData.Strings = new GalmeRix.TStringArray((System.ComponentModel.Component) null);
				if (FRLData.Strings != null) {
					FRLData.Assign((Source as TReportListView).FRLData);
					// The new string array is wired back to this control. Without this, its
					// changes and progress would not reach this grid.
					FRLData.Strings.OnChange = StringsHasChanged;
					FRLData.Strings.OnPercentDone = RepListPercDone;
					FRLData.Strings.OnBeforeSortExchange = BeforeSortExchange;
					int HeadRows = 0;
					HeadRows = CountHeadRows();
					// Grid row and column counts are rebuilt from the copied data and this
					// control's copied header visibility.
					base.RowCount = NorsaRen.Units.NorsaRen.EnsureMinRowCount(FRLData.FNrOfRows + HeadRows, HeadRows);
					base.FixedRows = HeadRows;
					base.ColCount = FRLData.FNrOfCols;
				}
				try {
					Array.Resize(ref FColAlignment, System.Math.Max(0, FRLData.FNrOfCols));
					index = 1;
					if ((FRLData.FNrOfCols - index) >= 0) {
						do {
							// Alignment is copied directly from the source array. The password and
							// editable flags go through the source's range-checked getters.
							FColAlignment[index - 1] = (Source as TReportListView).FColAlignment[index - 1];
							index++;
						} while (!(index == (FRLData.FNrOfCols + 1)));
					}
				} catch (System.Exception e) {
					System.Object EL = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Object) ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : (System.Object) e;
					Borland.Delphi.Units.System.ExceptObject = EL;
					throw new ENorsaRenError("Component \"" + Name + "\": not enough memory on heap");
				}
				try {
					Array.Resize(ref FColumnIsPwd, System.Math.Max(0, FRLData.FNrOfCols));
					index = 1;
					if ((FRLData.FNrOfCols - index) >= 0) {
						do {
							FColumnIsPwd[index - 1] = (Source as TReportListView).GetColumnIsPwd(index);
							index++;
						} while (!(index == (FRLData.FNrOfCols + 1)));
					}
				} catch (System.Exception e) {
					System.Object EL = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Object) ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : (System.Object) e;
					Borland.Delphi.Units.System.ExceptObject = EL;
					throw new ENorsaRenError("Component \"" + Name + "\": not enough memory on heap");
				}
				try {
					Array.Resize(ref FColumnEditable, System.Math.Max(0, FRLData.FNrOfCols));
					index = 1;
					if ((FRLData.FNrOfCols - index) >= 0) {
						do {
							FColumnEditable[index - 1] = (Source as TReportListView).GetColumnEditable(index);
							index++;
						} while (!(index == (FRLData.FNrOfCols + 1)));
					}
				} catch (System.Exception e) {
					System.Object EL = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Object) ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : (System.Object) e;
					Borland.Delphi.Units.System.ExceptObject = EL;
					throw new ENorsaRenError("Component \"" + Name + "\": not enough memory on heap");
				}
				Paint();
			} else {
				base.Assign(Source);
			}
		}
		
		public void AutoColWidth(int ColNr, bool IncludeHeader, int Addon) {
			// Sizes a column to its widest content: every data cell's text width plus extras, and
			// optionally the header name.
			int mymax = 0;
			int i = 0;
			if (ColNr > 0 && ColNr <= FRLData.FNrOfCols) {
				int textWid = 0;
				int myextra = 0;
				bool Checked = default(bool);
				myextra = 0;
				Checked = GetCheckedCol(ColNr);
				// Checkmark columns add 16 pixels for the box, and italic fonts add 2, matching
				// DrawCell's allowances.
				if (Checked) {
					myextra = 16;
				}
				if (((int) Font.Style & (1 << (int) Borland.Vcl.TFontStyle.fsItalic)) != 0) {
					myextra = myextra + 2;
				}
				i = 1;
				if ((FRLData.FNrOfRows - i) >= 0) {
					do {
						if (Checked) {
							byte[] textNoFlag = new byte [255 + 1];
							// In checkmark columns the copy starts at character 2, so the flag
							// character is not measured.
							Borland.Delphi.Units.System.CopyShortString(ref textNoFlag, 256, FRLData.Strings.get_Elem(ColNr, i).Data, 2, 256);
							textWid = base.Canvas.TextWidth(Borland.Delphi.Units.System.ShortStringToString(textNoFlag)) + myextra;
						} else {
							textWid = base.Canvas.TextWidth(Borland.Delphi.Units.System.ShortStringToString(FRLData.Strings.get_Elem(ColNr, i).Data)) + myextra;
						}
						if (textWid > mymax) {
							mymax = textWid;
						}
						i++;
					} while (!(i == (FRLData.FNrOfRows + 1)));
				}
				if (IncludeHeader) {
					myextra = 0;
					// The header adds 13 pixels when it carries the sort arrow, as DrawCell
					// reserves.
					if (FRLData.FSortColumn == ColNr) {
						myextra = 13;
					}
					if (((int) Font.Style & (1 << (int) Borland.Vcl.TFontStyle.fsItalic)) != 0) {
						myextra = myextra + 2;
					}
					textWid = base.Canvas.TextWidth(Borland.Delphi.Units.System.ShortStringToString(FRLData.FColName[ColNr - 1].Data)) + myextra;
					if (textWid > mymax) {
						mymax = textWid;
					}
				}
			}
			// Adds the 9 pixels of text inset used by DrawCell, plus Addon, with a floor of 4. For
			// example, a widest cell of 80 in a checkmark column with Addon 0 gives 9 + 96 = 105.
			mymax = 9 + mymax + Addon;
			if (mymax < 4) {
				mymax = 4;
			}
			// For a column number out of range the measurement is skipped and SetColWidths changes
			// nothing, but OnChangeSetup still fires.
			SetColWidths(ColNr, mymax);
		}
		
		public void Changed() {
			if (FOnChange != null) {
				FOnChange(this);
			}
		}
		
		public void ChangedSetup() {
			if (FOnChangeSetup != null) {
				FOnChangeSetup(this);
			}
		}
		
		public void ChangedSelection() {
			if (FOnSelectedChange != null) {
				FOnSelectedChange(this);
			}
		}
		
		public int ColumnIndex(string Head, bool PartialMatch) {
			// Lookup is left to the data object, including how PartialMatch compares names.
			return FRLData.ColumnIndex(Head, PartialMatch);
		}
		
		[System.ComponentModel.Browsable(false)]
		public string Comment {
			#region Get
			get {
				return GetComment();
			}
			#endregion
			
			#region Set
			set {
				SetComment(value);
			}
			#endregion
			
		}
		
		public void CopyToClipBoard(int LeftCol, int TopRow, int RightCol, int BottomRow, bool AddHeader, bool UseTabs) {
			// Coordinates go to the data object unchanged. This overload chooses tabs or its own
			// default separator with UseTabs.
			FRLData.CopyToClipBoard(LeftCol, TopRow, RightCol, BottomRow, AddHeader, UseTabs);
		}
		
		public void CopyToClipBoard(int LeftCol, int TopRow, int RightCol, int BottomRow, bool AddHeader, string Separator) {
			// Same copy, with an explicit separator string between cells.
			FRLData.CopyToClipBoard(LeftCol, TopRow, RightCol, BottomRow, AddHeader, Separator);
		}
		
		[System.ComponentModel.Browsable(false)]
		public string DataID {
			#region Get
			get {
				return GetDataID();
			}
			#endregion
			
			#region Set
			set {
				SetDataID(value);
			}
			#endregion
			
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public string get_DefaultValue(int ACol, int ARow) {
			// Cell default values come from the data object, which decides how a default is
			// defined.
			return GetCellDefaultValue(ACol, ARow);
		}
		
		public void DeselectAllRows() {
			int index = 0;
			bool wasSuppressed = false;
			// Painting is suppressed while each row's mark is cleared, then restored once.
			// OnSelectedChange follows even when no row was marked.
			wasSuppressed = FSuppressPaint;
			FSuppressPaint = true;
			index = 1;
			if ((FRLData.FNrOfRows - index) >= 0) {
				do {
					FRLData.Strings.set_RowAttrib(index, ((byte) ((FRLData.Strings.get_RowAttrib(index) & ~128))));
					index++;
				} while (!(index == (FRLData.FNrOfRows + 1)));
			}
			SuppressPaint = wasSuppressed;
			ChangedSelection();
		}
		
		public void DeselectAllColumns() {
			int index = 0;
			bool wasSuppressed = false;
			// Same pattern as DeselectAllRows, over the column attribute bytes.
			wasSuppressed = FSuppressPaint;
			FSuppressPaint = true;
			index = 1;
			if ((FRLData.FNrOfCols - index) >= 0) {
				do {
					FRLData.Strings.set_ColAttrib(index, ((byte) ((FRLData.Strings.get_ColAttrib(index) & ~128))));
					index++;
				} while (!(index == (FRLData.FNrOfCols + 1)));
			}
			SuppressPaint = wasSuppressed;
			ChangedSelection();
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Delphi.ShortString get_Elem(int ACol, int ARow) {
			Borland.Delphi.ShortString elem = default(Borland.Delphi.ShortString);
			elem.Data = new byte [255 + 1];
			// Returns a fresh 256-byte copy, so the caller cannot change the stored cell through
			// it.
			Borland.Delphi.Units.System.AssignShortString(ref elem.Data, GetElem(ACol, ARow).Data);
			return elem;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Elem(int ACol, int ARow, [System.Runtime.InteropServices.In()] Borland.Delphi.ShortString Value) {
			// Data coordinates (1-based), as in SetElem.
			SetElem(ACol, ARow, Value);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_ElemChecked(int ACol, int ARow) {
			return GetElemChecked(ACol, ARow);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ElemChecked(int ACol, int ARow, [System.Runtime.InteropServices.In()] bool Value) {
			SetElemChecked(ACol, ARow, Value);
		}
		
		public void ExportHTMLTable(string FName, int LoC, int LoR, int HiC, int HiR, int[] ColumnSelection, int Border, int CellSpacing, int CellPadding, bool IncludeHeader, string HeadClass, string CellClass, string TableClass) {
			if (ColumnSelection != null) {
				// The caller's array is cloned, so the export works on its own copy of the column
				// list.
				ColumnSelection = (int[]) (ColumnSelection.Clone());
			}
			FRLData.ExportHTMLTable(FName, LoC, LoR, HiC, HiR, ColumnSelection, Border, CellSpacing, CellPadding, IncludeHeader, HeadClass, CellClass, TableClass);
		}
		
		public void Fill(Borland.Delphi.ShortString s) {
			bool wasSuppressed = false;
			// The caller's short string array is cloned before FRLData.Fill uses it.
			s.Data = (byte[]) (s.Data.Clone());
			wasSuppressed = FSuppressPaint;
			// Painting is off during the fill and restored afterwards, so at most one repaint
			// follows.
			FSuppressPaint = true;
			FRLData.Fill(s);
			SuppressPaint = wasSuppressed;
		}
		
		public int FirstSelectedColumn() {
			int i = 0;
			i = 1;
			// Scans from column 1 and stops at the first marked column or at the last column. The
			// final test returns that column or 0.
			while ((FRLData.Strings.get_ColAttrib(i) & 128) == 0 && i < FRLData.FNrOfCols) {
				i++;
			}
			if ((FRLData.Strings.get_ColAttrib(i) & 128) == 0) {
				return 0;
			} else {
				return i;
			}
		}
		
		public int FirstSelectedRow() {
			int firstRow = default(int);
			int i = 0;
			firstRow = 0;
			// With no data rows nothing is read and 0 is returned. Otherwise the scan works like
			// FirstSelectedColumn.
			if (FRLData.FNrOfRows > 0) {
				i = 1;
				while ((FRLData.Strings.get_RowAttrib(i) & 128) == 0 && i < FRLData.FNrOfRows) {
					i++;
				}
				if ((FRLData.Strings.get_RowAttrib(i) & 128) != 0) {
					firstRow = i;
				}
			}
			return firstRow;
		}
		
		public void Clear() {
			// The data is cleared first. The per-column flags are then reset over the column count
			// the data object reports afterwards.
			FRLData.Clear();
			int index = 0;
			index = 1;
			if ((FRLData.FNrOfCols - index) >= 0) {
				do {
					FColAlignment[index - 1] = 0;
					index++;
				} while (!(index == (FRLData.FNrOfCols + 1)));
			}
			index = 1;
			if ((FRLData.FNrOfCols - index) >= 0) {
				do {
					FColumnIsPwd[index - 1] = false;
					index++;
				} while (!(index == (FRLData.FNrOfCols + 1)));
			}
			index = 1;
			if ((FRLData.FNrOfCols - index) >= 0) {
				do {
					FColumnEditable[index - 1] = false;
					index++;
				} while (!(index == (FRLData.FNrOfCols + 1)));
			}
			// Repaints but raises no event.
			Paint();
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public int get_ColWidths(int Index) {
			// Hides the base's 0-based accessor with the 1-based one used throughout this control.
			return GetColWidths(Index);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ColWidths(int Index, int Value) {
			SetColWidths(Index, Value);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public TColFmtString get_ColumnFormat(int ColNr) {
			TColFmtString colFmt = default(TColFmtString);
			colFmt.Data = new byte [80 + 1];
			// Another copy of the 80-character format, so the caller gets its own buffer.
			Borland.Delphi.Units.System.AssignShortString(ref colFmt.Data, GetColumnFormat(ColNr).Data, 80);
			return colFmt;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ColumnFormat(int ColNr, TColFmtString DefValue) {
			// Cloned here, and cloned again inside SetColumnFormat.
			DefValue.Data = (byte[]) (DefValue.Data.Clone());
			SetColumnFormat(ColNr, DefValue);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_ColumnSelected(int c) {
			return GetColSelect(c);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ColumnSelected(int c, bool value) {
			// Sets or clears the column's mark bit, raising OnSelectedChange and repainting.
			SetColSelect(c, value);
		}
		
		public int CountCheckedElemsInCol(int Column) {
			return FRLData.CountCheckedElemsInCol(Column);
		}
		
		public int CountCheckedElemsInRow(int Row) {
			return FRLData.CountCheckedElemsInRow(Row);
		}
		
		public int EditRowEntries(int Row, int PosLeft, int PosTop, string FormCaption, string ButOKCaption, string ButCancelCaption) {
			// Builds its own dialog at the given screen position, with the caller's captions.
			return EditRowEntriesIntern(Row, null, PosLeft, PosTop, FormCaption, ButOKCaption, ButCancelCaption);
		}
		
		public int EditRowEntries(int Row, int PosLeft, int PosTop) {
			// Builds its own dialog with default captions: "Editing Row n", "OK" and "Cancel".
			return EditRowEntriesIntern(Row, null, PosLeft, PosTop, "Editing Row " + Borland.Vcl.Units.SysUtils.IntToStr(Row), "OK", "Cancel");
		}
		
		public int EditRowEntries(int Row, Borland.Vcl.TForm ContainerForm, int PosLeft, int PosTop) {
			// Places the inputs on the caller's form, offset by PosLeft/PosTop. The empty captions
			// leave that form's caption blank.
			return EditRowEntriesIntern(Row, ContainerForm, PosLeft, PosTop, "", "", "");
		}
		
		public void ExpandColWidth(int ColIx, int RightMargin) {
			// Gives the column the client width left after all other columns and RightMargin, at
			// least 16 pixels. For example, client 500, margin 20 and others 300 give 180.
			if (ColIx > 0 && ColIx <= FRLData.FNrOfCols) {
				int i = 0;
				int wid = 0;
				wid = 0;
				i = 1;
				if ((FRLData.FNrOfCols - i) >= 0) {
					do {
						if (i != ColIx) {
							wid = wid + base.get_ColWidths(i - 1);
						}
						i++;
					} while (!(i == (FRLData.FNrOfCols + 1)));
				}
				wid = base.ClientWidth - RightMargin - wid;
				if (wid < 16) {
					wid = 16;
				}
				// Writes the grid width directly, so the column index is converted from 1-based
				// here.
				base.set_ColWidths(ColIx - 1, wid);
			}
			// OnChangeSetup fires even when ColIx is out of range and nothing changed.
			ChangedSetup();
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public TNameStrType get_Header(int ColNr) {
			TNameStrType colName = default(TNameStrType);
			colName.Data = new byte [50 + 1];
			// Same 50-character copy as GetColName, so the caller gets its own buffer.
			Borland.Delphi.Units.System.AssignShortString(ref colName.Data, GetColName(ColNr).Data, 50);
			return colName;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Header(int ColNr, TNameStrType HLine) {
			HLine.Data = (byte[]) (HLine.Data.Clone());
			// Cloned before SetColName, which checks the range and raises OnChange.
			SetColName(ColNr, HLine);
		}
		
		public int InsertRow(int r) {
			bool wasSuppressed = false;
			wasSuppressed = FSuppressPaint;
			// Set through the property: turning suppression on does not paint, and the restore at
			// the end repaints if painting was on before.
			SuppressPaint = true;
			// For a row in range, a new row is inserted at r in the string array, the count is
			// raised and the grid is resized to match.
			if (r >= 1 && r <= FRLData.FNrOfRows) {
				FRLData.Strings.InsertRow(r);
				FRLData.FNrOfRows++;
				SetNrRows(FRLData.FNrOfRows);
				ChangedSetup();
			} else {
				// A row past the end appends one row and returns its index. A row below 1 changes
				// nothing and returns r unchanged.
				if (r > FRLData.FNrOfRows) {
					SetNrRows(FRLData.FNrOfRows + 1);
					r = FRLData.FNrOfRows;
				}
			}
			// Both sort columns are cleared on every call, so DrawCell shows no sort arrow
			// afterwards.
			FRLData.FSortColumn = -1;
			FRLData.FSortColumnSec = -1;
			SuppressPaint = wasSuppressed;
			return r;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_IsCheckedColumn(int ColNr) {
			// True for columns whose first character holds a check flag.
			return GetCheckedCol(ColNr);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_IsCheckedColumn(int ColNr, bool Value) {
			// Goes through SetCheckedCol, which raises OnChange and repaints.
			SetCheckedCol(ColNr, Value);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Vcl.TAlignment get_ColumnAlignment(int ColNr) {
			return GetColAlignment(ColNr);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ColumnAlignment(int ColNr, Borland.Vcl.TAlignment Value) {
			// Stores the value only when it differs, then raises OnChange and repaints.
			SetColAlignment(ColNr, Value);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_ColumnEditable(int ColNr) {
			return GetColumnEditable(ColNr);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ColumnEditable(int ColNr, bool Value) {
			// Stored silently. The next SelectCell or MouseDown applies the flag.
			SetColumnEditable(ColNr, Value);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_ColumnIsPwd(int ColNr) {
			return GetColumnIsPwd(ColNr);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ColumnIsPwd(int ColNr, bool Value) {
			SetColumnIsPwd(ColNr, Value);
		}
		
		public int CountHeadRows() {
			// Zero, one or two, one for each visible header row. The grid's fixed rows, row
			// heights and row conversions all follow it.
			int headRowCount;
			headRowCount = 0;
			if (FComHdVis) {
				headRowCount++;
			}
			if (FColHdVis) {
				headRowCount++;
			}
			return headRowCount;
		}
		
		[System.ComponentModel.Browsable(false)]
		public int LastSortColumn {
			#region Get
			get {
				// -1 after InsertRow or UnSort. Otherwise it is the 1-based column last passed to
				// Sort.
				return GetSortColumn();
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool LastSortOrder {
			#region Get
			get {
				// The Ascending flag last passed to Sort. DrawCell draws the header arrow from it.
				return GetSortOrder();
			}
			#endregion
			
		}
		
		public bool LoadFromXMLFile(string FName, string DataID) {
			// Throws ESDLError on every call, with a message built by GetLightEdMsg from the
			// member name. The other XML and file members below do the same.
			throw new BelsaRel.ESDLError(NorsaRen.Units.NorsaRen.GetLightEdMsg("TReportListView.LoadFromXMLFile"));
		}
		
		public int LoadLinesFromFile(int Column, int FirstRow, string FName) {
			throw new BelsaRel.ESDLError(NorsaRen.Units.NorsaRen.GetLightEdMsg("TReportListView.LoadLinesFromFile"));
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool CheckMarksReadOnly {
			#region Get
			get {
				// Backs FROCheckMarks. The setter repaints only when the value changes.
				return FROCheckMarks;
			}
			#endregion
			
			#region Set
			set {
				SetROCheckmarks(value);
			}
			#endregion
			
		}
		
		public Borland.Vcl.TGridCoord MouseCell(int X, int Y) {
			// Turns a client point into 1-based cell coordinates. Data rows start at 1, the common
			// header gives -2, the column-name row -1, and a point outside any cell gives row 0
			// and column 0.
			int HeadRows;
			Borland.Vcl.TGridCoord Result;
			Result = base.MouseCoord(X, Y);
			Result.X = Result.X + 1;
			if (Result.Y == -1) {
				Result.Y = 0;
			} else {
				HeadRows = CountHeadRows();
				// With two header rows, grid row 0 becomes -2 and row 1 becomes -1. With one, the
				// value depends on which header is shown.
				if (Result.Y < HeadRows) {
					switch (HeadRows) {
					case 1:
					{
						if (FComHdVis) {
							Result.Y = -2;
						} else {
							Result.Y = -1;
						}
					}
					break;
					case 2:
					{
						Result.Y = Result.Y - 2;
					}
					break;
					}
				} else {
					// Data rows shift by the header count. For example, with one header row grid
					// row 1 is data row 1, and with two it is grid row 2.
					Result.Y = Result.Y + 1 - HeadRows;
				}
			}
			return Result;
		}
		
		public int NumSelectedRows() {
			// Counts data rows whose attribute byte has bit 128 set. With no rows the loop is
			// skipped and 0 is returned.
			int selCount = default(int);
			int i = 0;
			int j = 0;
			selCount = 0;
			i = 1;
			j = FRLData.FNrOfRows;
			if (i <= j) {
				j++;
				do {
					if ((FRLData.Strings.get_RowAttrib(i) & 128) != 0) {
						selCount++;
					}
					i++;
				} while (i != j);
			}
			return selCount;
		}
		
		public int NumSelectedColumns() {
			// Same count over the column attribute bytes.
			int selCount = default(int);
			int i = 0;
			int j = 0;
			selCount = 0;
			i = 1;
			j = FRLData.FNrOfCols;
			if (i <= j) {
				j++;
				do {
					if ((FRLData.Strings.get_ColAttrib(i) & 128) != 0) {
						selCount++;
					}
					i++;
				} while (i != j);
			}
			return selCount;
		}
		
		public bool ReadFromXMLString(string InString, string DataID) {
			throw new BelsaRel.ESDLError(NorsaRen.Units.NorsaRen.GetLightEdMsg("TReportListView.ReadFromXMLString"));
		}
		
		public bool ReadFromXMLStream(Borland.Vcl.TStream InStream, string DataID) {
			throw new BelsaRel.ESDLError(NorsaRen.Units.NorsaRen.GetLightEdMsg("TReportListView.ReadFromXMLStream"));
		}
		
		public bool ReadFromOpenXMLFile(ref Borland.Delphi.Text InFile, string DataID) {
			throw new BelsaRel.ESDLError(NorsaRen.Units.NorsaRen.GetLightEdMsg("TReportListView.ReadFromOpenXMLFile"));
		}
		
		/// <summary>
		/// An r outside the data rows is ignored. When it is the only data row, its cells are
		/// blanked and the row count is set to 0, instead of the row being removed.
		/// </summary>
		public void RemoveRow(int r) {
			if (r >= 1 && r <= FRLData.FNrOfRows) {
				int iCol = 0;
				bool wasSuppressed = false;
				if (FRLData.FNrOfRows > 1) {
					wasSuppressed = FSuppressPaint;
					FSuppressPaint = true;
					FRLData.Strings.RemoveRow(r);
					FRLData.FNrOfRows--;
					// Uses the current FixedRows as the header count when recomputing RowCount.
					base.RowCount = NorsaRen.Units.NorsaRen.EnsureMinRowCount(FRLData.FNrOfRows + base.FixedRows, base.FixedRows);
					SuppressPaint = wasSuppressed;
					ChangedSetup();
				} else {
					wasSuppressed = FSuppressPaint;
					FSuppressPaint = true;
					// Blanks columns 0 through NrOfCols with an empty short string whose length
					// byte is 0. RowCount and OnChangeSetup are left untouched on this path.
					for (iCol = 0; iCol <= FRLData.FNrOfCols; iCol++) {
						Borland.Delphi.ShortString emptyElem = default(Borland.Delphi.ShortString);
						emptyElem.Data = new byte[] {0};
						FRLData.Strings.set_Elem(iCol, r, emptyElem);
					}
					SuppressPaint = wasSuppressed;
					FRLData.FNrOfRows = 0;
				}
			}
		}
		
		/// <summary>
		/// Rows are visited from last to first, so removing one does not shift rows that are still
		/// to be checked. rowEmpty stays true only while every cell from column 0 to
		/// NrOfColumns is empty, and only then is the row removed.
		/// </summary>
		public void RemoveEmptyRows() {
			int iCol = 0;
			bool rowEmpty = default(bool);
			int rowNr = 0;
			rowNr = FRLData.NrOfRows;
			if (rowNr >= 1) {
				do {
					rowEmpty = true;
					for (iCol = 0; rowEmpty && iCol <= FRLData.NrOfColumns; iCol++) {
						if (Borland.Delphi.Units.System.CompareStr(Borland.Delphi.Units.System.ShortStringToString(FRLData.GetElem(iCol, rowNr).Data), "") != 0) {
							rowEmpty = false;
						}
					}
					if (rowEmpty) {
						// When only one row is left, RemoveRow blanks it and sets the count to 0,
						// and the loop still runs down to row 1.
						RemoveRow(rowNr);
					}
					rowNr--;
				} while (rowNr != 0);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_RowSelected(int r) {
			return GetRowSelect(r);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_RowSelected(int r, bool value) {
			SetRowSelect(r, value);
		}
		
		public void SetAllCheckmarksOfCol(int Column, bool Checked) {
			int i = 0;
			bool wasSuppressed = false;
			// Column is 1-based. Columns that are not checkmark columns are left unchanged.
			if (FRLData.FColChecked[Column - 1]) {
				string ts = default(string);
				Borland.Delphi.ShortString elem = default(Borland.Delphi.ShortString);
				wasSuppressed = FSuppressPaint;
				// Painting is suppressed while each row's flag character is rewritten, then
				// restored once. No checkmark event is raised.
				FSuppressPaint = true;
				i = 1;
				if ((FRLData.FNrOfRows - i) >= 0) {
					do {
						elem = FRLData.Strings.get_Elem(Column, i);
						ts = Borland.Delphi.Units.System.ShortStringToString(elem.Data);
						// Same rewrite as SetElemChecked: the first character becomes 'X' or a
						// space, and empty cells become just that character.
						if (Checked) {
							if (((ts != null) ? (ts.Length) : (0)) == 0) {
								ts = "X";
							} else {
								Borland.Delphi.Units.System.SetChar(ref ts, 0, 'X');
							}
						} else {
							if (((ts != null) ? (ts.Length) : (0)) == 0) {
								ts = " ";
							} else {
								Borland.Delphi.Units.System.SetChar(ref ts, 0, ' ');
							}
						}
						Borland.Delphi.ShortString newElem = default(Borland.Delphi.ShortString);
						byte[] newElemData = new byte [255 + 1];
						Borland.Delphi.Units.System.StringToShortString(ref newElemData, 255, ts);
						newElem.Data = newElemData;
						FRLData.Strings.set_Elem(Column, i, newElem);
						i++;
					} while (!(i == (FRLData.FNrOfRows + 1)));
				}
				SuppressPaint = wasSuppressed;
			}
		}
		
		public void InvertAllCheckmarksOfCol(int Column) {
			int i = 0;
			bool wasSuppressed = false;
			// Same column guard and paint suppression as SetAllCheckmarksOfCol.
			if (FRLData.FColChecked[Column - 1]) {
				string ts = default(string);
				Borland.Delphi.ShortString elem = default(Borland.Delphi.ShortString);
				wasSuppressed = FSuppressPaint;
				FSuppressPaint = true;
				i = 1;
				if ((FRLData.FNrOfRows - i) >= 0) {
					do {
						elem = FRLData.Strings.get_Elem(Column, i);
						ts = Borland.Delphi.Units.System.ShortStringToString(elem.Data);
						if (((ts != null) ? (ts.Length) : (0)) == 0) {
							ts = "X";
						} else {
							// Only 'X' counts as checked here and becomes a space. Any other first
							// character, or an empty cell, becomes 'X'.
							if (ts[0] == 'X') {
								Borland.Delphi.Units.System.SetChar(ref ts, 0, ' ');
							} else {
								Borland.Delphi.Units.System.SetChar(ref ts, 0, 'X');
							}
						}
						Borland.Delphi.ShortString newElem = default(Borland.Delphi.ShortString);
						byte[] newElemData = new byte [255 + 1];
						Borland.Delphi.Units.System.StringToShortString(ref newElemData, 255, ts);
						newElem.Data = newElemData;
						FRLData.Strings.set_Elem(Column, i, newElem);
						i++;
					} while (!(i == (FRLData.FNrOfRows + 1)));
				}
				SuppressPaint = wasSuppressed;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int InterRowIndicatorPos {
			#region Get
			get {
				// The data row above which Paint draws the line. 0 hides it.
				return FInterRowIndi;
			}
			#endregion
			
			#region Set
			set {
				SetInterRowIndi(value);
			}
			#endregion
			
		}
		
		public void SaveAsXMLFile(string FName, string DataID) {
			throw new BelsaRel.ESDLError(NorsaRen.Units.NorsaRen.GetLightEdMsg("TReportListView.SaveAsXMLFile"));
		}
		
		[System.ComponentModel.Browsable(false)]
		public int SecondarySortColumn {
			#region Get
			get {
				// -1 means no secondary column. The setter accepts -1 up to the column count.
				return GetSortColumnSec();
			}
			#endregion
			
			#region Set
			set {
				SetSortColumnSec(value);
			}
			#endregion
			
		}
		
		public void SelectAllColumns() {
			int i = 0;
			bool wasSuppressed = default(bool);
			// Marks every column with bit 128 while painting is suppressed, then restores painting
			// and raises OnSelectedChange once.
			wasSuppressed = FSuppressPaint;
			FSuppressPaint = true;
			i = 1;
			if ((FRLData.FNrOfCols - i) >= 0) {
				do {
					FRLData.Strings.set_ColAttrib(i, ((byte) ((FRLData.Strings.get_ColAttrib(i) | 128))));
					i++;
				} while (!(i == (FRLData.FNrOfCols + 1)));
			}
			SuppressPaint = wasSuppressed;
			ChangedSelection();
		}
		
		public void SelectAllRows() {
			int i = 0;
			bool wasSuppressed = default(bool);
			// Same pattern for rows. The marks show in DrawCell through the selected-row colours.
			wasSuppressed = FSuppressPaint;
			FSuppressPaint = true;
			i = 1;
			if ((FRLData.FNrOfRows - i) >= 0) {
				do {
					FRLData.Strings.set_RowAttrib(i, ((byte) ((FRLData.Strings.get_RowAttrib(i) | 128))));
					i++;
				} while (!(i == (FRLData.FNrOfRows + 1)));
			}
			SuppressPaint = wasSuppressed;
			ChangedSelection();
		}
		
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TRect Selection {
			#region Get
			get {
				// Grid coordinates, not data ones: 0-based columns and rows counted from the top
				// header row.
				return base.Selection;
			}
			#endregion
			
			#region Set
			set {
				base.Selection = value;
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TInplaceEdit InplaceEditor {
			#region Get
			get {
				// Read-only access to the base grid's in-place editor, if one has been created.
				return base.InplaceEditor;
			}
			#endregion
			
		}
		
		public void Sort(int Col, int ColSec, bool Ascending) {
			// The sort columns and order are recorded before sorting, so the header arrow and
			// LastSort* reflect the request. Column numbers are not checked here.
			FRLData.FSortColumn = Col;
			FRLData.FSortColumnSec = ColSec;
			FRLData.FSortOrder = Ascending;
			FRLData.Strings.Sort(Col, ColSec, Ascending);
			// Repaints directly, with no OnChange or setup event.
			Paint();
		}
		
		public void UnSort() {
			// Clears both sort columns so no arrow is drawn, then asks the string array to restore
			// its unsorted order.
			FRLData.FSortColumn = -1;
			FRLData.FSortColumnSec = -1;
			FRLData.Strings.UnSort();
			Paint();
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool SuppressPaint {
			#region Get
			get {
				return FSuppressPaint;
			}
			#endregion
			
			#region Set
			set {
				// Prefer this setter to the field for restoring: it repaints when suppression
				// turns off. The batch helpers set the field directly to turn it on without
				// painting.
				SetSuppressPaint(value);
			}
			#endregion
			
		}
		
		public void WriteToOpenXMLFile(ref Borland.Delphi.Text OutFile, bool CreateHeader, string DataID) {
			throw new BelsaRel.ESDLError(NorsaRen.Units.NorsaRen.GetLightEdMsg("TReportListView.WriteToOpenXMLFile"));
		}
		
		public void WriteToXMLStream(Borland.Vcl.TStream OutStream, bool CreateHeader, string DataID) {
			throw new BelsaRel.ESDLError(NorsaRen.Units.NorsaRen.GetLightEdMsg("TReportListView.WriteToXMLStream"));
		}
		
		[System.ComponentModel.Browsable(true)]
		public int NrOfColumns {
			#region Get
			get {
				// Column count as held by the data object. The grid's ColCount follows it through
				// SetNrCols.
				return GetNrCols();
			}
			#endregion
			
			#region Set
			set {
				// Resizes the data, the grid and the per-column arrays, and raises ENorsaRenError
				// if an array cannot be resized.
				SetNrCols(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public int NrOfRows {
			#region Get
			get {
				// Data rows only, without header rows.
				return GetNrRows();
			}
			#endregion
			
			#region Set
			set {
				// Resizes the data and the grid and resets the selection to cell 0,0.
				SetNrRows(value);
			}
			#endregion
			
		}
		
		/// <summary>
		/// The properties from here on mostly re-publish inherited grid members unchanged. Those
		/// with their own behaviour are noted where they appear.
		/// </summary>
		[System.ComponentModel.DefaultValue((short) (0))]
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TAlign Align {
			#region Get
			get {
				return base.Align;
			}
			#endregion
			
			#region Set
			set {
				base.Align = value;
			}
			#endregion
			
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Vcl.TAnchors get_Anchors() {
			return base.Anchors;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Anchors(Borland.Vcl.TAnchors Value) {
			base.Anchors = Value;
		}
		
		public bool stored_Anchors() {
			return base.stored_Anchors();
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TSizeConstraints Constraints {
			#region Get
			get {
				return base.Constraints;
			}
			#endregion
			
			#region Set
			[param: System.Runtime.InteropServices.In()]
			set {
				base.Constraints = value;
			}
			#endregion
			
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Vcl.TBiDiMode get_BiDiMode() {
			return base.BiDiMode;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_BiDiMode(Borland.Vcl.TBiDiMode Value) {
			base.BiDiMode = Value;
		}
		
		public bool stored_BiDiMode() {
			return base.stored_BiDiMode();
		}
		
		[System.ComponentModel.DefaultValue((short) (-1))]
		[System.ComponentModel.Browsable(true)]
		public bool ParentBiDiMode {
			#region Get
			get {
				return base.ParentBiDiMode;
			}
			#endregion
			
			#region Set
			set {
				base.ParentBiDiMode = value;
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) (-12))]
		public Borland.Vcl.TCursor DragCursor {
			#region Get
			get {
				return base.DragCursor;
			}
			#endregion
			
			#region Set
			set {
				base.DragCursor = value;
			}
			#endregion
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TEndDragEvent get_OnEndDock() {
			return base.OnEndDock;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEndDock(Borland.Vcl.TEndDragEvent Value) {
			base.OnEndDock = Value;
		}
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) (0))]
		public Borland.Vcl.TDragKind DragKind {
			#region Get
			get {
				return base.DragKind;
			}
			#endregion
			
			#region Set
			set {
				base.DragKind = value;
			}
			#endregion
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TStartDockEvent get_OnStartDock() {
			return base.OnStartDock;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnStartDock(Borland.Vcl.TStartDockEvent Value) {
			base.OnStartDock = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TStartDragEvent get_OnStartDrag() {
			return base.OnStartDrag;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnStartDrag(Borland.Vcl.TStartDragEvent Value) {
			base.OnStartDrag = Value;
		}
		
		[System.ComponentModel.DefaultValue((short) (0))]
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TDragMode DragMode {
			#region Get
			get {
				return base.DragMode;
			}
			#endregion
			
			#region Set
			set {
				base.DragMode = value;
			}
			#endregion
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDragDropEvent get_OnDragDrop() {
			return base.OnDragDrop;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDragDrop(Borland.Vcl.TDragDropEvent Value) {
			base.OnDragDrop = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDragOverEvent get_OnDragOver() {
			return base.OnDragOver;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDragOver(Borland.Vcl.TDragOverEvent Value) {
			base.OnDragOver = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TEndDragEvent get_OnEndDrag() {
			return base.OnEndDrag;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEndDrag(Borland.Vcl.TEndDragEvent Value) {
			base.OnEndDrag = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TContextPopupEvent get_OnContextPopup() {
			return base.OnContextPopup;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnContextPopup(Borland.Vcl.TContextPopupEvent Value) {
			base.OnContextPopup = Value;
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool AutoAdvance {
			#region Get
			get {
				return FAutoAdvance;
			}
			#endregion
			
			#region Set
			set {
				FAutoAdvance = value;
			}
			#endregion
			
		}
		
		[System.ComponentModel.DefaultValue((short) (1))]
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TBorderStyle BorderStyle {
			#region Get
			get {
				return base.BorderStyle;
			}
			#endregion
			
			#region Set
			set {
				base.BorderStyle = value;
			}
			#endregion
			
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Vcl.TColor get_Color() {
			return base.Color;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Color(Borland.Vcl.TColor Value) {
			base.Color = Value;
		}
		
		public bool stored_Color() {
			return base.stored_Color();
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorHigh {
			#region Get
			get {
				return FHiLgtColor;
			}
			#endregion
			
			#region Set
			set {
				SetColorHi(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorText {
			#region Get
			get {
				return FColorNormal;
			}
			#endregion
			
			#region Set
			set {
				SetColorNormal(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorBkgdNormal {
			#region Get
			get {
				return FRColorNormal;
			}
			#endregion
			
			#region Set
			set {
				SetRColorNormal(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorBkgdShaded {
			#region Get
			get {
				return FRColorShaded;
			}
			#endregion
			
			#region Set
			set {
				SetRColorShaded(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorColumnHd {
			#region Get
			get {
				return FColHdColor;
			}
			#endregion
			
			#region Set
			set {
				SetColHdColor(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorColumnHdText {
			#region Get
			get {
				return FColHdTxtColor;
			}
			#endregion
			
			#region Set
			set {
				SetColHdTxtColor(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorCommonHd {
			#region Get
			get {
				return FComHdColor;
			}
			#endregion
			
			#region Set
			set {
				SetComHdColor(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorCommonHdText {
			#region Get
			get {
				return FComHdTxtColor;
			}
			#endregion
			
			#region Set
			set {
				SetComHdTxtColor(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorEmptyMsg {
			#region Get
			get {
				return FColorEmptyMsg;
			}
			#endregion
			
			#region Set
			set {
				SetColorEmptyMsg(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorHighText {
			#region Get
			get {
				return FHiLgtTextColor;
			}
			#endregion
			
			#region Set
			set {
				SetColorHiText(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorSelectedRow {
			#region Get
			get {
				return FSelRowColor;
			}
			#endregion
			
			#region Set
			set {
				SetColorSelectedRow(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorSelectedRowText {
			#region Get
			get {
				return FSelRowTextColor;
			}
			#endregion
			
			#region Set
			set {
				SetColorSelectedRowText(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorSelectedCol {
			#region Get
			get {
				return FSelColColor;
			}
			#endregion
			
			#region Set
			set {
				SetColorSelectedCol(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorSelectedColText {
			#region Get
			get {
				return FSelColTextColor;
			}
			#endregion
			
			#region Set
			set {
				SetColorSelectedColText(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorSelectedBoth {
			#region Get
			get {
				return FSelBothColor;
			}
			#endregion
			
			#region Set
			set {
				SetColorSelectedBoth(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorSelectedBothText {
			#region Get
			get {
				return FSelBothTextColor;
			}
			#endregion
			
			#region Set
			set {
				SetColorSelectedBothText(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public string CommonHeader {
			#region Get
			get {
				return GetCommonHeader();
			}
			#endregion
			
			#region Set
			set {
				SetCommonHeader(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TAlignment CommonHeaderAlignment {
			#region Get
			get {
				return FHeaderAlignment;
			}
			#endregion
			
			#region Set
			set {
				SetHdAlign(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool CommonHeaderVisible {
			#region Get
			get {
				return FComHdVis;
			}
			#endregion
			
			#region Set
			set {
				SetComHdVis(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool ColumnHeadersVisible {
			#region Get
			get {
				return FColHdVis;
			}
			#endregion
			
			#region Set
			set {
				SetColHdVis(value);
			}
			#endregion
			
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_Ctl3D() {
			return base.Ctl3D;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Ctl3D(bool Value) {
			base.Ctl3D = Value;
		}
		
		public bool stored_Ctl3D() {
			return base.stored_Ctl3D();
		}
		
		[System.ComponentModel.DefaultValue((short) (-1))]
		[System.ComponentModel.Browsable(true)]
		public bool ParentCtl3D {
			#region Get
			get {
				return base.ParentCtl3D;
			}
			#endregion
			
			#region Set
			set {
				base.ParentCtl3D = value;
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public int DefaultColWidth {
			#region Get
			get {
				return GetDefColWidth();
			}
			#endregion
			
			#region Set
			set {
				SetDefColWidth(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public int DefaultRowHeight {
			#region Get
			get {
				return GetDefRowHeight();
			}
			#endregion
			
			#region Set
			set {
				SetDefRowHeight(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.DefaultValue((short) (-1))]
		[System.ComponentModel.Browsable(true)]
		public bool DefaultDrawing {
			#region Get
			// The constructor sets this to false. The overridden DrawCell paints every cell
			// whatever this value is, before the base draws.
			get {
				return base.DefaultDrawing;
			}
			#endregion
			
			#region Set
			set {
				base.DefaultDrawing = value;
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public string EmptyMessage {
			#region Get
			get {
				return FEmptyMsg;
			}
			#endregion
			
			#region Set
			set {
				SetEmptyMsg(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool Enabled {
			#region Get
			// Returns the local flag, which SetEnabled keeps in step with the base, so DrawCell
			// and this getter agree.
			get {
				return FEnabled;
			}
			#endregion
			
			#region Set
			set {
				SetEnabled(value);
			}
			#endregion
			
		}
		
		/// <summary>
		/// Not the base grid's FixedColor: it reads and sets the column header colour, the same
		/// field as ColorColumnHd.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor FixedColor {
			#region Get
			get {
				return FColHdColor;
			}
			#endregion
			
			#region Set
			set {
				SetColHdColor(value);
			}
			#endregion
			
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Vcl.TFont get_Font() {
			return base.Font;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Font(Borland.Vcl.TFont Value) {
			base.Font = Value;
		}
		
		public bool stored_Font() {
			return base.stored_Font();
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool HighLightBold {
			#region Get
			get {
				return FHiLgtBold;
			}
			#endregion
			
			#region Set
			set {
				SetHighLightBold(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public int HighLightRow {
			#region Get
			get {
				return FHiLgtRow;
			}
			#endregion
			
			#region Set
			set {
				SetHighLightRow(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public int HighLightColumn {
			#region Get
			get {
				return FHiLgtColumn;
			}
			#endregion
			
			#region Set
			set {
				SetHighLightColumn(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor InterRowIndicatorColor {
			#region Get
			get {
				return FInterRowColor;
			}
			#endregion
			
			#region Set
			set {
				SetInterRowColor(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public int InterRowIndicatorWidth {
			#region Get
			get {
				return FInterRowWidth;
			}
			#endregion
			
			#region Set
			set {
				SetInterRowWidth(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public int LeftCol {
			#region Get
			get {
				// A 1-based column number, clamped on write. TopRow below is a raw grid row
				// including headers.
				return GetLeftCol();
			}
			#endregion
			
			#region Set
			set {
				SetLeftCol(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.DefaultValue((short) (31))]
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TGridOptions Options {
			#region Get
			// SelectCell and MouseDown rewrite the goEditing bit on every selection, so setting
			// goEditing here lasts only until the next cell change.
			get {
				return base.Options;
			}
			#endregion
			
			#region Set
			set {
				base.Options = value;
			}
			#endregion
			
		}
		
		[System.ComponentModel.DefaultValue((short) (0))]
		[System.ComponentModel.Browsable(true)]
		public bool ParentColor {
			#region Get
			get {
				return base.ParentColor;
			}
			#endregion
			
			#region Set
			set {
				base.ParentColor = value;
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) (-1))]
		public bool ParentShowHint {
			#region Get
			get {
				return base.ParentShowHint;
			}
			#endregion
			
			#region Set
			set {
				base.ParentShowHint = value;
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) (-1))]
		public bool ParentFont {
			#region Get
			get {
				return base.ParentFont;
			}
			#endregion
			
			#region Set
			set {
				base.ParentFont = value;
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TPopupMenu PopupMenu {
			#region Get
			get {
				return base.PopupMenu;
			}
			#endregion
			
			#region Set
			set {
				base.PopupMenu = value;
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public int RowSelectMode {
			#region Get
			get {
				// 0 marks nothing on click, 1 marks one row and 2 allows multi-selection. Arrow
				// keys mark the selected row in every mode.
				return FRowSelectMode;
			}
			#endregion
			
			#region Set
			set {
				SetRowSelectMode(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public int RowColPattern {
			#region Get
			get {
				// Rows per background band. Zero or less disables banding.
				return FRowColPattern;
			}
			#endregion
			
			#region Set
			set {
				SetColPattern(value);
			}
			#endregion
			
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_ShowHint() {
			return base.ShowHint;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ShowHint(bool Value) {
			base.ShowHint = Value;
		}
		
		public bool stored_ShowHint() {
			return base.stored_ShowHint();
		}
		
		[System.ComponentModel.DefaultValue((short) (-1))]
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TTabOrder TabOrder {
			#region Get
			get {
				return base.TabOrder;
			}
			#endregion
			
			#region Set
			set {
				base.TabOrder = value;
			}
			#endregion
			
		}
		
		[System.ComponentModel.DefaultValue((short) (3))]
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TScrollStyle ScrollBars {
			#region Get
			get {
				return base.ScrollBars;
			}
			#endregion
			
			#region Set
			set {
				base.ScrollBars = value;
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool ShowEmptyCheckBoxes {
			#region Get
			get {
				return FShowEmptyCBx;
			}
			#endregion
			
			#region Set
			set {
				SetShowEmptyCBx(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool FixedFirstColumn {
			#region Get
			get {
				return FFixedColOne;
			}
			#endregion
			
			#region Set
			set {
				SetFixedColOne(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool SortEnabled {
			#region Get
			get {
				// Read by MouseDown on each header click. Turning it off stops sorting by mouse,
				// while Sort can still be called.
				return FSortEnabled;
			}
			#endregion
			
			#region Set
			set {
				FSortEnabled = value;
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public int TopRow {
			#region Get
			get {
				// A grid row index with header rows included. Writes are clamped to start at or
				// below the first data row.
				return GetTopRow();
			}
			#endregion
			
			#region Set
			set {
				SetTopRow(value);
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public bool UseCtrlForMultiSel {
			#region Get
			get {
				// Stored only. MouseDown reads it for each click in row-select mode 2.
				return FCtrlForMultiSel;
			}
			#endregion
			
			#region Set
			set {
				FCtrlForMultiSel = value;
			}
			#endregion
			
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_Visible() {
			return base.Visible;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Visible(bool Value) {
			base.Visible = Value;
		}
		
		public bool stored_Visible() {
			return base.stored_Visible();
		}
		
		[System.ComponentModel.Browsable(true)]
		public int VisibleColCount {
			#region Get
			get {
				return base.VisibleColCount;
			}
			#endregion
			
		}
		
		[System.ComponentModel.Browsable(true)]
		public int VisibleRowCount {
			#region Get
			get {
				return base.VisibleRowCount;
			}
			#endregion
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TGetEditEvent get_OnGetEditText() {
			return FOnGetEditText;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnGetEditText(Borland.Vcl.TGetEditEvent Value) {
			FOnGetEditText = Value;
		}
		
		/// <summary>
		/// Adding a handler replaces the current one instead of combining, so only the last added
		/// handler is kept. Removing one uses Delegate.Remove on the stored handler. The other
		/// events below follow the same pattern.
		/// </summary>
		public event Borland.Vcl.TGetEditEvent OnGetEditText {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnGetEditText(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				set_OnGetEditText((Borland.Vcl.TGetEditEvent) System.Delegate.Remove(get_OnGetEditText(), value));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TSetEditEvent get_OnSetEditText() {
			return FOnSetEditText;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnSetEditText(Borland.Vcl.TSetEditEvent Value) {
			FOnSetEditText = Value;
		}
		
		/// <summary>
		/// Same replace-on-add behaviour. SetEditText raises it after the value has been stored.
		/// </summary>
		public event Borland.Vcl.TSetEditEvent OnSetEditText {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnSetEditText(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				set_OnSetEditText((Borland.Vcl.TSetEditEvent) System.Delegate.Remove(get_OnSetEditText(), value));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseEvent get_OnMouseDown() {
			return base.OnMouseDown;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseDown(Borland.Vcl.TMouseEvent Value) {
			base.OnMouseDown = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseEvent get_OnMouseUp() {
			return base.OnMouseUp;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseUp(Borland.Vcl.TMouseEvent Value) {
			base.OnMouseUp = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseMoveEvent get_OnMouseMove() {
			return base.OnMouseMove;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseMove(Borland.Vcl.TMouseMoveEvent Value) {
			base.OnMouseMove = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseWheelEvent get_OnMouseWheel() {
			return base.OnMouseWheel;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseWheel(Borland.Vcl.TMouseWheelEvent Value) {
			base.OnMouseWheel = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseWheelUpDownEvent get_OnMouseWheelDown() {
			return base.OnMouseWheelDown;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseWheelDown(Borland.Vcl.TMouseWheelUpDownEvent Value) {
			base.OnMouseWheelDown = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseWheelUpDownEvent get_OnMouseWheelUp() {
			return base.OnMouseWheelUp;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseWheelUp(Borland.Vcl.TMouseWheelUpDownEvent Value) {
			base.OnMouseWheelUp = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnClick() {
			return base.OnClick;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnClick(Borland.Vcl.TNotifyEvent Value) {
			base.OnClick = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnClick() {
			return base.stored_OnClick();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TCheckStateChangeEvent get_OnCheckedChange() {
			return FOnChkStChange;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnCheckedChange(TCheckStateChangeEvent Value) {
			FOnChkStChange = Value;
		}
		
		/// <summary>
		/// Raised only for checkmark toggles made by mouse in MouseDown, not for programmatic
		/// changes.
		/// </summary>
		public event TCheckStateChangeEvent OnCheckedChange {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnCheckedChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				set_OnCheckedChange((TCheckStateChangeEvent) System.Delegate.Remove(get_OnCheckedChange(), value));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRequestEditFormatEvent get_OnRequestEditFormat() {
			return FOnRequestEdFmt;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnRequestEditFormat(TRequestEditFormatEvent Value) {
			FOnRequestEdFmt = Value;
		}
		
		/// <summary>
		/// Consulted once per column while EditRowEntriesIntern builds its inputs.
		/// </summary>
		public event TRequestEditFormatEvent OnRequestEditFormat {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnRequestEditFormat(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				set_OnRequestEditFormat((TRequestEditFormatEvent) System.Delegate.Remove(get_OnRequestEditFormat(), value));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnSelectedChange() {
			return FOnSelectedChange;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnSelectedChange(Borland.Vcl.TNotifyEvent Value) {
			FOnSelectedChange = Value;
		}
		
		/// <summary>
		/// Raised by ChangedSelection after mark changes from mouse, keys or the select/deselect
		/// helpers.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnSelectedChange {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnSelectedChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				set_OnSelectedChange((Borland.Vcl.TNotifyEvent) System.Delegate.Remove(get_OnSelectedChange(), value));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRenderCellEvent get_OnBeforeRenderCell() {
			return FOnBefRenderCell;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnBeforeRenderCell(TRenderCellEvent Value) {
			FOnBefRenderCell = Value;
		}
		
		/// <summary>
		/// Called from DrawCell for each data cell. Only one handler is kept, as with the events
		/// above.
		/// </summary>
		public event TRenderCellEvent OnBeforeRenderCell {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnBeforeRenderCell(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				set_OnBeforeRenderCell((TRenderCellEvent) System.Delegate.Remove(get_OnBeforeRenderCell(), value));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public GalmeRix.TBeforeSortExchgEvent get_OnBeforeSortExchange() {
			return FOnBefSortExc;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnBeforeSortExchange(GalmeRix.TBeforeSortExchgEvent Value) {
			FOnBefSortExc = Value;
		}
		
		public event GalmeRix.TBeforeSortExchgEvent OnBeforeSortExchange {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnBeforeSortExchange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				set_OnBeforeSortExchange((GalmeRix.TBeforeSortExchgEvent) System.Delegate.Remove(get_OnBeforeSortExchange(), value));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TBeforeHTMLExportEvent get_OnBeforeHTMLExport() {
			return FOnBefHTMLExport;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnBeforeHTMLExport(TBeforeHTMLExportEvent Value) {
			FOnBefHTMLExport = Value;
		}
		
		/// <summary>
		/// The data object calls BeforeHTMLExport, which forwards to this handler with the text
		/// passed by reference.
		/// </summary>
		public event TBeforeHTMLExportEvent OnBeforeHTMLExport {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnBeforeHTMLExport(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				set_OnBeforeHTMLExport((TBeforeHTMLExportEvent) System.Delegate.Remove(get_OnBeforeHTMLExport(), value));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnChange() {
			return FOnChange;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(Borland.Vcl.TNotifyEvent Value) {
			FOnChange = Value;
		}
		
		/// <summary>
		/// Raised by Changed(), including for every data change reported through StringsHasChanged.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnChange {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				set_OnChange((Borland.Vcl.TNotifyEvent) System.Delegate.Remove(get_OnChange(), value));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnChangeSetup() {
			return FOnChangeSetup;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChangeSetup(Borland.Vcl.TNotifyEvent Value) {
			FOnChangeSetup = Value;
		}
		
		/// <summary>
		/// Raised by ChangedSetup() after appearance, size and row-count changes.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnChangeSetup {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnChangeSetup(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				set_OnChangeSetup((Borland.Vcl.TNotifyEvent) System.Delegate.Remove(get_OnChangeSetup(), value));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnDblClick() {
			return base.OnDblClick;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDblClick(Borland.Vcl.TNotifyEvent Value) {
			base.OnDblClick = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDrawCellEvent get_OnDrawCell() {
			return base.OnDrawCell;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDrawCell(Borland.Vcl.TDrawCellEvent Value) {
			base.OnDrawCell = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnEnter() {
			return base.OnEnter;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEnter(Borland.Vcl.TNotifyEvent Value) {
			base.OnEnter = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnExit() {
			return base.OnExit;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnExit(Borland.Vcl.TNotifyEvent Value) {
			base.OnExit = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TGetEditEvent get_OnGetEditMask() {
			return base.OnGetEditMask;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnGetEditMask(Borland.Vcl.TGetEditEvent Value) {
			base.OnGetEditMask = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TKeyEvent get_OnKeyDown() {
			return base.OnKeyDown;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnKeyDown(Borland.Vcl.TKeyEvent Value) {
			base.OnKeyDown = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TKeyPressEvent get_OnKeyPress() {
			return base.OnKeyPress;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnKeyPress(Borland.Vcl.TKeyPressEvent Value) {
			base.OnKeyPress = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TKeyEvent get_OnKeyUp() {
			return base.OnKeyUp;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnKeyUp(Borland.Vcl.TKeyEvent Value) {
			base.OnKeyUp = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public BelsaRel.TOnPercentDoneEvent get_OnPercentDone() {
			return FOnPercentDone;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPercentDone(BelsaRel.TOnPercentDoneEvent Value) {
			FOnPercentDone = Value;
		}
		
		/// <summary>
		/// Receives percentages from both the data object and its string array through
		/// RepListPercDone.
		/// </summary>
		public event BelsaRel.TOnPercentDoneEvent OnPercentDone {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnPercentDone(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				set_OnPercentDone((BelsaRel.TOnPercentDoneEvent) System.Delegate.Remove(get_OnPercentDone(), value));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMovedEvent get_OnRowMoved() {
			return base.OnRowMoved;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnRowMoved(Borland.Vcl.TMovedEvent Value) {
			base.OnRowMoved = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TSelectCellEvent get_OnSelectCell() {
			return base.OnSelectCell;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnSelectCell(Borland.Vcl.TSelectCellEvent Value) {
			base.OnSelectCell = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnTopLeftChanged() {
			return base.OnTopLeftChanged;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnTopLeftChanged(Borland.Vcl.TNotifyEvent Value) {
			base.OnTopLeftChanged = Value;
		}
		
		/// <summary>
		/// Runs the NorsaRen unit's class constructor before this class uses any of the unit's
		/// helpers.
		/// </summary>
		static TReportListView() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorsaRen.Units.NorsaRen).TypeHandle);
		}
	}
}
