// Stand-in for the Borland VCL.NET runtime (Borland.Vcl, unit Graphics): colours, styles, and the
// font, pen and brush settings objects, which turn into System.Drawing objects when drawn.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Borland.Vcl
{
	/// <summary>A colour as $00BBGGRR; negative values are system colours ($FF000000 or the colour index).</summary>
	public enum TColor : int
	{
		clBlack = 0x000000, clMaroon = 0x000080, clGreen = 0x008000, clOlive = 0x008080, clNavy = 0x800000,
		clPurple = 0x800080, clTeal = 0x808000, clGray = 0x808080, clSilver = 0xC0C0C0, clRed = 0x0000FF,
		clLime = 0x00FF00, clYellow = 0x00FFFF, clBlue = 0xFF0000, clFuchsia = 0xFF00FF, clAqua = 0xFFFF00,
		clWhite = 0xFFFFFF, clNone = 0x1FFFFFFF, clDefault = 0x20000000,
		clScrollBar = unchecked((int)0xFF000000), clBackground = unchecked((int)0xFF000001),
		clActiveCaption = unchecked((int)0xFF000002), clInactiveCaption = unchecked((int)0xFF000003),
		clMenu = unchecked((int)0xFF000004), clWindow = unchecked((int)0xFF000005),
		clWindowFrame = unchecked((int)0xFF000006), clMenuText = unchecked((int)0xFF000007),
		clWindowText = unchecked((int)0xFF000008), clCaptionText = unchecked((int)0xFF000009),
		clHighlight = unchecked((int)0xFF00000D), clHighlightText = unchecked((int)0xFF00000E),
		clBtnFace = unchecked((int)0xFF00000F), clBtnShadow = unchecked((int)0xFF000010),
		clGrayText = unchecked((int)0xFF000011), clBtnText = unchecked((int)0xFF000012),
		clBtnHighlight = unchecked((int)0xFF000014), cl3DDkShadow = unchecked((int)0xFF000015),
		cl3DLight = unchecked((int)0xFF000016), clInfoText = unchecked((int)0xFF000017),
		clInfoBk = unchecked((int)0xFF000018)
	}

	public enum TPenStyle : byte { psSolid, psDash, psDot, psDashDot, psDashDotDot, psClear }
	public enum TPenMode : byte { pmCopy = 4 }
	public enum TBrushStyle : byte { bsSolid, bsClear, bsHorizontal, bsVertical, bsFDiagonal, bsBDiagonal, bsCross, bsDiagCross }
	public enum TFontStyle : byte { fsBold, fsItalic }
	/// <summary>A set of TFontStyle: bit (1 shl style).</summary>
	[Flags] public enum TFontStyles : int { fsBold = 1, fsItalic = 2, fsUnderline = 4, fsStrikeOut = 8 }
	public enum TAlignment : byte { taLeftJustify, taRightJustify, taCenter }

	public struct TPoint
	{
		public int X, Y;
		public TPoint(int X, int Y) { this.X = X; this.Y = Y; }
	}

	public struct TRect
	{
		public int Left, Top, Right, Bottom;
		public TRect(int Left, int Top, int Right, int Bottom) { this.Left = Left; this.Top = Top; this.Right = Right; this.Bottom = Bottom; }
		public Rectangle ToRectangle() { return Rectangle.FromLTRB(Left, Top, Right, Bottom); }
	}

	public static class ColorConv
	{
		static readonly int[] sys =
		{
			0xC8C8C8, 0x000000, 0x99B4D1, 0xBFCDDB, 0xF0F0F0, 0xFFFFFF, 0x646464, 0x000000, 0x000000, 0x000000,
			0xB4B4B4, 0xF4F7FC, 0xABABAB, 0x0078D7, 0xFFFFFF, 0xF0F0F0, 0xA0A0A0, 0x6D6D6D, 0x000000, 0x000000,
			0xFFFFFF, 0x696969, 0xE3E3E3, 0x000000, 0xFFFFE1
		}; // RGB of the system colours by index

		/// <summary>The System.Drawing colour of a TColor; system colours take the usual desktop values.</summary>
		public static Color ToColor(TColor c)
		{
			int v = (int)c;
			if (c == TColor.clNone) return Color.Transparent;
			if (v < 0)
			{
				int rgb = sys[Math.Min(v & 0xFF, sys.Length - 1)];
				return Color.FromArgb(255, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
			}
			return Color.FromArgb(255, v & 0xFF, (v >> 8) & 0xFF, (v >> 16) & 0xFF);
		}

		/// <summary>The TColor ($00BBGGRR) of a System.Drawing colour.</summary>
		public static TColor FromColor(Color c) { return (TColor)(c.R | (c.G << 8) | (c.B << 16)); }
	}

	/// <summary>Base of font, pen and brush: tells its owner of each change.</summary>
	public abstract class TGraphicsObject
	{
		public TNotifyEvent OnChange;
		protected void Changed() { OnChange?.Invoke(this); }
		/// <summary>Drops the owner's change handler; the settings object holds nothing else to release.</summary>
		public void Free() { OnChange = null; }
	}

	public class TFont : TGraphicsObject
	{
		string FName = "Tahoma";
		int FSize = 8;
		TColor FColor = TColor.clWindowText;
		TFontStyles FStyle;
		/// <summary>The resolution Size converts at; as in the VCL, changing it keeps the font's pixel height.</summary>
		public int PixelsPerInch = 96;
		/// <summary>The resolution at which Size was last set (or assigned): the pixel height is Size points at it.</summary>
		internal int FSizePPI = 96;

		public string Name { get { return FName; } set { if (FName != value) { FName = value; Changed(); } } }
		/// <summary>Size in points.</summary>
		public int Size { get { return FSize; } set { FSizePPI = PixelsPerInch; if (FSize != value) { FSize = value; Changed(); } } }
		/// <summary>Height in pixels; negative, as in the VCL, for the character height.</summary>
		public int Height { get { return -(FSize * FSizePPI + 36) / 72; } }
		public TColor Color { get { return FColor; } set { if (FColor != value) { FColor = value; Changed(); } } }
		public TFontStyles Style { get { return FStyle; } set { if (FStyle != value) { FStyle = value; Changed(); } } }

		public void Assign(object Source)
		{
			if (!(Source is TFont f)) { TPersistentHelper.Assign(this, Source); return; }
			FName = f.FName; FSize = f.FSize; FColor = f.FColor; FStyle = f.FStyle; FSizePPI = PixelsPerInch;
			Changed();
		}
	}

	public class TPen : TGraphicsObject
	{
		TColor FColor = TColor.clBlack;
		TPenStyle FStyle;
		TPenMode FMode = TPenMode.pmCopy;
		int FWidth = 1;

		public TColor Color { get { return FColor; } set { if (FColor != value) { FColor = value; Changed(); } } }
		public TPenStyle Style { get { return FStyle; } set { if (FStyle != value) { FStyle = value; Changed(); } } }
		public TPenMode Mode { get { return FMode; } set { if (FMode != value) { FMode = value; Changed(); } } }
		public int Width { get { return FWidth; } set { if (value < 1) value = 1; if (FWidth != value) { FWidth = value; Changed(); } } }

		public void Assign(object Source)
		{
			if (!(Source is TPen p)) { TPersistentHelper.Assign(this, Source); return; }
			FColor = p.FColor; FStyle = p.FStyle; FMode = p.FMode; FWidth = p.FWidth;
			Changed();
		}

		public Pen ToPen()
		{
			var pen = new Pen(ColorConv.ToColor(FColor), FWidth);
			switch (FStyle)
			{
				case TPenStyle.psDash: pen.DashStyle = DashStyle.Dash; break;
				case TPenStyle.psDot: pen.DashStyle = DashStyle.Dot; break;
				case TPenStyle.psDashDot: pen.DashStyle = DashStyle.DashDot; break;
				case TPenStyle.psDashDotDot: pen.DashStyle = DashStyle.DashDotDot; break;
				case TPenStyle.psClear: pen.Color = System.Drawing.Color.Transparent; break;
			}
			return pen;
		}
	}

	public class TBrush : TGraphicsObject
	{
		TColor FColor = TColor.clWhite;
		TBrushStyle FStyle;

		public TColor Color { get { return FColor; } set { if (FColor != value || FStyle == TBrushStyle.bsClear) { FColor = value; if (FStyle == TBrushStyle.bsClear) FStyle = TBrushStyle.bsSolid; Changed(); } } }
		public TBrushStyle Style { get { return FStyle; } set { if (FStyle != value) { FStyle = value; Changed(); } } }

		/// <summary>The GDI+ brush, or null for a clear brush (nothing is filled).</summary>
		public Brush ToBrush()
		{
			Color c = ColorConv.ToColor(FColor);
			switch (FStyle)
			{
				case TBrushStyle.bsClear: return null;
				case TBrushStyle.bsSolid: return new SolidBrush(c);
				case TBrushStyle.bsHorizontal: return new HatchBrush(HatchStyle.Horizontal, c, System.Drawing.Color.Transparent);
				case TBrushStyle.bsVertical: return new HatchBrush(HatchStyle.Vertical, c, System.Drawing.Color.Transparent);
				case TBrushStyle.bsFDiagonal: return new HatchBrush(HatchStyle.ForwardDiagonal, c, System.Drawing.Color.Transparent);
				case TBrushStyle.bsBDiagonal: return new HatchBrush(HatchStyle.BackwardDiagonal, c, System.Drawing.Color.Transparent);
				case TBrushStyle.bsCross: return new HatchBrush(HatchStyle.Cross, c, System.Drawing.Color.Transparent);
				default: return new HatchBrush(HatchStyle.DiagonalCross, c, System.Drawing.Color.Transparent);
			}
		}
	}
}
