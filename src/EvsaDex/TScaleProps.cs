/*
 * Holds the settings of one chart axis and reports changes through a single OnChange callback.
 * Each public property forwards to a Set method, which stores the value, applies any clamping or
 * range rule, and then calls Changed; Changed invokes FOnChange if one is set. The range setters
 * keep the two limits at least MinRange apart, and log mode needs both limits at or above
 * SmallPosNum. Arithmetic on the limits goes through CheckFinite, so an overflow or a NaN raises
 * OverflowException instead of being stored. TScalePropsVert links the vertical side to ScaleType,
 * and the Meta classes and helper calls provide the Delphi class-reference and persistence
 * plumbing.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using MideVio;
using BelsaRel;

namespace EvsaDex
{
	///<summary>
	/// Container class for the scale settings (left, right, top, or bottom).
	///</summary>
	[Borland.Delphi.TUnitNameAttribute("EvsaDex")]
	public partial class TScaleProps : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IPersistent
	{
		/// <summary>
		/// Returns value unchanged when it is finite and throws OverflowException on infinity or
		/// NaN. For example, 1e308 - (-1e308) gives infinity and aborts the calling setter before
		/// it stores anything.
		/// </summary>
		private static double CheckFinite(double value)
		{
			if (double.IsInfinity(value) || double.IsNaN(value))
				throw new OverflowException();
			return value;
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal int GetScalePos()
		{
			int result = 0;
			// Horizontal scales (sctXT, sctXB) are placed by their Y coordinate and every other
			// ScaleType by X. SetScalePos uses the same split, so ScalePos reads back what it
			// wrote as long as ScaleType has not changed.
			if (FScaleType == BelsaRel.TScaleType.sctXT || FScaleType == BelsaRel.TScaleType.sctXB)
				result = FScalePosY;
			else
				result = FScalePosX;
			return result;
		}

		/// <summary>
		/// Returns the center of the axis limits
		/// </summary>
		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal double GetScaleCenter()
		{
			// Midpoint of the limits: 0 and 1 give 0.5. A sum that overflows, such as 1e308 +
			// 1e308, throws instead of returning infinity.
			return CheckFinite((FRangeLow + FRangeHigh) / 2);
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetCaption(string txt)
		{
			FCaption = txt;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetCaptionPosX(int x)
		{
			FCaptionPosX = x;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetCaptionPosY(int y)
		{
			FCaptionPosY = y;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetCaptAlign(Borland.Vcl.TAlignment al)
		{
			FCaptAlign = al;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetCaptAnchor(MideVio.TScaleUnitAnchor ca)
		{
			FCaptAnchor = ca;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetColorScale(Borland.Vcl.TColor color)
		{
			FColorScale = color;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetDTFormat(BelsaRel.TDTLabel dtf)
		{
			// The settings are copied; the scale keeps its own label, which Dispose frees.
			FDTFormat.TimeFormat = dtf.TimeFormat; FDTFormat.DateSeparator = dtf.DateSeparator; FDTFormat.TimeSeparator = dtf.TimeSeparator;
			FDTFormat.YearLength = dtf.YearLength; FDTFormat.MonthName = dtf.MonthName; FDTFormat.DateForTime = dtf.DateForTime; FDTFormat.DateOrder = dtf.DateOrder;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetDecPlaces(int dp)
		{
			// Clamps the value to -3..12 before storing it, so 15 becomes 12 and -5 becomes -3.
			// The constructor's -2 and SetLabelType's 4 are written straight to the field.
			if (dp < -3)
				dp = -3;
			if (dp > 12)
				dp = 12;
			FDecPlaces = dp;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetLogAx(bool logar)
		{
			// Turning log mode off is always accepted. Turning it on takes effect only while
			// FNotYetLoaded is set, or when both limits are at least SmallPosNum and the labels
			// are not date/time. Otherwise FLogAx keeps its old value, yet Changed still fires.
			if (!logar)
				FLogAx = logar;
			else if (FNotYetLoaded || (FRangeLow >= EvsaDex.Units.EvsaDex.SmallPosNum && FRangeHigh >= EvsaDex.Units.EvsaDex.SmallPosNum && FLabelType != BelsaRel.TFigType.ftDateTime))
				FLogAx = logar;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetLabelType(BelsaRel.TFigType lt)
		{
			// Date/time labels force logarithmic mode off, and ftNum resets the decimal places
			// to 4 without going through SetDecPlaces. Both apply after FLabelType is stored, so
			// SetLogAx sees the new type.
			FLabelType = lt;
			if (FLabelType == BelsaRel.TFigType.ftDateTime)
				FLogAx = false;
			if (FLabelType == BelsaRel.TFigType.ftNum)
				FDecPlaces = 4;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetMinTicks(int nt)
		{
			FMinTicks = nt;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetMinRngDiff(double minrng)
		{
			// Values at or below SmallPosNum are ignored and raise no notification. A larger
			// minimum widens a narrower range symmetrically about its centre: limits 2 and 2.5
			// with a new minimum of 1 give centre 2.25 and limits 1.75 and 2.75. Changed fires
			// only when the limits move.
			if (minrng > EvsaDex.Units.EvsaDex.SmallPosNum)
			{
				FMinRngDiff = minrng;
				if (CheckFinite(System.Math.Abs(CheckFinite(FRangeHigh - FRangeLow))) < FMinRngDiff)
				{
					double center = CheckFinite((FRangeHigh + FRangeLow) / 2);
					FRangeLow = CheckFinite(center - FMinRngDiff / 2);
					FRangeHigh = CheckFinite(center + FMinRngDiff / 2);
					Changed();
				}
			}
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetScalePos(int p)
		{
			// Which coordinate gets written depends on the current ScaleType, so set ScaleType
			// before ScalePos. A position set while the scale was horizontal stays in FScalePosY
			// after the scale becomes vertical.
			if (FScaleType == BelsaRel.TScaleType.sctXT || FScaleType == BelsaRel.TScaleType.sctXB)
				FScalePosY = p;
			else
				FScalePosX = p;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetRangeLow(double rl)
		{
			// If the new low is at least MinRange from the high, it is stored, except that in log
			// mode a value below SmallPosNum is dropped while Changed still fires. Because of Abs,
			// a low above the high also passes when the gap is large enough. If the new low is
			// closer than MinRange, it is taken as given and the high moves to low + MinRange:
			// with MinRange 0.5 and a high of 1, a low of 0.8 gives limits 0.8 and 1.3.
			if (CheckFinite(System.Math.Abs(CheckFinite(FRangeHigh - rl))) >= FMinRngDiff)
			{
				if (FLogAx)
				{
					if (rl >= EvsaDex.Units.EvsaDex.SmallPosNum)
						FRangeLow = rl;
				}
				else
					FRangeLow = rl;
			}
			else
			{
				FRangeLow = rl;
				FRangeHigh = CheckFinite(FRangeLow + FMinRngDiff);
			}
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetRangeHigh(double rh)
		{
			// Mirrors SetRangeLow. A new high closer than MinRange is kept and the low moves to
			// high - MinRange: with a low of 0, MinRange 0.5 and a new high of 0.2, the limits
			// become -0.3 and 0.2.
			if (CheckFinite(System.Math.Abs(CheckFinite(FRangeLow - rh))) >= FMinRngDiff)
			{
				if (FLogAx)
				{
					if (rh >= EvsaDex.Units.EvsaDex.SmallPosNum)
						FRangeHigh = rh;
				}
				else
					FRangeHigh = rh;
			}
			else
			{
				FRangeHigh = rh;
				FRangeLow = CheckFinite(FRangeHigh - FMinRngDiff);
			}
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetShortTicks(bool st)
		{
			FShortTicks = st;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetScaleInscript(string scinsc)
		{
			FScaleInscript = scinsc;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetScaleType(BelsaRel.TScaleType sct)
		{
			FScaleType = sct;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetUserTickText(string utt)
		{
			FUserTickText = utt;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetVisible(bool vis)
		{
			FVisible = vis;
			Changed();
		}

		///<remarks> <para>Internal - Not user accessible.</para></remarks>
		internal void SetScaleFont(Borland.Vcl.TFont ft)
		{
			// Copies the attributes of ft into the scale's own font, so the caller keeps ownership
			// of ft and later edits to ft do not reach the scale.
			FFont.Assign(ft);
			Changed();
		}

		/// <summary>
		/// Hooked to FFont.OnChange in the constructor, so edits made through the Font property,
		/// such as changing its size, also reach the scale's OnChange.
		/// </summary>
		protected internal void FontStyleChanged(System.Object Sender)
		{
			Changed();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public TScaleProps()
		{
			// Create an instance of the base class
			TPersistentHelper.Create(this);
			// FNotYetLoaded starts as true, which lets SetLogAx accept log mode before valid
			// limits have been assigned.
			FNotYetLoaded = true;
			FDTFormat = new BelsaRel.TDTLabel();
			FDTFormat.TimeFormat = BelsaRel.TTimeFormat.tfHHMMSS;
			FDTFormat.DateSeparator = '-';
			FDTFormat.TimeSeparator = ':';
			FDTFormat.YearLength = BelsaRel.TYearLength.ylYY;
			FDTFormat.MonthName = true;
			FDTFormat.DateForTime = BelsaRel.TDateForTime.dtOnePerChart;
			FDTFormat.DateOrder = BelsaRel.TDateOrder.doYYMMDD;
			// The scale owns this label and frees it in Dispose. The label's own OnChange is set
			// to null, so it is not linked to the scale's Changed.
			FDTFormat.set_OnChange(null);
			FRangeLow = 0;
			FRangeHigh = 1;
			FVisible = false;
			FCaption = "";
			FCaptionPosX = 0;
			FCaptionPosY = 0;
			FCaptAlign = Borland.Vcl.TAlignment.taCenter;
			FCaptAnchor = MideVio.TScaleUnitAnchor.uaSclTopLft;
			FColorScale = Borland.Vcl.TColor.clBlack;
			FDecPlaces = -2;
			// This is the default minimum span of 1e-10 between the limits, which the range
			// setters enforce.
			FMinRngDiff = 0.0000000001;
			FLogAx = false;
			FLabelType = BelsaRel.TFigType.ftNum;
			FShortTicks = true;
			FMinTicks = 3;
			FScaleInscript = "";
			FUserTickText = "";
			// A plain TScaleProps starts as a bottom horizontal scale; TScalePropsVert replaces
			// this with sctYL after this constructor has run.
			FScaleType = BelsaRel.TScaleType.sctXB;
			FScalePosX = 0;
			FScalePosY = 0;
			FOnChange = null;
			FFont = new Borland.Vcl.TFont();
			FFont.Assign(Font);
			// The font notification is subscribed only after the font has been set up, so later
			// font edits go through FontStyleChanged.
			FFont.OnChange = FontStyleChanged;
		}

		public virtual void Dispose()
		{
			// Disposed_ makes a second call do nothing, so the owned date label and font are freed
			// only once.
			if (!Disposed_)
			{
				FDTFormat.Free();
				FFont.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Invokes the single handler held in FOnChange, if there is one, with this scale as
		/// sender. The setters and AssignProps report through this method.
		/// </summary>
		public void Changed()
		{
			if (FOnChange != null)
				FOnChange(this);
		}

		/// <summary>
		/// Read-only and hidden from the property browser; the value is recomputed from the limits
		/// on every read.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public double Center
		{
			get
			{
				return GetScaleCenter();
			}
		}

		/// <summary>
		/// Hidden from the property browser; TScalePropsVert sets it through ScaleLocation.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public BelsaRel.TScaleType ScaleType
		{
			get
			{
				return FScaleType;
			}
			set
			{
				SetScaleType(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string Caption
		{
			get
			{
				return FCaption;
			}
			set
			{
				SetCaption(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public int CaptionPosX
		{
			get
			{
				return FCaptionPosX;
			}
			set
			{
				SetCaptionPosX(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public int CaptionPosY
		{
			get
			{
				return FCaptionPosY;
			}
			set
			{
				SetCaptionPosY(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TAlignment CaptionAlignment
		{
			get
			{
				return FCaptAlign;
			}
			set
			{
				SetCaptAlign(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public MideVio.TScaleUnitAnchor CaptionAnchor
		{
			get
			{
				return FCaptAnchor;
			}
			set
			{
				SetCaptAnchor(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor ColorScale
		{
			get
			{
				return FColorScale;
			}
			set
			{
				SetColorScale(value);
			}
		}

		/// <summary>
		/// The getter returns the scale's own label object, while the setter copies fields from the
		/// given one, so the assigned object is not kept.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public BelsaRel.TDTLabel DateFormat
		{
			get
			{
				return FDTFormat;
			}
			set
			{
				SetDTFormat(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public int DecPlaces
		{
			get
			{
				return FDecPlaces;
			}
			set
			{
				SetDecPlaces(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TFont Font
		{
			get
			{
				return FFont;
			}
			set
			{
				SetScaleFont(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public bool Logarithmic
		{
			get
			{
				return FLogAx;
			}
			set
			{
				SetLogAx(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public BelsaRel.TFigType LabelType
		{
			get
			{
				return FLabelType;
			}
			set
			{
				SetLabelType(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public int MinTicks
		{
			get
			{
				return FMinTicks;
			}
			set
			{
				SetMinTicks(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public double MinRange
		{
			get
			{
				return FMinRngDiff;
			}
			set
			{
				SetMinRngDiff(value);
			}
		}

		/// <summary>
		/// Setting RangeLow and then RangeHigh can give different limits than the reverse order,
		/// because each setter may move the other limit.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public double RangeLow
		{
			get
			{
				return FRangeLow;
			}
			set
			{
				SetRangeLow(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public double RangeHigh
		{
			get
			{
				return FRangeHigh;
			}
			set
			{
				SetRangeHigh(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public bool ShortTicks
		{
			get
			{
				return FShortTicks;
			}
			set
			{
				SetShortTicks(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string ScaleInscript
		{
			get
			{
				return FScaleInscript;
			}
			set
			{
				SetScaleInscript(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public int ScalePos
		{
			get
			{
				return GetScalePos();
			}
			set
			{
				SetScalePos(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string UserTickText
		{
			get
			{
				return FUserTickText;
			}
			set
			{
				SetUserTickText(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public bool Visible
		{
			get
			{
				return FVisible;
			}
			set
			{
				SetVisible(value);
			}
		}

		/// <summary>
		/// Synchronized locks on this instance while the handler is read or replaced.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnChange()
		{
			return FOnChange;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
		{
			FOnChange = Value;
		}

		/// <summary>
		/// Only one handler is held: add replaces any existing handler instead of combining
		/// delegates, and remove clears it only when the same delegate is passed.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnChange == value)
					set_OnChange(null);
			}
		}

		///<remarks> <para>Do not use!</para></remarks>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			// Forwards to the shared persistence helper. The explicit IPersistent members route
			// interface calls to these virtual methods, so overrides in subclasses take effect.
			TPersistentHelper.AssignTo(this, Dest);
		}

		///<remarks> <para>Do not use!</para></remarks>
		void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}

		///<remarks> <para>Do not use!</para></remarks>
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}

		///<remarks> <para>Do not use!</para></remarks>
		void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			DefineProperties(Filer);
		}

		///<remarks> <para>Do not use!</para></remarks>
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}

		///<remarks> <para>Do not use!</para></remarks>
		System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
		{
			return GetOwner();
		}

		///<remarks> <para>Do not use!</para></remarks>
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		///<remarks> <para>Do not use!</para></remarks>
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}

		///<remarks> <para>Do not use!</para></remarks>
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
		public Borland.Delphi.ClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These static methods take the class reference as Self and forward to TObjectHelper, so
		/// they answer class-level queries without an instance.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(MetaTScaleProps Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(
			MetaTScaleProps Self,
			[In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
		public static Borland.Delphi.ClassReference ClassParent(MetaTScaleProps Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(MetaTScaleProps Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(
			MetaTScaleProps Self,
			Borland.Delphi.ClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(
			MetaTScaleProps Self,
			[In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(
			MetaTScaleProps Self,
			System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress(
			[In()] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(
			ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TScaleProps()
		{
			// Forces the EvsaDex unit's class constructor to run first, so unit-level values such
			// as SmallPosNum are initialized before any scale is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaDex.Units.EvsaDex).TypeHandle);
		}

		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class MetaTScaleProps : Borland.Delphi.ClassReference
		{
			public MetaTScaleProps()
			{
				// Points the class reference at TScaleProps, so the helper queries and
				// CreateInstance describe that type.
				FInstanceTypeHandle = typeof(TScaleProps).TypeHandle;
			}

			static MetaTScaleProps()
			{
				// Instance is created before TScaleProps' own static constructor is forced to run.
				Instance = new MetaTScaleProps();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TScaleProps).TypeHandle);
			}

			// METHODS
			public virtual object CreateInstance()
			{
				// Returns a fresh scale with the constructor's defaults.
				return new TScaleProps();
			}
		}
	}

	///<summary>
	/// Container class for the vertical scale settings (right or left).
	///</summary>
	[Borland.Delphi.TUnitNameAttribute("EvsaDex")]
	public partial class TScalePropsVert : TScaleProps
	{
		public TScalePropsVert()
		{
			// The base constructor has already set sctXB; these lines replace it so a vertical
			// scale starts on the left as sctYL, matching FScaleLoc.
			FScaleLoc = TScaleLocationVert.slLeft;
			FScaleType = BelsaRel.TScaleType.sctYL;
		}

		/// <summary>
		/// Changes ScaleType together with the side: left maps to sctYL and right to
		/// sctYR. Any other value leaves ScaleType unchanged.
		/// </summary>
		public void SetScaleLoc(TScaleLocationVert value)
		{
			FScaleLoc = value;
			switch (FScaleLoc)
			{
				case TScaleLocationVert.slLeft:
					FScaleType = BelsaRel.TScaleType.sctYL;
					break;
				case TScaleLocationVert.slRight:
					FScaleType = BelsaRel.TScaleType.sctYR;
					break;
			}
			Changed();
		}

		[System.ComponentModel.Browsable(true)]
		public TScaleLocationVert ScaleLocation
		{
			get
			{
				return FScaleLoc;
			}
			set
			{
				SetScaleLoc(value);
			}
		}

		static TScalePropsVert()
		{
			// Runs the same unit initialisation as TScaleProps' static constructor, for code that
			// reaches this class first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaDex.Units.EvsaDex).TypeHandle);
		}

		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class MetaTScalePropsVert : TScaleProps.MetaTScaleProps
		{
			public MetaTScalePropsVert()
			{
				FInstanceTypeHandle = typeof(TScalePropsVert).TypeHandle;
				// Links to the base class reference. Reading Instance here triggers
				// MetaTScaleProps' static constructor if it has not yet run.
				FClassParent = TScaleProps.MetaTScaleProps.Instance;
			}

			static MetaTScalePropsVert()
			{
				Instance = new MetaTScalePropsVert();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TScalePropsVert).TypeHandle);
			}

			// METHODS
			public virtual object CreateInstance()
			{
				// Returns a vertical scale, so callers that hold MetaTScalePropsVert.Instance get
				// TScalePropsVert objects.
				return new TScalePropsVert();
			}
		}
	}
}
