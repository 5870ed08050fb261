/*
 * Declares the fields behind each scale's properties and the bulk copy that applies one scale's
 * settings to another. AssignProps writes the fields directly instead of going through the
 * validating setters. It notifies listeners once at the end rather than once per setting.
 */
namespace EvsaDex
{
	public partial class TScaleProps
	{
		internal BelsaRel.TScaleType FScaleType;
		/// <summary>
		/// Both FScalePosX and FScalePosY are kept, and FScaleType decides which one ScalePos reads
		/// and writes.
		/// </summary>
		internal int FScalePosX, FScalePosY, FCaptionPosX, FCaptionPosY, FDecPlaces, FMinTicks;
		internal double FRangeLow, FRangeHigh, FMinRngDiff;
		internal string FCaption, FScaleInscript, FUserTickText;
		internal Borland.Vcl.TAlignment FCaptAlign;
		internal MideVio.TScaleUnitAnchor FCaptAnchor;
		internal Borland.Vcl.TColor FColorScale;
		internal BelsaRel.TDTLabel FDTFormat;
		/// <summary>
		/// FNotYetLoaded relaxes the log-mode check in SetLogAx, and Disposed_ keeps Dispose from
		/// freeing the owned objects twice.
		/// </summary>
		internal bool FLogAx, FNotYetLoaded, FShortTicks, FVisible, Disposed_;
		internal BelsaRel.TFigType FLabelType;
		internal Borland.Vcl.TFont FFont;
		internal Borland.Vcl.TNotifyEvent FOnChange;

		/// <summary>
		/// Copies every setting of another scale (the chart's Scale1X… setters use it); the
		/// placement (ScaleType and its position) stays as it is, and Changed fires once.
		/// </summary>
		internal void AssignProps(TScaleProps s)
		{
			FRangeLow = s.FRangeLow; FRangeHigh = s.FRangeHigh; FMinRngDiff = s.FMinRngDiff; FLogAx = s.FLogAx;
			FCaption = s.FCaption; FScaleInscript = s.FScaleInscript; FUserTickText = s.FUserTickText;
			FCaptionPosX = s.FCaptionPosX; FCaptionPosY = s.FCaptionPosY; FCaptAlign = s.FCaptAlign; FCaptAnchor = s.FCaptAnchor;
			FDecPlaces = s.FDecPlaces; FMinTicks = s.FMinTicks; FColorScale = s.FColorScale; FLabelType = s.FLabelType;
			FShortTicks = s.FShortTicks; FVisible = s.FVisible;
			// The date label is copied field by field into this scale's own TDTLabel, so the
			// source object is never shared and each scale frees only its own.
			BelsaRel.TDTLabel d = s.FDTFormat;
			FDTFormat.TimeFormat = d.TimeFormat; FDTFormat.DateSeparator = d.DateSeparator; FDTFormat.TimeSeparator = d.TimeSeparator;
			FDTFormat.YearLength = d.YearLength; FDTFormat.MonthName = d.MonthName; FDTFormat.DateForTime = d.DateForTime; FDTFormat.DateOrder = d.DateOrder;
			// The font is copied by value too, so the source scale keeps its font object.
			FFont.Assign(s.FFont);
			Changed();
		}

		public partial class MetaTScaleProps
		{
			/// <summary>
			/// The new modifier hides an inherited Instance; the static constructor of this class
			/// reference fills it.
			/// </summary>
			public static new MetaTScaleProps Instance;
		}
	}

	public partial class TScalePropsVert
	{
		/// <summary>
		/// This field records which side the vertical scale is on and is kept in step with
		/// FScaleType by SetScaleLoc.
		/// </summary>
		internal TScaleLocationVert FScaleLoc;

		public partial class MetaTScalePropsVert
		{
			public static new MetaTScalePropsVert Instance;
		}
	}
}
