/*
 * Runs TReportListView on a real, visible form. xUnit builds a new instance for each test, so
 * every test starts from the 3-column, 4-row grid with named headers that the constructor sets up,
 * and Dispose frees the form afterwards. Helpers map the tests' 1-based data cells to the grid's
 * cell rectangles. They send mouse and key events by reflection into the handlers of the control's
 * window and count pixels of a captured bitmap by colour or brightness.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using NorsaRen;
using Xunit;
using WF = System.Windows.Forms;

// Windows of Mono's WinForms share one X connection and one list of open forms: tests that make
// windows must not run on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// TReportListView as a user meets it: a form shows the grid, cells are set through its own
/// members, clicks and keys go to its window, and the picture is read from a rendered bitmap.
/// </summary>
public class ReportListViewTests : IDisposable
{
	readonly TForm form = new TForm(null);
	readonly TReportListView g;

	public ReportListViewTests()
	{
		form.SetBounds(0, 0, 460, 300);
		g = new TReportListView(form) { Parent = form };
		g.SetBounds(0, 0, 440, 260);
		form.Visible = true;
		g.NrOfColumns = 3;
		Set("b,10,x", "a,9,y", "c,2,z", "d,100,w");
		// Headers are passed as fixed-size short strings of length 50 wrapped in TNameStrType, the
		// type set_Header takes.
		for (int c = 1; c <= 3; c++) g.set_Header(c, new TNameStrType(new ShortString(new[] { "Name", "Value", "Note" }[c - 1], 50).Data));
	}

	/// <summary>
	/// Freeing the form also frees the grid it owns, so no window outlives its test.
	/// </summary>
	public void Dispose() { form.Free(); }

	[Fact]
	public void CellsAreSetAndReadAndRowsAddedInsertedRemovedAndCleared()
	{
		Assert.Equal("a,9,y", Row(2));
		// The indexer reads a cell as a number: "100" gives 100, and the text "b" gives 0.
		Assert.Equal(new[] { 100.0, 0 }, new[] { g[2, 4], g[1, 1] });
		Assert.Equal(5, g.AddRow());
		Assert.Equal(2, g.InsertRow(2));
		// AddRow returns the new row 5, and InsertRow(2) shifts rows 2 to 5 down, leaving 6 data
		// rows. RowCount is 7 because it also counts the header row.
		Assert.Equal(7, g.RowCount);
		Assert.Equal("b,10,x ,, a,9,y c,2,z d,100,w ,,", Rows());
		g.RemoveRow(2);
		// RemoveRow(2) takes out the row inserted above, and RemoveEmptyRows drops the empty row
		// appended at the end.
		g.RemoveEmptyRows();
		Assert.Equal("b,10,x a,9,y c,2,z d,100,w", Rows());
		g.CommonHeaderVisible = true;
		Set("p,1,q", "r,2,s");
		g.RemoveRow(1);
		Assert.Equal("r,2,s", Rows());
		// With the common header shown there are two fixed rows, so the one remaining data row
		// gives RowCount 3.
		Assert.Equal(3, g.RowCount);
		g.Clear();
		Assert.Equal(",,", Row(1));
	}

	[Fact]
	public void HeadersAlignmentPasswordsAndColumnWidthsAreShown()
	{
		g.CommonHeader = "Fruit list";
		g.CommonHeaderVisible = true;
		g.set_ColumnAlignment(2, TAlignment.taRightJustify);
		g.set_ColumnIsPwd(3, true);
		g.set_Elem(1, 2, "******");
		g.set_Elem(2, 3, "M" + new string('i', 60));
		g.set_Elem(2, 4, new string('i', 61));
		Bitmap b = Shot("headers");
		TRect com = g.CellRect(0, 0), col = g.CellRect(2, 1), c2 = Cell(2, 2);
		// The common header row is filled in clBtnFace, and its title is drawn across the three
		// columns it spans.
		Assert.Equal(ColorConv.ToColor(TColor.clBtnFace).ToArgb(), b.GetPixel(com.Left + 3, com.Top + 3).ToArgb());
		Assert.True(Count(b, new TRect(0, com.Top, g.CellRect(2, 0).Right, com.Bottom), Dark) > 20);
		Assert.True(Count(b, col, Dark) > 20);
		// Column 2 is right-justified, so the short "9" in data row 2 leaves the left half of its
		// cell without dark pixels.
		Assert.Equal(0, Count(b, new TRect(c2.Left, c2.Top, (c2.Left + c2.Right) / 2, c2.Bottom), Dark));
		// The password column masks its text: "y" in column 3 draws exactly as many dark pixels as
		// the literal "******" in column 1.
		Assert.Equal(Count(b, Cell(1, 2), Dark), Count(b, Cell(3, 2), Dark));
		// Both 61-character texts are wider than column 2. Right-justified, only their right ends
		// show, which are all 'i', so the equal counts mean the leading 'M' is cut off.
		Assert.Equal(Count(b, Cell(2, 3), Dark), Count(b, Cell(2, 4), Dark));
		g.AutoColWidth(1, true, 0);
		// AutoColWidth fits column 1 to its widest text, the header "Name" included, plus 9
		// pixels.
		Assert.Equal(Math.Max(g.Canvas.TextWidth("Name"), g.Canvas.TextWidth("******")) + 9, g.get_ColWidths(1));
		g.ExpandColWidth(3, 10);
		// ExpandColWidth gives column 3 the client width that is left after columns 1 and 2 and a
		// 10-pixel margin.
		Assert.Equal(g.ClientWidth - 10 - g.get_ColWidths(1) - g.get_ColWidths(2), g.get_ColWidths(3));
		TRect vh = g.CellRect(1, 1);
		Call(g.Window, "OnMouseMove", new WF.MouseEventArgs(WF.MouseButtons.None, 0, vh.Right - 1, vh.Top + 5, 0));
		// With the common header shown, grid row 1 is the column header row. The mouse is moved
		// onto the right border of column 2's header and double-clicked there, which fits column 2
		// to its widest text plus 9.
		Click(vh.Right - 1, vh.Top + 5, 2);
		Assert.Equal(g.Canvas.TextWidth("M" + new string('i', 60)) + 9, g.get_ColWidths(2));
		g.FixedFirstColumn = true;
		Assert.True(Count(Shot("fixed"), Cell(1, 1), Is((TColor) 8421504)) > 20);
		g.NrOfColumns = 1;
		b = Shot();
		// With a single column, the common header lies in cell (0, 0) alone and its text is still
		// drawn there.
		Assert.True(Count(b, g.CellRect(0, 0), Dark) > 20);
	}

	[Fact]
	public void ColoursShowBandingHighlightSelectionEmptyMessageIndicatorAndRenderHook()
	{
		g.HighLightColumn = 3;
		g.HighLightRow = 4;
		g.set_RowSelected(3, true);
		g.set_ColumnSelected(1, true);
		g.InterRowIndicatorPos = 2;
		g.OnBeforeRenderCell += (object s, int c, int r, ref TColor pen, ref TColor brush, ref TColor text, ref TFontStyles st, ref string t) => { if (c == 1 && r == 1) brush = TColor.clYellow; };
		Bitmap b = Shot("colours");
		Assert.Equal(new[] { TColor.clYellow, (TColor) 15786192, TColor.clWhite, (TColor) 13408614, (TColor) 9747181, (TColor) 13408614, (TColor) 9747181 }.Select(c => ColorConv.ToColor(c).ToArgb()),
			new[] { At(b, 1, 1), At(b, 2, 1), At(b, 2, 2), At(b, 3, 2), At(b, 2, 3), At(b, 2, 4), At(b, 1, 2) }.Select(c => c.ToArgb()));
		int y = Cell(1, 2).Top;
		// InterRowIndicatorPos 2 draws a red line at the boundary above data row 2.
		Assert.True(Count(b, new TRect(0, y - 3, g.Width, y + 3), Is(TColor.clRed)) > 2 * g.GridWidth);
		g.ColorEmptyMsg = TColor.clRed;
		g.EmptyMessage = "No data";
		g.NrOfRows = 0;
		b = Shot("empty");
		// With no data rows, EmptyMessage is drawn below the header row in ColorEmptyMsg, checked
		// with a loose red test rather than the exact colour.
		Assert.True(Count(b, new TRect(0, g.get_RowHeights(0) + 2, g.Width, g.Height), c => c.R > 150 && c.G < 100) > 20);
	}

	[Fact]
	public void HeaderClicksSortUpAndDownWithArrowKeepingTheSelectedRecordAndUnSortRestores()
	{
		var seen = new List<string>();
		int pct = 0;
		g.OnBeforeSortExchange += (object s, string i, ref string o) => seen.Add(i);
		g.OnPercentDone += (s, p) => pct = p;
		g.CommonHeaderVisible = true;
		Set("b,10,x", "a,10,y", "c,2,z", "d,100,w");
		g.SecondarySortColumn = 1;
		// Two records tie on Value 10; SecondarySortColumn 1 orders them by Name. The click
		// selects record "a,10,y" so that its selection can be followed through the sort.
		ClickCell(1, 2);
		TRect h = g.CellRect(1, 1);
		// The common header takes row 0, so row 1 holds the column headers. Clicking Value sorts
		// ascending by number, not text: 2, 10, 10, 100, with a before b on the tie.
		Click((h.Left + h.Right) / 2, h.Top + 5);
		Assert.Equal("c,2,z a,10,y b,10,x d,100,w", Rows());
		// The selection moves with record "a,10,y" to its new row. Selection.Top - FixedRows + 1
		// turns the grid row back into a data row.
		Assert.Equal(new object[] { 2, true, 100, "a,10,y" }, new object[] { g.LastSortColumn, g.LastSortOrder, pct, Row(g.Selection.Top - g.FixedRows + 1) });
		Assert.Contains("100", seen);
		Func<Bitmap, int, int> grey = (bm, c) => Count(bm, g.CellRect(c, 1), Is((TColor) 8421504));
		Bitmap b = Shot("sorted");
		// The sorted column's header carries an arrow, so it has clearly more pixels of the tested
		// colour than the header of grid column 0.
		Assert.True(grey(b, 1) > grey(b, 0) + 4);
		Click((h.Left + h.Right) / 2, h.Top + 5);
		// A second click on the same header reverses the order, the Name tie-break included: b now
		// comes before a.
		Assert.Equal("d,100,w b,10,x a,10,y c,2,z", Rows());
		Assert.False(g.LastSortOrder);
		g.UnSort();
		// UnSort puts the rows back in the order they had before the first sort.
		Assert.Equal("b,10,x a,10,y c,2,z d,100,w", Rows());
	}

	[Fact]
	public void CheckmarksToggleByClickNearTheLeftEdgeAndByMembersAndAreCounted()
	{
		g.set_IsCheckedColumn(3, true);
		// In a checked column, a leading 'X' marks a cell checked and a leading space marks it
		// unchecked; the rest is the shown text. Row 3's cell is empty.
		Set("b,10,Xx", "a,9, y", "c,2,", "d,100,Xw", "e,1, v");
		var changes = new List<string>();
		g.OnCheckedChange += (s, st, c, r) => changes.Add(st + " " + c + " " + r);
		ClickCell(3, 2, 0, 8);
		ClickCell(3, 3, 0, 8);
		// An offset of 8 puts the click inside the checkbox at the left of the cell and toggles
		// it. An offset of 40 lands on the text, so row 5 stays unchecked and raises no event.
		ClickCell(3, 5, 0, 40);
		Assert.Equal(new[] { "True 3 2", "True 3 3" }, changes);
		// Toggling keeps the text after the mark: " y" becomes "Xy", and the empty cell becomes
		// "X".
		Assert.Equal(new[] { "Xy", "X" }, new[] { g.get_Elem(3, 2).ToString(), g.get_Elem(3, 3).ToString() });
		// Column 3 is the only checked column, so row 1 has one checked cell and row 5 none.
		Assert.Equal(new[] { 4, 1, 0 }, new[] { g.CountCheckedElemsInCol(3), g.CountCheckedElemsInRow(1), g.CountCheckedElemsInRow(5) });
		Bitmap b = Shot("checks");
		Assert.True(Count(b, Cell(3, 1), Dark) > Count(b, Cell(3, 5), Dark) + 10);
		// Inverting a column with 4 of its 5 cells checked leaves 1 checked.
		g.InvertAllCheckmarksOfCol(3);
		Assert.Equal(1, g.CountCheckedElemsInCol(3));
		g.SetAllCheckmarksOfCol(3, true);
		Assert.Equal(5, g.CountCheckedElemsInCol(3));
		g.set_ElemChecked(3, 1, false);
		Assert.Equal(" x", g.get_Elem(3, 1).ToString());
		g.CommonHeaderVisible = true;
		g.Height = 110;
		// TopRow counts grid rows, the two fixed ones included, so 3 brings data row 2 to the top.
		// The click there unchecks it.
		g.TopRow = 3;
		ClickCell(3, 2, 0, 8);
		Assert.False(g.get_ElemChecked(3, 2));
		ClickCell(3, 4, 0, 8); // the partly shown row scrolls into view and is the one toggled
		Assert.Equal(new[] { false, true }, new[] { g.get_ElemChecked(3, 4), g.get_ElemChecked(3, 5) });
	}

	[Fact]
	public void RowsAndColumnsAreSelectedByMembersMouseAndKeysInEachMode()
	{
		int n = 0, drawn = 0;
		g.OnSelectedChange += s => n++;
		g.set_OnDrawCell((s, c, r, rc, st) => drawn++);
		g.set_RowSelected(2, true);
		g.set_ColumnSelected(2, true);
		Assert.Equal(new[] { 2, 2, 1, 1 }, new[] { g.FirstSelectedRow(), g.FirstSelectedColumn(), g.NumSelectedRows(), g.NumSelectedColumns() });
		drawn = 0;
		g.SelectAllColumns();
		Assert.Equal(3, g.NumSelectedColumns());
		// drawn was reset, so any count here comes from SelectAllColumns repainting cells through
		// OnDrawCell.
		Assert.True(drawn > 0);
		g.DeselectAllColumns();
		// sel has one character per data row, "1" where the row is selected.
		Func<string> sel = () => string.Concat(Enumerable.Range(1, g.NrOfRows).Select(r => g.get_RowSelected(r) ? "1" : "0"));
		ClickCell(1, 3);
		Assert.Equal("0010", sel());
		Key(WF.Keys.Down);
		// In the default mode a click selects only that row, and Down moves the single selection
		// to the next row.
		Assert.Equal("0001", sel());
		// The selected row takes the same colour as a selected row in the colour test.
		Assert.Equal(ColorConv.ToColor((TColor) 9747181).ToArgb(), At(Shot("selected"), 1, 4).ToArgb());
		g.RowSelectMode = 2;
		ClickCell(1, 1);
		ClickCell(1, 3, TShiftState.ssShift);
		// RowSelectMode 2 keeps several rows: Shift extends the selection from row 1 to row 3, and
		// Ctrl then toggles row 2 off.
		Assert.Equal("1110", sel());
		ClickCell(1, 2, TShiftState.ssCtrl);
		Assert.Equal("1010", sel());
		g.RowSelectMode = 0;
		ClickCell(1, 2);
		// In RowSelectMode 0 a click leaves every row unselected.
		Assert.Equal("0000", sel());
		Assert.True(n >= 8);
	}

	[Fact]
	public void ChangesAreReportedAndAssignCopiesDataSettingsAndHandlers()
	{
		int data = 0, setup = 0;
		g.OnChange += s => data++;
		g.OnChangeSetup += s => setup++;
		g.set_ColWidths(1, 100);
		g.set_ColumnAlignment(2, TAlignment.taRightJustify);
		g.ColorBkgdShaded = TColor.clAqua;
		g.set_Elem(1, 1, "z");
		Assert.Equal(new[] { 2, 2 }, new[] { data, setup });
		g.NrOfColumns = 4;
		// Raising NrOfColumns keeps the width and alignment already set on existing columns.
		// ColCount equals NrOfColumns, so there is no fixed column.
		Assert.Equal(new object[] { 100, TAlignment.taRightJustify, 4 }, new object[] { g.get_ColWidths(1), g.get_ColumnAlignment(2), g.ColCount });
		var h = new TReportListView(form) { Parent = form };
		h.Assign(g);
		Assert.Equal(new object[] { "z,10,x", 4, 4, TColor.clAqua, TAlignment.taRightJustify }, new object[] { string.Join(",", Enumerable.Range(1, 3).Select(c => h.get_Elem(c, 1).ToString())), h.NrOfRows, h.NrOfColumns, h.ColorBkgdShaded, h.get_ColumnAlignment(2) });
		data = 0;
		h.set_Elem(1, 1, "q");
		// data was counted by g's handler, so Assign copied the OnChange handler to h along with
		// the cells and settings.
		Assert.Equal(1, data);
	}

	[Fact]
	public void EditableCellsAreEditedInPlaceKeepingTheirCheckmarkAndEnterMovesDown()
	{
		// Clearing the goRowSelect bit lets a single cell, not a whole row, be the current one.
		g.Options = (TGridOptions) ((int) g.Options & ~(1 << (int) TGridOption.goRowSelect));
		g.set_IsCheckedColumn(3, true);
		g.set_Elem(3, 2, "Xy");
		g.set_Elem(3, 3, "");
		g.set_ColumnEditable(1, true);
		g.set_ColumnEditable(3, true);
		g.AutoAdvance = true;
		var log = new List<string>();
		g.OnGetEditText += (object s, int c, int r, ref string v) => log.Add("get " + c + r + v);
		g.OnSetEditText += (s, c, r, v) => log.Add("set " + c + r + v);
		ClickCell(2, 2);
		Call(g.Window, "OnKeyPress", new WF.KeyPressEventArgs('q'));
		// Column 2 is not editable, so a keypress there opens no in-place editor.
		Assert.True(g.InplaceEditor == null || !g.InplaceEditor.Visible);
		foreach (var edit in new[] { new { col = 1, row = 2, text = "apple" }, new { col = 3, row = 2, text = "z" }, new { col = 3, row = 3, text = "n" } })
		{
			// An offset of 40 keeps the click off the checkbox. The keypress opens the editor, and
			// Enter writes the text back and, with AutoAdvance, moves one row down.
			ClickCell(edit.col, edit.row, 0, 40);
			Call(g.Window, "OnKeyPress", new WF.KeyPressEventArgs('q'));
			g.InplaceEditor.Text = edit.text;
			Call(g.InplaceEditor.Window, "OnKeyPress", new WF.KeyPressEventArgs('\r'));
			Assert.Equal(edit.row + 1, g.Selection.Top);
		}
		Assert.Equal("apple,9,Xz c,2, n", Row(2) + " " + Row(3));
		// The log carries grid column and row, so data column 1 is column 0. A checked cell's text
		// comes without its mark: get sees "y" for "Xy", and setting "z" keeps the mark, giving
		// "Xz".
		Assert.Equal(new[] { "get 02a", "set 02apple", "get 22y", "set 22z", "get 23", "set 23n" }, log);
		ClickCell(1, 4, 0, 40);
		Call(g.Window, "OnKeyPress", new WF.KeyPressEventArgs('q'));
		g.InplaceEditor.Text = "aa";
		TRect h = g.CellRect(0, 0);
		Click((h.Left + h.Right) / 2, h.Top + 5); // the open edit is written back before the rows are sorted
		// The rows are sorted by Name, so "aa" now comes before "apple".
		Assert.Equal("aa,100,w apple,9,Xz", Row(1) + " " + Row(2));
		g.ColumnHeadersVisible = false;
		ClickCell(1, 2, 0, 40);
		// With column headers hidden there is no fixed row, so Up from data row 2 reaches data row
		// 1 at the very top.
		Key(WF.Keys.Up);
		Call(g.Window, "OnKeyPress", new WF.KeyPressEventArgs('q'));
		Assert.True(g.InplaceEditor.Visible); // the first data row is editable with no header row above it
	}

	[Fact]
	public void EditRowEntriesShowsAnEditorPerColumnFormatAndWritesBackOnOKOnly()
	{
		string[] fmt = { "[l:5][120]a|b|c", "[c][150]red|green|blue", "[#s][100]", "[i][60]rix4", "[ddd.MM.yyyy][90]01.01.2000", "[s][100]$pwd$12", "asked" };
		g.NrOfColumns = 7;
		Set("b,pink,fixed", "x,y,z");
		for (int c = 1; c <= 7; c++) g.set_ColumnFormat(c, new TColFmtString(new ShortString(fmt[c - 1], 80).Data));
		// Column 7's format "asked" is replaced through OnRequestEditFormat, and the dialog shows
		// it as a hex NumIO.
		g.OnRequestEditFormat += (object s, int c, int r, ref string f) => { if (c == 7) f = "[h][50]rix2"; };
		string seen = "";
		// EditRowEntries shows a modal dialog and returns only once it closes, so a timer tick
		// inside its message loop drives the dialog. The tick finds the dialog among the grid's
		// components, reads and changes its controls, and clicks OK or Cancel.
		Func<bool, int> edit = ok => {
			var timer = new WF.Timer { Interval = 50 };
			timer.Tick += (s, e) => {
				timer.Stop();
				var dlg = Enumerable.Range(0, TComponentHelper.get_ComponentCount(g)).Select(i => TComponentHelper.get_Components(g, i)).OfType<TForm>().Single();
				// The dialog's controls are named from "runtime_rlre_", the kind of control and
				// the column number.
				Func<string, object> ctl = n => Enumerable.Range(0, TComponentHelper.get_ComponentCount(dlg)).Select(i => TComponentHelper.get_Components(dlg, i)).Single(k => TComponentHelper.get_Name(k) == "runtime_rlre_" + n);
				TComboBox l = (TComboBox) ctl("CBox1"), c2 = (TComboBox) ctl("CBox2");
				TEdit ro = (TEdit) ctl("Edit3"), pwd = (TEdit) ctl("Edit6");
				ZaldeVia.TNumIO i4 = (ZaldeVia.TNumIO) ctl("NumIO4"), h7 = (ZaldeVia.TNumIO) ctl("NumIO7");
				TDateTimePicker d5 = (TDateTimePicker) ctl("DtPick5");
				seen = string.Join("|", l.Style, l.Items.Count, l.DropDownCount, l.ItemIndex, c2.Style, c2.Text, ro.Enabled, i4.InputFormat, i4.Text, d5.Format, d5.DateTime.ToString("yyyy-MM-dd"), pwd.Text.Length, h7.InputFormat, h7.Text);
				l.ItemIndex = 2; c2.Text = "green"; i4.Text = "7x"; d5.DateTime = new DateTime(2021, 3, 5); pwd.Text = "secret";
				TControl b = Enumerable.Range(0, TComponentHelper.get_ComponentCount(dlg)).Select(i => TComponentHelper.get_Components(dlg, i)).OfType<TSpeedButton>().Single(k => k.Caption == (ok ? "OK" : "Cancel"));
				Call(dlg.Window, "OnMouseDown", new WF.MouseEventArgs(WF.MouseButtons.Left, 1, b.Left + 5, b.Top + 5, 0));
				Call(dlg.Window, "OnMouseUp", new WF.MouseEventArgs(WF.MouseButtons.Left, 1, b.Left + 5, b.Top + 5, 0));
			};
			timer.Start();
			return g.EditRowEntries(2, 10, 10);
		};
		Assert.Equal((int) TModalResult.mrCancel, edit(false));
		// Cancel writes nothing back, so row 2 is unchanged.
		Assert.Equal("x,y,z", Row(2));
		Assert.Equal((int) TModalResult.mrOk, edit(true));
		// Column 1's list has no item selected because "x" is not among a, b and c. Column 2's
		// combo shows the cell's "y", and the read-only column's edit is disabled.
		Assert.Equal("csDropDownList|3|5|-1|csDropDown|y|False|itInt|0002|dd.MM.yyyy|2000-01-01|12|itHex|02", seen);
		// OK writes each control back: item 2 of a, b, c is "c" (counted from 0), and "7x" in an
		// integer field keeps 7. The date appears in dd.MM.yyyy, and the disabled column 3 keeps
		// "z".
		Assert.Equal(new[] { "c", "green", "z", "7", "05.03.2021", "secret", "02" }, Enumerable.Range(1, 7).Select(c => g.get_Elem(c, 2).ToString()));
	}

	[Fact]
	public void ExportHTMLTableWritesTheChosenCellsWithAttributesAndClasses()
	{
		string f = Path.GetTempFileName();
		g.OnBeforeHTMLExport += (object s, ref string t, int c, int r) => { if (c == 3 && r == 2) t = "<" + t; };
		g.ExportHTMLTable(f, 1, 2, 3, 3, new[] { 3, 1 }, 1, 0, 2, true, "hd", "", "tbl");
		Assert.Equal("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\" class=\"tbl\">\r\n<tr><th class=\"hd\">Note</th><th class=\"hd\">Name</th></tr>\r\n"
			+ "<tr><td>&lt;y</td><td>a</td></tr>\r\n<tr><td>z</td><td>c</td></tr>\r\n</table>\r\n", File.ReadAllText(f));
		File.Delete(f);
	}

	[Fact]
	public void CopyToClipBoardPutsTheCellsWithSeparatorsAndHeader()
	{
		g.CopyToClipBoard(1, 2, 2, 3, true, ";");
		// The arguments give columns 1 to 2 and rows 2 to 3. The header line comes first, cells
		// are separated by ";", and every line ends with CRLF.
		Assert.Equal("Name;Value\r\na;9\r\nc;2\r\n", WF.Clipboard.GetText());
		g.CopyToClipBoard(2, 4, 3, 4, false, true);
		// In the overload with two flags, true separates cells with a tab and false, below, with a
		// space.
		Assert.Equal("100\tw\r\n", WF.Clipboard.GetText());
		g.CopyToClipBoard(1, 3, 2, 4, false, false);
		Assert.Equal("c 2\r\nd 100\r\n", WF.Clipboard.GetText());
	}

	[Fact]
	public void XmlLoadAndSaveStayLockedInThisEdition()
	{
		Text t = null;
		var calls = new Dictionary<string, Action> {
			{ "LoadFromXMLFile", () => g.LoadFromXMLFile("f", "") }, { "LoadLinesFromFile", () => g.LoadLinesFromFile(1, 1, "f") },
			{ "ReadFromXMLString", () => g.ReadFromXMLString("", "") }, { "ReadFromXMLStream", () => g.ReadFromXMLStream(null, "") },
			{ "ReadFromOpenXMLFile", () => g.ReadFromOpenXMLFile(ref t, "") }, { "SaveAsXMLFile", () => g.SaveAsXMLFile("f", "") },
			{ "WriteToOpenXMLFile", () => g.WriteToOpenXMLFile(ref t, true, "") }, { "WriteToXMLStream", () => g.WriteToXMLStream(null, true, "") } };
		foreach (var call in calls)
			Assert.Contains("TReportListView." + call.Key, Assert.Throws<BelsaRel.ESDLError>(call.Value).Message);
	}

	void Set(params string[] rows)
	{
		// NrOfRows is set first so that every row addressed below exists. Each row string is split
		// on commas into its three cells.
		g.NrOfRows = rows.Length;
		for (int r = 1; r <= rows.Length; r++)
			for (int c = 1; c <= 3; c++) g.set_Elem(c, r, rows[r - 1].Split(',')[c - 1]);
	}

	string Row(int r) { return string.Join(",", Enumerable.Range(1, 3).Select(c => g.get_Elem(c, r).ToString())); }
	string Rows() { return string.Join(" ", Enumerable.Range(1, g.NrOfRows).Select(Row)); }

	Bitmap Shot(string name = null)
	{
		Bitmap b = ChartExportTests.Shot(g);
		// Named shots are also written out as PNG files so they can be looked at after the run.
		if (name != null) b.Save("/tmp/rlv-" + name + ".png");
		return b;
	}

	/// <summary>The pixels in r that match test.</summary>
	static int Count(Bitmap b, TRect r, Func<Color, bool> test)
	{
		int n = 0;
		// The loops are clamped to the bitmap, so a rectangle reaching past its edges counts only
		// the pixels inside.
		for (int x = Math.Max(0, r.Left); x < Math.Min(b.Width, r.Right); x++)
			for (int y = Math.Max(0, r.Top); y < Math.Min(b.Height, r.Bottom); y++)
				if (test(b.GetPixel(x, y))) n++;
		return n;
	}
	static bool Dark(Color c) { return c.GetBrightness() < 0.4; }
	static Func<Color, bool> Is(TColor c) { Color k = ColorConv.ToColor(c); return p => p.ToArgb() == k.ToArgb(); }
	/// <summary>
	/// Maps 1-based data cells to the grid: data column 1 is grid column 0, and data row 1 is the
	/// first row after the fixed ones. With the common header shown (FixedRows 2), data row 1 is
	/// grid row 2.
	/// </summary>
	TRect Cell(int col, int row) { return g.CellRect(col - 1, row + g.FixedRows - 1); }
	/// <summary>
	/// Samples 3 pixels in from the cell's bottom-right corner, away from its text.
	/// </summary>
	Color At(Bitmap b, int col, int row) { TRect r = Cell(col, row); return b.GetPixel(r.Right - 3, r.Bottom - 3); }

	static void Call(object target, string method, params object[] args)
	{
		// Finds the method by name and by the argument types, public or not, and invokes it, so
		// events reach the window's own handlers without real input.
		target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
	}
	void Click(int x, int y, int clicks = 1)
	{
		Call(g.Window, "OnMouseDown", new WF.MouseEventArgs(WF.MouseButtons.Left, clicks, x, y, 0));
		Call(g.Window, "OnMouseUp", new WF.MouseEventArgs(WF.MouseButtons.Left, clicks, x, y, 0));
	}
	void ClickCell(int col, int row, TShiftState shift = 0, int dx = 30)
	{
		TRect r = Cell(col, row);
		// Plain clicks go through the window like a user's clicks would.
		if (shift == 0) { Click(r.Left + dx, r.Top + 5); return; }
		// Shift and Ctrl cannot be held on the display from here: such a click goes to the grid's
		// mouse methods as its window hands it on.
		g.MouseDown(TMouseButton.mbLeft, shift, r.Left + dx, r.Top + 5);
		g.MouseUp(TMouseButton.mbLeft, shift, r.Left + dx, r.Top + 5);
	}
	void Key(WF.Keys k) { Call(g.Window, "OnKeyDown", new WF.KeyEventArgs(k)); }
}
