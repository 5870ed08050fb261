/*
 * Checks two labels and a cross-hair against their setters' notification rules, and a label's
 * round trip through a text file. Each test counts OnChange calls with a handler that increments a
 * local counter, then compares all stored values in one array.
 */
using System.IO;
using BelsaRel;
using Borland.Vcl;
using EvdaRix;
using Xunit;
using BDS = Borland.Delphi.Units.System;

public class BelsaRelTests
{
	[Fact]
	public void BoxPlotLabelKeepsSettingsAndNotifiesEachAssignment()
	{
		var lbl = new TBoxPlotLabel();
		int n = 0;
		TNotifyEvent h = s => { Assert.Same(lbl, s); n++; };
		lbl.set_OnChange(h);
		Assert.Same(h, lbl.get_OnChange());
		lbl.PosX = 1.5; lbl.PosY = -2; lbl.ColorBkg = TColor.clRed; lbl.ColorBorder = TColor.clBlue; lbl.ColorShadow = TColor.clGray;
		lbl.Caption = "a\tb\nc\x01"; lbl.Mode = TTxtLblMode.tlBox; lbl.Visible = false;
		lbl.Font = new TFont { Name = "Arial", Size = 14 };
		// Nine assignments precede this: PosX, PosY, three colours, Caption, Mode, Visible and
		// Font, one notification each.
		Assert.Equal(9, n);
		// Of Layer 16, 0 and 17 and Position 8 and 3, only 16 and 3 are kept and notify, so the
		// count rises by two to 11.
		lbl.Layer = 16; lbl.Layer = 0; lbl.Layer = 17;
		lbl.Position = 8; lbl.Position = 3;
		Assert.Equal(11, n);
		// The tab and the control character read back as spaces; the line break stays.
		Assert.Equal("a b\nc ", lbl.Caption);
		Assert.Equal(new object[] { 1.5, -2.0, TColor.clRed, TColor.clBlue, TColor.clGray, TTxtLblMode.tlBox, false, 16, 3, "Arial", 14 },
			new object[] { lbl.PosX, lbl.PosY, lbl.ColorBkg, lbl.ColorBorder, lbl.ColorShadow, lbl.Mode, lbl.Visible, lbl.Layer, lbl.Position, lbl.Font.Name, lbl.Font.Size });
	}

	static Borland.Delphi.Text Open(string path, bool write)
	{
		// Rewrite creates the file for writing, Reset opens it for reading, and IOTest follows
		// either open.
		Borland.Delphi.Text t = null;
		BDS.AssignFile(ref t, path);
		if (write) BDS.Rewrite(t); else BDS.Reset(t);
		BDS.IOTest();
		return t;
	}

	[Fact]
	public void LabelFileReadsBackTheBlockWithItsIdAndStopsAtAMissingEndTag()
	{
		string path = Path.GetTempFileName();
		var a = new TBoxPlotLabel { Caption = "first" };
		var b = new TBoxPlotLabel { Caption = "second", PosX = 123.25, PosY = -0.5, ColorBkg = TColor.clBtnFace, ColorBorder = TColor.clRed,
			ShadowDx = -4, ShadowDy = 7, Layer = 12, Transparent = true, Visible = false, Alignment = TAlignment.taRightJustify,
			VerticalAlignment = TVerticalAlignment.vaTop };
		var t = Open(path, true);
		a.WriteToOpenXMLFile(ref t, true, "One", 0);
		b.WriteToOpenXMLFile(ref t, false, "Two", 4);
		BDS.CloseFile(t);

		var c = new TBoxPlotLabel();
		int n = 0;
		c.set_OnChange(s => n++);
		t = Open(path, false);
		// The id "two" finds the block written as "Two"; the read notifies once, and ColorShadow,
		// never set on b, reads back as clGray.
		Assert.True(c.ReadFromOpenXMLFile(ref t, "two"));
		BDS.CloseFile(t);
		Assert.Equal(1, n);
		Assert.Equal(new object[] { "second", 123.25, -0.5, TColor.clBtnFace, TColor.clRed, TColor.clGray, -4, 7, 12, true, false, TAlignment.taRightJustify, TVerticalAlignment.vaTop },
			new object[] { c.Caption, c.PosX, c.PosY, c.ColorBkg, c.ColorBorder, c.ColorShadow, c.ShadowDx, c.ShadowDy, c.Layer, c.Transparent, c.Visible, c.Alignment, c.VerticalAlignment });

		// With every end tag removed, even the first block can no longer be read.
		File.WriteAllText(path, File.ReadAllText(path).Replace("</custtextlbl>", ""));
		t = Open(path, false);
		Assert.False(c.ReadFromOpenXMLFile(ref t, "One"));
		BDS.CloseFile(t);
		File.Delete(path);
	}

	[Fact]
	public void DateLabelStoresEachSettingAndNotifiesAsItsSettersSay()
	{
		var d = new TDTLabel();
		int n = 0;
		d.OnChange += s => n++;
		// Assigning the same TimeFormat or DateOrder twice notifies both times: 4 in all.
		d.TimeFormat = TTimeFormat.tfAMPM; d.TimeFormat = TTimeFormat.tfAMPM;
		d.DateOrder = TDateOrder.doYYMMDD; d.DateOrder = TDateOrder.doYYMMDD;
		Assert.Equal(4, n);
		// These five setters notify only on a change, so ten assignments add 5, to 9.
		d.DateSeparator = '/'; d.TimeSeparator = '.'; d.YearLength = TYearLength.ylYYYY; d.MonthName = true; d.DateForTime = TDateForTime.dtOnePerDay;
		d.DateSeparator = '/'; d.TimeSeparator = '.'; d.YearLength = TYearLength.ylYYYY; d.MonthName = true; d.DateForTime = TDateForTime.dtOnePerDay;
		Assert.Equal(9, n);
		Assert.Equal(new object[] { TTimeFormat.tfAMPM, TDateOrder.doYYMMDD, '/', '.', TYearLength.ylYYYY, true, TDateForTime.dtOnePerDay },
			new object[] { d.TimeFormat, d.DateOrder, d.DateSeparator, d.TimeSeparator, d.YearLength, d.MonthName, d.DateForTime });
	}

	[Fact]
	public void CrossHairClampsItsLayerAndNotifiesEveryAssignment()
	{
		var c = new TCrossHair();
		int n = 0;
		TNotifyEvent h = s => n++;
		c.OnChange += h;
		// Seven assignments notify, the repeated PosX included; Layer 0 is raised to 1 and
		// notifies, and Layer 5 notifies too: 9 in all.
		c.PosX = 2; c.PosX = 2; c.PosY = 3; c.Color = TColor.clLime; c.Mode = TCrossHMode.chBoth; c.LineType = TPenStyle.psDot; c.LineWid = 2;
		c.Layer = 0;
		Assert.Equal(1, c.Layer);
		c.Layer = 5;
		Assert.Equal(9, n);
		Assert.Equal(new object[] { 2.0, 3.0, TColor.clLime, TCrossHMode.chBoth, TPenStyle.psDot, 2, 2 },
			new object[] { c.PosX, c.PosY, c.Color, c.Mode, c.LineType, c.LineWid, c.Layer });
		c.OnChange -= h;
		c.PosX = 1;
		Assert.Equal(9, n);
	}
}
