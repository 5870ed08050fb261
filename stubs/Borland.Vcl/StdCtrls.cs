// Stand-in for the Borland VCL.NET runtime: the standard controls' bases (Borland.Vcl.StdCtrls):
// a label drawn on its parent, an edit box over a WinForms TextBox, a combo box over a WinForms ComboBox.
using System;
using System.ComponentModel;
using System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public enum TComboBoxStyle { csDropDown, csSimple, csDropDownList }

	/// <summary>A label: Caption drawn in Font on Color, aligned within the bounds; AutoSize fits the bounds to the text.</summary>
	public class TCustomLabel : TGraphicControl
	{
		[CLSCompliant(false)]
		public class TCustomLabelClass : TGraphicControl.TGraphicControlClass
		{
			public static new TCustomLabelClass Instance = new TCustomLabelClass();
			public TCustomLabelClass() { FInstanceTypeHandle = typeof(TCustomLabel).TypeHandle; FClassParent = TGraphicControl.TGraphicControlClass.Instance; }
		}
		TAlignment FAlignment;
		bool FAutoSize = true;

		public TCustomLabel(Component AOwner) : base(AOwner) { SetBounds(0, 0, 65, 17); }

		public TAlignment Alignment { get { return FAlignment; } set { FAlignment = value; Invalidate(); } }
		public bool AutoSize { get { return FAutoSize; } set { FAutoSize = value; AdjustBounds(); } }
		internal override void TextChanged() { AdjustBounds(); base.TextChanged(); }
		internal override void FontWasChanged() { AdjustBounds(); }

		/// <summary>With AutoSize the label takes the text's size; a right-aligned label keeps its right edge.</summary>
		void AdjustBounds()
		{
			if (!FAutoSize) return;
			TCanvas c = Canvas;
			c.Font = FFont;
			int w = c.TextWidth(FText), h = c.TextHeight(FText);
			SetBounds(FAlignment == TAlignment.taRightJustify ? FLeft + FWidth - w : FLeft, FTop, w, h);
		}
		/// <summary>Fills the bounds with Color, then writes Caption at the top, aligned (grey when disabled).</summary>
		protected internal override void Paint()
		{
			TCanvas c = Canvas;
			c.Font = FFont;
			if (!FEnabled) c.Font.Color = TColor.clGrayText;
			c.Brush.Color = FColor;
			int w = c.TextWidth(FText);
			c.TextRect(new TRect(0, 0, FWidth, FHeight), FAlignment == TAlignment.taLeftJustify ? 0 : FAlignment == TAlignment.taRightJustify ? FWidth - w : (FWidth - w) / 2, 0, FText);
		}
	}

	/// <summary>An edit box; its window is a WinForms TextBox.</summary>
	public class TCustomEdit : TWinControl
	{
		[CLSCompliant(false)]
		public class TCustomEditClass : TWinControlClass
		{
			public static new TCustomEditClass Instance = new TCustomEditClass();
			public TCustomEditClass() { FInstanceTypeHandle = typeof(TCustomEdit).TypeHandle; FClassParent = TWinControlClass.Instance; }
		}
		public TNotifyEvent OnChange;

		public TCustomEdit(Component AOwner) : base(AOwner) { FParentColor = false; SetBounds(0, 0, 121, 21); }
		protected internal override WF.Control CreateWindowHandle()
		{
			var t = new WF.TextBox();
			t.TextChanged += (s, e) => { if (t.Text == FText) return; FText = t.Text; Change(); };
			return t;
		}
		WF.TextBox Box { get { return (WF.TextBox)Window; } }
		public int SelStart { get { return Box.SelectionStart; } set { Box.SelectionStart = value; } }
		public void SelectAll() { Box.SelectAll(); }
		/// <summary>Runs OnChange; it follows every change of Text, typed or set.</summary>
		protected internal virtual void Change() { OnChange?.Invoke(this); }
		internal override void TextChanged() { base.TextChanged(); Change(); }
	}

	/// <summary>A combo box; its window is a WinForms ComboBox, its list is Items.</summary>
	public class TCustomComboBox : TWinControl
	{
		[CLSCompliant(false)]
		public class TCustomComboBoxClass : TWinControlClass
		{
			public static new TCustomComboBoxClass Instance = new TCustomComboBoxClass();
			public TCustomComboBoxClass() { FInstanceTypeHandle = typeof(TCustomComboBox).TypeHandle; FClassParent = TWinControlClass.Instance; }
		}
		readonly TStringList FItems = new TStringList();
		TComboBoxStyle FStyle;
		int FDropDownCount = 8, FItemIndex = -1;
		bool FSyncing;
		public TNotifyEvent OnChange;

		public TCustomComboBox(Component AOwner) : base(AOwner)
		{
			FParentColor = false;
			SetBounds(0, 0, 145, 21);
		}
		protected internal override WF.Control CreateWindowHandle()
		{
			var c = new WF.ComboBox { MaxDropDownItems = Math.Max(1, FDropDownCount) };
			SetStyle(c);
			c.SelectedIndexChanged += (s, e) => { if (FSyncing) return; FItemIndex = c.SelectedIndex; FText = c.Text; Select(); };
			c.TextChanged += (s, e) => { if (FSyncing || c.SelectedIndex >= 0) return; FText = c.Text; Change(); };
			c.DropDown += (s, e) => SyncItems();
			return c;
		}
		protected internal override void CreateWnd() { base.CreateWnd(); SyncItems(); }
		WF.ComboBox Box { get { return (WF.ComboBox)FWindow; } }
		void SetStyle(WF.ComboBox c) { c.DropDownStyle = FStyle == TComboBoxStyle.csSimple ? WF.ComboBoxStyle.Simple : FStyle == TComboBoxStyle.csDropDown ? WF.ComboBoxStyle.DropDown : WF.ComboBoxStyle.DropDownList; }
		/// <summary>Puts Items (when they changed), ItemIndex and Text into the window; this runs when the
		/// window is made, when the list drops down and when ItemIndex or Text is set.</summary>
		void SyncItems()
		{
			if (FItemIndex >= FItems.Count) FItemIndex = -1;
			if (FWindow == null) return;
			FSyncing = true;
			try
			{
				bool same = Box.Items.Count == FItems.Count;
				for (int i = 0; same && i < FItems.Count; i++) same = (string)Box.Items[i] == FItems[i];
				if (!same) { Box.Items.Clear(); Box.Items.AddRange(FItems.ToArray()); }
				Box.SelectedIndex = FItemIndex;
				if (FItemIndex < 0 && FStyle != TComboBoxStyle.csDropDownList) Box.Text = FText;
			}
			finally { FSyncing = false; }
		}

		public TStringList Items { get { return FItems; } }
		public TComboBoxStyle Style { get { return FStyle; } set { FStyle = value; if (FWindow != null) { SetStyle(Box); SyncItems(); } } }
		public int DropDownCount { get { return FDropDownCount; } set { FDropDownCount = value; if (FWindow != null) Box.MaxDropDownItems = Math.Max(1, value); } }
		/// <summary>The selected item (-1 for none); selecting one puts its text into Text.</summary>
		public int ItemIndex
		{
			get { return FItemIndex; }
			set
			{
				FItemIndex = value >= -1 && value < FItems.Count ? value : -1;
				FText = FItemIndex >= 0 ? FItems[FItemIndex] : FStyle == TComboBoxStyle.csDropDownList ? "" : FText;
				SyncItems();
			}
		}
		internal override string GetText() { return FText; }
		/// <summary>Text that is one of the items selects it; a list-only combo takes no other text.</summary>
		internal override void SetText(string Value)
		{
			int i = FItems.IndexOf(Value ?? "");
			if (i < 0 && FStyle == TComboBoxStyle.csDropDownList) return;
			FItemIndex = i; FText = Value ?? "";
			SyncItems();
		}
		protected internal virtual void Change() { OnChange?.Invoke(this); }
		/// <summary>An item was picked from the list: Click, then Change.</summary>
		protected internal virtual void Select() { Click(); Change(); }
	}
}
