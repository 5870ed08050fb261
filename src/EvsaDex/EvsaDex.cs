/*
 * Holds three kinds of chart settings: the background image with its background area, the joining
 * of axis scales between two layers, and where the horizontal axis sits. The background-image
 * setters store a value and then call Changed, which passes this object to the single OnChange
 * handler. TJointLayers keeps a two-entry table per axis that maps each layer to the layer
 * controlling its scale. Joining two layers copies the controlling layer's range into the joined
 * layer through the owning chart. Each class has a nested metaclass with one shared Instance and a
 * factory method. Each class's static constructor first runs the class constructor of
 * EvsaDex.Units.EvsaDex.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using EvsaDex.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using BelsaRel;
namespace EvsaDex
{
    /*************************************************/
    /*                                               */
    /*                     TBakGndImg                */
    /*                                               */
    /*************************************************/
    /// <summary>Settings of the background image and the background area of a chart.</summary>
    public class TBakGndImg : MarshalByRefObject, IDisposable, IPersistent
    {
        /// <summary>
        /// Holds a single handler: the OnChange add accessor replaces any earlier handler instead
        /// of adding to it, so only the last subscriber is called.
        /// </summary>
        private TNotifyEvent FOnChange;
        /// <summary>
        /// Stores only the file-name part unless FIncldPath was already true when the name was set.
        /// </summary>
        private String FName;
        private bool FIncldPath;
        private TBkgFill FFillMode;
        private TBGAreaMode FBGAreaMode;
        private TColor FBGAreaColor;
        /// <summary>
        /// The area bounds start at left -1, right 1, top 1, bottom -1, so a new object describes a
        /// square centred on zero, with top above bottom.
        /// </summary>
        private Double FBGAreaLeft;
        private Double FBGAreaRight;
        private Double FBGAreaTop;
        private Double FBGAreaBottom;
        /// <summary>
        /// Set by the first Dispose call, so later calls do nothing.
        /// </summary>
        private bool Disposed_;

        /// <summary>
        /// The directory is kept only when IncludePath is already true; otherwise "img\bg.bmp" is
        /// stored as "bg.bmp". Set IncludePath before Name if the directory must survive.
        /// </summary>
        internal void SetName(String fn)
        {
            if (FIncldPath)
                FName = fn;
            else
                FName = SysUtils.ExtractFileName(fn);
            Changed();
        }
        
        /// <summary>
        /// Turning the flag off strips the directory from the name already stored. Turning it back
        /// on cannot restore a directory that has already been stripped.
        /// </summary>
        internal void SetIncldPath(bool x)
        {
            FIncldPath = x;
            if (!x)
                FName = SysUtils.ExtractFileName(FName);
            Changed();
        }

        /// <summary>
        /// This setter and the ones below store the value without checking it and then call
        /// Changed, so every assignment fires OnChange once, even when the value is the same.
        /// </summary>
        internal void SetFillMode(TBkgFill x)
        {
            FFillMode = x;
            Changed();
        }

        internal void SetBGAreaColor(TColor c)
        {
            FBGAreaColor = c;
            Changed();
        }

        internal void SetBGAreaMode(TBGAreaMode m)
        {
            FBGAreaMode = m;
            Changed();
        }

        internal void SetBGAreaLeft(Double coords)
        {
            FBGAreaLeft = coords;
            Changed();
        }

        internal void SetBGAreaRight(Double coords)
        {
            FBGAreaRight = coords;
            Changed();
        }

        internal void SetBGAreaTop(Double coords)
        {
            FBGAreaTop = coords;
            Changed();
        }

        internal void SetBGAreaBottom(Double coords)
        {
            FBGAreaBottom = coords;
            Changed();
        }

        /// <summary>
        /// Defaults: an empty name, file name only, a stretched fill and no background area.
        /// </summary>
        public TBakGndImg(System.ComponentModel.Component AOwner)
		{
			TPersistentHelper.Create(this);
			FName = System.String.Empty;
			FIncldPath = false;
			FFillMode = TBkgFill.bfStretch;
			FBGAreaMode = TBGAreaMode.bamNone;
			// Puts the same value, 221, in each of the three low bytes: 221 + 221*256 + 221*65536
			// = 14540253, a light grey.
			FBGAreaColor = (TColor)(221 + (221 << 8) + (221 << 16));
			FBGAreaLeft = -1.0;
			FBGAreaRight = 1.0;
			FBGAreaTop = 1.0;
			FBGAreaBottom = -1.0;
		}

        /// <summary>
        /// Makes sure the class constructor of the unit class EvsaDex.Units.EvsaDex has run before
        /// this type is first used.
        /// </summary>
        static TBakGndImg()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::EvsaDex.Units.EvsaDex).TypeHandle);
        }

        /// <summary>
        /// Only records that disposal happened; nothing else is released here.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Disposed_ = true;
            }
        }

		/// <summary>
		/// Calls the handler with this object as sender. With no handler attached, the call does
		/// nothing.
		/// </summary>
		public void Changed()
		{
			if (FOnChange != null)
			{
				FOnChange(this);
			}
		}

		[Browsable(false)]
		/*PUBLISHED*/public event TNotifyEvent
			OnChange
		{
			// Synchronized takes a lock on the instance, so add, remove, get_OnChange and
			// set_OnChange cannot interleave between threads.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing clears the handler, whatever delegate is passed in.
				set_OnChange(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			return FOnChange;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}

		/// <summary>
		/// Assigning goes through SetName, so reading Name back may give a shorter string than the
		/// one assigned.
		/// </summary>
		[Browsable(true)]
		public String Name
		{
			get
			{
				return FName;
			}
			set
			{
				SetName(value);
			}
		}

		[Browsable(true)]
		public bool IncludePath
		{
			get
			{
				return FIncldPath;
			}
			set
			{
				SetIncldPath(value);
			}
		}

		[Browsable(true)]
		public TBkgFill FillMode
		{
			get
			{
				return FFillMode;
			}
			set
			{
				SetFillMode(value);
			}
		}

		[Browsable(true)]
		public TBGAreaMode AreaMode
		{
			get
			{
				return FBGAreaMode;
			}
			set
			{
				SetBGAreaMode(value);
			}
		}

		[Browsable(true)]
		public TColor AreaColor
		{
			get
			{
				return FBGAreaColor;
			}
			set
			{
				SetBGAreaColor(value);
			}
		}

		[Browsable(true)]
		public Double AreaLeft
		{
			get
			{
				return FBGAreaLeft;
			}
			set
			{
				SetBGAreaLeft(value);
			}
		}

		[Browsable(true)]
		public Double AreaRight
		{
			get
			{
				return FBGAreaRight;
			}
			set
			{
				SetBGAreaRight(value);
			}
		}

		[Browsable(true)]
		public Double AreaTop
		{
			get
			{
				return FBGAreaTop;
			}
			set
			{
				SetBGAreaTop(value);
			}
		}

		[Browsable(true)]
		public Double AreaBottom
		{
			get
			{
				return FBGAreaBottom;
			}
			set
			{
				SetBGAreaBottom(value);
			}
		}

        /// <summary>
        /// The persistence members forward to TPersistentHelper. The explicit IPersistent
        /// implementations call the virtual methods, so a subclass override is reached through the
        /// interface as well.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }

        void IPersistent.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(TFiler Filer) { TPersistentHelper.DefineProperties(this, Filer); }

        void IPersistent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual MarshalByRefObject GetOwner() { return TPersistentHelper.GetOwner(this); }

        MarshalByRefObject IPersistent.GetOwner()
        {
            return this.GetOwner();
        }

        public virtual void Assign(MarshalByRefObject Source) { TPersistentHelper.Assign(this, Source); }

        public virtual String GetNamePath() { return TPersistentHelper.GetNamePath(this); }

        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() { return TPersistentHelper.GetRootDesigner(this); }

        new public void Free() { TObjectHelper.Free(this); }

        [return: TAliasTypeAttribute(typeof(ClassReference))]
        new public ClassReference ClassType() { return TObjectHelper.ClassType(this); }

        /// <summary>
        /// Metaclass for TBakGndImg. It records the type handle and lets code create objects when
        /// it holds only the metaclass.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class TBakGndImgMeta : ClassReference
        {
            public static TBakGndImgMeta Instance;

            // Constructors

            public TBakGndImgMeta()
            {
                FInstanceTypeHandle = typeof(TBakGndImg).TypeHandle;
            }

            /// <summary>
            /// Creates the shared Instance first, then forces TBakGndImg's static constructor,
            /// which in turn runs the unit's class constructor.
            /// </summary>
            static TBakGndImgMeta()
            {
                Instance = new TBakGndImgMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TBakGndImg).TypeHandle);
            }

            /// <summary>
            /// Passes the owner straight on to the TBakGndImg constructor.
            /// </summary>
            public virtual object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TBakGndImg(AOwner);
            }
        }

        /// <summary>
        /// These class-level queries take the metaclass as Self instead of an instance, and each
        /// one delegates to TObjectHelper.
        /// </summary>
        [TMethod(4u)]
        /*PUBLIC*/public static String ClassName(TBakGndImgMeta Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        /*PUBLIC*/public static bool ClassNameIs(TBakGndImgMeta Self,[In] String Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasTypeAttribute(typeof(ClassReference))]
        /*PUBLIC*/public static ClassReference ClassParent(TBakGndImgMeta Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        /*PUBLIC*/public static System.Type ClassInfo(TBakGndImgMeta Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        /*PUBLIC*/public static bool InheritsFrom(TBakGndImgMeta Self,ClassReference AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        /*PUBLIC*/public static System.Reflection.MemberInfo MethodAddress(TBakGndImgMeta Self,[In] String AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        /*PUBLIC*/public static String MethodName(TBakGndImgMeta Self,System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }


        /*PUBLIC*/public object FieldAddress([In] String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /*PUBLIC*/public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    /*************************************************/
    /*                                               */
    /*                     TJointLayers              */
    /*                                               */
    /*************************************************/
    /// <summary>Object that joints the axis scales.</summary>
    public class TJointLayers : MarshalByRefObject, IDisposable, IPersistent
    {
        /// <summary>
        /// Holds a single handler that each add replaces, as in the event accessors below.
        /// </summary>
        private TNotifyEvent FOnChange;
        /// <summary>
        /// The joining setters cast this to TCustomRChart to read and force scale ranges, so it has
        /// to be a TCustomRChart for a join to work.
        /// </summary>
        private System.ComponentModel.Component FOwner;
        /// <summary>
        /// FMasterLayerX[i - 1] is the layer whose X scale controls layer i. A layer that points to
        /// itself is not joined. Both arrays have exactly two entries, one for each layer.
        /// </summary>
        private int[] FMasterLayerX;
        private int[] FMasterLayerY;
        private bool Disposed_;

        /// <summary>
        /// Index is 1-based. Any value other than 1 or 2 falls outside the array and throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal int GetControlledLayerX(int Index)
        {
            return FMasterLayerX[Index - 1];
        }

        internal int GetControlledLayerY(int Index)
        {
            return FMasterLayerY[Index - 1];
        }

        /// <summary>
        /// Joins layer Index's X scale to layer Value, or unjoins it when Value equals Index. The
        /// controlling layer must not itself be joined, and no other layer may already be
        /// controlled by Index, so joins never form chains.
        /// </summary>
        internal void SetControlledLayerX(int Index,int Value)
        {
            if (Value < 1 || Value > 2)
            {
                throw new EEvsaDexError("Destination layer " + SysUtils.IntToStr(Value) + " is out of range");
            }
            // Unjoining only resets the entry: no range is copied and Changed is not called.
            if (Value == Index)
                FMasterLayerX[Index - 1] = Value;
            else if (FMasterLayerX[Value - 1] != Value)
                throw new EEvsaDexError("Destination layer " + SysUtils.IntToStr(Value) + " is already joined");
            else
            {
                // Builds the list of the other layers that Index controls, for example "2, " when
                // layer 2 is controlled by Index.
                int i;
                String s = System.String.Empty;
                for (i = 1; i <= 2; i = i + 1)
                {
                    if (FMasterLayerX[i - 1] == Index && i != Index)
                        s = s + SysUtils.IntToStr(i) + ", ";
                }
                if (Borland.Delphi.Units.System.CompareStr(s, System.String.Empty) != 0)
                {
                    // Delphi's Delete counts from 1. For s = "2, " (length 3) it removes 2
                    // characters starting at position 2, which leaves "2" for the message.
                    Borland.Delphi.Units.System.Delete(ref s, (s == null ? 0 : s.Length) - 1, 2);
                    throw new EEvsaDexError("Layer " + SysUtils.IntToStr(Index) + " is joined by other layers (" + s + ")");
                }
                // Records the join, then has the chart give layer Index the X range of layer Value
                // while keeping layer Index's own Y range, so the two X scales start out equal.
                // Changed fires only after both steps succeed.
                FMasterLayerX[Index - 1] = Value;
                (FOwner as TCustomRChart).ForceRngIntern(Index, (FOwner as TCustomRChart).get_ScalePropsX(Value).RangeLow, (FOwner as TCustomRChart).get_ScalePropsY(Index).RangeLow, (FOwner as TCustomRChart).get_ScalePropsX(Value).RangeHigh, (FOwner as TCustomRChart).get_ScalePropsY(Index).RangeHigh, false, false);
                Changed();
            }
        }

        /// <summary>
        /// Follows the same rules as SetControlledLayerX, applied to the Y table.
        /// </summary>
        internal void SetControlledLayerY(int Index,int Value)
        {
            if (Value < 1 || Value > 2)
            {
                throw new EEvsaDexError("Destination layer " + SysUtils.IntToStr(Value) + " is out of range");
            }
            if (Value == Index)
                FMasterLayerY[Index - 1] = Value;
            else if (FMasterLayerY[Value - 1] != Value)
                throw new EEvsaDexError("Destination layer " + SysUtils.IntToStr(Value) + " is already joined");
            else
            {
                int i;
                String s = System.String.Empty;
                for (i = 1; i <= 2; i = i + 1)
                {
                    if (FMasterLayerY[i - 1] == Index && i != Index)
                        s = s + SysUtils.IntToStr(i) + ", ";
                }
                if (Borland.Delphi.Units.System.CompareStr(s, System.String.Empty) != 0)
                {
                    Borland.Delphi.Units.System.Delete(ref s, (s == null ? 0 : s.Length) - 1, 2);
                    throw new EEvsaDexError("Layer " + SysUtils.IntToStr(Index) + " is joined by other layers (" + s + ")");
                }
                // Here the range copy keeps layer Index's X range and takes the Y range of layer
                // Value.
                FMasterLayerY[Index - 1] = Value;
                (FOwner as TCustomRChart).ForceRngIntern(Index, (FOwner as TCustomRChart).get_ScalePropsX(Index).RangeLow, (FOwner as TCustomRChart).get_ScalePropsY(Value).RangeLow, (FOwner as TCustomRChart).get_ScalePropsX(Index).RangeHigh, (FOwner as TCustomRChart).get_ScalePropsY(Value).RangeHigh, false, false);
                Changed();
            }
        }

		/// <summary>Occurs when a property has been changed.</summary>
		protected internal void Changed()
		{
			if (FOnChange != null)
			{
				FOnChange(this);
			}
		}

        /// <summary>
        /// Copies both tables entry by entry into another TJointLayers without running the join
        /// checks or forcing chart ranges. Any other kind of destination goes to TPersistentHelper.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            if (Dest is TJointLayers)
            {
                for (int i = 1; i <= 2; i++)
                {
                    (Dest as TJointLayers).FMasterLayerX[i - 1] = FMasterLayerX[i - 1];
                    (Dest as TJointLayers).FMasterLayerY[i - 1] = FMasterLayerY[i - 1];
                }
                // Raises the change event on the destination that received the values.
                (Dest as TJointLayers).Changed();
            }
            else
                TPersistentHelper.AssignTo(this, Dest);
        }

        void IPersistent.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnChange()
        {
            return FOnChange;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnChange(TNotifyEvent Value)
        {
            FOnChange = Value;
        }

        [Browsable(false)]
        protected internal event TNotifyEvent
            OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnChange(null);
            }
        }

        // Constructor
        public TJointLayers(System.ComponentModel.Component AOwner)
		{
			// The arrays are allocated before the loop below fills them; each layer starts as its
			// own master, meaning no joins.
			FMasterLayerX = new int[2];
			FMasterLayerY = new int[2];
			TPersistentHelper.Create(this);
			FOwner = AOwner;
			for (int i = 1; i <= 2; i++) 
			{
				FMasterLayerX[i - 1] = i;
				FMasterLayerY[i - 1] = i;
			}
		}

        static TJointLayers()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::EvsaDex.Units.EvsaDex).TypeHandle);
        }

        // Destructor

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Disposed_ = true;
            }
        }

        // Public methods.
        public void Reset()
		{
			// Returns to the unjoined state without calling Changed and without changing any chart
			// range.
			for (int i = 1; i <= 2; i++) 
			{
				FMasterLayerX[i - 1] = i;
				FMasterLayerY[i - 1] = i;
			}
		}

        // Published properties.
        [Browsable(true)]
        public int L01xControlledBy
        {
            get
            {
                return GetControlledLayerX(1);
            }
            // Assigning runs the join checks and throws EEvsaDexError on a value outside 1..2 or
            // on a join that is not allowed.
            set
            {
                SetControlledLayerX(1, value);
            }
        }

        [Browsable(true)]
        public int L01yControlledBy
        {
            get
            {
                return GetControlledLayerY(1);
            }
            set
            {
                SetControlledLayerY(1, value);
            }
        }

        [Browsable(true)]
        public int L02xControlledBy
        {
            get
            {
                return GetControlledLayerX(2);
            }
            set
            {
                SetControlledLayerX(2, value);
            }
        }

        [Browsable(true)]
        public int L02yControlledBy
        {
            get
            {
                return GetControlledLayerY(2);
            }
            set
            {
                SetControlledLayerY(2, value);
            }
        }

        protected internal virtual void DefineProperties(TFiler Filer) { TPersistentHelper.DefineProperties(this, Filer); }

        void IPersistent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual MarshalByRefObject GetOwner() { return TPersistentHelper.GetOwner(this); }

        MarshalByRefObject IPersistent.GetOwner()
        {
            return this.GetOwner();
        }

        public virtual void Assign(MarshalByRefObject Source) { TPersistentHelper.Assign(this, Source); }

        public virtual String GetNamePath() { return TPersistentHelper.GetNamePath(this); }

        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() { return TPersistentHelper.GetRootDesigner(this); }

        new public void Free() { TObjectHelper.Free(this); }

        [return: TAliasTypeAttribute(typeof(ClassReference))]
        new public ClassReference ClassType() { return TObjectHelper.ClassType(this); }

        /// <summary>
        /// Metaclass for TJointLayers: a shared Instance that records the type handle and creates
        /// objects for a given owner.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class TJointLayersMeta : ClassReference
        {
            public static TJointLayersMeta Instance;

            // Constructors

            public TJointLayersMeta()
            {
                FInstanceTypeHandle = typeof(TJointLayers).TypeHandle;
            }

            /// <summary>
            /// Creates the Instance, then forces TJointLayers' static constructor.
            /// </summary>
            static TJointLayersMeta()
            {
                Instance = new TJointLayersMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TJointLayers).TypeHandle);
            }

            public virtual object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TJointLayers(AOwner);
            }
        }

        /// <summary>
        /// These class-level queries take the metaclass as Self and delegate to TObjectHelper.
        /// </summary>
        [TMethod(4u)]
        /*PUBLIC*/public static String ClassName(TJointLayersMeta Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        /*PUBLIC*/public static bool ClassNameIs(TJointLayersMeta Self,[In] String Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasTypeAttribute(typeof(ClassReference))]
        /*PUBLIC*/public static ClassReference ClassParent(TJointLayersMeta Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        /*PUBLIC*/public static System.Type ClassInfo(TJointLayersMeta Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        /*PUBLIC*/public static bool InheritsFrom(TJointLayersMeta Self,ClassReference AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        /*PUBLIC*/public static System.Reflection.MemberInfo MethodAddress(TJointLayersMeta Self,[In] String AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        /*PUBLIC*/public static String MethodName(TJointLayersMeta Self,System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }


        /*PUBLIC*/public object FieldAddress([In] String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /*PUBLIC*/public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    /*************************************************/
    /*                                               */
    /*                   TScalePropsHoriz            */
    /*                                               */
    /*************************************************/
    /// <summary>Class for holding the settings of the horizontal axis.</summary>
    /// <remarks>
    /// <para>
    /// The axis location, or "scale location", is controlled with the public property
    /// <see cref="ScaleLocation">ScaleLocation</see>.
    /// </para>
    /// </remarks>
    public class TScalePropsHoriz : TScaleProps
    {
        /// <summary>
        /// Starts at bottom. SetScaleLoc keeps the inherited FScaleType in step with this value.
        /// </summary>
        private TScaleLocationHoriz FScaleLoc;

        public TScalePropsHoriz()
        {
            FScaleLoc = TScaleLocationHoriz.slBottom;
        }

        /// <summary>
        /// Maps the location onto the inherited scale type, top to sctXT and bottom to sctXB, then
        /// raises the inherited Changed. Any other enum value leaves the scale type unchanged.
        /// </summary>
        public void SetScaleLoc(TScaleLocationHoriz value)
        {
            FScaleLoc = value;
            switch (FScaleLoc)  
            {
                case TScaleLocationHoriz.slTop : 
                    FScaleType = TScaleType.sctXT;
                    break;
                case TScaleLocationHoriz.slBottom : 
                    FScaleType = TScaleType.sctXB;
                    break;
            }
            Changed();
        }

		/// <summary>Property to specify whether to show a plot on the Top or Bottom.  This property is simply a front end to the <see cref="TScaleProps.ScaleType">ScaleType</see> property.</summary>
		[Browsable(true)]
		public TScaleLocationHoriz ScaleLocation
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

        static TScalePropsHoriz()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::EvsaDex.Units.EvsaDex).TypeHandle);
        }

        [CLSCompliant(false), ComVisible(false)]
        public class TScalePropsHorizMeta : TScaleProps.MetaTScaleProps
        {
            public static TScalePropsHorizMeta Instance;

            // Constructors

            public TScalePropsHorizMeta()
            {
                FInstanceTypeHandle = typeof(TScalePropsHoriz).TypeHandle;
                // Links this metaclass to the parent metaclass's Instance, so class-parent queries
                // lead up to TScaleProps.
                FClassParent = TScaleProps.MetaTScaleProps.Instance;
            }

            static TScalePropsHorizMeta()
            {
                Instance = new TScalePropsHorizMeta();
                // Forces TScalePropsHoriz's static constructor after the Instance exists.
                RuntimeHelpers.RunClassConstructor(typeof(TScalePropsHoriz).TypeHandle);
            }

            /// <summary>
            /// Takes no owner, matching the parameterless TScalePropsHoriz constructor.
            /// </summary>
            public virtual object CreateInstance()
            {
                return new TScalePropsHoriz();
            }
        }
    }
}
