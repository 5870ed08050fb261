// The library's one short example: a form with a chart of a damped oscillation, a Smith chart with a
// few impedances, and a sortable report list with a checkbox column.
using System;
using Borland.Delphi;
using Borland.Vcl;
using EvsaDex;
using NorsaRen;

/// <summary>
/// Builds one form with three components and shows it modally, so Main returns only when the form
/// is closed.
/// </summary>
static class Program
{
	[STAThread]
	static void Main()
	{
		var form = new TForm(null) { Caption = "Components example" };
		form.SetBounds(0, 0, 1000, 720);

		var chart = new TRChart(form) { Parent = form, Caption = "Damped oscillation" };
		chart.SetBounds(10, 10, 560, 340);
		// The curve below runs over t from 0 to 10 with values between -1 and 1, which matches the
		// 0, -1, 10, 1 passed here.
		chart.SetRange(1, 0, -1, 10, 1);
		chart.DataColor = TColor.clRed;
		// The curve's value at t = 0 is exp(0)·cos(0) = 1, so this start point lies on it.
		chart.MoveTo(0, 1);
		for (int i = 1; i <= 200; i++)
		{
			// 200 steps of 0.05 reach t = 10, where the envelope exp(-10/3) has fallen to about
			// 0.036.
			double t = i * 0.05;
			chart.DrawTo(t, Math.Exp(-t / 3) * Math.Cos(2 * t));
		}
		chart.ShowGraf();

		var smith = new TSmithChart(form) { Parent = form };
		smith.SetBounds(580, 10, 400, 400);
		smith.DataColor = TColor.clBlue;
		double[,] z = { { 1, 0 }, { 0.5, 0.5 }, { 2, -1 }, { 0.2, -0.3 } }; // normalised impedances
		// Each row holds a real and an imaginary part, and both parts go to each reflection
		// calculation.
		for (int i = 0; i < z.GetLength(0); i++)
			smith.MarkAt(smith.CalcReflectionReal(z[i, 0], z[i, 1]), smith.CalcReflectionImag(z[i, 0], z[i, 1]), 2);
		smith.ShowGraf();

		var list = new TReportListView(form) { Parent = form };
		list.SetBounds(10, 360, 560, 320);
		list.NrOfColumns = 3;
		string[] names = { "Name", "Mass", "Stable" };
		// Columns count from 1 and the names array from 0, hence names[c - 1].
		for (int c = 1; c <= 3; c++) list.set_Header(c, new TNameStrType(new ShortString(names[c - 1], 50).Data));
		string[,] rows = { { "Hydrogen", "1.008" }, { "Carbon", "12.011" }, { "Nitrogen", "14.007" }, { "Oxygen", "15.999" }, { "Technetium", "98" } };
		list.NrOfRows = rows.GetLength(0);
		for (int r = 1; r <= list.NrOfRows; r++)
		{
			list.set_Elem(1, r, rows[r - 1, 0]);
			list.set_Elem(2, r, rows[r - 1, 1]);
		}
		list.set_IsCheckedColumn(3, true);
		list.SetAllCheckmarksOfCol(3, true);
		// Row 5 is Technetium, the one row left unchecked after all checkmarks were set.
		list.set_ElemChecked(3, 5, false);
		list.SortEnabled = true;

		form.ShowModal();
	}
}
