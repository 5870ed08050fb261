// Stand-in for the Borland VCL.NET runtime: the forms unit (Borland.Vcl.Forms): TForm over a WinForms
// Form, and the Screen.
using System;
using System.ComponentModel;
using System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public enum TFormBorderStyle { bsNone, bsSingle, bsSizeable, bsDialog, bsToolWindow, bsSizeToolWin }

	/// <summary>A top-level window. It is hidden until Show or ShowModal.</summary>
	public class TForm : TWinControl
	{
		TFormBorderStyle FBorderStyle = TFormBorderStyle.bsSizeable;
		int FModalResult;
		bool FModal;

		public TForm(Component AOwner) : base(AOwner)
		{
			FVisible = false;
			FParentColor = false; FColor = TColor.clBtnFace;
			SetBounds(0, 0, 320, 240);
		}
		protected internal override WF.Control CreateWindowHandle()
		{
			var f = new VclForm(this) { StartPosition = WF.FormStartPosition.Manual };
			f.FormClosing += (s, e) => Closing(e);
			SetFormBorder(f);
			return f;
		}
		public TCanvas Canvas { get { return ControlCanvas; } }

		public TFormBorderStyle BorderStyle { get { return FBorderStyle; } set { FBorderStyle = value; if (FWindow is WF.Form f) SetFormBorder(f); } }
		void SetFormBorder(WF.Form f)
		{
			WF.FormBorderStyle[] map = { WF.FormBorderStyle.None, WF.FormBorderStyle.FixedSingle, WF.FormBorderStyle.Sizable, WF.FormBorderStyle.FixedDialog, WF.FormBorderStyle.FixedToolWindow, WF.FormBorderStyle.SizableToolWindow };
			f.FormBorderStyle = map[(int)FBorderStyle];
			f.MinimizeBox = f.MaximizeBox = FBorderStyle == TFormBorderStyle.bsSingle || FBorderStyle == TFormBorderStyle.bsSizeable;
		}

		internal override void VisibleChanged()
		{
			if (FVisible) { Window.Show(); Window.BringToFront(); }
			else FWindow?.Hide();
		}

		/// <summary>Shows the form and waits until ModalResult is set (or the form is closed); returns ModalResult.</summary>
		public int ShowModal()
		{
			if (FVisible || FModal) throw new InvalidOperationException("Cannot make a visible window modal");
			FModalResult = 0; FModal = FVisible = true;
			try { ((WF.Form)Window).ShowDialog(); }
			finally { FModal = false; FVisible = false; }
			if (FModalResult == 0) FModalResult = (int)TModalResult.mrCancel;
			return FModalResult;
		}
		/// <summary>Setting a non-zero result on a modal form ends ShowModal.</summary>
		public TModalResult ModalResult
		{
			get { return (TModalResult)FModalResult; }
			set
			{
				FModalResult = (int)value;
				if (FModal && FModalResult != 0 && FWindow is WF.Form f) f.DialogResult = FModalResult <= 7 ? (WF.DialogResult)FModalResult : WF.DialogResult.OK;
			}
		}
		/// <summary>Closes the form: a modal one ends with mrCancel, another one is hidden (also when the user closes it).</summary>
		public void Close() { if (FModal) ModalResult = TModalResult.mrCancel; else Visible = false; }
		void Closing(WF.FormClosingEventArgs e)
		{
			if (FModal) { if (FModalResult == 0) FModalResult = (int)TModalResult.mrCancel; return; }
			if (e.CloseReason == WF.CloseReason.UserClosing) { e.Cancel = true; Visible = false; }
		}
	}

	internal class VclForm : WF.Form
	{
		public readonly TForm VclControl;
		public VclForm(TForm Owner) { VclControl = Owner; SetStyle(WF.ControlStyles.ResizeRedraw, true); }
	}

	/// <summary>The screen: its resolution, the cursor shown over all forms, the mouse position.</summary>
	public class TScreen
	{
		TCursor FCursor;
		int FPixelsPerInch;
		public TCursor Cursor { get { return FCursor; } set { FCursor = value; SetCursor(value); } }
		public int PixelsPerInch
		{
			get
			{
				if (FPixelsPerInch == 0)
					try { using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) FPixelsPerInch = (int)Math.Round(g.DpiY); } catch (Exception) { FPixelsPerInch = 96; }
				return FPixelsPerInch;
			}
		}

		/// <summary>Shows cursor c over every open form; crDefault gives each form its own cursor back.</summary>
		internal static void SetCursor(TCursor c)
		{
			WF.Cursor.Current = ToGdiCursor(c);
			foreach (WF.Form f in WF.Application.OpenForms) f.Cursor = ToGdiCursor(c == Units.Controls.crDefault && f is VclForm v ? v.VclControl.Cursor : c);
		}
		internal static WF.Cursor ToGdiCursor(TCursor c)
		{
			WF.Cursor[] map = { WF.Cursors.Default, WF.Cursors.Default, WF.Cursors.Arrow, WF.Cursors.Cross, WF.Cursors.IBeam, WF.Cursors.SizeAll,
				WF.Cursors.SizeNESW, WF.Cursors.SizeNS, WF.Cursors.SizeNWSE, WF.Cursors.SizeWE, WF.Cursors.UpArrow, WF.Cursors.WaitCursor,
				WF.Cursors.Arrow, WF.Cursors.No, WF.Cursors.HSplit, WF.Cursors.VSplit, WF.Cursors.Arrow, WF.Cursors.WaitCursor,
				WF.Cursors.No, WF.Cursors.AppStarting, WF.Cursors.Help, WF.Cursors.Hand, WF.Cursors.SizeAll };
			int i = -(int)c;
			return i >= 0 && i < map.Length ? map[i] : WF.Cursors.Default;
		}
	}
}

namespace Borland.Vcl.Units
{
	/// <summary>The forms unit's globals.</summary>
	public static class Forms
	{
		public static readonly TScreen Screen = new TScreen();
	}
}
