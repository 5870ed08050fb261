/*
 * Stores a group of appearance settings: head size, angle and mid length, thickness, body and
 * outline colours, length as a percentage, a shadow offset and colour, and visibility. Each
 * property writes through a setter that clamps where needed, stores the value only if it differs,
 * and then calls Changed. Changed raises the single OnChange handler with this object as sender.
 * Persistence and object services such as Assign, GetNamePath, Free and the class-name queries are
 * forwarded to TPersistentHelper and TObjectHelper. A nested class reference builds new instances
 * without arguments.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl;

namespace ValroLia
{
    [Borland.Delphi.TUnitName("ValroLia")]
    public partial class TNeedleLayout : System.MarshalByRefObject, IDisposable, IPersistent
    {
        /// <summary>
        /// Backs HeadSize; any int is accepted, negatives included.
        /// </summary>
        internal int FSize1;
        /// <summary>
        /// Backs HeadMidLeng through SetBackShift1 and is not range checked.
        /// </summary>
        internal int FBackShift1;
        internal int FThickness;
        /// <summary>
        /// Backs HeadAngle and stays within 0 to 180 when written through SetArrowAngle1.
        /// </summary>
        internal int FAngle1;
        internal TColor FColorFill;
        internal TColor FColorLine;
        /// <summary>
        /// Backs PercentNeedleLength; SetNeedleLength keeps it within 0 to 100.
        /// </summary>
        internal int FPctNeedleLeng;
        /// <summary>
        /// ShadowDx and ShadowDy take any int, so negative values are stored as given.
        /// </summary>
        internal int FShadowDx;
        internal int FShadowDy;
        internal TColor FShadowColor;
        internal bool FVisible;
        /// <summary>
        /// Holds at most one handler, because the OnChange add accessor replaces it instead of
        /// combining delegates.
        /// </summary>
        internal TNotifyEvent FOnChange;
        private bool Disposed_;

        /// <summary>
        /// Each setter follows the same pattern: compare with the stored field, then assign and
        /// call Changed only on a real change. Writing the current value again therefore raises no
        /// OnChange.
        /// </summary>
        internal void SetArrowSize1(int Value)
        {
            if (Value != FSize1)
                {
                    FSize1 = Value;
                    Changed();
                }
        }

        internal void SetBackShift1(int Value)
        {
            if (Value != FBackShift1)
                {
                    FBackShift1 = Value;
                    Changed();
                }
        }

        internal void SetArrowThick(int Value)
        {
            if (Value != FThickness)
                {
                    FThickness = Value;
                    Changed();
                }
        }

        /// <summary>
        /// Clamps before comparing: 200 becomes 180 and -5 becomes 0. So writing 250 while the
        /// angle is already 180 changes nothing and fires no notification.
        /// </summary>
        internal void SetArrowAngle1(int Value)
        {
            if (Value > 180)
                Value = 180;
            if (Value < 0)
                Value = 0;
            if (Value != FAngle1)
                {
                    FAngle1 = Value;
                    Changed();
                }
        }

        internal void SetColorFill(TColor Value)
        {
            if (Value != FColorFill)
                {
                    FColorFill = Value;
                    Changed();
                }
        }

        internal void SetColorLine(TColor Value)
        {
            if (Value != FColorLine)
                {
                    FColorLine = Value;
                    Changed();
                }
        }

        /// <summary>
        /// Same clamp-then-compare order with bounds 0 and 100; for example, 150 is stored as 100
        /// and -10 as 0.
        /// </summary>
        internal void SetNeedleLength(int Value)
        {
            if (Value < 0)
                Value = 0;
            if (Value > 100)
                Value = 100;
            if (Value != FPctNeedleLeng)
                {
                    FPctNeedleLeng = Value;
                    Changed();
                }
        }

        internal void SetShadowDx(int Value)
        {
            if (Value != FShadowDx)
                {
                    FShadowDx = Value;
                    Changed();
                }
        }

        internal void SetShadowDy(int Value)
        {
            if (Value != FShadowDy)
                {
                    FShadowDy = Value;
                    Changed();
                }
        }

        internal void SetShadowColor(TColor Value)
        {
            if (Value != FShadowColor)
                {
                    FShadowColor = Value;
                    Changed();
                }
        }

        internal void SetVisible(bool Value)
        {
            if (Value != FVisible)
                {
                    FVisible = Value;
                    Changed();
                }
        }

        /// <summary>
        /// Hands this object to TPersistentHelper.Create. No field is initialised here, so every
        /// int starts at 0, Visible starts at false, and OnChange is unset until assigned.
        /// </summary>
        public TNeedleLayout()
            : base()
        {
            TPersistentHelper.Create(this);
        }

        /// <summary>
        /// Only marks the object as disposed. It releases nothing and does not clear OnChange, and
        /// the setters do not check the flag, so Changed can still fire afterwards.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
                {
                    Disposed_ = true;
                }
        }

        /// <summary>
        /// Public, so outside code can raise OnChange directly; with no handler set it does
        /// nothing.
        /// </summary>
        public void Changed()
        {
            if (FOnChange != null)
                    FOnChange(this);
        }

        [Browsable(true)]public int HeadSize
        {
            get { return FSize1; }
            set { SetArrowSize1(value); }
        }

        [Browsable(true)]public int HeadAngle
        {
            get { return FAngle1; }
            set { SetArrowAngle1(value); }
        }

        /// <summary>
        /// HeadMidLeng is stored in FBackShift1, not in a field of its own name.
        /// </summary>
        [Browsable(true)]public int HeadMidLeng
        {
            get { return FBackShift1; }
            set { SetBackShift1(value); }
        }

        [Browsable(true)]public int Thickness
        {
            get { return FThickness; }
            set { SetArrowThick(value); }
        }

        [Browsable(true)]public TColor ColorBody
        {
            get { return FColorFill; }
            set { SetColorFill(value); }
        }

        [Browsable(true)]public TColor ColorOutline
        {
            get { return FColorLine; }
            set { SetColorLine(value); }
        }

        /// <summary>
        /// Reads back the clamped value, so after setting 120 the getter returns 100.
        /// </summary>
        [Browsable(true)]public int PercentNeedleLength
        {
            get { return FPctNeedleLeng; }
            set { SetNeedleLength(value); }
        }

        [Browsable(true)]public int ShadowDx
        {
            get { return FShadowDx; }
            set { SetShadowDx(value); }
        }

        [Browsable(true)]public int ShadowDy
        {
            get { return FShadowDy; }
            set { SetShadowDy(value); }
        }

        [Browsable(true)]public TColor ShadowColor
        {
            get { return FShadowColor; }
            set { SetShadowColor(value); }
        }

        [Browsable(true)]public bool Visible
        {
            get { return FVisible; }
            set { SetVisible(value); }
        }

        /// <summary>
        /// Synchronized instance methods lock on this object, so access to FOnChange through these
        /// accessors is serialised with the event accessors.
        /// </summary>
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

        /// <summary>
        /// Single-subscriber event: add overwrites the stored handler, and remove clears it only
        /// when the given delegate equals the current one. Removing any other handler leaves the
        /// current one in place.
        /// </summary>
        public event TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnChange(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnChange() == value)
                    set_OnChange(null);
            }
        }

        /// <summary>
        /// The protected virtual members carry the IPersistent behaviour so subclasses can override
        /// it; the explicit interface implementations below only forward to them.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void IPersistent.AssignTo(System.MarshalByRefObject Dest)
        {
            AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }

        void IPersistent.DefineProperties(TFiler Filer)
        {
            DefineProperties(Filer);
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }

        MarshalByRefObject IPersistent.GetOwner()
        {
            return GetOwner();
        }

        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Goes through TObjectHelper.Free rather than calling Dispose itself.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return : Borland.Delphi.TAliasType(typeof(ClassReference))]
        public ClassReference ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [CLSCompliant(false)][ComVisible(false)]public partial class TNeedleLayoutClass : ClassReference
        {
            /// <summary>
            /// This class reference derives directly from ClassReference, and its constructor sets
            /// only FInstanceTypeHandle, not FClassParent; CreateInstance takes no owner argument.
            /// </summary>
            public static TNeedleLayoutClass Instance;

            public TNeedleLayoutClass()
                : base()
            {
                FInstanceTypeHandle = typeof(TNeedleLayout).TypeHandle;
            }

            static TNeedleLayoutClass()
            {
                Instance = new TNeedleLayoutClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValroLia.TNeedleLayout).TypeHandle);
            }

            public virtual object CreateInstance()
            {
                return new TNeedleLayout();
            }
        }

        /// <summary>
        /// Class-level queries are static methods that take the class reference as Self, and each
        /// forwards to the matching TObjectHelper routine.
        /// </summary>
        [Borland.Delphi.TMethod(4)]
        public static string ClassName(TNeedleLayoutClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethod(4)]
        public static bool ClassNameIs(TNeedleLayoutClass Self, [System.Runtime.InteropServices.In]string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethod(4)]
        [return : Borland.Delphi.TAliasType(typeof(ClassReference))]
        public static ClassReference ClassParent(TNeedleLayoutClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethod(4)]
        public static System.Type ClassInfo(TNeedleLayoutClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethod(4)]
        public static bool InheritsFrom(TNeedleLayoutClass Self, ClassReference AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(TNeedleLayoutClass Self, [System.Runtime.InteropServices.In]string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethod(4)]
        public static string MethodName(TNeedleLayoutClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TNeedleLayout()
        {
            // Forces the ValroLia unit type's class constructor to run before TNeedleLayout is
            // first used, so unit-level initialisation comes before any layout object.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValroLia.Units.ValroLia).TypeHandle);
        }
    }
}
