/*
 * Declares the shared enumerations, delegates and small records of a charting unit, plus two
 * change-notifying settings objects: TDTLabel holds date and time label formatting and TCrossHair
 * holds a cross-hair's position and line style. Each property setter stores into an internal
 * backing field and then calls Changed, which invokes the single OnChange handler if one is set.
 * Some setters skip that call when the value is unchanged, while others always make it. Each
 * class's IPersistent members forward to protected virtual methods that hand the work to
 * TPersistentHelper, except that TCrossHair copies its own fields when assigning to another
 * cross-hair. A nested metaclass holds a static class reference, and its static constructor forces
 * the owning class's static constructor to run.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using _TypedFile = System.IO.FileStream;
using _Text = System.IO.TextReader;
using System.Runtime.InteropServices;
namespace BelsaRel
{
	/// <summary>
	/// Every top-level public type here carries this attribute to name its unit as BelsaRel; the
	/// nested metaclasses and the internal structs at the end do not.
	/// </summary>
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TColorScheme : byte
	{
		csBWG,
		csSystem
	}
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TBkgFill : byte
	{
		bfSimple, bfStretch, bfTile
	}
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TCrossHMode : byte
	{
		/// <summary>
		/// chOff has ordinal 0, so a TCrossHMode field that was never assigned reads as chOff.
		/// </summary>
		chOff, chHoriz, chVert, chBoth
	} //TCrossHMode
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TDegreeFormat : byte
	{
		dfDeg, dfDegMin, dfDegMinSec, dfNumeric
	} //TDegreeFormat
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TDecPSep : byte
	{
		/// <summary>
		/// ScanFPNum in the unit class takes this ordinal as an int: 0 uses the current culture's
		/// decimal separator, 1 accepts '.', 2 accepts ',', and 3 accepts either.
		/// </summary>
		dsSystem, dsDot, dsComma, dsBoth
	} //TDecPSep
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public delegate void FeedBackProcType(int StateCnt);
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TVarKind : byte
	{
		/// <summary>
		/// Explicit values pin each kind's byte code, so reordering these members would not change
		/// the numbers already in use.
		/// </summary>
		rnum = 0,
		dnum = 1,
		snum = 2,
		inum = 3,
		lnum = 4,
		Bool = 5,
		strg = 6,
	} //TVarKind
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TDirection : byte
	{
		dirUpward,
		dirDownward,
		dirLeftward,
		dirRightward,
	} //TDirection
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TBoundingBox : byte
	{
		bbNone, bbFrame, bbFaces
	} //TBoundingBox
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TFigType : byte
	{
		ftNoFigs, ftNum, ftTime, ftDateTime, ftUserText
	} //TFigType
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public partial class TDTLabel : System.MarshalByRefObject, IPersistent
	{
		/// <summary>
		/// The backing fields are internal, so other code in the assembly can write them directly
		/// and bypass Changed; only the property setters notify.
		/// </summary>
		internal TTimeFormat FTimeFormat;
		internal TDateForTime FDateForTime;
		internal char FDateSeparator;
		internal char FTimeSeparator;
		internal TYearLength FYearLength;
		internal bool FMonthName;
		internal TDateOrder FDateOrder;
		/// <summary>
		/// Holds at most one handler. The OnChange event and set_OnChange write it, and Changed
		/// reads it.
		/// </summary>
		internal TNotifyEvent FOnChange;
		
		/// <summary>
		/// Unlike most setters here, this one raises Changed even when the value is unchanged.
		/// </summary>
		internal void SetTimeFormat(TTimeFormat Value)
		{
			FTimeFormat = Value;
			Changed();
		} //SetTimeFormat
		
		
		
		/// <summary>
		/// The value is compared first so that assigning the current value raises no change
		/// notification.
		/// </summary>
		internal void SetDateForTime(TDateForTime value)
		{
			if (value != FDateForTime)
			{
				FDateForTime = value;
				Changed();
			}
		}
		
		internal void SetDateSeparator(char Value)
		{
			if (Value != FDateSeparator)
			{
				FDateSeparator = Value;
				Changed();
			}
		}
		
		internal void SetTimeSeparator(char Value)
		{
			if (Value != FTimeSeparator)
			{
				FTimeSeparator = Value;
				Changed();
			}
		}
		
		internal void SetYearLength(TYearLength value)
		{
			if (value != FYearLength)
			{
				FYearLength = value;
				Changed();
			}
		}
		
		internal void SetMonthName(bool value)
		{
			if (value != FMonthName) { FMonthName = value; Changed(); }
		}
		
		/// <summary>
		/// No equality check, so every assignment notifies the owner, even an unchanged one.
		/// </summary>
		internal void SetDateOrder(TDateOrder value)
		{
			FDateOrder = value;
			Changed();
		} //SetDateOrder
		
		
		/// <summary>
		/// Calls the single OnChange handler if one is set; with no handler a change is silent.
		/// </summary>
		public void Changed()
		{
			if (FOnChange != null)
			FOnChange(this);
		} //Changed
		
		
		/// <summary>
		/// Every property setter goes through its Set method, so that method's notification rule
		/// applies. For example, assigning the same TimeFormat twice notifies twice, while
		/// assigning the same DateSeparator twice notifies only once.
		/// </summary>
		[Browsable(true)]
		public TTimeFormat TimeFormat
		{
			get
			{
				return FTimeFormat;
			}
			set
			{
				SetTimeFormat(value);
			}
		}
		
		[Browsable(true)]
		public char DateSeparator
		{
			get
			{
				return FDateSeparator;
			}
			set
			{
				SetDateSeparator(value);
			}
		}
		
		[Browsable(true)]
		public char TimeSeparator
		{
			get
			{
				return FTimeSeparator;
			}
			set
			{
				SetTimeSeparator(value);
			}
		}
		
		[Browsable(true)]
		public TYearLength YearLength
		{
			get
			{
				return FYearLength;
			}
			set
			{
				SetYearLength(value);
			}
		}
		
		[Browsable(true)]
		public bool MonthName
		{
			get
			{
				return FMonthName;
			}
			set
			{
				SetMonthName(value);
			}
		}
		
		[Browsable(true)]
		public TDateOrder DateOrder
		{
			get
			{
				return FDateOrder;
			}
			set
			{
				SetDateOrder(value);
			}
		} //DateOrder
		
		[Browsable(true)]
		public TDateForTime DateForTime
		{
			get
			{
				return FDateForTime;
			}
			set
			{
				SetDateForTime(value);
			}
		} //DateForTime
		
		
		
		
		
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TDTLabelMetaclass : ClassReference
		{
			/// <summary>
			/// Assigned once by the static constructor below and kept for the life of the type.
			/// </summary>
			internal static TDTLabelMetaclass Instance;
			
			/// <summary>
			/// Storing TDTLabel's runtime type handle in the inherited FInstanceTypeHandle ties
			/// this class reference to TDTLabel.
			/// </summary>
			public TDTLabelMetaclass() { FInstanceTypeHandle = typeof(TDTLabel).TypeHandle; }
			
			/// <summary>
			/// Uses the public parameterless constructor, so the new object is registered with
			/// TPersistentHelper just like one made with new.
			/// </summary>
			public virtual object CreateInstance()
			{
				return new TDTLabel();
			}
			
			/// <summary>
			/// Builds the shared class reference once, then forces TDTLabel's static constructor to
			/// run before first use.
			/// </summary>
			static TDTLabelMetaclass()
			{
				Instance = new TDTLabel.TDTLabelMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDTLabel).TypeHandle);
			}
		}
		
		/// <summary>
		/// Only one handler is kept: add replaces any earlier handler rather than combining them.
		/// </summary>
		public event TNotifyEvent OnChange
		{
			// Synchronized locks on the instance for the whole accessor, so concurrent add and
			// remove calls on the same label run one at a time.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				// set_OnChange overwrites FOnChange; for example, adding handler A and then B
				// leaves only B, and Changed calls B alone.
				set_OnChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// Remove clears the handler only if it is the one currently set; removing another
				// delegate does nothing.
				if (FOnChange == value)
				set_OnChange(null);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			return FOnChange;
		}
		
		/// <summary>
		/// This is the only writer of FOnChange in the class; the event's add and remove both go
		/// through it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}
		
		
		
		#region IPersistent
		
		
		/// <summary>
		/// The explicit interface members forward to the protected virtual ones, so a subclass
		/// override also takes effect when the object is used through IPersistent.
		/// </summary>
		void IPersistent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		/// <summary>
		/// Persistence behaviour is delegated to TPersistentHelper; override these to change how
		/// the object is copied or streamed.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		
		void IPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		
		System.MarshalByRefObject IPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		
		/// <summary>
		/// Owner lookup is left entirely to TPersistentHelper; nothing in this class records an
		/// owner.
		/// </summary>
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		
		#endregion
		#region Public Instance Constructors
		/// <summary>
		/// Registers this instance with the persistence helper; needed before any IPersistent
		/// member is used.
		/// </summary>
		public TDTLabel()
		{
			TPersistentHelper.Create(this);
		}
		#endregion
		#region Public Instance Members
		/// <summary>
		/// Copies in the opposite direction to AssignTo: Assign pulls from Source into this object
		/// through TPersistentHelper.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source/* not necessarily TPersistent descendant */) { TPersistentHelper.Assign(this, Source); }
		public virtual System.String GetNamePath() { return TPersistentHelper.GetNamePath(this); }
		public virtual IDesignerNotify GetRootDesigner() { return TPersistentHelper.GetRootDesigner(this); }
		/// <summary>
		/// Release is delegated to TObjectHelper and does not touch FOnChange or the other fields
		/// here.
		/// </summary>
		public /* procedure */ void Free() { TObjectHelper.Free(this); }
		[return: TAliasType(typeof(ClassReference))]
		public ClassReference ClassType() { return TObjectHelper.ClassType(this); }
		/// <summary>
		/// These class functions take the metaclass as Self instead of an instance, so they can be
		/// called with TDTLabelMetaclass.Instance without creating a label.
		/// </summary>
		[TMethod(MethodKind.mkClassFunction)] public static System.String ClassName(TDTLabel.TDTLabelMetaclass Self) { return TObjectHelper.ClassName(Self); }
		[TMethod(MethodKind.mkClassFunction)] public static System.Boolean ClassNameIs(TDTLabel.TDTLabelMetaclass Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
		[TMethod(MethodKind.mkClassFunction)]
		[return: TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(TDTLabel.TDTLabelMetaclass Self) { return TObjectHelper.ClassParent(Self); }
		[TMethod(MethodKind.mkClassFunction)] public static Type ClassInfo(TDTLabel.TDTLabelMetaclass Self) { return TObjectHelper.ClassInfo(Self); }
		[TMethod(MethodKind.mkClassFunction)] public static System.Boolean InheritsFrom(TDTLabel.TDTLabelMetaclass Self, ClassReference AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
		[TMethod(MethodKind.mkClassFunction)] public static System.Reflection.MemberInfo MethodAddress(TDTLabel.TDTLabelMetaclass Self, [In] System.String AName) { return TObjectHelper.MethodAddress(Self, AName); }
		[TMethod(MethodKind.mkClassFunction)] public static System.String MethodName(TDTLabel.TDTLabelMetaclass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
		public System.Object FieldAddress([In] System.String AName) { return TObjectHelper.FieldAddress(this, AName); }
		/// <summary>
		/// Message is passed by reference, so whatever handles it can replace the object the caller
		/// sees afterwards.
		/// </summary>
		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
		#endregion
	}
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public partial class TCrossHair : System.MarshalByRefObject, IPersistent
	{
		/// <summary>
		/// The setters enforce no range on PosX or PosY; any double, including NaN or infinity, is
		/// stored and notified.
		/// </summary>
		internal double FPosX;
		internal double FPosY;
		internal TColor FColor;
		internal TCrossHMode FMode;
		internal TPenStyle FLineType;
		/// <summary>
		/// SetCrossHLineWid stores any int, including zero or a negative width, without checking
		/// it.
		/// </summary>
		internal int FLineWid;
		/// <summary>
		/// Only SetCrossHLayer clamps this value into 1..2. The constructor shown does not set it,
		/// so it starts at the int default until Layer is assigned, and AssignTo copies it as it
		/// stands.
		/// </summary>
		internal int FLayer;
		internal TNotifyEvent FOnChange;
		
		/// <summary>
		/// Position setters always notify, even when the coordinate is unchanged.
		/// </summary>
		internal void SetCrossHPosX(double value)
		{
			FPosX = value;
			Changed();
		} //SetCrossHPosX
		
		
		internal void SetCrossHPosY(double value)
		{
			FPosY = value;
			Changed();
		} //SetCrossHPosY
		
		
		internal void SetCrossHColor(TColor value)
		{
			FColor = value;
			Changed();
		} //SetCrossHColor
		
		
		internal void SetCrossHMode(TCrossHMode value)
		{
			FMode = value;
			Changed();
		} //SetCrossHMode
		
		
		internal void SetCrossHLineType(TPenStyle value)
		{
			FLineType = value;
			Changed();
		} //SetCrossHLineType
		
		
		internal void SetCrossHLineWid(int value)
		{
			FLineWid = value;
			Changed();
		} //SetCrossHLineWid
		
		
		/// <summary>
		/// Layer is clamped into 1..2: 0 or negative becomes 1, 3 or more becomes 2, and only then
		/// is it stored.
		/// </summary>
		internal void SetCrossHLayer(int value)
		{
			// Changed still fires when clamping lands on the current value; for example, setting 7
			// while Layer is already 2 stores 2 again and notifies.
			if (value < 1)
			value = 1;
			if (value > 2)
			value = 2;
			FLayer = value;
			Changed();
		} //SetCrossHLayer
		
		
		/// <summary>
		/// Same single-handler notification as TDTLabel.Changed.
		/// </summary>
		public void Changed()
		{
			if (FOnChange != null)
			FOnChange(this);
		} //Changed
		
		
		/// <summary>
		/// Every setter of this class notifies unconditionally, so a handler should not assume that
		/// each call means a real change.
		/// </summary>
		[Browsable(true)]
		public double PosX
		{
			get
			{
				return FPosX;
			}
			set
			{
				SetCrossHPosX(value);
			}
		} //PosX
		
		[Browsable(true)]
		public double PosY
		{
			get
			{
				return FPosY;
			}
			set
			{
				SetCrossHPosY(value);
			}
		} //PosY
		
		[Browsable(true)]
		public TColor Color
		{
			get
			{
				return FColor;
			}
			set
			{
				SetCrossHColor(value);
			}
		} //Color
		
		[Browsable(true)]
		public int Layer
		{
			get
			{
				return FLayer;
			}
			set
			{
				SetCrossHLayer(value);
			}
		} //Layer
		
		[Browsable(true)]
		public TCrossHMode Mode
		{
			get
			{
				return FMode;
			}
			set
			{
				SetCrossHMode(value);
			}
		} //Mode
		
		[Browsable(true)]
		public TPenStyle LineType
		{
			get
			{
				return FLineType;
			}
			set
			{
				SetCrossHLineType(value);
			}
		} //LineType
		
		[Browsable(true)]
		public int LineWid
		{
			get
			{
				return FLineWid;
			}
			set
			{
				SetCrossHLineWid(value);
			}
		} //LineWid
		
		
		
		
		
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TCrossHairMetaclass : ClassReference
		{
			internal static TCrossHairMetaclass Instance;
			
			public TCrossHairMetaclass() { FInstanceTypeHandle = typeof(TCrossHair).TypeHandle; }
			
			/// <summary>
			/// Goes through the public constructor, so the new cross-hair is registered with
			/// TPersistentHelper just as one made with new would be.
			/// </summary>
			public virtual object CreateInstance()
			{
				return new TCrossHair();
			}
			
			/// <summary>
			/// Creates the shared class reference and forces TCrossHair's static constructor to
			/// run.
			/// </summary>
			static TCrossHairMetaclass()
			{
				Instance = new TCrossHair.TCrossHairMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCrossHair).TypeHandle);
			}
		}
		
		/// <summary>
		/// Only one handler is kept; adding replaces the previous one.
		/// </summary>
		public event TNotifyEvent OnChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				// Replaces any earlier handler instead of combining with it, so only the most
				// recent subscriber is called.
				set_OnChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// Cleared only when the given delegate is the current handler.
				if (FOnChange == value)
				set_OnChange(null);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			return FOnChange;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}
		
		
		
		#region IPersistent
		
		
		void IPersistent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		/// <summary>
		/// Another cross-hair takes over position, colour, mode, line type and width, and layer.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			// The as cast yields null both for a null Dest and for a Dest of any other type, and
			// both cases fall back to the generic helper.
			TCrossHair d = Dest as TCrossHair;
			if (d == null)
			{
				TPersistentHelper.AssignTo(this, Dest);
				return;
			}
			// The fields are written directly rather than through the property setters, so the
			// target gets no per-field notification and its layer is not re-clamped.
			d.FPosX = FPosX;
			d.FPosY = FPosY;
			d.FColor = FColor;
			d.FMode = FMode;
			d.FLineType = FLineType;
			d.FLineWid = FLineWid;
			d.FLayer = FLayer;
			// The target raises Changed once after all seven fields are copied. FOnChange itself
			// is not copied, so it is the target's own handler that runs.
			d.Changed();
		}
		
		
		void IPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		
		System.MarshalByRefObject IPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		
		#endregion
		#region Public Instance Constructors
		/// <summary>
		/// Registers the instance with the persistence helper before use.
		/// </summary>
		public TCrossHair()
		{
			TPersistentHelper.Create(this);
		}
		#endregion
		#region Public Instance Members
		/// <summary>
		/// Copies in the opposite direction to AssignTo above: this pulls from Source into the
		/// cross-hair by way of TPersistentHelper.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source/* not necessarily TPersistent descendant */) { TPersistentHelper.Assign(this, Source); }
		public virtual System.String GetNamePath() { return TPersistentHelper.GetNamePath(this); }
		public virtual IDesignerNotify GetRootDesigner() { return TPersistentHelper.GetRootDesigner(this); }
		public /* procedure */ void Free() { TObjectHelper.Free(this); }
		[return: TAliasType(typeof(ClassReference))]
		public ClassReference ClassType() { return TObjectHelper.ClassType(this); }
		/// <summary>
		/// Called on the metaclass rather than on an instance, for example with
		/// TCrossHairMetaclass.Instance as Self.
		/// </summary>
		[TMethod(MethodKind.mkClassFunction)] public static System.String ClassName(TCrossHair.TCrossHairMetaclass Self) { return TObjectHelper.ClassName(Self); }
		[TMethod(MethodKind.mkClassFunction)] public static System.Boolean ClassNameIs(TCrossHair.TCrossHairMetaclass Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
		[TMethod(MethodKind.mkClassFunction)]
		[return: TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(TCrossHair.TCrossHairMetaclass Self) { return TObjectHelper.ClassParent(Self); }
		[TMethod(MethodKind.mkClassFunction)] public static Type ClassInfo(TCrossHair.TCrossHairMetaclass Self) { return TObjectHelper.ClassInfo(Self); }
		[TMethod(MethodKind.mkClassFunction)] public static System.Boolean InheritsFrom(TCrossHair.TCrossHairMetaclass Self, ClassReference AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
		[TMethod(MethodKind.mkClassFunction)] public static System.Reflection.MemberInfo MethodAddress(TCrossHair.TCrossHairMetaclass Self, [In] System.String AName) { return TObjectHelper.MethodAddress(Self, AName); }
		[TMethod(MethodKind.mkClassFunction)] public static System.String MethodName(TCrossHair.TCrossHairMetaclass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
		public System.Object FieldAddress([In] System.String AName) { return TObjectHelper.FieldAddress(this, AName); }
		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
		#endregion
	} //TCrossHair
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TVerticalAlignment : byte
	{
		/// <summary>
		/// The ordinals match the xmlVerticalAlignment names in the unit class (top, center,
		/// bottom), so reordering these members changes which name each value maps to.
		/// </summary>
		vaTop, vaCenter, vaBottom
	} //TVerticalAlignment
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TShadowStyle : byte
	{
		ssFlying, ssBox
	} //TShadowStyle
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TDateOrder : byte
	{
		doMMDDYY, doDDMMYY, doYYMMDD
	} //TDateOrder
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TFrameStyle : byte
	{
		fsNone, fsSimple, fsLowered, fsRaised, fsEmbossed, fsEngraved
	} //TFrameStyle
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TOrientation : byte
	{
		orVert, orHoriz
	} //TOrientation
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TTxtLblAttachMode : byte
	{
		/// <summary>
		/// The ordinals match xmlTxtLblAttachMode in the unit class (none, xonly, yonly, both);
		/// keep the two in the same order.
		/// </summary>
		tlamNone, tlamXOnly, tlamYOnly, tlamBoth
	} //TTxtLblAttachMode
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TTxtLblMode : byte
	{
		/// <summary>
		/// The ordinals match xmlTxtLblMode in the unit class (off, simple, box, underline,
		/// shadow); keep the two in the same order.
		/// </summary>
		tlOff, tlsimple, tlBox, tlUnderline, tlShadow
	}
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TZoomState : byte
	{
		zsNormal, zsDrawWin
	}
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public delegate void TZoomPanEvent(object Sender);
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public delegate void TFeedbackProc(object Sender, int StateCnt, double PercentDone);
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TScaleType : byte
	{
		sctXB, //x-Axis below
		sctXT, //x-Axis on top
		sctYL, //y-Axis vertical to the left
		sctYR //y-Axis vertical to the right
	} //TScaleType
	
	/// <summary>
	/// Order matters if the byte value is persisted; add new members at the end.
	/// </summary>
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TDateForTime : byte
	{
		dtNone, dtOnePerChart, dtOnePerDay, dtAllTicks
	} //TDateForTime
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TYearLength : byte
	{
		ylNone, ylYY, ylYYYY
	} //TYearLength
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TTimeFormat : byte
	{
		tfHHMMSS, tfHHhMM, tfAMPM
	} //TTimeFormat
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TLanguage : byte
	{
		/// <summary>
		/// lgUnknown has ordinal 0, so a TLanguage field that was never assigned reads as
		/// lgUnknown.
		/// </summary>
		lgUnknown,
		lgEnglish,
		lgGerman,
		lgFrench,
		lgSpanish
	} //TLanguage
	
	/// <summary>
	/// ExchgWhat is a byte code chosen by the caller; index1 and index2 are swapped within
	/// first..last.
	/// </summary>
	[Borland.Delphi.TUnitName("BelsaRel")]
	public delegate void TSortExchgEvent(object Sender, byte ExchgWhat, int index1
		, int index2, int first, int last);
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TMouseActMode : byte
	{
		maNone,
		maPan,
		maPanHoriz,
		maPanVert,
		maRubberBand,
		maZoom,
		maZoomWind,
		maZoomWindPos,
		maZoomDrag,
		maDragCrossH,
		maDragLabel,
		maRotate,
		maRotAndZoom,
		maRotXOnly,
		maRotZOnly,
	} //TMouseActMode
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public enum TMouseBoxState : byte
	{
		msNormal, msFirstCorner, msRectDraw, msFinished
	} //TMouseBoxState
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public delegate void TOnPercentDoneEvent(object Sender, int PercentDone);
	
	[Borland.Delphi.TUnitName("BelsaRel")]
	public delegate void TRubberBandEvent(object Sender, int Layer, double LoX, double
		LoY, double HiX, double HiY);
	
	/// <summary>
	/// LayoutKind.Auto lets the runtime order the fields, so these structs have no fixed memory
	/// layout and cannot be marshalled to unmanaged code.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct AttributeHolder
	{
		public String Attributes;
	} //AttributeHolder
	internal enum AssignTokenKind : byte
	{
		asID,
		asAsgn,
		asVal,
		asValNoQ,
		asEnd,
		asError
	}
	
	[StructLayout(LayoutKind.Auto)]
	internal struct ClipRect
	{
		/// <summary>
		/// Canvas is a reference to a class, so copying the struct shares the same canvas and
		/// copies only the four bounds.
		/// </summary>
		public TCanvas Canvas;
		public int Left;
		public int Bottom;
		public int Top;
		public int Right;
	} //ClipRect
	
	[StructLayout(LayoutKind.Auto)]
	internal struct CanvasPoint
	{
		public TCanvas canv;
		public int X;
		public int Y;
	} //CanvasPoint
} //BelsaRel
