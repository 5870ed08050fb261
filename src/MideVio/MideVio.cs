using Borland.Vcl;

namespace MideVio
{
	/// <summary>
	/// The point of an axis a scale caption is placed from: its top or left end, its centre, or
	/// its bottom or right end; CaptionPosX/Y offset the caption from there.
	/// </summary>
	[Borland.Delphi.TUnitName("MideVio")]
	public enum TScaleUnitAnchor : byte
	{
		uaSclTopLft, uaSclCenter, uaSclBotRgt
	}

	/// <summary>
	/// Raised after each major tick of a scale is drawn, with the tick's value and its pixel
	/// position on the canvas, so a handler can draw beside it.
	/// </summary>
	[Borland.Delphi.TUnitName("MideVio")]
	public delegate void TScaleTickDrawnEvent(object Sender, ref TCanvas Canvas, BelsaRel.TScaleType ScaleType, double CurrentTickPos, int ChartX, int ChartY);
}
