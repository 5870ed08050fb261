// Stand-in for the Borland VCL.NET runtime: the controls a dialog is built from (StdCtrls' TLabel, TEdit
// and TComboBox, Buttons' TSpeedButton, ComCtrls' TDateTimePicker), and Classes' TStream as far as the
// units name it.
using System;
using System.ComponentModel;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public class TLabel : TCustomLabel { public TLabel(Component AOwner) : base(AOwner) { } }
	public class TEdit : TCustomEdit { public TEdit(Component AOwner) : base(AOwner) { } }
	public class TComboBox : TCustomComboBox { public TComboBox(Component AOwner) : base(AOwner) { } }

	/// <summary>A stream of bytes; the units only pass it on.</summary>
	public abstract class TStream : System.IO.Stream { }

	/// <summary>A date and time picker over a WinForms DateTimePicker. Format takes the picker's format
	/// letters (d, MM, yyyy, HH, mm …); an empty Format shows the short date.</summary>
	public class TDateTimePicker : TWinControl
	{
		DateTime FDateTime = Clamp(DateTime.Now);
		string FFormat = "";

		public TDateTimePicker(Component AOwner) : base(AOwner) { FParentColor = false; SetBounds(0, 0, 186, 21); }
		protected internal override WF.Control CreateWindowHandle()
		{
			var p = new WF.DateTimePicker { Value = FDateTime };
			SetFormat(p);
			p.ValueChanged += (s, e) => FDateTime = p.Value;
			return p;
		}
		/// <summary>The new window is given the control's (empty) text, which puts a WinForms picker on
		/// today; the date is given back to it afterwards.</summary>
		protected internal override void CreateWnd() { DateTime d = FDateTime; base.CreateWnd(); DateTime = d; }
		static DateTime Clamp(DateTime d) { return d < WF.DateTimePicker.MinimumDateTime ? WF.DateTimePicker.MinimumDateTime : d > WF.DateTimePicker.MaximumDateTime ? WF.DateTimePicker.MaximumDateTime : d; }
		void SetFormat(WF.DateTimePicker p) { p.CustomFormat = FFormat; p.Format = FFormat == "" ? WF.DateTimePickerFormat.Short : WF.DateTimePickerFormat.Custom; }
		/// <summary>The date and time shown, held within the range the picker can show.</summary>
		public DateTime DateTime { get { return FDateTime; } set { FDateTime = Clamp(value); if (FWindow is WF.DateTimePicker p) p.Value = FDateTime; } }
		public string Format { get { return FFormat; } set { FFormat = value ?? ""; if (FWindow is WF.DateTimePicker p) SetFormat(p); } }
	}

	/// <summary>A flat push button drawn on its parent: raised, sunken while the left button is held on
	/// it, with Caption centred (grey when disabled); a click runs OnClick.</summary>
	public class TSpeedButton : TGraphicControl
	{
		bool FDown;
		public TSpeedButton(Component AOwner) : base(AOwner) { SetBounds(0, 0, 23, 22); }
		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (Button == TMouseButton.mbLeft && FEnabled) { FDown = true; Invalidate(); }
			base.MouseDown(Button, Shift, X, Y);
		}
		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (FDown) { FDown = false; Invalidate(); }
			base.MouseUp(Button, Shift, X, Y);
		}
		protected internal override void Paint()
		{
			TCanvas c = Canvas;
			int w = Width, h = Height, d = FDown ? 1 : 0;
			c.Brush.Color = TColor.clBtnFace;
			c.Brush.Style = TBrushStyle.bsSolid;
			c.FillRect(new TRect(0, 0, w, h));
			c.Pen.Width = 1;
			c.Pen.Color = FDown ? TColor.clBtnShadow : TColor.clBtnHighlight;
			c.MoveTo(0, h - 1); c.LineTo(0, 0); c.LineTo(w - 1, 0);
			c.Pen.Color = FDown ? TColor.clBtnHighlight : TColor.clBtnShadow;
			c.LineTo(w - 1, h - 1); c.LineTo(0, h - 1);
			c.Font = Font;
			if (!FEnabled) c.Font.Color = TColor.clGrayText;
			c.Brush.Style = TBrushStyle.bsClear;
			c.TextOut((w - c.TextWidth(Caption)) / 2 + d, (h - c.TextHeight(Caption)) / 2 + d, Caption);
		}
	}
}
